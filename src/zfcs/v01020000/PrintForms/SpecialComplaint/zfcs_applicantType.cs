using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.SpecialComplaint {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_applicantType {
        
        private zfcs_complaintApplicantType applicantTypeField;
        
        private string organizationNameField;
        
        private string factualAddressField;
        
        private string postAddressField;
        
        private string contactEMailField;
        
        private string contactPhoneField;
        
        private string contactFaxField;
        
        /// <remarks/>
        public zfcs_complaintApplicantType applicantType {
            get {
                return this.applicantTypeField;
            }
            set {
                this.applicantTypeField = value;
            }
        }
        
        /// <remarks/>
        public string organizationName {
            get {
                return this.organizationNameField;
            }
            set {
                this.organizationNameField = value;
            }
        }
        
        /// <remarks/>
        public string factualAddress {
            get {
                return this.factualAddressField;
            }
            set {
                this.factualAddressField = value;
            }
        }
        
        /// <remarks/>
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }
        
        /// <remarks/>
        public string contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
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
        public string contactFax {
            get {
                return this.contactFaxField;
            }
            set {
                this.contactFaxField = value;
            }
        }
    }
}
