using System;

/// <remarks/>
[Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfo {
    
    private object itemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElement("drugPurchaseObjectsInfo", typeof(notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo))]
    [System.Xml.Serialization.XmlElement("notDrugPurchaseObjectsInfo", typeof(notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}
