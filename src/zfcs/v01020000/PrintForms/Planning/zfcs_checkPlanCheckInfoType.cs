using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.Planning {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkPlanCheckInfoType {
        
        private string checkNumberField;
        
        private string regNumberField;
        
        private zfcs_checkSubjectPlanType checkSubjectField;
        
        private zfcs_stageType checkStartStageField;
        
        private System.DateTime checkPublishDateField;
        
        private string baseField;
        
        private zfcs_periodType periodField;
        
        private zfcs_noticeDetailsType noticeField;
        
        private zfcs_orderDetailsType orderField;
        
        /// <remarks/>
        public string checkNumber {
            get {
                return this.checkNumberField;
            }
            set {
                this.checkNumberField = value;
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
        public zfcs_checkSubjectPlanType checkSubject {
            get {
                return this.checkSubjectField;
            }
            set {
                this.checkSubjectField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_stageType checkStartStage {
            get {
                return this.checkStartStageField;
            }
            set {
                this.checkStartStageField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime checkPublishDate {
            get {
                return this.checkPublishDateField;
            }
            set {
                this.checkPublishDateField = value;
            }
        }
        
        /// <remarks/>
        public string @base {
            get {
                return this.baseField;
            }
            set {
                this.baseField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_periodType period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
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
        public zfcs_orderDetailsType order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
    }
}
