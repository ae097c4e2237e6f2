using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.SpecialComplaint {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_applicantNewTypeIndividualBusinessman {
        
        private string nameField;
        
        private string nameLatField;
        
        private string iNNField;
        
        private System.DateTime registrationDateField;
        
        private zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStay placeOfStayField;
        
        private zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStayInRegCountry placeOfStayInRegCountryField;
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string nameLat {
            get {
                return this.nameLatField;
            }
            set {
                this.nameLatField = value;
            }
        }
        
        /// <remarks/>
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStay placeOfStay {
            get {
                return this.placeOfStayField;
            }
            set {
                this.placeOfStayField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStayInRegCountry placeOfStayInRegCountry {
            get {
                return this.placeOfStayInRegCountryField;
            }
            set {
                this.placeOfStayInRegCountryField = value;
            }
        }
    }
}
