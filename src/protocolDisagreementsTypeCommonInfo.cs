#pragma warning disable 1591

[System.Serializable]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class protocolDisagreementsTypeCommonInfo {
    
    private string numberField;
    
    private string docNumberField;
    
    private System.DateTime publishDTInETPField;
    
    public string number {
        get { return this.numberField; }
        set { this.numberField = value; }
    }
    
    public string docNumber {
        get { return this.docNumberField; }
        set { this.docNumberField = value; }
    }
    
    public System.DateTime publishDTInETP {
        get { return this.publishDTInETPField; }
        set { this.publishDTInETPField = value; }
    }
}

#pragma warning restore 1591
