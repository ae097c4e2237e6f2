using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.PrimaryProcessing {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_eventResultTypeBasePlannedSurvey : zfcs_checkResultPlannedCheckType {
        
        private zfcs_checkResultDecisionType conclusionField;
        
        private zfcs_checkResultPrescriptionType conclusionPrescriptionField;
        
        private zfcs_surveyType surveyTypeField;
        
        private bool surveyTypeFieldSpecified;
        
        /// <remarks/>
        public zfcs_checkResultDecisionType conclusion {
            get {
                return this.conclusionField;
            }
            set {
                this.conclusionField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_checkResultPrescriptionType conclusionPrescription {
            get {
                return this.conclusionPrescriptionField;
            }
            set {
                this.conclusionPrescriptionField = value;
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
    }
}
