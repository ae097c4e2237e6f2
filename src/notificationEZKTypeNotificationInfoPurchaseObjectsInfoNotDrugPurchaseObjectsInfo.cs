using System;

/// <remarks/>
[Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough()]
public class notificationEZKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo : purchaseObjectsType {
    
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
