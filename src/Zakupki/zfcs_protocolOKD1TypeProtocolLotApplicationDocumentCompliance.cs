namespace Zakupki {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class zfcs_protocolOKD1TypeProtocolLotApplicationDocumentCompliance : zfcs_documentRequirementType {
        
        private zfcs_documentComplianceEnum complianceField;
        
        private string otherInfoField;
        
        /// <remarks/>
        public zfcs_documentComplianceEnum compliance {
            get {
                return this.complianceField;
            }
            set {
                this.complianceField = value;
            }
        }
        
        /// <remarks/>
        public string otherInfo {
            get {
                return this.otherInfoField;
            }
            set {
                this.otherInfoField = value;
            }
        }
    }
}
