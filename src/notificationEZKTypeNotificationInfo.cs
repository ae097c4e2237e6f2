using System;

/// <remarks/>
[Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough()]
public class notificationEZKTypeNotificationInfo {
    
    private procedureEZKType procedureInfoField;
    
    private notificationEZKTypeNotificationInfoContractConditionsInfo contractConditionsInfoField;
    
    private customerRequirementEZKType[] customerRequirementsInfoField;
    
    private notificationEZKTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;
    
    private preferenseType[] preferensesInfoField;
    
    private requirementRestrictionType[] requirementsInfoField;
    
    private restrictionType[] restrictionsInfoField;
    
    private bool mustPublicDiscussionField;
    
    private bool mustPublicDiscussionFieldSpecified;
    
    private publicDiscussionType publicDiscussionInfoField;
    
    private string contractServiceInfoField;
    
    /// <remarks/>
    public procedureEZKType procedureInfo {
        get {
            return this.procedureInfoField;
        }
        set {
            this.procedureInfoField = value;
        }
    }
    
    /// <remarks/>
    public notificationEZKTypeNotificationInfoContractConditionsInfo contractConditionsInfo {
        get {
            return this.contractConditionsInfoField;
        }
        set {
            this.contractConditionsInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirementInfo", IsNullable=false)]
    public customerRequirementEZKType[] customerRequirementsInfo {
        get {
            return this.customerRequirementsInfoField;
        }
        set {
            this.customerRequirementsInfoField = value;
        }
    }
    
    /// <remarks/>
    public notificationEZKTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo {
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
    
    /// <remarks/>
    public string contractServiceInfo {
        get {
            return this.contractServiceInfoField;
        }
        set {
            this.contractServiceInfoField = value;
        }
    }
}
