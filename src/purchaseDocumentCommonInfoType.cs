/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class purchaseDocumentCommonInfoType {
    
    private string purchaseNumberField;
    
    private string docNumberField;
    
    private System.DateTime docDTField;
    
    private bool docDTFieldSpecified;
    
    private System.DateTime docPublishDTInEISField;
    
    private bool docPublishDTInEISFieldSpecified;
    
    private string hrefField;
    
    /// <remarks/>
    public string purchaseNumber {
        get {
            return this.purchaseNumberField;
        }
        set {
            this.purchaseNumberField = value;
        }
    }
    
    /// <remarks/>
    public string docNumber {
        get {
            return this.docNumberField;
        }
        set {
            this.docNumberField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime docDT {
        get {
            return this.docDTField;
        }
        set {
            this.docDTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool docDTSpecified {
        get {
            return this.docDTFieldSpecified;
        }
        set {
            this.docDTFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime docPublishDTInEIS {
        get {
            return this.docPublishDTInEISField;
        }
        set {
            this.docPublishDTInEISField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool docPublishDTInEISSpecified {
        get {
            return this.docPublishDTInEISFieldSpecified;
        }
        set {
            this.docPublishDTInEISFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string href {
        get {
            return this.hrefField;
        }
        set {
            this.hrefField = value;
        }
    }
}
