using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.Planning {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkPlanCommonInfoType {
        
        private string checkPlanNumberField;
        
        private string regNumberField;
        
        private string docNumberField;
        
        private int versionNumberField;
        
        private bool versionNumberFieldSpecified;
        
        private System.DateTime createDateField;
        
        private System.DateTime confirmDateField;
        
        private System.DateTime publishDateField;
        
        private zfcs_organizationRef ownerField;
        
        private zfcs_complaintModificationType modificationField;
        
        private zfcs_checkPlanCommonInfoPrintFormType printFormInfoField;
        
        /// <remarks/>
        public string checkPlanNumber {
            get {
                return this.checkPlanNumberField;
            }
            set {
                this.checkPlanNumberField = value;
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
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime confirmDate {
            get {
                return this.confirmDateField;
            }
            set {
                this.confirmDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_organizationRef owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_complaintModificationType modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_checkPlanCommonInfoPrintFormType printFormInfo {
            get {
                return this.printFormInfoField;
            }
            set {
                this.printFormInfoField = value;
            }
        }
    }
}
