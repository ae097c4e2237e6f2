using System;

/// <remarks/>
[Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough()]
public class notificationEZKTypeNotificationInfoContractConditionsInfo : contractConditionsType {
    
    private string maxPriceJustificationField;
    
    /// <remarks/>
    public string maxPriceJustification {
        get {
            return this.maxPriceJustificationField;
        }
        set {
            this.maxPriceJustificationField = value;
        }
    }
}
