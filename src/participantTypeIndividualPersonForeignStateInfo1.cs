#pragma warning disable 1591

[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class participantTypeIndividualPersonForeignStateInfo1 {
    
    private personType nameInfoField;
    
    private string iNNField;
    
    private string taxPayerCodeField;
    
    private OKSMRef countryField;
    
    public personType nameInfo {
        get { return this.nameInfoField; }
        set { this.nameInfoField = value; }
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
