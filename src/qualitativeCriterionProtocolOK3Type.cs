[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class qualitativeCriterionProtocolOK3Type {
    
    private qualitativeCriterionCodeEnum codeField;
    
    private criterionValueProtocolFinalType valueInfoField;
    
    private string addInfoField;
    
    private object itemField;
    
    /// <remarks/>
    public qualitativeCriterionCodeEnum code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }
    
    /// <remarks/>
    public criterionValueProtocolFinalType valueInfo {
        get {
            return this.valueInfoField;
        }
        set {
            this.valueInfoField = value;
        }
    }
    
    /// <remarks/>
    public string addInfo {
        get {
            return this.addInfoField;
        }
        set {
            this.addInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("criterionScoringInfo", typeof(criterionsScoringProtocolOKType))]
    [System.Xml.Serialization.XmlElementAttribute("indicatorsInfo", typeof(qualitativeCriterionProtocolOK3TypeIndicatorsInfo))]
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
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class criterionValueProtocolFinalType {
    
    private decimal itemField;
    
    private ItemChoiceType49 itemElementNameField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("valueLess25MaxPrice", typeof(decimal))]
    [System.Xml.Serialization.XmlElementAttribute("valueMore25MaxPrice", typeof(decimal))]
    [System.Xml.Serialization.XmlElementAttribute("value", typeof(decimal))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public decimal Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType49 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class criterionsScoringProtocolOKType {
    
    private decimal limitField;
    
    private bool limitFieldSpecified;
    
    private measurementOrderEnum measurementOrderField;
    
    private decimal scoreField;
    
    private decimal normedScoreField;
    
    private decimal offerField;
    
    private string offerTextField;
    
    private scoringType[] commissionMembersScoringInfoField;
    
    /// <remarks/>
    public decimal limit {
        get {
            return this.limitField;
        }
        set {
            this.limitField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool limitSpecified {
        get {
            return this.limitFieldSpecified;
        }
        set {
            this.limitFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public measurementOrderEnum measurementOrder {
        get {
            return this.measurementOrderField;
        }
        set {
            this.measurementOrderField = value;
        }
    }
    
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
    public decimal normedScore {
        get {
            return this.normedScoreField;
        }
        set {
            this.normedScoreField = value;
        }
    }
    
    /// <remarks/>
    public decimal offer {
        get {
            return this.offerField;
        }
        set {
            this.offerField = value;
        }
    }
    
    /// <remarks/>
    public string offerText {
        get {
            return this.offerTextField;
        }
        set {
            this.offerTextField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("commissionMemberScoringInfo", IsNullable=false)]
    public scoringType[] commissionMembersScoringInfo {
        get {
            return this.commissionMembersScoringInfoField;
        }
        set {
            this.commissionMembersScoringInfoField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.ComponentModel.DesignerCategory("code")]
public partial class qualitativeCriterionProtocolOK3TypeIndicatorsInfo {
    
    private indicatorProtocolOKType[] indicatorInfoField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("indicatorInfo")]
    public indicatorProtocolOKType[] indicatorInfo {
        get {
            return this.indicatorInfoField;
        }
        set {
            this.indicatorInfoField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class indicatorProtocolOKType {
    
    private long sIdField;
    
    private string externalSIdField;
    
    private string nameField;
    
    private decimal valueField;
    
    private string addInfoField;
    
    private decimal limitField;
    
    private bool limitFieldSpecified;
    
    private measurementOrderEnum measurementOrderField;
    
    private decimal scoreField;
    
    private decimal normedScoreField;
    
    private decimal offerField;
    
    private string offerTextField;
    
    private scoringType[] indicatorsScoringInfoField;
    
    /// <remarks/>
    public long sId {
        get {
            return this.sIdField;
        }
        set {
            this.sIdField = value;
        }
    }
    
    /// <remarks/>
    public string externalSId {
        get {
            return this.externalSIdField;
        }
        set {
            this.externalSIdField = value;
        }
    }
    
    /// <remarks/>
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    public decimal value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    /// <remarks/>
    public string addInfo {
        get {
            return this.addInfoField;
        }
        set {
            this.addInfoField = value;
        }
    }
    
    /// <remarks/>
    public decimal limit {
        get {
            return this.limitField;
        }
        set {
            this.limitField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool limitSpecified {
        get {
            return this.limitFieldSpecified;
        }
        set {
            this.limitFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public measurementOrderEnum measurementOrder {
        get {
            return this.measurementOrderField;
        }
        set {
            this.measurementOrderField = value;
        }
    }
    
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
    public decimal normedScore {
        get {
            return this.normedScoreField;
        }
        set {
            this.normedScoreField = value;
        }
    }
    
    /// <remarks/>
    public decimal offer {
        get {
            return this.offerField;
        }
        set {
            this.offerField = value;
        }
    }
    
    /// <remarks/>
    public string offerText {
        get {
            return this.offerTextField;
        }
        set {
            this.offerTextField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("indicatorScoringInfo", IsNullable=false)]
    public scoringType[] indicatorsScoringInfo {
        get {
            return this.indicatorsScoringInfoField;
        }
        set {
            this.indicatorsScoringInfoField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class costCriterionProtocolOKType {
    
    private costCriterionCodeEnum codeField;
    
    private criterionValueProtocolFinalType valueInfoField;
    
    private string addInfoField;
    
    private decimal scoreField;
    
    private decimal normedScoreField;
    
    private string offerField;
    
    private string offerTextField;
    
    private bool rightConcludeContractPriceField;
    
    private bool rightConcludeContractPriceFieldSpecified;
    
    /// <remarks/>
    public costCriterionCodeEnum code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }
    
    /// <remarks/>
    public criterionValueProtocolFinalType valueInfo {
        get {
            return this.valueInfoField;
        }
        set {
            this.valueInfoField = value;
        }
    }
    
    /// <remarks/>
    public string addInfo {
        get {
            return this.addInfoField;
        }
        set {
            this.addInfoField = value;
        }
    }
    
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
    public decimal normedScore {
        get {
            return this.normedScoreField;
        }
        set {
            this.normedScoreField = value;
        }
    }
    
    /// <remarks/>
    public string offer {
        get {
            return this.offerField;
        }
        set {
            this.offerField = value;
        }
    }
    
    /// <remarks/>
    public string offerText {
        get {
            return this.offerTextField;
        }
        set {
            this.offerTextField = value;
        }
    }
    
    /// <remarks/>
    public bool rightConcludeContractPrice {
        get {
            return this.rightConcludeContractPriceField;
        }
        set {
            this.rightConcludeContractPriceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rightConcludeContractPriceSpecified {
        get {
            return this.rightConcludeContractPriceFieldSpecified;
        }
        set {
            this.rightConcludeContractPriceFieldSpecified = value;
        }
    }
}
