#pragma warning disable 1591

[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class participantTypeLegalEntityRFInfo1 {
    
    private string fullNameField;
    
    private string iNNField;
    
    private string kPPField;
    
    public string fullName {
        get { return this.fullNameField; }
        set { this.fullNameField = value; }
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
