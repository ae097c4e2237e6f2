namespace Zakupki
{
    using System.Xml.Serialization;

    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [XmlRoot("fcsNotificationOrgChange", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationOrgChangeType
    {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string externalIdField;
        
        private string docNumberField;
        
        private System.DateTime docDateField;
        
        private bool docDateFieldSpecified;
        
        private System.DateTime docPublishDateField;
        
        private zfcs_notificationOrgChangeTypeBaseChange baseChangeField;
        
        private zfcs_notificationOrgChangeTypeNotifRespOrg notifRespOrgField;
        
        private zfcs_notificationOrgChangeTypePurchase purchaseField;
        
        private zfcs_notificationOrgChangeTypePreviousRespOrg previousRespOrgField;
        
        private zfcs_notificationOrgChangeTypeNewRespOrg newRespOrgField;
        
        private string hrefField;
        
        private zfcs_printFormType printFormField;
        
        private zfcs_extPrintFormType extPrintFormField;
        
        private zfcs_attachmentType[] attachmentsField;
        
        private schemeVersionType schemeVersionField;

        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool idSpecified
        {
            get
            {
                return this.idFieldSpecified;
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }
        
        public string externalId
        {
            get
            {
                return this.externalIdField;
            }
            set
            {
                this.externalIdField = value;
            }
        }
        
        public string docNumber
        {
            get
            {
                return this.docNumberField;
            }
            set
            {
                this.docNumberField = value;
            }
        }
        
        public System.DateTime docDate
        {
            get
            {
                return this.docDateField;
            }
            set
            {
                this.docDateField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool docDateSpecified
        {
            get
            {
                return this.docDateFieldSpecified;
            }
            set
            {
                this.docDateFieldSpecified = value;
            }
        }
        
        public System.DateTime docPublishDate
        {
            get
            {
                return this.docPublishDateField;
            }
            set
            {
                this.docPublishDateField = value;
            }
        }
        
        public zfcs_notificationOrgChangeTypeBaseChange baseChange
        {
            get
            {
                return this.baseChangeField;
            }
            set
            {
                this.baseChangeField = value;
            }
        }
        
        public zfcs_notificationOrgChangeTypeNotifRespOrg notifRespOrg
        {
            get
            {
                return this.notifRespOrgField;
            }
            set
            {
                this.notifRespOrgField = value;
            }
        }
        
        public zfcs_notificationOrgChangeTypePurchase purchase
        {
            get
            {
                return this.purchaseField;
            }
            set
            {
                this.purchaseField = value;
            }
        }
        
        public zfcs_notificationOrgChangeTypePreviousRespOrg previousRespOrg
        {
            get
            {
                return this.previousRespOrgField;
            }
            set
            {
                this.previousRespOrgField = value;
            }
        }
        
        public zfcs_notificationOrgChangeTypeNewRespOrg newRespOrg
        {
            get
            {
                return this.newRespOrgField;
            }
            set
            {
                this.newRespOrgField = value;
            }
        }
        
        public string href
        {
            get
            {
                return this.hrefField;
            }
            set
            {
                this.hrefField = value;
            }
        }
        
        public zfcs_printFormType printForm
        {
            get
            {
                return this.printFormField;
            }
            set
            {
                this.printFormField = value;
            }
        }
        
        public zfcs_extPrintFormType extPrintForm
        {
            get
            {
                return this.extPrintFormField;
            }
            set
            {
                this.extPrintFormField = value;
            }
        }
        
        [XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public schemeVersionType schemeVersion
        {
            get
            {
                return this.schemeVersionField;
            }
            set
            {
                this.schemeVersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationOrgChangeTypeBaseChange
    {
        
        private zfcs_notificationChangeEnumType changeTypeField;
        
        private string addInfoField;
        
        public zfcs_notificationChangeEnumType changeType
        {
            get
            {
                return this.changeTypeField;
            }
            set
            {
                this.changeTypeField = value;
            }
        }
        
        public string addInfo
        {
            get
            {
                return this.addInfoField;
            }
            set
            {
                this.addInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationOrgChangeTypeNotifRespOrg : zfcs_purchaseOrganizationType
    {
        
        private zfcs_responsibleRoleType responsibleRoleField;
        
        public zfcs_responsibleRoleType responsibleRole
        {
            get
            {
                return this.responsibleRoleField;
            }
            set
            {
                this.responsibleRoleField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationOrgChangeTypePurchase
    {
        
        private string purchaseNumberField;
        
        private string purchaseObjectInfoField;
        
        public string purchaseNumber
        {
            get
            {
                return this.purchaseNumberField;
            }
            set
            {
                this.purchaseNumberField = value;
            }
        }
        
        public string purchaseObjectInfo
        {
            get
            {
                return this.purchaseObjectInfoField;
            }
            set
            {
                this.purchaseObjectInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationOrgChangeTypePreviousRespOrg : zfcs_purchaseOrganizationType
    {
        
        private zfcs_responsibleRoleType responsibleRoleField;
        
        private bool responsibleRoleFieldSpecified;
        
        public zfcs_responsibleRoleType responsibleRole
        {
            get
            {
                return this.responsibleRoleField;
            }
            set
            {
                this.responsibleRoleField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool responsibleRoleSpecified
        {
            get
            {
                return this.responsibleRoleFieldSpecified;
            }
            set
            {
                this.responsibleRoleFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationOrgChangeTypeNewRespOrg : zfcs_purchaseOrganizationType
    {
        
        private zfcs_responsibleRoleType responsibleRoleField;
        
        private bool responsibleRoleFieldSpecified;
        
        private bool specialOrgField;

        private bool specialOrgFieldSpecified;

        public zfcs_responsibleRoleType responsibleRole
        {
            get
            {
                return this.responsibleRoleField;
            }
            set
            {
                this.responsibleRoleField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool responsibleRoleSpecified
        {
            get
            {
                return this.responsibleRoleFieldSpecified;
            }
            set
            {
                this.responsibleRoleFieldSpecified = value;
            }
        }
        
        public bool specialOrg
        {
            get
            {
                return this.specialOrgField;
            }
            set
            {
                this.specialOrgField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool specialOrgSpecified
        {
            get
            {
                return this.specialOrgFieldSpecified;
            }
            set
            {
                this.specialOrgFieldSpecified = value;
            }
        }
    }
}
