#pragma warning disable 1591

[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
public class extPrintFormTypeSignature {
    
    private signatureType typeField;
    
    private bool typeFieldSpecified;
    
    private byte[] valueField;
    
    [System.Xml.Serialization.XmlAttribute]
    public signatureType type {
        get { return this.typeField; }
        set { this.typeField = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public bool typeSpecified {
        get { return this.typeFieldSpecified; }
        set { this.typeFieldSpecified = value; }
    }
    
    [System.Xml.Serialization.XmlText(DataType = "base64Binary")]
    public byte[] Value {
        get { return this.valueField; }
        set { this.valueField = value; }
    }
}

#pragma warning restore 1591
