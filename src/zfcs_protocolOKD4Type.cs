using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsProtocolOKD4", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public partial class zfcs_protocolOKD4Type : zfcs_purchaseProtocolType {
    
    private zfcs_protocolOKD4TypeProtocolLot[] protocolLotsField;
    
    private zfcs_foundationProtocolInfoType foundationProtocolField;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("protocolLot", IsNullable=false)]
    public zfcs_protocolOKD4TypeProtocolLot[] protocolLots {
        get {
            return this.protocolLotsField;
        }
        set {
            this.protocolLotsField = value;
        }
    }
    
    public zfcs_foundationProtocolInfoType foundationProtocol {
        get {
            return this.foundationProtocolField;
        }
        set {
            this.foundationProtocolField = value;
        }
    }
}
