#pragma warning disable 1591

[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/common/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class printFormType {
    
    private string urlField;
    
    private printFormTypeSignature[] signatureField;
    
    public string url {
        get { return this.urlField; }
        set { this.urlField = value; }
    }
    
    [System.Xml.Serialization.XmlElement("signature")]
    public printFormTypeSignature[] signature {
        get { return this.signatureField; }
        set { this.signatureField = value; }
    }
}

#pragma warning restore 1591
