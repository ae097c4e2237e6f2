/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationRequestTypePrintFormFieldsInfo1 {
    
    private clarificationRequestTypePrintFormFieldsInfoNotificationInfo notificationInfoField;
    
    /// <remarks/>
    public clarificationRequestTypePrintFormFieldsInfoNotificationInfo notificationInfo {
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
public partial class clarificationRequestTypePrintFormFieldsInfoNotificationInfo {
    
    private clarificationRequestTypePrintFormFieldsInfoNotificationInfoCommonInfo commonInfoField;
    
    /// <remarks/>
    public clarificationRequestTypePrintFormFieldsInfoNotificationInfoCommonInfo commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationRequestTypePrintFormFieldsInfoNotificationInfoCommonInfo {
    
    private docType docTypeField;
    
    /// <remarks/>
    public docType docType {
        get {
            return this.docTypeField;
        }
        set {
            this.docTypeField = value;
        }
    }
}
