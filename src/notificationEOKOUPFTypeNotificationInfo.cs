using System;

/// <remarks/>
[Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
public class notificationEOKOUPFTypeNotificationInfo {
    
    private procedureEOKType procedureInfoField;
    
    private contractConditionsType contractConditionsInfoField;
    
    private customerRequirementType[] customerRequirementsInfoField;
    
    private notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;
    
    private preferenseType[] preferensesInfoField;
    
    private requirementWithAddReqsType[] requirementsInfoField;
    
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
    public notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo {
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
    public requirementWithAddReqsType[] requirementsInfo {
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
