using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.PrimaryProcessing {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_eventResultTypeBaseUnplannedCheck : zfcs_checkResultUnplannedCheckType {
        
        private zfcs_inspectionTypeType inspectionTypeField;
        
        /// <remarks/>
        public zfcs_inspectionTypeType inspectionType {
            get {
                return this.inspectionTypeField;
            }
            set {
                this.inspectionTypeField = value;
            }
        }
    }
}
