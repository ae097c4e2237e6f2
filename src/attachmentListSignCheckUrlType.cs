#pragma warning disable 1591

[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/common/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class attachmentListSignCheckUrlType {
    
    private attachmentListSignCheckUrlTypeAttachmentInfo[] attachmentInfoField;
    
    [System.Xml.Serialization.XmlElement("attachmentInfo")]
    public attachmentListSignCheckUrlTypeAttachmentInfo[] attachmentInfo {
        get { return this.attachmentInfoField; }
        set { this.attachmentInfoField = value; }
    }
}

#pragma warning restore 1591
