using System;
using System.Xml.Serialization;

/// <remarks/>
[Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[XmlInclude(typeof(notificationEOKDType))]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough()]
public class notificationEOKDPFType : notificationType1 {
    
    private notificationEOKDPFTypeNotificationInfo notificationInfoField;
    
    private notificationModificationType modificationInfoField;
    
    /// <remarks/>
    public notificationEOKDPFTypeNotificationInfo notificationInfo {
        get {
            return this.notificationInfoField;
        }
        set {
            this.notificationInfoField = value;
        }
    }
    
    /// <remarks/>
    public notificationModificationType modificationInfo {
        get {
            return this.modificationInfoField;
        }
        set {
            this.modificationInfoField = value;
        }
    }
}
