using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.Planning {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_eventPlanProjectType))]
    public partial class zfcs_eventPlanType {
        
        private zfcs_checkPlanCommonInfoType commonInfoField;
        
        private zfcs_stageType startStageField;
        
        private zfcs_stageType endStageField;
        
        private zfcs_eventPlanTypeCheckInfo[] checkListField;
        
        private zfcs_printFormType printFormField;
        
        private zfcs_extPrintFormType extPrintFormField;
        
        private schemeVersionType schemeVersionField;
        
        /// <remarks/>
        public zfcs_checkPlanCommonInfoType commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_stageType startStage {
            get {
                return this.startStageField;
            }
            set {
                this.startStageField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_stageType endStage {
            get {
                return this.endStageField;
            }
            set {
                this.endStageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("checkInfo", IsNullable=false)]
        public zfcs_eventPlanTypeCheckInfo[] checkList {
            get {
                return this.checkListField;
            }
            set {
                this.checkListField = value;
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
