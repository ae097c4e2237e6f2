/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationTypePrintFormFieldsInfo1 {
    
    private clarificationTypePrintFormFieldsInfoNotificationInfo notificationInfoField;
    
    /// <remarks/>
    public clarificationTypePrintFormFieldsInfoNotificationInfo notificationInfo {
        get {
            return this.notificationInfoField;
        }
        set {
            this.notificationInfoField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationTypePrintFormFieldsInfoNotificationInfo {
    
    private clarificationTypePrintFormFieldsInfoNotificationInfoCommonInfo commonInfoField;
    
    private clarificationTypePrintFormFieldsInfoNotificationInfoPurchaseResponsibleInfo purchaseResponsibleInfoField;
    
    /// <remarks/>
    public clarificationTypePrintFormFieldsInfoNotificationInfoCommonInfo commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    /// <remarks/>
    public clarificationTypePrintFormFieldsInfoNotificationInfoPurchaseResponsibleInfo purchaseResponsibleInfo {
        get {
            return this.purchaseResponsibleInfoField;
        }
        set {
            this.purchaseResponsibleInfoField = value;
        }
    }
}
