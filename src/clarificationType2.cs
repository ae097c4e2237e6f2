/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(TypeName="clarificationType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(clarificationResultType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(clarificationDocType))]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationType2 {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private clarificationTypeCommonInfo1 commonInfoField;
    
    private clarificationTypeRequestInfo1 requestInfoField;
    
    private printFormType printFormInfoField;
    
    private extPrintFormType extPrintFormInfoField;
    
    private attachmentType[] attachmentsInfoField;
    
    private clarificationTypePrintFormFieldsInfo1 printFormFieldsInfoField;
    
    private schemeVersionType schemeVersionField;
    
    /// <remarks/>
    public long id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool idSpecified {
        get {
            return this.idFieldSpecified;
        }
        set {
            this.idFieldSpecified = value;
        }
    }
    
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
    public clarificationTypeCommonInfo1 commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    /// <remarks/>
    public clarificationTypeRequestInfo1 requestInfo {
        get {
            return this.requestInfoField;
        }
        set {
            this.requestInfoField = value;
        }
    }
    
    /// <remarks/>
    public printFormType printFormInfo {
        get {
            return this.printFormInfoField;
        }
        set {
            this.printFormInfoField = value;
        }
    }
    
    /// <remarks/>
    public extPrintFormType extPrintFormInfo {
        get {
            return this.extPrintFormInfoField;
        }
        set {
            this.extPrintFormInfoField = value;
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
    public clarificationTypePrintFormFieldsInfo1 printFormFieldsInfo {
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
