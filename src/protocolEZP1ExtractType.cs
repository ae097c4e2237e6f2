[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class protocolEZP1ExtractType {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private int versionNumberField;
    
    private bool versionNumberFieldSpecified;
    
    private foundationDocInfoType foundationDocInfoField;
    
    private protocolCommonInfoType1 commonInfoField;
    
    private protocolEZP1ExtractTypeProtocolPublisherInfo protocolPublisherInfoField;
    
    private string commissionNameField;
    
    private printFormType printFormInfoField;
    
    private extPrintFormType extPrintFormInfoField;
    
    private attachmentType[] attachmentsInfoField;
    
    private modificationType1 modificationInfoField;
    
    private protocolEZP1ExtractTypeProtocolInfo protocolInfoField;
    
    private schemeVersionType schemeVersionField;
    
    /// <remarks/>
    public long id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool idSpecified {
        get {
            return this.idFieldSpecified;
        }
        set {
            this.idFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string externalId {
        get {
            return this.externalIdField;
        }
        set {
            this.externalIdField = value;
        }
    }
    
    /// <remarks/>
    public int versionNumber {
        get {
            return this.versionNumberField;
        }
        set {
            this.versionNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool versionNumberSpecified {
        get {
            return this.versionNumberFieldSpecified;
        }
        set {
            this.versionNumberFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public foundationDocInfoType foundationDocInfo {
        get {
            return this.foundationDocInfoField;
        }
        set {
            this.foundationDocInfoField = value;
        }
    }
    
    /// <remarks/>
    public protocolCommonInfoType1 commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    /// <remarks/>
    public protocolEZP1ExtractTypeProtocolPublisherInfo protocolPublisherInfo {
        get {
            return this.protocolPublisherInfoField;
        }
        set {
            this.protocolPublisherInfoField = value;
        }
    }
    
    /// <remarks/>
    public string commissionName {
        get {
            return this.commissionNameField;
        }
        set {
            this.commissionNameField = value;
        }
    }
    
    /// <remarks/>
    public printFormType printFormInfo {
        get {
            return this.printFormInfoField;
        }
        set {
            this.printFormInfoField = value;
        }
    }
    
    /// <remarks/>
    public extPrintFormType extPrintFormInfo {
        get {
            return this.extPrintFormInfoField;
        }
        set {
            this.extPrintFormInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
    public attachmentType[] attachmentsInfo {
        get {
            return this.attachmentsInfoField;
        }
        set {
            this.attachmentsInfoField = value;
        }
    }
    
    /// <remarks/>
    public modificationType1 modificationInfo {
        get {
            return this.modificationInfoField;
        }
        set {
            this.modificationInfoField = value;
        }
    }
    
    /// <remarks/>
    public protocolEZP1ExtractTypeProtocolInfo protocolInfo {
        get {
            return this.protocolInfoField;
        }
        set {
            this.protocolInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public schemeVersionType schemeVersion {
        get {
            return this.schemeVersionField;
        }
        set {
            this.schemeVersionField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class protocolEZP1ExtractTypeProtocolPublisherInfo {
    
    private organizationType1 publisherOrgField;
    
    private responsibleRoleEPType publisherRoleField;
    
    /// <remarks/>
    public organizationType1 publisherOrg {
        get {
            return this.publisherOrgField;
        }
        set {
            this.publisherOrgField = value;
        }
    }
    
    /// <remarks/>
    public responsibleRoleEPType publisherRole {
        get {
            return this.publisherRoleField;
        }
        set {
            this.publisherRoleField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class protocolEZP1ExtractTypeProtocolInfo {
    
    private protocolEZP1ExtractTypeProtocolInfoApplicationInfo[] applicationsInfoField;
    
    private string bestPriceField;
    
    private bool rightConcludeContractPriceField;
    
    private bool rightConcludeContractPriceFieldSpecified;
    
    private abandonedReasonRef abandonedReasonField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("applicationInfo", IsNullable=false)]
    public protocolEZP1ExtractTypeProtocolInfoApplicationInfo[] applicationsInfo {
        get {
            return this.applicationsInfoField;
        }
        set {
            this.applicationsInfoField = value;
        }
    }
    
    /// <remarks/>
    public string bestPrice {
        get {
            return this.bestPriceField;
        }
        set {
            this.bestPriceField = value;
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
    
    /// <remarks/>
    public abandonedReasonRef abandonedReason {
        get {
            return this.abandonedReasonField;
        }
        set {
            this.abandonedReasonField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class protocolEZP1ExtractTypeProtocolInfoApplicationInfo {
    
    private protocolEZP1ExtractTypeProtocolInfoApplicationInfoCommonInfo commonInfoField;
    
    private participantType1 appParticipantField;
    
    private protocolEZP1ExtractTypeProtocolInfoApplicationInfoAdmittedInfo admittedInfoField;
    
    /// <remarks/>
    public protocolEZP1ExtractTypeProtocolInfoApplicationInfoCommonInfo commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    /// <remarks/>
    public participantType1 appParticipant {
        get {
            return this.appParticipantField;
        }
        set {
            this.appParticipantField = value;
        }
    }
    
    /// <remarks/>
    public protocolEZP1ExtractTypeProtocolInfoApplicationInfoAdmittedInfo admittedInfo {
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
public partial class protocolEZP1ExtractTypeProtocolInfoApplicationInfoCommonInfo {
    
    private string appNumberField;
    
    private System.DateTime appDTField;
    
    /// <remarks/>
    public string appNumber {
        get {
            return this.appNumberField;
        }
        set {
            this.appNumberField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime appDT {
        get {
            return this.appDTField;
        }
        set {
            this.appDTField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class protocolEZP1ExtractTypeProtocolInfoApplicationInfoAdmittedInfo {
    
    private protocolEZP1ExtractTypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo appNotAdmittedInfoField;
    
    /// <remarks/>
    public protocolEZP1ExtractTypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo appNotAdmittedInfo {
        get {
            return this.appNotAdmittedInfoField;
        }
        set {
            this.appNotAdmittedInfoField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class protocolEZP1ExtractTypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo {
    
    private appRejectedReasonType2[] appRejectedReasonsInfoField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("appRejectedReasonInfo", IsNullable=false)]
    public appRejectedReasonType2[] appRejectedReasonsInfo {
        get {
            return this.appRejectedReasonsInfoField;
        }
        set {
            this.appRejectedReasonsInfoField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(singleAppType))]
public partial class singlePartType {
    private appCommonInfoType commonInfoField;
    
    private participantType1 appParticipantInfoField;
    
    private documentRequirementProtocolType[] documentRequirementsInfoField;
    
    private singlePartTypeCorrespondenciesInfo correspondenciesInfoField;
    
    private singlePartTypeAdmittedInfo admittedInfoField;
    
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
    public singlePartTypeCorrespondenciesInfo correspondenciesInfo {
        get {
            return this.correspondenciesInfoField;
        }
        set {
            this.correspondenciesInfoField = value;
        }
    }
    
    /// <remarks/>
    public singlePartTypeAdmittedInfo admittedInfo {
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
public partial class singlePartTypeCorrespondenciesInfo {
    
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
public partial class singlePartTypeAdmittedInfo {
    private object itemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("appAdmittedInfo", typeof(singlePartTypeAdmittedInfoAppAdmittedInfo))]
    [System.Xml.Serialization.XmlElementAttribute("appNotAdmittedInfo", typeof(singlePartTypeAdmittedInfoAppNotAdmittedInfo))]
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
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class singlePartTypeAdmittedInfoAppAdmittedInfo {
    
    private bool admittedField;
    
    public singlePartTypeAdmittedInfoAppAdmittedInfo() {
        this.admittedField = true;
    }
    
    /// <remarks/>
    public bool admitted {
        get {
            return this.admittedField;
        }
        set {
            this.admittedField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class singlePartTypeAdmittedInfoAppNotAdmittedInfo {
    
    private appRejectedReasonType2[] appRejectedReasonsInfoField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("appRejectedReasonInfo", IsNullable=false)]
    public appRejectedReasonType2[] appRejectedReasonsInfo {
        get {
            return this.appRejectedReasonsInfoField;
        }
        set {
            this.appRejectedReasonsInfoField = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class singleAppType : singlePartType {
    
    private string offerPriceField;
    
    private bool rightConcludeContractPriceField;
    
    private bool rightConcludeContractPriceFieldSpecified;
    
    /// <remarks/>
    public string offerPrice {
        get {
            return this.offerPriceField;
        }
        set {
            this.offerPriceField = value;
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
