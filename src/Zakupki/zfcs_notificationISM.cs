namespace Zakupki
{
    using System.Xml.Serialization;

    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [XmlRoot("fcsNotificationISM", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationISMType : zfcs_purchaseNotificationISType
    {
        
        private zfcs_notificationISMTypeProcedureInfo procedureInfoField;
        
        private zfcs_lotISType[] lotsField;
        
        private zfcs_attachmentType[] attachmentsField;
        
        private zfcs_notificationModificationType modificationField;
        
        public zfcs_notificationISMTypeProcedureInfo procedureInfo
        {
            get
            {
                return this.procedureInfoField;
            }
            set
            {
                this.procedureInfoField = value;
            }
        }
        
        [XmlArrayItemAttribute("lot", IsNullable=false)]
        public zfcs_lotISType[] lots
        {
            get
            {
                return this.lotsField;
            }
            set
            {
                this.lotsField = value;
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
        
        public zfcs_notificationModificationType modification
        {
            get
            {
                return this.modificationField;
            }
            set
            {
                this.modificationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationISMTypeProcedureInfo
    {
        
        private System.DateTime collectingEndDateField;
        
        public System.DateTime collectingEndDate
        {
            get
            {
                return this.collectingEndDateField;
            }
            set
            {
                this.collectingEndDateField = value;
            }
        }
    }
}
