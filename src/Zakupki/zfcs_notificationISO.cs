namespace Zakupki
{
    using System.Xml.Serialization;

    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [XmlRoot("fcsNotificationISO", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationISOType : zfcs_purchaseNotificationISType
    {
        
        private zfcs_notificationISOTypeProcedureInfo procedureInfoField;
        
        private zfcs_lotISType lotField;
        
        private zfcs_attachmentType[] attachmentsField;
        
        private zfcs_notificationModificationType modificationField;

        public zfcs_notificationISOTypeProcedureInfo procedureInfo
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
        
        public zfcs_lotISType lot
        {
            get
            {
                return this.lotField;
            }
            set
            {
                this.lotField = value;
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
    public class zfcs_notificationISOTypeProcedureInfo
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
