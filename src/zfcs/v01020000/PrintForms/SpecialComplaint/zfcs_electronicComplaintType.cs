using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.SpecialComplaint {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_electronicComplaintType {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string externalIdField;
        
        private zfcs_electronicComplaintTypeCommonInfo commonInfoField;
        
        private zfcs_complaintSubjectType[] indictedField;
        
        private zfcs_applicantType applicantField;
        
        private zfcs_applicantNewType applicantNewField;
        
        private zfcs_complaintObjectType objectField;
        
        private string textField;
        
        private zfcs_printFormType printFormField;
        
        private zfcs_extPrintFormType extPrintFormField;
        
        private zfcs_controlRegistersAttachmentType[] attachmentsField;
        
        private zfcs_complaintReturnInfoType returnInfoField;
        
        private zfcs_complaintCancelPrintFormType cancelInfoField;
        
        private schemeVersionType schemeVersionField;
        
        /// <remarks/>
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string externalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_electronicComplaintTypeCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("indicted")]
        public zfcs_complaintSubjectType[] indicted {
            get {
                return this.indictedField;
            }
            set {
                this.indictedField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_applicantType applicant {
            get {
                return this.applicantField;
            }
            set {
                this.applicantField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_applicantNewType applicantNew {
            get {
                return this.applicantNewField;
            }
            set {
                this.applicantNewField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_complaintObjectType @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        /// <remarks/>
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_printFormType printForm {
            get {
                return this.printFormField;
            }
            set {
                this.printFormField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_extPrintFormType extPrintForm {
            get {
                return this.extPrintFormField;
            }
            set {
                this.extPrintFormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_controlRegistersAttachmentType[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_complaintReturnInfoType returnInfo {
            get {
                return this.returnInfoField;
            }
            set {
                this.returnInfoField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_complaintCancelPrintFormType cancelInfo {
            get {
                return this.cancelInfoField;
            }
            set {
                this.cancelInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public schemeVersionType schemeVersion {
            get {
                return this.schemeVersionField;
            }
            set {
                this.schemeVersionField = value;
            }
        }
    }
}
