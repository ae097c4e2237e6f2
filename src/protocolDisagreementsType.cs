#pragma warning disable 1591

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class protocolDisagreementsType {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private int parentVersionNumberField;
    
    private protocolDisagreementsTypeCommonInfo commonInfoField;
    
    private organizationType2 customerInfoField;
    
    private participantType2 participantInfoField;
    
    private string disagreementsTextField;
    
    private printFormType printFormInfoField;
    
    private attachmentListSignCheckUrlTypeAttachmentInfo[] protocolDisagreementsDocsInfoField;
    
    private extPrintFormType extPrintFormInfoField;
    
    private schemeVersionType schemeVersionField;
    
    public long id {
        get { return this.idField; }
        set { this.idField = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public bool idSpecified {
        get { return this.idFieldSpecified; }
        set { this.idFieldSpecified = value; }
    }
    
    public string externalId {
        get { return this.externalIdField; }
        set { this.externalIdField = value; }
    }
    
    public int parentVersionNumber {
        get { return this.parentVersionNumberField; }
        set { this.parentVersionNumberField = value; }
    }
    
    public protocolDisagreementsTypeCommonInfo commonInfo {
        get { return this.commonInfoField; }
        set { this.commonInfoField = value; }
    }
    
    public organizationType2 customerInfo {
        get { return this.customerInfoField; }
        set { this.customerInfoField = value; }
    }
    
    public participantType2 participantInfo {
        get { return this.participantInfoField; }
        set { this.participantInfoField = value; }
    }
    
    public string disagreementsText {
        get { return this.disagreementsTextField; }
        set { this.disagreementsTextField = value; }
    }
    
    public printFormType printFormInfo {
        get { return this.printFormInfoField; }
        set { this.printFormInfoField = value; }
    }
    
    [System.Xml.Serialization.XmlArrayItem("attachmentInfo", Namespace = "http://zakupki.gov.ru/oos/common/1", IsNullable = false)]
    public attachmentListSignCheckUrlTypeAttachmentInfo[] protocolDisagreementsDocsInfo {
        get { return this.protocolDisagreementsDocsInfoField; }
        set { this.protocolDisagreementsDocsInfoField = value; }
    }
    
    public extPrintFormType extPrintFormInfo {
        get { return this.extPrintFormInfoField; }
        set { this.extPrintFormInfoField = value; }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public schemeVersionType schemeVersion {
        get { return this.schemeVersionField; }
        set { this.schemeVersionField = value; }
    }
}

#pragma warning restore 1591
