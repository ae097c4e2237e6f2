[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class notificationEOKPFTypeNotificationInfoPurchaseObjectsInfo {
    
    private object itemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("notDrugPurchaseObjectsInfo", typeof(notificationEOKPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo))]
    [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(notificationEOKPFTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class notificationEOKPFTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo : purchaseDrugObjectsInfoType {
    
    private bool quantityUndefinedField;
    
    private bool quantityUndefinedFieldSpecified;
    
    /// <remarks/>
    public bool quantityUndefined {
        get {
            return this.quantityUndefinedField;
        }
        set {
            this.quantityUndefinedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool quantityUndefinedSpecified {
        get {
            return this.quantityUndefinedFieldSpecified;
        }
        set {
            this.quantityUndefinedFieldSpecified = value;
        }
    }
}
