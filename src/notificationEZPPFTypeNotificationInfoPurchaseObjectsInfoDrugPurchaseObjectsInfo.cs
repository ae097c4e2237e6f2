using System;

[Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
public class notificationEZPPFTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo : purchaseDrugObjectsInfoType {
    
    private object[] itemsField;
    
    private ItemsChoiceType16[] itemsElementNameField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElement("medicalCommissionDecision", typeof(attachmentListType))]
    [System.Xml.Serialization.XmlElement("p7Ch2St83Purchase", typeof(bool))]
    [System.Xml.Serialization.XmlElement("quantityUndefined", typeof(bool))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType16[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
        }
    }
}
