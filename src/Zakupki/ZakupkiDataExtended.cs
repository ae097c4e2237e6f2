namespace Zakupki {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotOKType {
        private string lotNumberField;

        private string lotObjectInfoField;

        private string maxPriceField;

        private string priceFormulaField;

        private string standardContractNumberField;

        private zfcs_currencyRef currencyField;

        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;

        private string financeSourceField;

        private bool interbudgetaryTransferField;

        private bool interbudgetaryTransferFieldSpecified;

        private bool quantityUndefinedField;

        private bool isContractPriceFormulaField;

        private bool isContractPriceFormulaFieldSpecified;

        private zfcs_lotOKTypeCustomerRequirement[] customerRequirementsField;

        private object itemField;

        private zfcs_preferenseType[] preferensesField;

        private zfcs_requirementType[] requirementsField;

        private zfcs_restrictionType[] restrictionsField;

        private string restrictInfoField;

        private string restrictForeignsInfoField;

        private string addInfoField;

        private zfcs_publicDiscussionType publicDiscussionField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string lotNumber {
            get {
                return this.lotNumberField;
            }
            set {
                this.lotNumberField = value;
            }
        }
        
        public string lotObjectInfo {
            get {
                return this.lotObjectInfoField;
            }
            set {
                this.lotObjectInfoField = value;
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
        
        public bool interbudgetaryTransfer {
            get {
                return this.interbudgetaryTransferField;
            }
            set {
                this.interbudgetaryTransferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interbudgetaryTransferSpecified {
            get {
                return this.interbudgetaryTransferFieldSpecified;
            }
            set {
                this.interbudgetaryTransferFieldSpecified = value;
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
        
        public bool isContractPriceFormula {
            get {
                return this.isContractPriceFormulaField;
            }
            set {
                this.isContractPriceFormulaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isContractPriceFormulaSpecified {
            get {
                return this.isContractPriceFormulaFieldSpecified;
            }
            set {
                this.isContractPriceFormulaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
        public zfcs_lotOKTypeCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_purchaseDrugPurchaseObjectsInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseObjects", typeof(zfcs_lotOKTypePurchaseObjects))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("preferense", IsNullable=false)]
        public zfcs_preferenseType[] preferenses {
            get {
                return this.preferensesField;
            }
            set {
                this.preferensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("requirement", IsNullable=false)]
        public zfcs_requirementType[] requirements {
            get {
                return this.requirementsField;
            }
            set {
                this.requirementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("restriction", IsNullable=false)]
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
        
        public string restrictForeignsInfo {
            get {
                return this.restrictForeignsInfoField;
            }
            set {
                this.restrictForeignsInfoField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotOKTypeCustomerRequirement {
        private zfcs_organizationRef customerField;

        private string maxPriceField;

        private string maxPriceCurrencyField;

        private bool mustPublicDiscussionField;

        private bool mustPublicDiscussionFieldSpecified;

        private publicDiscussionInfoType publicDiscussionInfoField;

        private zfcs_lotOKTypeCustomerRequirementAdvancePaymentSum advancePaymentSumField;

        private object itemField;

        private string deliveryTermField;

        private zfcs_paymentInfoType applicationGuaranteeField;

        private zfcs_contractGuaranteePaymentInfoType contractGuaranteeField;

        private zfcs_attachmentType[] unableProvideContractGuaranteeDocsField;

        private paymentGuaranteeInfoType provisionWarrantyField;

        private string addInfoField;

        private string purchaseCodeField;

        private zfcs_lotOKTypeCustomerRequirementIKZInfo iKZInfoField;

        private object item1Field;

        private zfcs_lotOKTypeCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlanField;

        private zfcs_nonbudgetFinancingsType nonbudgetFinancingsField;

        private zfcs_budgetFinancingsType budgetFinancingsField;

        private zfcs_purchaseBOInfoType bOInfoField;

        private string purchaseObjectDescriptionField;

        private bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;

        private string contractPriceFormulaField;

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
        
        public bool mustPublicDiscussion {
            get {
                return this.mustPublicDiscussionField;
            }
            set {
                this.mustPublicDiscussionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mustPublicDiscussionSpecified {
            get {
                return this.mustPublicDiscussionFieldSpecified;
            }
            set {
                this.mustPublicDiscussionFieldSpecified = value;
            }
        }
        
        public publicDiscussionInfoType publicDiscussionInfo {
            get {
                return this.publicDiscussionInfoField;
            }
            set {
                this.publicDiscussionInfoField = value;
            }
        }
        
        public zfcs_lotOKTypeCustomerRequirementAdvancePaymentSum advancePaymentSum {
            get {
                return this.advancePaymentSumField;
            }
            set {
                this.advancePaymentSumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deliveryPlace", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("kladrPlaces", typeof(zfcs_kladrPlacesType))]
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
        
        public zfcs_paymentInfoType applicationGuarantee {
            get {
                return this.applicationGuaranteeField;
            }
            set {
                this.applicationGuaranteeField = value;
            }
        }
        
        public zfcs_contractGuaranteePaymentInfoType contractGuarantee {
            get {
                return this.contractGuaranteeField;
            }
            set {
                this.contractGuaranteeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] unableProvideContractGuaranteeDocs {
            get {
                return this.unableProvideContractGuaranteeDocsField;
            }
            set {
                this.unableProvideContractGuaranteeDocsField = value;
            }
        }
        
        public paymentGuaranteeInfoType provisionWarranty {
            get {
                return this.provisionWarrantyField;
            }
            set {
                this.provisionWarrantyField = value;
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
        
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }
        
        public zfcs_lotOKTypeCustomerRequirementIKZInfo IKZInfo {
            get {
                return this.iKZInfoField;
            }
            set {
                this.iKZInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_tendePlanInfoType))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        public zfcs_lotOKTypeCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlan {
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
        
        public bankSupportContractRequiredInfoType bankSupportContractRequiredInfo {
            get {
                return this.bankSupportContractRequiredInfoField;
            }
            set {
                this.bankSupportContractRequiredInfoField = value;
            }
        }
        
        public string contractPriceFormula {
            get {
                return this.contractPriceFormulaField;
            }
            set {
                this.contractPriceFormulaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotOKTypeCustomerRequirementAdvancePaymentSum {
        private double sumInPercentsField;

        public double sumInPercents {
            get {
                return this.sumInPercentsField;
            }
            set {
                this.sumInPercentsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotOKTypeCustomerRequirementIKZInfo {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotOKTypeCustomerRequirementContractExecutionPaymentPlan {
        private zfcs_lotOKTypeCustomerRequirementContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfoField;

        private zfcs_purchaseBOBudgetFinancingsType budgetFinancingsField;

        private zfcs_lotOKTypeCustomerRequirementContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancingsField;

        public zfcs_lotOKTypeCustomerRequirementContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfo {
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
        
        public zfcs_lotOKTypeCustomerRequirementContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancings {
            get {
                return this.nonbudgetFinancingsField;
            }
            set {
                this.nonbudgetFinancingsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotOKTypeCustomerRequirementContractExecutionPaymentPlanFinancingSourcesInfo {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotOKTypeCustomerRequirementContractExecutionPaymentPlanNonbudgetFinancings {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotOKTypePurchaseObjects {
        private zfcs_lotOKTypePurchaseObjectsPurchaseObject[] purchaseObjectField;

        private string totalSumField;

        private string totalSumCurrencyField;

        [System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
        public zfcs_lotOKTypePurchaseObjectsPurchaseObject[] purchaseObject {
            get {
                return this.purchaseObjectField;
            }
            set {
                this.purchaseObjectField = value;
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
        
        public string totalSumCurrency {
            get {
                return this.totalSumCurrencyField;
            }
            set {
                this.totalSumCurrencyField = value;
            }
        }
    }
}
