/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(TypeName="clarificationRequestType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(clarificationResultRequestType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(clarificationDocRequestType))]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationRequestType2 {
    
    private string externalIdField;
    
    private clarificationRequestTypeCommonInfo1 commonInfoField;
    
    private attachmentType[] attachmentsInfoField;
    
    private clarificationRequestTypePrintFormFieldsInfo1 printFormFieldsInfoField;
    
    private schemeVersionType schemeVersionField;
    
    /// <remarks/>
    public string externalId {
        get {
            return this.externalIdField;
        }
        set {
            this.externalIdField = value;
        }
    }
    
    /// <remarks/>
    public clarificationRequestTypeCommonInfo1 commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
    public attachmentType[] attachmentsInfo {
        get {
            return this.attachmentsInfoField;
        }
        set {
            this.attachmentsInfoField = value;
        }
    }
    
    /// <remarks/>
    public clarificationRequestTypePrintFormFieldsInfo1 printFormFieldsInfo {
        get {
            return this.printFormFieldsInfoField;
        }
        set {
            this.printFormFieldsInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public schemeVersionType schemeVersion {
        get {
            return this.schemeVersionField;
        }
        set {
            this.schemeVersionField = value;
        }
    }
}
