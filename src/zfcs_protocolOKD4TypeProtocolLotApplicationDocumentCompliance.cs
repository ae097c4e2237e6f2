using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD4TypeProtocolLotApplicationDocumentCompliance : zfcs_documentRequirementType {
    
    private zfcs_documentComplianceEnum complianceField;
    
    private string otherInfoField;
    
    public zfcs_documentComplianceEnum compliance {
        get {
            return this.complianceField;
        }
        set {
            this.complianceField = value;
        }
    }
    
    public string otherInfo {
        get {
            return this.otherInfoField;
        }
        set {
            this.otherInfoField = value;
        }
    }
}
