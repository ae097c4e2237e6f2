#pragma warning disable 1591

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(TypeName = "organizationRef", Namespace = "http://zakupki.gov.ru/oos/base/1")]
public class organizationRef1 {
    
    private string regNumField;
    
    private string consRegistryNumField;
    
    private string fullNameField;
    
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
}

#pragma warning restore 1591
