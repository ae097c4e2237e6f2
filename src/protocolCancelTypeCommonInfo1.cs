/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class protocolCancelTypeCommonInfo1 {
    
    private string purchaseNumberField;
    
    private string docNumberField;
    
    private System.DateTime publishDTInEISField;
    
    private bool publishDTInEISFieldSpecified;
    
    private string hrefField;
    
    private System.DateTime publishDTInETPField;
    
    private System.DateTime signDateField;
    
    private string hrefExternalField;
    
    private protocolTypeEnum canceledProtocolTypeField;
    
    private string canceledProtocolNumberField;
    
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
    public System.DateTime publishDTInEIS {
        get {
            return this.publishDTInEISField;
        }
        set {
            this.publishDTInEISField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool publishDTInEISSpecified {
        get {
            return this.publishDTInEISFieldSpecified;
        }
        set {
            this.publishDTInEISFieldSpecified = value;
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
    
    /// <remarks/>
    public System.DateTime publishDTInETP {
        get {
            return this.publishDTInETPField;
        }
        set {
            this.publishDTInETPField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime signDate {
        get {
            return this.signDateField;
        }
        set {
            this.signDateField = value;
        }
    }
    
    /// <remarks/>
    public string hrefExternal {
        get {
            return this.hrefExternalField;
        }
        set {
            this.hrefExternalField = value;
        }
    }
    
    /// <remarks/>
    public protocolTypeEnum canceledProtocolType {
        get {
            return this.canceledProtocolTypeField;
        }
        set {
            this.canceledProtocolTypeField = value;
        }
    }
    
    /// <remarks/>
    public string canceledProtocolNumber {
        get {
            return this.canceledProtocolNumberField;
        }
        set {
            this.canceledProtocolNumberField = value;
        }
    }
}
