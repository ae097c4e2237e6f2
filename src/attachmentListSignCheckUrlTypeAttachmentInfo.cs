#pragma warning disable 1591

[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
public class attachmentListSignCheckUrlTypeAttachmentInfo : attachmentType {
    
    private string signatureCheckUrlField;
    
    public string signatureCheckUrl {
        get { return this.signatureCheckUrlField; }
        set { this.signatureCheckUrlField = value; }
    }
}

#pragma warning restore 1591
