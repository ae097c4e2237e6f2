[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class notificationEOKPFTypeNotificationInfo {
    
    private procedureEOKType procedureInfoField;
    
    private contractConditionsType contractConditionsInfoField;
    
    private customerRequirementType[] customerRequirementsInfoField;
    
    private notificationEOKPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;
    
    private preferenseType[] preferensesInfoField;
    
    private requirementRestrictionType[] requirementsInfoField;
    
    private restrictionType[] restrictionsInfoField;
    
    private bool mustPublicDiscussionField;
    
    private bool mustPublicDiscussionFieldSpecified;
    
    private publicDiscussionType publicDiscussionInfoField;
    
    /// <remarks/>
    public procedureEOKType procedureInfo {
        get {
            return this.procedureInfoField;
        }
        set {
            this.procedureInfoField = value;
        }
    }
    
    /// <remarks/>
    public contractConditionsType contractConditionsInfo {
        get {
            return this.contractConditionsInfoField;
        }
        set {
            this.contractConditionsInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirementInfo", IsNullable=false)]
    public customerRequirementType[] customerRequirementsInfo {
        get {
            return this.customerRequirementsInfoField;
        }
        set {
            this.customerRequirementsInfoField = value;
        }
    }
    
    /// <remarks/>
    public notificationEOKPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo {
        get {
            return this.purchaseObjectsInfoField;
        }
        set {
            this.purchaseObjectsInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("preferenseInfo", IsNullable=false)]
    public preferenseType[] preferensesInfo {
        get {
            return this.preferensesInfoField;
        }
        set {
            this.preferensesInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("requirementInfo", IsNullable=false)]
    public requirementRestrictionType[] requirementsInfo {
        get {
            return this.requirementsInfoField;
        }
        set {
            this.requirementsInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("restrictionInfo", IsNullable=false)]
    public restrictionType[] restrictionsInfo {
        get {
            return this.restrictionsInfoField;
        }
        set {
            this.restrictionsInfoField = value;
        }
    }
    
    /// <remarks/>
    public bool mustPublicDiscussion {
        get {
            return this.mustPublicDiscussionField;
        }
        set {
            this.mustPublicDiscussionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool mustPublicDiscussionSpecified {
        get {
            return this.mustPublicDiscussionFieldSpecified;
        }
        set {
            this.mustPublicDiscussionFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public publicDiscussionType publicDiscussionInfo {
        get {
            return this.publicDiscussionInfoField;
        }
        set {
            this.publicDiscussionInfoField = value;
        }
    }
}
