namespace Zakupki
{
    using System.Xml.Serialization;

    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [XmlInclude(typeof(zfcs_notificationISOType))]
    [XmlInclude(typeof(zfcs_notificationISMType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_purchaseNotificationISType
    {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string externalIdField;
        
        private string purchaseNumberField;
        
        private System.DateTime docPublishDateField;
        
        private string docNumberField;
        
        private string hrefField;
        
        private zfcs_printFormType printFormField;
        
        private string purchaseObjectInfoField;
        
        private string normativeActRequisitesField;
        
        private zfcs_purchaseNotificationISTypePurchaseResponsible purchaseResponsibleField;
        
        private zfcs_placingWayType placingWayField;

        private bool okpd2okved2Field;
        
        private bool okpd2okved2FieldSpecified;
        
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
        
        public string normativeActRequisites
        {
            get
            {
                return this.normativeActRequisitesField;
            }
            set
            {
                this.normativeActRequisitesField = value;
            }
        }
        
        public zfcs_purchaseNotificationISTypePurchaseResponsible purchaseResponsible
        {
            get
            {
                return this.purchaseResponsibleField;
            }
            set
            {
                this.purchaseResponsibleField = value;
            }
        }
        
        public zfcs_placingWayType placingWay
        {
            get
            {
                return this.placingWayField;
            }
            set
            {
                this.placingWayField = value;
            }
        }
        
        public bool okpd2okved2
        {
            get
            {
                return this.okpd2okved2Field;
            }
            set
            {
                this.okpd2okved2Field = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool okpd2okved2Specified
        {
            get
            {
                return this.okpd2okved2FieldSpecified;
            }
            set
            {
                this.okpd2okved2FieldSpecified = value;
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
    public class zfcs_purchaseNotificationISTypePurchaseResponsible
    {
        
        private zfcs_purchaseOrganizationType responsibleOrgField;
        
        private zfcs_responsibleRoleType responsibleRoleField;
        
        public zfcs_purchaseOrganizationType responsibleOrg
        {
            get
            {
                return this.responsibleOrgField;
            }
            set
            {
                this.responsibleOrgField = value;
            }
        }
        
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
}
