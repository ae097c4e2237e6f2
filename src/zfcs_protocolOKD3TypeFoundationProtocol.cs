using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD3TypeFoundationProtocol : zfcs_foundationProtocolInfoType {
    
    private bool isPPOField;
    
    private bool isPPOFieldSpecified;
    
    public bool isPPO {
        get {
            return this.isPPOField;
        }
        set {
            this.isPPOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isPPOSpecified {
        get {
            return this.isPPOFieldSpecified;
        }
        set {
            this.isPPOFieldSpecified = value;
        }
    }
}
