using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.PrimaryProcessing {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_eventResultTypeBaseUnplannedCheckComplaint : zfcs_checkResultUnplannedCheckComplaintType {
        
        private zfcs_inspectionTypeType inspectionTypeField;
        
        private bool inspectionTypeFieldSpecified;
        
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
    }
}
