#pragma warning disable 1591

[System.Serializable]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class participantTypeIndividualPersonRFInfo1 {
    
    private personType nameInfoField;
    
    private string iNNField;
    
    private bool isIPField;
    
    private bool isIPFieldSpecified;
    
    public personType nameInfo {
        get { return this.nameInfoField; }
        set { this.nameInfoField = value; }
    }
    
    public string INN {
        get { return this.iNNField; }
        set { this.iNNField = value; }
    }
    
    public bool isIP {
        get { return this.isIPField; }
        set { this.isIPField = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public bool isIPSpecified {
        get { return this.isIPFieldSpecified; }
        set { this.isIPFieldSpecified = value; }
    }
}

#pragma warning restore 1591
