using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
[XmlIncludeAttribute(typeof(zfcs_protocolZKBIWithControl99NoticeComplianceType))]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[XmlRootAttribute("fcsProtocolZKBI", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBIType {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private string purchaseNumberField;
    
    private System.DateTime directDateField;
    
    private bool directDateFieldSpecified;
    
    private System.DateTime docPublishDateField;
    
    private System.DateTime signDateField;
    
    private bool signDateFieldSpecified;
    
    private string docNumberField;
    
    private string hrefField;
    
    private zfcs_printFormType printFormField;
    
    private zfcs_extPrintFormType extPrintFormField;
    
    private string purchaseObjectInfoField;
    
    private bool isBudgetUnionStateField;
    
    private bool isBudgetUnionStateFieldSpecified;
    
    private bool isGOZField;
    
    private bool isGOZFieldSpecified;
    
    private bool isBBSTField;
    
    private bool isBBSTFieldSpecified;
    
    private zfcs_protocolZKBITypePurchaseResponsible purchaseResponsibleField;
    
    private zfcs_protocolZKBITypePlacingWay placingWayField;
    
    private article15PartsType article15FeaturesInfoField;
    
    private bool article15FeaturesInfoFieldSpecified;
    
    private zfcs_attachmentType[] article15AttachmentsField;
    
    private zfcs_protocolZKBITypeLot lotField;
    
    private bool okpd2okved2Field;
    
    private bool okpd2okved2FieldSpecified;
    
    private zfcs_infoProtocolZKBIType protocolLotField;
    
    private zfcs_attachmentType[] attachmentsField;
    
    private zfcs_notificationModificationType modificationField;
    
    private schemeVersionType schemeVersionField;
    
    public zfcs_protocolZKBIType() {
        this.isBudgetUnionStateField = true;
        this.isGOZField = true;
        this.isBBSTField = true;
    }
    
    public long id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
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
    
    public System.DateTime directDate {
        get {
            return this.directDateField;
        }
        set {
            this.directDateField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool directDateSpecified {
        get {
            return this.directDateFieldSpecified;
        }
        set {
            this.directDateFieldSpecified = value;
        }
    }
    
    public System.DateTime docPublishDate {
        get {
            return this.docPublishDateField;
        }
        set {
            this.docPublishDateField = value;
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
    
    [XmlIgnoreAttribute()]
    public bool signDateSpecified {
        get {
            return this.signDateFieldSpecified;
        }
        set {
            this.signDateFieldSpecified = value;
        }
    }
    
    public string docNumber {
        get {
            return this.docNumberField;
        }
        set {
            this.docNumberField = value;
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
    
    public string purchaseObjectInfo {
        get {
            return this.purchaseObjectInfoField;
        }
        set {
            this.purchaseObjectInfoField = value;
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
    
    [XmlIgnoreAttribute()]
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
    
    [XmlIgnoreAttribute()]
    public bool isGOZSpecified {
        get {
            return this.isGOZFieldSpecified;
        }
        set {
            this.isGOZFieldSpecified = value;
        }
    }
    
    public bool isBBST {
        get {
            return this.isBBSTField;
        }
        set {
            this.isBBSTField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool isBBSTSpecified {
        get {
            return this.isBBSTFieldSpecified;
        }
        set {
            this.isBBSTFieldSpecified = value;
        }
    }
    
    public zfcs_protocolZKBITypePurchaseResponsible purchaseResponsible {
        get {
            return this.purchaseResponsibleField;
        }
        set {
            this.purchaseResponsibleField = value;
        }
    }
    
    public zfcs_protocolZKBITypePlacingWay placingWay {
        get {
            return this.placingWayField;
        }
        set {
            this.placingWayField = value;
        }
    }
    
    public article15PartsType article15FeaturesInfo {
        get {
            return this.article15FeaturesInfoField;
        }
        set {
            this.article15FeaturesInfoField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool article15FeaturesInfoSpecified {
        get {
            return this.article15FeaturesInfoFieldSpecified;
        }
        set {
            this.article15FeaturesInfoFieldSpecified = value;
        }
    }
    
    [XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_attachmentType[] article15Attachments {
        get {
            return this.article15AttachmentsField;
        }
        set {
            this.article15AttachmentsField = value;
        }
    }
    
    public zfcs_protocolZKBITypeLot lot {
        get {
            return this.lotField;
        }
        set {
            this.lotField = value;
        }
    }
    
    public bool okpd2okved2 {
        get {
            return this.okpd2okved2Field;
        }
        set {
            this.okpd2okved2Field = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool okpd2okved2Specified {
        get {
            return this.okpd2okved2FieldSpecified;
        }
        set {
            this.okpd2okved2FieldSpecified = value;
        }
    }
    
    public zfcs_infoProtocolZKBIType protocolLot {
        get {
            return this.protocolLotField;
        }
        set {
            this.protocolLotField = value;
        }
    }
    
    [XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_attachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }
    
    public zfcs_notificationModificationType modification {
        get {
            return this.modificationField;
        }
        set {
            this.modificationField = value;
        }
    }
    
    [XmlAttributeAttribute()]
    public schemeVersionType schemeVersion {
        get {
            return this.schemeVersionField;
        }
        set {
            this.schemeVersionField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBITypePurchaseResponsible {
    
    private zfcs_purchaseOrganizationType responsibleOrgField;
    
    private zfcs_responsibleRoleType responsibleRoleField;
    
    private zfcs_protocolZKBITypePurchaseResponsibleResponsibleInfo responsibleInfoField;
    
    private zfcs_purchaseOrganizationType specializedOrgField;
    
    public zfcs_purchaseOrganizationType responsibleOrg {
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
    
    public zfcs_protocolZKBITypePurchaseResponsibleResponsibleInfo responsibleInfo {
        get {
            return this.responsibleInfoField;
        }
        set {
            this.responsibleInfoField = value;
        }
    }
    
    public zfcs_purchaseOrganizationType specializedOrg {
        get {
            return this.specializedOrgField;
        }
        set {
            this.specializedOrgField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBITypePurchaseResponsibleResponsibleInfo {
    
    private string orgPostAddressField;
    
    private string orgFactAddressField;
    
    public string orgPostAddress {
        get {
            return this.orgPostAddressField;
        }
        set {
            this.orgPostAddressField = value;
        }
    }
    
    public string orgFactAddress {
        get {
            return this.orgFactAddressField;
        }
        set {
            this.orgFactAddressField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBITypePlacingWay : zfcs_placingWayType {
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBITypeLot {
    
    private string maxPriceField;
    
    private string priceFormulaField;
    
    private string standardContractNumberField;
    
    private zfcs_currencyRef currencyField;
    
    private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
    
    private string financeSourceField;
    
    private bool quantityUndefinedField;
    
    private zfcs_protocolZKBITypeLotCustomerRequirement[] customerRequirementsField;
    
    private object itemField;
    
    private zfcs_preferenseType[] preferensesField;
    
    private zfcs_requirementType[] requirementsField;
    
    private zfcs_restrictionType[] restrictionsField;
    
    private string restrictInfoField;
    
    private string addInfoField;
    
    private zfcs_publicDiscussionType publicDiscussionField;
    
    private bool noPublicDiscussionField;
    
    private bool noPublicDiscussionFieldSpecified;
    
    private bool mustPublicDiscussionField;
    
    private bool mustPublicDiscussionFieldSpecified;
    
    public string maxPrice {
        get {
            return this.maxPriceField;
        }
        set {
            this.maxPriceField = value;
        }
    }
    
    public string priceFormula {
        get {
            return this.priceFormulaField;
        }
        set {
            this.priceFormulaField = value;
        }
    }
    
    public string standardContractNumber {
        get {
            return this.standardContractNumberField;
        }
        set {
            this.standardContractNumberField = value;
        }
    }
    
    public zfcs_currencyRef currency {
        get {
            return this.currencyField;
        }
        set {
            this.currencyField = value;
        }
    }
    
    public purchaseIsMaxPriceCurrencyType isMaxPriceCurrency {
        get {
            return this.isMaxPriceCurrencyField;
        }
        set {
            this.isMaxPriceCurrencyField = value;
        }
    }
    
    public string financeSource {
        get {
            return this.financeSourceField;
        }
        set {
            this.financeSourceField = value;
        }
    }
    
    public bool quantityUndefined {
        get {
            return this.quantityUndefinedField;
        }
        set {
            this.quantityUndefinedField = value;
        }
    }
    
    [XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
    public zfcs_protocolZKBITypeLotCustomerRequirement[] customerRequirements {
        get {
            return this.customerRequirementsField;
        }
        set {
            this.customerRequirementsField = value;
        }
    }
    
    [XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_purchaseDrugPurchaseObjectsInfoType))]
    [XmlElementAttribute("purchaseObjects", typeof(zfcs_protocolZKBITypeLotPurchaseObjects))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [XmlArrayItemAttribute("preferense", IsNullable=false)]
    public zfcs_preferenseType[] preferenses {
        get {
            return this.preferensesField;
        }
        set {
            this.preferensesField = value;
        }
    }
    
    [XmlArrayItemAttribute("requirement", IsNullable=false)]
    public zfcs_requirementType[] requirements {
        get {
            return this.requirementsField;
        }
        set {
            this.requirementsField = value;
        }
    }
    
    [XmlArrayItemAttribute("restriction", IsNullable=false)]
    public zfcs_restrictionType[] restrictions {
        get {
            return this.restrictionsField;
        }
        set {
            this.restrictionsField = value;
        }
    }
    
    public string restrictInfo {
        get {
            return this.restrictInfoField;
        }
        set {
            this.restrictInfoField = value;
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
    
    public zfcs_publicDiscussionType publicDiscussion {
        get {
            return this.publicDiscussionField;
        }
        set {
            this.publicDiscussionField = value;
        }
    }
    
    public bool noPublicDiscussion {
        get {
            return this.noPublicDiscussionField;
        }
        set {
            this.noPublicDiscussionField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool noPublicDiscussionSpecified {
        get {
            return this.noPublicDiscussionFieldSpecified;
        }
        set {
            this.noPublicDiscussionFieldSpecified = value;
        }
    }
    
    public bool mustPublicDiscussion {
        get {
            return this.mustPublicDiscussionField;
        }
        set {
            this.mustPublicDiscussionField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool mustPublicDiscussionSpecified {
        get {
            return this.mustPublicDiscussionFieldSpecified;
        }
        set {
            this.mustPublicDiscussionFieldSpecified = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBITypeLotCustomerRequirement {
    
    private zfcs_organizationRef customerField;
    
    private string maxPriceField;
    
    private string maxPriceCurrencyField;
    
    private object itemField;
    
    private string deliveryTermField;
    
    private string onesideRejectionField;
    
    private string purchaseCodeField;
    
    private zfcs_protocolZKBITypeLotCustomerRequirementIKZInfo iKZInfoField;
    
    private object item1Field;
    
    private zfcs_protocolZKBITypeLotCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlanField;
    
    private zfcs_nonbudgetFinancingsType nonbudgetFinancingsField;
    
    private zfcs_budgetFinancingsType budgetFinancingsField;
    
    private zfcs_purchaseBOInfoType bOInfoField;
    
    private string purchaseObjectDescriptionField;
    
    public zfcs_organizationRef customer {
        get {
            return this.customerField;
        }
        set {
            this.customerField = value;
        }
    }
    
    public string maxPrice {
        get {
            return this.maxPriceField;
        }
        set {
            this.maxPriceField = value;
        }
    }
    
    public string maxPriceCurrency {
        get {
            return this.maxPriceCurrencyField;
        }
        set {
            this.maxPriceCurrencyField = value;
        }
    }
    
    [XmlElementAttribute("deliveryPlace", typeof(string))]
    [XmlElementAttribute("kladrPlaces", typeof(zfcs_kladrPlacesType))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    public string deliveryTerm {
        get {
            return this.deliveryTermField;
        }
        set {
            this.deliveryTermField = value;
        }
    }
    
    public string onesideRejection {
        get {
            return this.onesideRejectionField;
        }
        set {
            this.onesideRejectionField = value;
        }
    }
    
    public string purchaseCode {
        get {
            return this.purchaseCodeField;
        }
        set {
            this.purchaseCodeField = value;
        }
    }
    
    public zfcs_protocolZKBITypeLotCustomerRequirementIKZInfo IKZInfo {
        get {
            return this.iKZInfoField;
        }
        set {
            this.iKZInfoField = value;
        }
    }
    
    [XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
    [XmlElementAttribute("tenderPlanInfo", typeof(zfcs_tendePlanInfoType))]
    public object Item1 {
        get {
            return this.item1Field;
        }
        set {
            this.item1Field = value;
        }
    }
    
    public zfcs_protocolZKBITypeLotCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlan {
        get {
            return this.contractExecutionPaymentPlanField;
        }
        set {
            this.contractExecutionPaymentPlanField = value;
        }
    }
    
    public zfcs_nonbudgetFinancingsType nonbudgetFinancings {
        get {
            return this.nonbudgetFinancingsField;
        }
        set {
            this.nonbudgetFinancingsField = value;
        }
    }
    
    public zfcs_budgetFinancingsType budgetFinancings {
        get {
            return this.budgetFinancingsField;
        }
        set {
            this.budgetFinancingsField = value;
        }
    }
    
    public zfcs_purchaseBOInfoType BOInfo {
        get {
            return this.bOInfoField;
        }
        set {
            this.bOInfoField = value;
        }
    }
    
    public string purchaseObjectDescription {
        get {
            return this.purchaseObjectDescriptionField;
        }
        set {
            this.purchaseObjectDescriptionField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBITypeLotCustomerRequirementIKZInfo {
    
    private int publishYearField;
    
    private bool publishYearFieldSpecified;
    
    private tenderPlan2020OKPD2RefType oKPD2InfoField;
    
    private tenderPlan2020KVRRefType kVRInfoField;
    
    private string customerCodeField;
    
    private string purchaseNumberField;
    
    private string purchaseOrderNumberField;
    
    public int publishYear {
        get {
            return this.publishYearField;
        }
        set {
            this.publishYearField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool publishYearSpecified {
        get {
            return this.publishYearFieldSpecified;
        }
        set {
            this.publishYearFieldSpecified = value;
        }
    }
    
    public tenderPlan2020OKPD2RefType OKPD2Info {
        get {
            return this.oKPD2InfoField;
        }
        set {
            this.oKPD2InfoField = value;
        }
    }
    
    public tenderPlan2020KVRRefType KVRInfo {
        get {
            return this.kVRInfoField;
        }
        set {
            this.kVRInfoField = value;
        }
    }
    
    public string customerCode {
        get {
            return this.customerCodeField;
        }
        set {
            this.customerCodeField = value;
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
    
    public string purchaseOrderNumber {
        get {
            return this.purchaseOrderNumberField;
        }
        set {
            this.purchaseOrderNumberField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_tendePlanInfoType {

    private object[] itemsField;
    
    private ItemsChoiceType7[] itemsElementNameField;

    [XmlElementAttribute("plan2017Number", typeof(string))]
    [XmlElementAttribute("position2017ExtNumber", typeof(string))]
    [XmlElementAttribute("positionNumber", typeof(string))]
    [XmlElementAttribute("position2017Number", typeof(string))]
    [XmlElementAttribute("purchase83st544", typeof(bool))]
    [XmlElementAttribute("planNumber", typeof(string))]
    [XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    [XmlElementAttribute("ItemsElementName")]
    [XmlIgnoreAttribute()]
    public ItemsChoiceType7[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBITypeLotCustomerRequirementContractExecutionPaymentPlan {
    
    private zfcs_protocolZKBITypeLotCustomerRequirementContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfoField;
    
    private zfcs_purchaseBOBudgetFinancingsType budgetFinancingsField;
    
    private zfcs_protocolZKBITypeLotCustomerRequirementContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancingsField;
    
    public zfcs_protocolZKBITypeLotCustomerRequirementContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfo {
        get {
            return this.financingSourcesInfoField;
        }
        set {
            this.financingSourcesInfoField = value;
        }
    }
    
    public zfcs_purchaseBOBudgetFinancingsType budgetFinancings {
        get {
            return this.budgetFinancingsField;
        }
        set {
            this.budgetFinancingsField = value;
        }
    }
    
    public zfcs_protocolZKBITypeLotCustomerRequirementContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancings {
        get {
            return this.nonbudgetFinancingsField;
        }
        set {
            this.nonbudgetFinancingsField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBITypeLotCustomerRequirementContractExecutionPaymentPlanFinancingSourcesInfo {
    
    private string financingSourceField;
    
    private int currentYearField;
    
    private zfcs_purchasePlanFinanceResourcesType financeInfoField;
    
    public string financingSource {
        get {
            return this.financingSourceField;
        }
        set {
            this.financingSourceField = value;
        }
    }
    
    public int currentYear {
        get {
            return this.currentYearField;
        }
        set {
            this.currentYearField = value;
        }
    }
    
    public zfcs_purchasePlanFinanceResourcesType financeInfo {
        get {
            return this.financeInfoField;
        }
        set {
            this.financeInfoField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_protocolZKBITypeLotCustomerRequirementContractExecutionPaymentPlanNonbudgetFinancings {
    
    private int currentYearField;
    
    private zfcs_purchasePlanFinanceResourcesType nonbudgetFinancingField;
    
    public int currentYear {
        get {
            return this.currentYearField;
        }
        set {
            this.currentYearField = value;
        }
    }
    
    public zfcs_purchasePlanFinanceResourcesType nonbudgetFinancing {
        get {
            return this.nonbudgetFinancingField;
        }
        set {
            this.nonbudgetFinancingField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_nonbudgetFinancingsType {
    
    private zfcs_nonbudgetFinancingsTypeNonbudgetFinancing[] nonbudgetFinancingField;
    
    private string totalSumField;
    
    [XmlElementAttribute("nonbudgetFinancing")]
    public zfcs_nonbudgetFinancingsTypeNonbudgetFinancing[] nonbudgetFinancing {
        get {
            return this.nonbudgetFinancingField;
        }
        set {
            this.nonbudgetFinancingField = value;
        }
    }
    
    public string totalSum {
        get {
            return this.totalSumField;
        }
        set {
            this.totalSumField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_nonbudgetFinancingsTypeNonbudgetFinancing {
    
    private string itemField;
    
    private ItemChoiceType26 itemElementNameField;
    
    private int yearField;
    
    private string sumField;
    
    [XmlElementAttribute("kosguCode", typeof(string))]
    [XmlElementAttribute("kvrCode", typeof(string))]
    [XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public ItemChoiceType26 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    public int year {
        get {
            return this.yearField;
        }
        set {
            this.yearField = value;
        }
    }
    
    public string sum {
        get {
            return this.sumField;
        }
        set {
            this.sumField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_budgetFinancingsType {
    
    private zfcs_budgetFinancingsTypeBudgetFinancing[] budgetFinancingField;
    
    private string totalSumField;
    
    [XmlElementAttribute("budgetFinancing")]
    public zfcs_budgetFinancingsTypeBudgetFinancing[] budgetFinancing {
        get {
            return this.budgetFinancingField;
        }
        set {
            this.budgetFinancingField = value;
        }
    }
    
    public string totalSum {
        get {
            return this.totalSumField;
        }
        set {
            this.totalSumField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_budgetFinancingsTypeBudgetFinancing {
    
    private string itemField;
    
    private ItemChoiceType25 itemElementNameField;
    
    private int yearField;
    
    private string sumField;
    
    [XmlElementAttribute("kbkCode", typeof(string))]
    [XmlElementAttribute("kbkCode2016", typeof(string))]
    [XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public ItemChoiceType25 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    public int year {
        get {
            return this.yearField;
        }
        set {
            this.yearField = value;
        }
    }
    
    public string sum {
        get {
            return this.sumField;
        }
        set {
            this.sumField = value;
        }
    }
}
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public partial class zfcs_purchaseDrugPurchaseObjectsInfoType {
    
    private zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfoField;
    
    private string totalField;
    
    [XmlElementAttribute("drugPurchaseObjectInfo")]
    public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfo {
        get {
            return this.drugPurchaseObjectInfoField;
        }
        set {
            this.drugPurchaseObjectInfoField = value;
        }
    }
    
    public string total {
        get {
            return this.totalField;
        }
        set {
            this.totalField = value;
        }
    }
}
