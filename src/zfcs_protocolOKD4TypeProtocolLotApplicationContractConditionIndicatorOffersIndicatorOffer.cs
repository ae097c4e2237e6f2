using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD4TypeProtocolLotApplicationContractConditionIndicatorOffersIndicatorOffer {
    
    private long indicatorCodeField;
    
    private decimal offerField;
    
    private bool offerFieldSpecified;
    
    private string addInfoField;
    
    public long indicatorCode {
        get {
            return this.indicatorCodeField;
        }
        set {
            this.indicatorCodeField = value;
        }
    }
    
    public decimal offer {
        get {
            return this.offerField;
        }
        set {
            this.offerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool offerSpecified {
        get {
            return this.offerFieldSpecified;
        }
        set {
            this.offerFieldSpecified = value;
        }
    }
    
    public string addInfo {
        get {
            return this.addInfoField;
        }
        set {
            this.addInfoField = value;
        }
    }
}
