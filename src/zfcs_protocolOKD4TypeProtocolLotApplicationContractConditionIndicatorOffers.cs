using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD4TypeProtocolLotApplicationContractConditionIndicatorOffers {
    
    private zfcs_protocolOKD4TypeProtocolLotApplicationContractConditionIndicatorOffersIndicatorOffer[] indicatorOfferField;
    
    [System.Xml.Serialization.XmlElementAttribute("indicatorOffer")]
    public zfcs_protocolOKD4TypeProtocolLotApplicationContractConditionIndicatorOffersIndicatorOffer[] indicatorOffer {
        get {
            return this.indicatorOfferField;
        }
        set {
            this.indicatorOfferField = value;
        }
    }
}
