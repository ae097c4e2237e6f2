using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsProtocolOKD1", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public partial class zfcs_protocolOKD1Type : zfcs_purchaseProtocolType {
    
    private zfcs_protocolOKD1TypeProtocolLot[] protocolLotsField;
    
    private bool isPrequalificationField;
    
    private bool isPrequalificationFieldSpecified;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("protocolLot", IsNullable=false)]
    public zfcs_protocolOKD1TypeProtocolLot[] protocolLots {
        get {
            return this.protocolLotsField;
        }
        set {
            this.protocolLotsField = value;
        }
    }
    
    public bool isPrequalification {
        get {
            return this.isPrequalificationField;
        }
        set {
            this.isPrequalificationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isPrequalificationSpecified {
        get {
            return this.isPrequalificationFieldSpecified;
        }
        set {
            this.isPrequalificationFieldSpecified = value;
        }
    }
}
