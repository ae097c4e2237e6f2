using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.SpecialComplaint {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_electronicComplaintTypeCommonInfo {
        
        private string complaintNumberField;
        
        private string regNumberField;
        
        private string docNumberField;
        
        private int versionNumberField;
        
        private bool versionNumberFieldSpecified;
        
        private System.DateTime planDecisionDateField;
        
        private bool planDecisionDateFieldSpecified;
        
        private string decisionPlaceField;
        
        private zfcs_organizationRef registrationKOField;
        
        private zfcs_organizationRef considerationKOField;
        
        private zfcs_complaintregType regTypeField;
        
        private bool regTypeFieldSpecified;
        
        private System.DateTime regDateField;
        
        private bool regDateFieldSpecified;
        
        private zfcs_noticeDetailsType noticeField;
        
        private string contactPhoneField;
        
        private zfcs_complaintCommonInfoPrintFormType printFormInfoField;
        
        /// <remarks/>
        public string complaintNumber {
            get {
                return this.complaintNumberField;
            }
            set {
                this.complaintNumberField = value;
            }
        }
        
        /// <remarks/>
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
            }
        }
        
        /// <remarks/>
        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }
        
        /// <remarks/>
        public int versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified {
            get {
                return this.versionNumberFieldSpecified;
            }
            set {
                this.versionNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime planDecisionDate {
            get {
                return this.planDecisionDateField;
            }
            set {
                this.planDecisionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planDecisionDateSpecified {
            get {
                return this.planDecisionDateFieldSpecified;
            }
            set {
                this.planDecisionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string decisionPlace {
            get {
                return this.decisionPlaceField;
            }
            set {
                this.decisionPlaceField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_organizationRef registrationKO {
            get {
                return this.registrationKOField;
            }
            set {
                this.registrationKOField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_organizationRef considerationKO {
            get {
                return this.considerationKOField;
            }
            set {
                this.considerationKOField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_complaintregType regType {
            get {
                return this.regTypeField;
            }
            set {
                this.regTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool regTypeSpecified {
            get {
                return this.regTypeFieldSpecified;
            }
            set {
                this.regTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime regDate {
            get {
                return this.regDateField;
            }
            set {
                this.regDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool regDateSpecified {
            get {
                return this.regDateFieldSpecified;
            }
            set {
                this.regDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_noticeDetailsType notice {
            get {
                return this.noticeField;
            }
            set {
                this.noticeField = value;
            }
        }
        
        /// <remarks/>
        public string contactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_complaintCommonInfoPrintFormType printFormInfo {
            get {
                return this.printFormInfoField;
            }
            set {
                this.printFormInfoField = value;
            }
        }
    }
}
