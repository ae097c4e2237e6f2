#pragma warning disable 1591

[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
public class OKSMRef {
    
    private string countryCodeField;
    
    private string countryFullNameField;
    
    public string countryCode {
        get { return this.countryCodeField; }
        set { this.countryCodeField = value; }
    }
    
    public string countryFullName {
        get { return this.countryFullNameField; }
        set { this.countryFullNameField = value; }
    }
}

#pragma warning restore 1591
