[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_criterionType {
    
    private zfcs_criterionCodeEnum codeField;
    
    private decimal valueField;
    
    private string addInfoField;
    
    private zfcs_indicatorType[] indicatorsField;
    
    private decimal limitField;
    
    private bool limitFieldSpecified;
    
    private measurementOrderEnum measurementOrderField;
    
    private bool measurementOrderFieldSpecified;
    
    public zfcs_criterionCodeEnum code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }
    
    public decimal value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    public string addInfo {
        get {
            return this.addInfoField;
        }
        set {
            this.addInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("indicator", IsNullable=false)]
    public zfcs_indicatorType[] indicators {
        get {
            return this.indicatorsField;
        }
        set {
            this.indicatorsField = value;
        }
    }
    
    public decimal limit {
        get {
            return this.limitField;
        }
        set {
            this.limitField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool limitSpecified {
        get {
            return this.limitFieldSpecified;
        }
        set {
            this.limitFieldSpecified = value;
        }
    }
    
    public measurementOrderEnum measurementOrder {
        get {
            return this.measurementOrderField;
        }
        set {
            this.measurementOrderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool measurementOrderSpecified {
        get {
            return this.measurementOrderFieldSpecified;
        }
        set {
            this.measurementOrderFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_documentRequirementType {
    
    private string numberField;
    
    private string nameField;
    
    private bool mandatoryField;
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
    public string number {
        get {
            return this.numberField;
        }
        set {
            this.numberField = value;
        }
    }
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public bool mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKOUSingleAppType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolZPFinalType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolZPFinalWithControl99NoticeComplianceType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolZKAfterProlongType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolZKAfterProlongWithControl99NoticeComplianceType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolZKType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolZKWithControl99NoticeComplianceType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolPOType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolZPType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKOUSingleAppWithControl99NoticeComplianceType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKOU3Type))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKOU3WithControl99NoticeComplianceType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKOU2Type))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKOU1Type))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKDSingleAppType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKDSingleAppWithControl99NoticeComplianceType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKD5Type))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKD5WithControl99NoticeComplianceType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKD4Type))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKD3Type))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKD2Type))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKD1Type))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKSingleAppType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKSingleAppWithControl99NoticeComplianceType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOK2Type))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOK2WithControl99NoticeComplianceType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOK1Type))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_purchaseProtocolType {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private string purchaseNumberField;
    
    private string protocolNumberField;
    
    private string foundationProtocolNumberField;
    
    private string parentProtocolNumberField;
    
    private string placeField;
    
    private System.DateTime protocolDateField;
    
    private System.DateTime signDateField;
    
    private System.DateTime directDateField;
    
    private bool directDateFieldSpecified;
    
    private System.DateTime publishDateField;
    
    private bool publishDateFieldSpecified;
    
    private zfcs_commissionType commissionField;
    
    private string hrefField;
    
    private zfcs_printFormType printFormField;
    
    private zfcs_extPrintFormType extPrintFormField;
    
    private zfcs_purchaseProtocolTypeProtocolPublisher protocolPublisherField;
    
    private zfcs_purchaseProtocolTypePurchaseInfo purchaseInfoField;
    
    private zfcs_attachmentType[] attachmentsField;
    
    private zfcs_protocolModificationType modificationField;
    
    private schemeVersionType schemeVersionField;
    
    public long id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool idSpecified {
        get {
            return this.idFieldSpecified;
        }
        set {
            this.idFieldSpecified = value;
        }
    }
    
    public string externalId {
        get {
            return this.externalIdField;
        }
        set {
            this.externalIdField = value;
        }
    }
    
    public string purchaseNumber {
        get {
            return this.purchaseNumberField;
        }
        set {
            this.purchaseNumberField = value;
        }
    }
    
    public string protocolNumber {
        get {
            return this.protocolNumberField;
        }
        set {
            this.protocolNumberField = value;
        }
    }
    
    public string foundationProtocolNumber {
        get {
            return this.foundationProtocolNumberField;
        }
        set {
            this.foundationProtocolNumberField = value;
        }
    }
    
    public string parentProtocolNumber {
        get {
            return this.parentProtocolNumberField;
        }
        set {
            this.parentProtocolNumberField = value;
        }
    }
    
    public string place {
        get {
            return this.placeField;
        }
        set {
            this.placeField = value;
        }
    }
    
    public System.DateTime protocolDate {
        get {
            return this.protocolDateField;
        }
        set {
            this.protocolDateField = value;
        }
    }
    
    public System.DateTime signDate {
        get {
            return this.signDateField;
        }
        set {
            this.signDateField = value;
        }
    }
    
    public System.DateTime directDate {
        get {
            return this.directDateField;
        }
        set {
            this.directDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool directDateSpecified {
        get {
            return this.directDateFieldSpecified;
        }
        set {
            this.directDateFieldSpecified = value;
        }
    }
    
    public System.DateTime publishDate {
        get {
            return this.publishDateField;
        }
        set {
            this.publishDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool publishDateSpecified {
        get {
            return this.publishDateFieldSpecified;
        }
        set {
            this.publishDateFieldSpecified = value;
        }
    }
    
    public zfcs_commissionType commission {
        get {
            return this.commissionField;
        }
        set {
            this.commissionField = value;
        }
    }
    
    public string href {
        get {
            return this.hrefField;
        }
        set {
            this.hrefField = value;
        }
    }
    
    public zfcs_printFormType printForm {
        get {
            return this.printFormField;
        }
        set {
            this.printFormField = value;
        }
    }
    
    public zfcs_extPrintFormType extPrintForm {
        get {
            return this.extPrintFormField;
        }
        set {
            this.extPrintFormField = value;
        }
    }
    
    public zfcs_purchaseProtocolTypeProtocolPublisher protocolPublisher {
        get {
            return this.protocolPublisherField;
        }
        set {
            this.protocolPublisherField = value;
        }
    }
    
    public zfcs_purchaseProtocolTypePurchaseInfo purchaseInfo {
        get {
            return this.purchaseInfoField;
        }
        set {
            this.purchaseInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_attachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }
    
    public zfcs_protocolModificationType modification {
        get {
            return this.modificationField;
        }
        set {
            this.modificationField = value;
        }
    }
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_purchaseProtocolTypeProtocolPublisher {
    
    private zfcs_purchaseOrganizationType publisherOrgField;
    
    private zfcs_responsibleRoleType publisherRoleField;
    
    public zfcs_purchaseOrganizationType publisherOrg {
        get {
            return this.publisherOrgField;
        }
        set {
            this.publisherOrgField = value;
        }
    }
    
    public zfcs_responsibleRoleType publisherRole {
        get {
            return this.publisherRoleField;
        }
        set {
            this.publisherRoleField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_purchaseProtocolTypePurchaseInfo {
    
    private zfcs_purchaseProtocolTypePurchaseInfoPurchaseResponsible purchaseResponsibleField;
    
    private zfcs_placingWayType placingWayField;
    
    private System.DateTime publishDateField;
    
    private bool publishDateFieldSpecified;
    
    private string purchaseObjectInfoField;
    
    private string notificationFullNumberField;
    
    private string notificationFullNameField;
    
    private zfcs_purchaseProtocolTypePurchaseInfoLot[] lotsField;
    
    private bool isBudgetUnionStateField;
    
    private bool isBudgetUnionStateFieldSpecified;
    
    private bool isGOZField;
    
    private bool isGOZFieldSpecified;
    
    public zfcs_purchaseProtocolTypePurchaseInfo() {
        this.isBudgetUnionStateField = true;
        this.isGOZField = true;
    }
    
    public zfcs_purchaseProtocolTypePurchaseInfoPurchaseResponsible purchaseResponsible {
        get {
            return this.purchaseResponsibleField;
        }
        set {
            this.purchaseResponsibleField = value;
        }
    }
    
    public zfcs_placingWayType placingWay {
        get {
            return this.placingWayField;
        }
        set {
            this.placingWayField = value;
        }
    }
    
    public System.DateTime publishDate {
        get {
            return this.publishDateField;
        }
        set {
            this.publishDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool publishDateSpecified {
        get {
            return this.publishDateFieldSpecified;
        }
        set {
            this.publishDateFieldSpecified = value;
        }
    }
    
    public string purchaseObjectInfo {
        get {
            return this.purchaseObjectInfoField;
        }
        set {
            this.purchaseObjectInfoField = value;
        }
    }
    
    public string notificationFullNumber {
        get {
            return this.notificationFullNumberField;
        }
        set {
            this.notificationFullNumberField = value;
        }
    }
    
    public string notificationFullName {
        get {
            return this.notificationFullNameField;
        }
        set {
            this.notificationFullNameField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
    public zfcs_purchaseProtocolTypePurchaseInfoLot[] lots {
        get {
            return this.lotsField;
        }
        set {
            this.lotsField = value;
        }
    }
    
    public bool isBudgetUnionState {
        get {
            return this.isBudgetUnionStateField;
        }
        set {
            this.isBudgetUnionStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isBudgetUnionStateSpecified {
        get {
            return this.isBudgetUnionStateFieldSpecified;
        }
        set {
            this.isBudgetUnionStateFieldSpecified = value;
        }
    }
    
    public bool isGOZ {
        get {
            return this.isGOZField;
        }
        set {
            this.isGOZField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isGOZSpecified {
        get {
            return this.isGOZFieldSpecified;
        }
        set {
            this.isGOZFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_purchaseProtocolTypePurchaseInfoPurchaseResponsible {
    
    private zfcs_organizationRef responsibleOrgField;
    
    private zfcs_responsibleRoleType responsibleRoleField;
    
    public zfcs_organizationRef responsibleOrg {
        get {
            return this.responsibleOrgField;
        }
        set {
            this.responsibleOrgField = value;
        }
    }
    
    public zfcs_responsibleRoleType responsibleRole {
        get {
            return this.responsibleRoleField;
        }
        set {
            this.responsibleRoleField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_purchaseProtocolTypePurchaseInfoLot {
    
    private zfcs_purchaseProtocolTypePurchaseInfoLotCustomerRequirement[] customerRequirementsField;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
    public zfcs_purchaseProtocolTypePurchaseInfoLotCustomerRequirement[] customerRequirements {
        get {
            return this.customerRequirementsField;
        }
        set {
            this.customerRequirementsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_purchaseProtocolTypePurchaseInfoLotCustomerRequirement {
    
    private string purchaseCodeField;
    
    public string purchaseCode {
        get {
            return this.purchaseCodeField;
        }
        set {
            this.purchaseCodeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsProtocolZP", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public partial class zfcs_protocolZPType : zfcs_purchaseProtocolType {
    
    private zfcs_protocolZPTypeProtocolLot protocolLotField;
    
    public zfcs_protocolZPTypeProtocolLot protocolLot {
        get {
            return this.protocolLotField;
        }
        set {
            this.protocolLotField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolZPTypeProtocolLot {
    
    private zfcs_lotInfoType lotInfoField;
    
    private bool noLastOffersField;
    
    private bool noLastOffersFieldSpecified;
    
    private zfcs_protocolZPTypeProtocolLotApplication[] applicationsField;
    
    private zfcs_protocolZPTypeProtocolLotRejectedApplication[] rejectedApplicationsField;
    
    private zfcs_abandonedReasonType abandonedReasonField;
    
    public zfcs_lotInfoType lotInfo {
        get {
            return this.lotInfoField;
        }
        set {
            this.lotInfoField = value;
        }
    }
    
    public bool noLastOffers {
        get {
            return this.noLastOffersField;
        }
        set {
            this.noLastOffersField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool noLastOffersSpecified {
        get {
            return this.noLastOffersFieldSpecified;
        }
        set {
            this.noLastOffersFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("application", IsNullable=false)]
    public zfcs_protocolZPTypeProtocolLotApplication[] applications {
        get {
            return this.applicationsField;
        }
        set {
            this.applicationsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("rejectedApplication", IsNullable=false)]
    public zfcs_protocolZPTypeProtocolLotRejectedApplication[] rejectedApplications {
        get {
            return this.rejectedApplicationsField;
        }
        set {
            this.rejectedApplicationsField = value;
        }
    }
    
    public zfcs_abandonedReasonType abandonedReason {
        get {
            return this.abandonedReasonField;
        }
        set {
            this.abandonedReasonField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolZPTypeProtocolLotApplication {
    
    private string journalNumberField;
    
    private System.DateTime appDateField;
    
    private zfcs_participantType appParticipantField;
    
    private string priceField;
    
    private string spelledPriceField;
    
    private zfcs_protocolZPTypeProtocolLotApplicationLastOffer lastOfferField;
    
    private bool bestOfferField;
    
    private bool bestOfferFieldSpecified;
    
    private short appRatingField;
    
    private bool appRatingFieldSpecified;
    
    private zfcs_applicationCorrespondence[] correspondenciesField;
    
    private double overallValueField;
    
    private bool overallValueFieldSpecified;
    
    public string journalNumber {
        get {
            return this.journalNumberField;
        }
        set {
            this.journalNumberField = value;
        }
    }
    
    public System.DateTime appDate {
        get {
            return this.appDateField;
        }
        set {
            this.appDateField = value;
        }
    }
    
    public zfcs_participantType appParticipant {
        get {
            return this.appParticipantField;
        }
        set {
            this.appParticipantField = value;
        }
    }
    
    public string price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    public string spelledPrice {
        get {
            return this.spelledPriceField;
        }
        set {
            this.spelledPriceField = value;
        }
    }
    
    public zfcs_protocolZPTypeProtocolLotApplicationLastOffer lastOffer {
        get {
            return this.lastOfferField;
        }
        set {
            this.lastOfferField = value;
        }
    }
    
    public bool bestOffer {
        get {
            return this.bestOfferField;
        }
        set {
            this.bestOfferField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bestOfferSpecified {
        get {
            return this.bestOfferFieldSpecified;
        }
        set {
            this.bestOfferFieldSpecified = value;
        }
    }
    
    public short appRating {
        get {
            return this.appRatingField;
        }
        set {
            this.appRatingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool appRatingSpecified {
        get {
            return this.appRatingFieldSpecified;
        }
        set {
            this.appRatingFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("correspondence", IsNullable=false)]
    public zfcs_applicationCorrespondence[] correspondencies {
        get {
            return this.correspondenciesField;
        }
        set {
            this.correspondenciesField = value;
        }
    }
    
    public double overallValue {
        get {
            return this.overallValueField;
        }
        set {
            this.overallValueField = value;
        }
    }
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolZPTypeProtocolLotApplicationLastOffer {
    
    private string priceField;
    
    private string spelledPriceField;
    
    private System.DateTime dateField;
    
    public string price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    public string spelledPrice {
        get {
            return this.spelledPriceField;
        }
        set {
            this.spelledPriceField = value;
        }
    }
    
    public System.DateTime date {
        get {
            return this.dateField;
        }
        set {
            this.dateField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolZPTypeProtocolLotRejectedApplication {
    
    private string journalNumberField;
    
    private System.DateTime appDateField;
    
    private zfcs_participantType appParticipantField;
    
    private string priceField;
    
    private string spelledPriceField;
    
    private zfcs_appRejectedReasonType[] appRejectedReasonField;
    
    public string journalNumber {
        get {
            return this.journalNumberField;
        }
        set {
            this.journalNumberField = value;
        }
    }
    
    public System.DateTime appDate {
        get {
            return this.appDateField;
        }
        set {
            this.appDateField = value;
        }
    }
    
    public zfcs_participantType appParticipant {
        get {
            return this.appParticipantField;
        }
        set {
            this.appParticipantField = value;
        }
    }
    
    public string price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    public string spelledPrice {
        get {
            return this.spelledPriceField;
        }
        set {
            this.spelledPriceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("appRejectedReason")]
    public zfcs_appRejectedReasonType[] appRejectedReason {
        get {
            return this.appRejectedReasonField;
        }
        set {
            this.appRejectedReasonField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsProtocolZPFinal", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolZPFinalWithControl99NoticeComplianceType))]
public partial class zfcs_protocolZPFinalType : zfcs_purchaseProtocolType {
    
    private zfcs_protocolZPFinalTypeProtocolLot protocolLotField;
    
    private string foundationProtocolNameField;
    
    public zfcs_protocolZPFinalTypeProtocolLot protocolLot {
        get {
            return this.protocolLotField;
        }
        set {
            this.protocolLotField = value;
        }
    }
    
    public string foundationProtocolName {
        get {
            return this.foundationProtocolNameField;
        }
        set {
            this.foundationProtocolNameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolZPFinalTypeProtocolLot {
    
    private zfcs_lotInfoType lotInfoField;
    
    private zfcs_protocolZPFinalTypeProtocolLotApplication[] applicationsField;
    
    private zfcs_abandonedReasonType abandonedReasonField;
    
    public zfcs_lotInfoType lotInfo {
        get {
            return this.lotInfoField;
        }
        set {
            this.lotInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("application", IsNullable=false)]
    public zfcs_protocolZPFinalTypeProtocolLotApplication[] applications {
        get {
            return this.applicationsField;
        }
        set {
            this.applicationsField = value;
        }
    }
    
    public zfcs_abandonedReasonType abandonedReason {
        get {
            return this.abandonedReasonField;
        }
        set {
            this.abandonedReasonField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolZPFinalTypeProtocolLotApplication {
    
    private string journalNumberField;
    
    private System.DateTime appDateField;
    
    private zfcs_participantType appParticipantField;
    
    private string priceField;
    
    private string spelledPriceField;
    
    private zfcs_protocolZPFinalTypeProtocolLotApplicationLastOffer lastOfferField;
    
    private bool bestOfferField;
    
    private bool bestOfferFieldSpecified;
    
    private short appRatingField;
    
    private bool appRatingFieldSpecified;
    
    private zfcs_applicationCorrespondence[] correspondenciesField;
    
    private double overallValueField;
    
    private bool overallValueFieldSpecified;
    
    public string journalNumber {
        get {
            return this.journalNumberField;
        }
        set {
            this.journalNumberField = value;
        }
    }
    
    public System.DateTime appDate {
        get {
            return this.appDateField;
        }
        set {
            this.appDateField = value;
        }
    }
    
    public zfcs_participantType appParticipant {
        get {
            return this.appParticipantField;
        }
        set {
            this.appParticipantField = value;
        }
    }
    
    public string price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    public string spelledPrice {
        get {
            return this.spelledPriceField;
        }
        set {
            this.spelledPriceField = value;
        }
    }
    
    public zfcs_protocolZPFinalTypeProtocolLotApplicationLastOffer lastOffer {
        get {
            return this.lastOfferField;
        }
        set {
            this.lastOfferField = value;
        }
    }
    
    public bool bestOffer {
        get {
            return this.bestOfferField;
        }
        set {
            this.bestOfferField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bestOfferSpecified {
        get {
            return this.bestOfferFieldSpecified;
        }
        set {
            this.bestOfferFieldSpecified = value;
        }
    }
    
    public short appRating {
        get {
            return this.appRatingField;
        }
        set {
            this.appRatingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool appRatingSpecified {
        get {
            return this.appRatingFieldSpecified;
        }
        set {
            this.appRatingFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("correspondence", IsNullable=false)]
    public zfcs_applicationCorrespondence[] correspondencies {
        get {
            return this.correspondenciesField;
        }
        set {
            this.correspondenciesField = value;
        }
    }
    
    public double overallValue {
        get {
            return this.overallValueField;
        }
        set {
            this.overallValueField = value;
        }
    }
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolZPFinalTypeProtocolLotApplicationLastOffer {
    
    private string priceField;
    
    private string spelledPriceField;
    
    private System.DateTime dateField;
    
    public string price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    public string spelledPrice {
        get {
            return this.spelledPriceField;
        }
        set {
            this.spelledPriceField = value;
        }
    }
    
    public System.DateTime date {
        get {
            return this.dateField;
        }
        set {
            this.dateField = value;
        }
    }
}
