#pragma warning disable 1591

[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
public class procedureCancelTypePrintFormFieldsInfoContractProjectInfo {
    
    private string fullNameField;
    
    private procedureCancelTypePrintFormFieldsInfoContractProjectInfoParticipantInfo participantInfoField;
    
    private string subjectField;
    
    private string priceField;
    
    private currencyRef currencyField;
    
    private string purchaseNumberField;
    
    private bool quantityUndefinedField;
    
    private bool quantityUndefinedFieldSpecified;
    
    private bool concludeContractRightField;
    
    private bool concludeContractRightFieldSpecified;
    
    public string fullName {
        get { return this.fullNameField; }
        set { this.fullNameField = value; }
    }
    
    public procedureCancelTypePrintFormFieldsInfoContractProjectInfoParticipantInfo participantInfo {
        get { return this.participantInfoField; }
        set { this.participantInfoField = value; }
    }
    
    public string subject {
        get { return this.subjectField; }
        set { this.subjectField = value; }
    }
    
    public string price {
        get { return this.priceField; }
        set { this.priceField = value; }
    }
    
    public currencyRef currency {
        get { return this.currencyField; }
        set { this.currencyField = value; }
    }
    
    public string purchaseNumber {
        get { return this.purchaseNumberField; }
        set { this.purchaseNumberField = value; }
    }
    
    public bool quantityUndefined {
        get { return this.quantityUndefinedField; }
        set { this.quantityUndefinedField = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public bool quantityUndefinedSpecified {
        get { return this.quantityUndefinedFieldSpecified; }
        set { this.quantityUndefinedFieldSpecified = value; }
    }
    
    public bool concludeContractRight {
        get { return this.concludeContractRightField; }
        set { this.concludeContractRightField = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public bool concludeContractRightSpecified {
        get { return this.concludeContractRightFieldSpecified; }
        set { this.concludeContractRightFieldSpecified = value; }
    }
}

#pragma warning restore 1591
