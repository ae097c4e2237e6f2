#pragma warning disable 1591

[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/common/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
public class extPrintFormType {
    
    private object itemField;
    
    private ItemChoiceType28 itemElementNameField;
    
    private extPrintFormTypeSignature signatureField;
    
    private printFormFileType fileTypeField;
    
    [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
    [System.Xml.Serialization.XmlElement("content", typeof(byte[]), DataType = "base64Binary")]
    [System.Xml.Serialization.XmlElement("url", typeof(string))]
    [System.Xml.Serialization.XmlElement("contentId", typeof(string))]
    public object Item {
        get { return this.itemField; }
        set { this.itemField = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public ItemChoiceType28 ItemElementName {
        get { return this.itemElementNameField; }
        set { this.itemElementNameField = value; }
    }
    
    public extPrintFormTypeSignature signature {
        get { return this.signatureField; }
        set { this.signatureField = value; }
    }
    
    public printFormFileType fileType {
        get { return this.fileTypeField; }
        set { this.fileTypeField = value; }
    }
}

#pragma warning restore 1591
