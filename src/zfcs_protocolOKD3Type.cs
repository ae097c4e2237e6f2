using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsProtocolOKD3", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public partial class zfcs_protocolOKD3Type : zfcs_purchaseProtocolType {
    
    private zfcs_protocolOKD3TypeProtocolLot[] protocolLotsField;
    
    private zfcs_protocolOKD3TypeFoundationProtocol foundationProtocolField;
    
    private zfcs_foundationProtocolInfoType openingProtocolField;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("protocolLot", IsNullable=false)]
    public zfcs_protocolOKD3TypeProtocolLot[] protocolLots {
        get {
            return this.protocolLotsField;
        }
        set {
            this.protocolLotsField = value;
        }
    }
    
    public zfcs_protocolOKD3TypeFoundationProtocol foundationProtocol {
        get {
            return this.foundationProtocolField;
        }
        set {
            this.foundationProtocolField = value;
        }
    }
    
    public zfcs_foundationProtocolInfoType openingProtocol {
        get {
            return this.openingProtocolField;
        }
        set {
            this.openingProtocolField = value;
        }
    }
}
