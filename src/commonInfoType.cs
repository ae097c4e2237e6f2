#pragma warning disable 1591

[System.Serializable]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class commonInfoType {
    
    private string numberField;
    
    private string docNumberField;
    
    private System.DateTime publishDTInEISField;
    
    private bool publishDTInEISFieldSpecified;
    
    private string hrefField;
    
    public string number {
        get { return this.numberField; }
        set { this.numberField = value; }
    }
    
    public string docNumber {
        get { return this.docNumberField; }
        set { this.docNumberField = value; }
    }
    
    public System.DateTime publishDTInEIS {
        get { return this.publishDTInEISField; }
        set { this.publishDTInEISField = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public bool publishDTInEISSpecified {
        get { return this.publishDTInEISFieldSpecified; }
        set { this.publishDTInEISFieldSpecified = value; }
    }
    
    public string href {
        get { return this.hrefField; }
        set { this.hrefField = value; }
    }
}

#pragma warning restore 1591
