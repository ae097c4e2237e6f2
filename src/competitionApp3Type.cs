[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class competitionApp3Type {
    
    private appCommonInfoType commonInfoField;
    
    private participantType1 appParticipantInfoField;
    
    private documentRequirementProtocolType[] documentRequirementsInfoField;
    
    private competitionApp3TypeCorrespondenciesInfo correspondenciesInfoField;
    
    private competitionApp3TypeAdmittedInfo admittedInfoField;
    
    /// <remarks/>
    public appCommonInfoType commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    /// <remarks/>
    public participantType1 appParticipantInfo {
        get {
            return this.appParticipantInfoField;
        }
        set {
            this.appParticipantInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("documentRequirementInfo", IsNullable=false)]
    public documentRequirementProtocolType[] documentRequirementsInfo {
        get {
            return this.documentRequirementsInfoField;
        }
        set {
            this.documentRequirementsInfoField = value;
        }
    }
    
    /// <remarks/>
    public competitionApp3TypeCorrespondenciesInfo correspondenciesInfo {
        get {
            return this.correspondenciesInfoField;
        }
        set {
            this.correspondenciesInfoField = value;
        }
    }
    
    /// <remarks/>
    public competitionApp3TypeAdmittedInfo admittedInfo {
        get {
            return this.admittedInfoField;
        }
        set {
            this.admittedInfoField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class competitionApp3TypeCorrespondenciesInfo {
    
    private appCorrespondenceType[] correspondenceInfoField;
    
    private double overallValueField;
    
    private bool overallValueFieldSpecified;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("correspondenceInfo")]
    public appCorrespondenceType[] correspondenceInfo {
        get {
            return this.correspondenceInfoField;
        }
        set {
            this.correspondenceInfoField = value;
        }
    }
    
    /// <remarks/>
    public double overallValue {
        get {
            return this.overallValueField;
        }
        set {
            this.overallValueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool overallValueSpecified {
        get {
            return this.overallValueFieldSpecified;
        }
        set {
            this.overallValueFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class competitionApp3TypeAdmittedInfo {
    private object itemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("appAdmittedInfo", typeof(competitionApp3TypeAdmittedInfoAppAdmittedInfo))]
    [System.Xml.Serialization.XmlElementAttribute("appNotAdmittedInfo", typeof(competitionApp3TypeAdmittedInfoAppNotAdmittedInfo))]
    [System.Xml.Serialization.XmlElementAttribute("singleAppAdmittedInfo", typeof(competitionApp3TypeAdmittedInfoSingleAppAdmittedInfo))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class competitionApp3TypeAdmittedInfoAppAdmittedInfo {
    
    private decimal scoreField;
    
    private short appRatingField;
    
    private competitionApp3TypeAdmittedInfoAppAdmittedInfoConditionScoringInfo[] conditionsScoringInfoField;
    
    private System.DateTime finalDTField;
    
    private bool finalDTFieldSpecified;
    
    /// <remarks/>
    public decimal score {
        get {
            return this.scoreField;
        }
        set {
            this.scoreField = value;
        }
    }
    
    /// <remarks/>
    public short appRating {
        get {
            return this.appRatingField;
        }
        set {
            this.appRatingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("conditionScoringInfo", IsNullable=false)]
    public competitionApp3TypeAdmittedInfoAppAdmittedInfoConditionScoringInfo[] conditionsScoringInfo {
        get {
            return this.conditionsScoringInfoField;
        }
        set {
            this.conditionsScoringInfoField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime finalDT {
        get {
            return this.finalDTField;
        }
        set {
            this.finalDTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool finalDTSpecified {
        get {
            return this.finalDTFieldSpecified;
        }
        set {
            this.finalDTFieldSpecified = value;
        }
    }
}
