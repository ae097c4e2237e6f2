#pragma warning disable 1591

[System.Serializable]
[System.Xml.Serialization.XmlType(TypeName = "organizationType", Namespace = "http://zakupki.gov.ru/oos/common/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class organizationType2 {
    
    private string regNumField;
    
    private string consRegistryNumField;
    
    private string fullNameField;
    
    private string shortNameField;
    
    private string postAddressField;
    
    private string factAddressField;
    
    private string iNNField;
    
    private string kPPField;
    
    public string regNum {
        get { return this.regNumField; }
        set { this.regNumField = value; }
    }
    
    public string consRegistryNum {
        get { return this.consRegistryNumField; }
        set { this.consRegistryNumField = value; }
    }
    
    public string fullName {
        get { return this.fullNameField; }
        set { this.fullNameField = value; }
    }
    
    public string shortName {
        get { return this.shortNameField; }
        set { this.shortNameField = value; }
    }
    
    public string postAddress {
        get { return this.postAddressField; }
        set { this.postAddressField = value; }
    }
    
    public string factAddress {
        get { return this.factAddressField; }
        set { this.factAddressField = value; }
    }
    
    public string INN {
        get { return this.iNNField; }
        set { this.iNNField = value; }
    }
    
    public string KPP {
        get { return this.kPPField; }
        set { this.kPPField = value; }
    }
}

#pragma warning restore 1591
