using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD4TypeProtocolLotApplicationContractCondition {
    
    private zfcs_criterionCodeEnum criterionCodeField;
    
    private object[] itemsField;
    
    public zfcs_criterionCodeEnum criterionCode {
        get {
            return this.criterionCodeField;
        }
        set {
            this.criterionCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("addInfo", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("indicatorOffers", typeof(zfcs_protocolOKD4TypeProtocolLotApplicationContractConditionIndicatorOffers))]
    [System.Xml.Serialization.XmlElementAttribute("offer", typeof(decimal))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}
