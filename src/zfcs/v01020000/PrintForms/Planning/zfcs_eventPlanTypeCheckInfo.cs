using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.Planning {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_eventPlanTypeCheckInfo : zfcs_checkPlanCheckInfoType {
        
        private zfcs_eventType eventTypeField;
        
        private zfcs_inspectionTypeType inspectionTypeField;
        
        private bool inspectionTypeFieldSpecified;
        
        private zfcs_surveyType surveyTypeField;
        
        private bool surveyTypeFieldSpecified;
        
        private string parentRegNumberField;
        
        private string parentCheckNumberField;
        
        /// <remarks/>
        public zfcs_eventType eventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_inspectionTypeType inspectionType {
            get {
                return this.inspectionTypeField;
            }
            set {
                this.inspectionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inspectionTypeSpecified {
            get {
                return this.inspectionTypeFieldSpecified;
            }
            set {
                this.inspectionTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_surveyType surveyType {
            get {
                return this.surveyTypeField;
            }
            set {
                this.surveyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool surveyTypeSpecified {
            get {
                return this.surveyTypeFieldSpecified;
            }
            set {
                this.surveyTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string parentRegNumber {
            get {
                return this.parentRegNumberField;
            }
            set {
                this.parentRegNumberField = value;
            }
        }
        
        /// <remarks/>
        public string parentCheckNumber {
            get {
                return this.parentCheckNumberField;
            }
            set {
                this.parentCheckNumberField = value;
            }
        }
    }
}
