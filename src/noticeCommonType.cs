#pragma warning disable 1591

[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlInclude(typeof(noticeEvasionType))]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.Xml.Serialization.XmlInclude(typeof(noticeDeviationType))]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class noticeCommonType {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private int parentVersionNumberField;
    
    private noticeCommonTypeCommonInfo commonInfoField;
    
    private participantType2 participantInfoField;
    
    private string noticeTextField;
    
    private printFormType printFormInfoField;
    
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
    
    public noticeCommonTypeCommonInfo commonInfo {
        get { return this.commonInfoField; }
        set { this.commonInfoField = value; }
    }
    
    public participantType2 participantInfo {
        get { return this.participantInfoField; }
        set { this.participantInfoField = value; }
    }
    
    public string noticeText {
        get { return this.noticeTextField; }
        set { this.noticeTextField = value; }
    }
    
    public printFormType printFormInfo {
        get { return this.printFormInfoField; }
        set { this.printFormInfoField = value; }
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
