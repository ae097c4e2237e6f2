#pragma warning disable 1591

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public class currencyRef {
    
    private string codeField;
    
    private string nameField;
    
    public string code {
        get { return this.codeField; }
        set { this.codeField = value; }
    }
    
    public string name {
        get { return this.nameField; }
        set { this.nameField = value; }
    }
}

#pragma warning restore 1591
