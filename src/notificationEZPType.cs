using System;
using System.Xml.Serialization;

/// <remarks/>
[Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[XmlRoot("epNotificationEZP", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough()]
public class notificationEZPType : notificationEZPPFType {
    
    private documentationZPType documentationField;
    
    /// <remarks/>
    public documentationZPType documentation {
        get {
            return this.documentationField;
        }
        set {
            this.documentationField = value;
        }
    }
}
