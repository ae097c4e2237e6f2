/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class notificationEOKPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo : purchaseObjectsType {
    
    private bool quantityUndefinedField;
    
    /// <remarks/>
    public bool quantityUndefined {
        get {
            return this.quantityUndefinedField;
        }
        set {
            this.quantityUndefinedField = value;
        }
    }
}
