using System;

/// <remarks/>
[Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo : purchaseDrugObjectsInfoType {
    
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
