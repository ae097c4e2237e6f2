#pragma warning disable 1591

[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class participantTypeLegalEntityForeignStateInfo1 {
    
    private string fullNameField;
    
    private string iNNField;
    
    private string taxPayerCodeField;
    
    private OKSMRef countryField;
    
    public string fullName {
        get { return this.fullNameField; }
        set { this.fullNameField = value; }
    }
    
    public string INN {
        get { return this.iNNField; }
        set { this.iNNField = value; }
    }
    
    public string taxPayerCode {
        get { return this.taxPayerCodeField; }
        set { this.taxPayerCodeField = value; }
    }
    
    public OKSMRef country {
        get { return this.countryField; }
        set { this.countryField = value; }
    }
}

#pragma warning restore 1591
