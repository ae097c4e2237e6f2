#pragma warning disable 1591

using System.Diagnostics;
using System.Xml.Serialization;
using System;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class customerRequirementType {
    
    private organizationRef1 customerField;
    
    private paymentInfoType1 applicationGuaranteeField;
    
    private contractGuaranteePaymentInfoType contractGuaranteeField;
    
    private attachmentType[] unableProvideContractGuaranteeDocsField;
    
    private paymentGuaranteeInfoType provisionWarrantyField;
    
    private customerRequirementTypeContractConditionsInfo contractConditionsInfoField;
    
    private string purchaseObjectDescriptionField;
    
    private string addInfoField;
    
    private bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;
    
    private string contractPriceFormulaField;
    
    /// <remarks/>
    public organizationRef1 customer {
        get {
            return this.customerField;
        }
        set {
            this.customerField = value;
        }
    }
    
    /// <remarks/>
    public paymentInfoType1 applicationGuarantee {
        get {
            return this.applicationGuaranteeField;
        }
        set {
            this.applicationGuaranteeField = value;
        }
    }
    
    /// <remarks/>
    public contractGuaranteePaymentInfoType contractGuarantee {
        get {
            return this.contractGuaranteeField;
        }
        set {
            this.contractGuaranteeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
    public attachmentType[] unableProvideContractGuaranteeDocs {
        get {
            return this.unableProvideContractGuaranteeDocsField;
        }
        set {
            this.unableProvideContractGuaranteeDocsField = value;
        }
    }
    
    /// <remarks/>
    public paymentGuaranteeInfoType provisionWarranty {
        get {
            return this.provisionWarrantyField;
        }
        set {
            this.provisionWarrantyField = value;
        }
    }
    
    /// <remarks/>
    public customerRequirementTypeContractConditionsInfo contractConditionsInfo {
        get {
            return this.contractConditionsInfoField;
        }
        set {
            this.contractConditionsInfoField = value;
        }
    }
    
    /// <remarks/>
    public string purchaseObjectDescription {
        get {
            return this.purchaseObjectDescriptionField;
        }
        set {
            this.purchaseObjectDescriptionField = value;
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
    public bankSupportContractRequiredInfoType bankSupportContractRequiredInfo {
        get {
            return this.bankSupportContractRequiredInfoField;
        }
        set {
            this.bankSupportContractRequiredInfoField = value;
        }
    }
    
    /// <remarks/>
    public string contractPriceFormula {
        get {
            return this.contractPriceFormulaField;
        }
        set {
            this.contractPriceFormulaField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class customerRequirementTypeContractConditionsInfo {
    
    private maxPriceInfoType maxPriceInfoField;
    
    private string maxPriceCurrencyField;
    
    private bool mustPublicDiscussionField;
    
    private bool mustPublicDiscussionFieldSpecified;
    
    private publicDiscussionInfoType publicDiscussionInfoField;
    
    private customerRequirementTypeContractConditionsInfoAdvancePaymentSum advancePaymentSumField;
    
    private string purchaseCodeField;
    
    private customerRequirementTypeContractConditionsInfoIKZInfo iKZInfoField;
    
    private object itemField;
    
    private customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlanField;
    
    private BOInfoType bOInfoField;
    
    private kladrPlaceType1[] deliveryPlacesInfoField;
    
    private string deliveryTermField;
    
    /// <remarks/>
    public maxPriceInfoType maxPriceInfo {
        get {
            return this.maxPriceInfoField;
        }
        set {
            this.maxPriceInfoField = value;
        }
    }
    
    /// <remarks/>
    public string maxPriceCurrency {
        get {
            return this.maxPriceCurrencyField;
        }
        set {
            this.maxPriceCurrencyField = value;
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
    public publicDiscussionInfoType publicDiscussionInfo {
        get {
            return this.publicDiscussionInfoField;
        }
        set {
            this.publicDiscussionInfoField = value;
        }
    }
    
    /// <remarks/>
    public customerRequirementTypeContractConditionsInfoAdvancePaymentSum advancePaymentSum {
        get {
            return this.advancePaymentSumField;
        }
        set {
            this.advancePaymentSumField = value;
        }
    }
    
    /// <remarks/>
    public string purchaseCode {
        get {
            return this.purchaseCodeField;
        }
        set {
            this.purchaseCodeField = value;
        }
    }
    
    /// <remarks/>
    public customerRequirementTypeContractConditionsInfoIKZInfo IKZInfo {
        get {
            return this.iKZInfoField;
        }
        set {
            this.iKZInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
    [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(tendePlanEPInfoType))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    public customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan {
        get {
            return this.contractExecutionPaymentPlanField;
        }
        set {
            this.contractExecutionPaymentPlanField = value;
        }
    }
    
    /// <remarks/>
    public BOInfoType BOInfo {
        get {
            return this.bOInfoField;
        }
        set {
            this.bOInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("deliveryPlaceInfo", IsNullable=false)]
    public kladrPlaceType1[] deliveryPlacesInfo {
        get {
            return this.deliveryPlacesInfoField;
        }
        set {
            this.deliveryPlacesInfoField = value;
        }
    }
    
    /// <remarks/>
    public string deliveryTerm {
        get {
            return this.deliveryTermField;
        }
        set {
            this.deliveryTermField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
public partial class publicDiscussionInfoType {
    
    private object itemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("publicDiscussionInEISInfo", typeof(publicDiscussionInfoTypePublicDiscussionInEISInfo))]
    [System.Xml.Serialization.XmlElementAttribute("publicDiscussionNotInEIS", typeof(bool))]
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
public partial class publicDiscussionInfoTypePublicDiscussionInEISInfo {
    
    private bool publicDiscussionInEISField;
    
    private string publicDiscussionNumField;
    
    public publicDiscussionInfoTypePublicDiscussionInEISInfo() {
        this.publicDiscussionInEISField = true;
    }
    
    /// <remarks/>
    public bool publicDiscussionInEIS {
        get {
            return this.publicDiscussionInEISField;
        }
        set {
            this.publicDiscussionInEISField = value;
        }
    }
    
    /// <remarks/>
    public string publicDiscussionNum {
        get {
            return this.publicDiscussionNumField;
        }
        set {
            this.publicDiscussionNumField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class customerRequirementTypeContractConditionsInfoAdvancePaymentSum {
    
    private double sumInPercentsField;
    
    /// <remarks/>
    public double sumInPercents {
        get {
            return this.sumInPercentsField;
        }
        set {
            this.sumInPercentsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class customerRequirementTypeContractConditionsInfoIKZInfo {
    
    private int publishYearField;
    
    private bool publishYearFieldSpecified;
    
    private tenderPlan2020OKPD2RefType oKPD2InfoField;
    
    private tenderPlan2020KVRRefType kVRInfoField;
    
    private string customerCodeField;
    
    private string purchaseNumberField;
    
    private string purchaseOrderNumberField;
    
    /// <remarks/>
    public int publishYear {
        get {
            return this.publishYearField;
        }
        set {
            this.publishYearField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool publishYearSpecified {
        get {
            return this.publishYearFieldSpecified;
        }
        set {
            this.publishYearFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public tenderPlan2020OKPD2RefType OKPD2Info {
        get {
            return this.oKPD2InfoField;
        }
        set {
            this.oKPD2InfoField = value;
        }
    }
    
    /// <remarks/>
    public tenderPlan2020KVRRefType KVRInfo {
        get {
            return this.kVRInfoField;
        }
        set {
            this.kVRInfoField = value;
        }
    }
    
    /// <remarks/>
    public string customerCode {
        get {
            return this.customerCodeField;
        }
        set {
            this.customerCodeField = value;
        }
    }
    
    /// <remarks/>
    public string purchaseNumber {
        get {
            return this.purchaseNumberField;
        }
        set {
            this.purchaseNumberField = value;
        }
    }
    
    /// <remarks/>
    public string purchaseOrderNumber {
        get {
            return this.purchaseOrderNumberField;
        }
        set {
            this.purchaseOrderNumberField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlan {
    
    private customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfoField;
    
    private BOBudgetFinancingsType budgetFinancingsField;
    
    private customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancingsField;
    
    /// <remarks/>
    public customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfo {
        get {
            return this.financingSourcesInfoField;
        }
        set {
            this.financingSourcesInfoField = value;
        }
    }
    
    /// <remarks/>
    public BOBudgetFinancingsType budgetFinancings {
        get {
            return this.budgetFinancingsField;
        }
        set {
            this.budgetFinancingsField = value;
        }
    }
    
    /// <remarks/>
    public customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancings {
        get {
            return this.nonbudgetFinancingsField;
        }
        set {
            this.nonbudgetFinancingsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfo {
    
    private string financingSourceField;
    
    private int currentYearField;
    
    private financeResourcesType financeInfoField;
    
    /// <remarks/>
    public string financingSource {
        get {
            return this.financingSourceField;
        }
        set {
            this.financingSourceField = value;
        }
    }
    
    /// <remarks/>
    public int currentYear {
        get {
            return this.currentYearField;
        }
        set {
            this.currentYearField = value;
        }
    }
    
    /// <remarks/>
    public financeResourcesType financeInfo {
        get {
            return this.financeInfoField;
        }
        set {
            this.financeInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings {
    
    private int currentYearField;
    
    private financeResourcesType nonbudgetFinancingField;
    
    /// <remarks/>
    public int currentYear {
        get {
            return this.currentYearField;
        }
        set {
            this.currentYearField = value;
        }
    }
    
    /// <remarks/>
    public financeResourcesType nonbudgetFinancing {
        get {
            return this.nonbudgetFinancingField;
        }
        set {
            this.nonbudgetFinancingField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
public partial class contractLifeCycleCaseRef {
    
    private string codeField;
    
    private string nameField;
    
    /// <remarks/>
    public string code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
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
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class contractConditionsType {
    
    private contractConditionsTypeMaxPriceInfo maxPriceInfoField;
    
    private string standardContractNumberField;
    
    private contractConditionsTypeContractLifeCycleInfo contractLifeCycleInfoField;
    
    /// <remarks/>
    public contractConditionsTypeMaxPriceInfo maxPriceInfo {
        get {
            return this.maxPriceInfoField;
        }
        set {
            this.maxPriceInfoField = value;
        }
    }
    
    /// <remarks/>
    public string standardContractNumber {
        get {
            return this.standardContractNumberField;
        }
        set {
            this.standardContractNumberField = value;
        }
    }
    
    /// <remarks/>
    public contractConditionsTypeContractLifeCycleInfo contractLifeCycleInfo {
        get {
            return this.contractLifeCycleInfoField;
        }
        set {
            this.contractLifeCycleInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class contractConditionsTypeMaxPriceInfo {
    
    private string maxPriceField;
    
    private currencyRef currencyField;
    
    private string financeSourceField;
    
    private bool interbudgetaryTransferField;
    
    private bool interbudgetaryTransferFieldSpecified;
    
    private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
    
    private bool isContractPriceFormulaField;
    
    private bool isContractPriceFormulaFieldSpecified;
    
    /// <remarks/>
    public string maxPrice {
        get {
            return this.maxPriceField;
        }
        set {
            this.maxPriceField = value;
        }
    }
    
    /// <remarks/>
    public currencyRef currency {
        get {
            return this.currencyField;
        }
        set {
            this.currencyField = value;
        }
    }
    
    /// <remarks/>
    public string financeSource {
        get {
            return this.financeSourceField;
        }
        set {
            this.financeSourceField = value;
        }
    }
    
    /// <remarks/>
    public bool interbudgetaryTransfer {
        get {
            return this.interbudgetaryTransferField;
        }
        set {
            this.interbudgetaryTransferField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool interbudgetaryTransferSpecified {
        get {
            return this.interbudgetaryTransferFieldSpecified;
        }
        set {
            this.interbudgetaryTransferFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public purchaseIsMaxPriceCurrencyType isMaxPriceCurrency {
        get {
            return this.isMaxPriceCurrencyField;
        }
        set {
            this.isMaxPriceCurrencyField = value;
        }
    }
    
    /// <remarks/>
    public bool isContractPriceFormula {
        get {
            return this.isContractPriceFormulaField;
        }
        set {
            this.isContractPriceFormulaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isContractPriceFormulaSpecified {
        get {
            return this.isContractPriceFormulaFieldSpecified;
        }
        set {
            this.isContractPriceFormulaFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class contractConditionsTypeContractLifeCycleInfo {
    
    private bool contractLifeCycleField;
    
    private contractLifeCycleCaseRef[] contractLifeCycleCasesInfoField;
    
    public contractConditionsTypeContractLifeCycleInfo() {
        this.contractLifeCycleField = true;
    }
    
    /// <remarks/>
    public bool contractLifeCycle {
        get {
            return this.contractLifeCycleField;
        }
        set {
            this.contractLifeCycleField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("contractLifeCycleCase", IsNullable=false)]
    public contractLifeCycleCaseRef[] contractLifeCycleCasesInfo {
        get {
            return this.contractLifeCycleCasesInfoField;
        }
        set {
            this.contractLifeCycleCasesInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class procedureEOKType {
    
    private procedureCollectingType collectingInfoField;
    
    private procedureEOKTypeScoringInfo scoringInfoField;
    
    /// <remarks/>
    public procedureCollectingType collectingInfo {
        get {
            return this.collectingInfoField;
        }
        set {
            this.collectingInfoField = value;
        }
    }
    
    /// <remarks/>
    public procedureEOKTypeScoringInfo scoringInfo {
        get {
            return this.scoringInfoField;
        }
        set {
            this.scoringInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class procedureEOKTypeScoringInfo : procedureScoringType {
    
    private string addInfoField;
    
    /// <remarks/>
    public string addInfo {
        get {
            return this.addInfoField;
        }
        set {
            this.addInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="contactInfoType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class contactInfoType2 {
    
    private string orgPostAddressField;
    
    private string orgFactAddressField;
    
    private personType contactPersonInfoField;
    
    private string contactEMailField;
    
    private string contactPhoneField;
    
    private string contactFaxField;
    
    private string addInfoField;
    
    /// <remarks/>
    public string orgPostAddress {
        get {
            return this.orgPostAddressField;
        }
        set {
            this.orgPostAddressField = value;
        }
    }
    
    /// <remarks/>
    public string orgFactAddress {
        get {
            return this.orgFactAddressField;
        }
        set {
            this.orgFactAddressField = value;
        }
    }
    
    /// <remarks/>
    public personType contactPersonInfo {
        get {
            return this.contactPersonInfoField;
        }
        set {
            this.contactPersonInfoField = value;
        }
    }
    
    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
    
    /// <remarks/>
    public string contactFax {
        get {
            return this.contactFaxField;
        }
        set {
            this.contactFaxField = value;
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
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="notificationCommonInfoType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class notificationCommonInfoType1 {
    
    private string purchaseNumberField;
    
    private string docNumberField;
    
    private System.DateTime directDTField;
    
    private bool directDTFieldSpecified;
    
    private System.DateTime plannedPublishDateField;
    
    private System.DateTime publishDTInEISField;
    
    private bool publishDTInEISFieldSpecified;
    
    private string hrefField;
    
    private bool isBudgetUnionStateField;
    
    private bool isBudgetUnionStateFieldSpecified;
    
    private bool isGOZField;
    
    private bool isGOZFieldSpecified;
    
    private bool isBBSTField;
    
    private bool isBBSTFieldSpecified;
    
    private string purchaseObjectInfoField;
    
    private placingWayRef placingWayField;
    
    private ETPRef eTPField;
    
    private article15PartsType article15FeaturesInfoField;
    
    private bool article15FeaturesInfoFieldSpecified;
    
    private attachmentType[] article15AttachmentsField;
    
    private bool contractConclusionOnSt83Ch2Field;
    
    private bool contractConclusionOnSt83Ch2FieldSpecified;
    
    public notificationCommonInfoType1() {
        this.isBudgetUnionStateField = true;
        this.isBBSTField = true;
    }
    
    /// <remarks/>
    public string purchaseNumber {
        get {
            return this.purchaseNumberField;
        }
        set {
            this.purchaseNumberField = value;
        }
    }
    
    /// <remarks/>
    public string docNumber {
        get {
            return this.docNumberField;
        }
        set {
            this.docNumberField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime directDT {
        get {
            return this.directDTField;
        }
        set {
            this.directDTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool directDTSpecified {
        get {
            return this.directDTFieldSpecified;
        }
        set {
            this.directDTFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime plannedPublishDate {
        get {
            return this.plannedPublishDateField;
        }
        set {
            this.plannedPublishDateField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime publishDTInEIS {
        get {
            return this.publishDTInEISField;
        }
        set {
            this.publishDTInEISField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool publishDTInEISSpecified {
        get {
            return this.publishDTInEISFieldSpecified;
        }
        set {
            this.publishDTInEISFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string href {
        get {
            return this.hrefField;
        }
        set {
            this.hrefField = value;
        }
    }
    
    /// <remarks/>
    public bool isBudgetUnionState {
        get {
            return this.isBudgetUnionStateField;
        }
        set {
            this.isBudgetUnionStateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isBudgetUnionStateSpecified {
        get {
            return this.isBudgetUnionStateFieldSpecified;
        }
        set {
            this.isBudgetUnionStateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool isGOZ {
        get {
            return this.isGOZField;
        }
        set {
            this.isGOZField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isGOZSpecified {
        get {
            return this.isGOZFieldSpecified;
        }
        set {
            this.isGOZFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool isBBST {
        get {
            return this.isBBSTField;
        }
        set {
            this.isBBSTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isBBSTSpecified {
        get {
            return this.isBBSTFieldSpecified;
        }
        set {
            this.isBBSTFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string purchaseObjectInfo {
        get {
            return this.purchaseObjectInfoField;
        }
        set {
            this.purchaseObjectInfoField = value;
        }
    }
    
    /// <remarks/>
    public placingWayRef placingWay {
        get {
            return this.placingWayField;
        }
        set {
            this.placingWayField = value;
        }
    }
    
    /// <remarks/>
    public ETPRef ETP {
        get {
            return this.eTPField;
        }
        set {
            this.eTPField = value;
        }
    }
    
    /// <remarks/>
    public article15PartsType article15FeaturesInfo {
        get {
            return this.article15FeaturesInfoField;
        }
        set {
            this.article15FeaturesInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool article15FeaturesInfoSpecified {
        get {
            return this.article15FeaturesInfoFieldSpecified;
        }
        set {
            this.article15FeaturesInfoFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
    public attachmentType[] article15Attachments {
        get {
            return this.article15AttachmentsField;
        }
        set {
            this.article15AttachmentsField = value;
        }
    }
    
    /// <remarks/>
    public bool contractConclusionOnSt83Ch2 {
        get {
            return this.contractConclusionOnSt83Ch2Field;
        }
        set {
            this.contractConclusionOnSt83Ch2Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool contractConclusionOnSt83Ch2Specified {
        get {
            return this.contractConclusionOnSt83Ch2FieldSpecified;
        }
        set {
            this.contractConclusionOnSt83Ch2FieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZakKDType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKPFType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZakAType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZakKType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZPPFType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZPType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZKType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKDPFType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKDType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKOUPFType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKOUType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZakKOUType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKType))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="notificationType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public partial class notificationType1 {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private int versionNumberField;
    
    private bool versionNumberFieldSpecified;
    
    private notificationCommonInfoType1 commonInfoField;
    
    private notificationTypePurchaseResponsibleInfo purchaseResponsibleInfoField;
    
    private printFormType printFormInfoField;
    
    private extPrintFormType extPrintFormInfoField;
    
    private attachmentType[] attachmentsInfoField;
    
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
    public notificationCommonInfoType1 commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    /// <remarks/>
    public notificationTypePurchaseResponsibleInfo purchaseResponsibleInfo {
        get {
            return this.purchaseResponsibleInfoField;
        }
        set {
            this.purchaseResponsibleInfoField = value;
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

#pragma warning restore 1591
