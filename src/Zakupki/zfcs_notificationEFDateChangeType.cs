namespace Zakupki {
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlRootAttribute("fcsNotificationEFDateChange", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    public partial class zfcs_notificationEFDateChangeType {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string externalIdField;
        
        private string purchaseNumberField;
        
        private string docNumberField;
        
        private System.DateTime docPublishDateField;
        
        private bool docPublishDateFieldSpecified;
        
        private zfcs_notificationEFDateChangeTypePurchaseResponsible purchaseResponsibleField;
        
        private string purchaseObjectInfoField;
        
        private zfcs_notificationEFDateChangeTypePlacingWay placingWayField;
        
        private System.DateTime auctionTimeField;
        
        private bool auctionTimeFieldSpecified;
        
        private System.DateTime newAuctionDateField;
        
        private zfcs_notificationEFDateChangeTypeReason reasonField;

        private string hrefField;
        
        private zfcs_printFormType printFormField;
        
        private zfcs_extPrintFormType extPrintFormField;
        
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
        
        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docPublishDateSpecified {
            get {
                return this.docPublishDateFieldSpecified;
            }
            set {
                this.docPublishDateFieldSpecified = value;
            }
        }
        
        public zfcs_notificationEFDateChangeTypePurchaseResponsible purchaseResponsible {
            get {
                return this.purchaseResponsibleField;
            }
            set {
                this.purchaseResponsibleField = value;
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
        
        public zfcs_notificationEFDateChangeTypePlacingWay placingWay {
            get {
                return this.placingWayField;
            }
            set {
                this.placingWayField = value;
            }
        }
        
        public System.DateTime auctionTime {
            get {
                return this.auctionTimeField;
            }
            set {
                this.auctionTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auctionTimeSpecified {
            get {
                return this.auctionTimeFieldSpecified;
            }
            set {
                this.auctionTimeFieldSpecified = value;
            }
        }
        
        public System.DateTime newAuctionDate {
            get {
                return this.newAuctionDateField;
            }
            set {
                this.newAuctionDateField = value;
            }
        }
        
        public zfcs_notificationEFDateChangeTypeReason reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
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
    public partial class zfcs_notificationEFDateChangeTypePurchaseResponsible {
        
        private zfcs_organizationRef responsibleOrgField;
        
        private zfcs_responsibleRoleType responsibleRoleField;
        
        private bool responsibleRoleFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responsibleRoleSpecified {
            get {
                return this.responsibleRoleFieldSpecified;
            }
            set {
                this.responsibleRoleFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEFDateChangeTypePlacingWay : zfcs_placingWayType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEFDateChangeTypeReason {
        
        private object itemField;
        
        private string addInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute("courtDecision", typeof(zfcs_notificationEFDateChangeTypeReasonCourtDecision))]
        [System.Xml.Serialization.XmlElementAttribute("authorityPrescription", typeof(zfcs_notificationEFDateChangeTypeReasonAuthorityPrescription))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEFDateChangeTypeReasonAuthorityPrescription {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("externalPrescription", typeof(zfcs_notificationEFDateChangeTypeReasonAuthorityPrescriptionExternalPrescription))]
        [System.Xml.Serialization.XmlElementAttribute("reestrPrescription", typeof(zfcs_notificationEFDateChangeTypeReasonAuthorityPrescriptionReestrPrescription))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEFDateChangeTypeReasonAuthorityPrescriptionExternalPrescription {
        
        private string authorityNameField;
        
        private authorityType authorityTypeField;
        
        private string docNameField;
        
        private System.DateTime docDateField;
        
        private string docNumberField;
        
        public string authorityName {
            get {
                return this.authorityNameField;
            }
            set {
                this.authorityNameField = value;
            }
        }
        
        public authorityType authorityType {
            get {
                return this.authorityTypeField;
            }
            set {
                this.authorityTypeField = value;
            }
        }
        
        public string docName {
            get {
                return this.docNameField;
            }
            set {
                this.docNameField = value;
            }
        }
        
        public System.DateTime docDate {
            get {
                return this.docDateField;
            }
            set {
                this.docDateField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEFDateChangeTypeReasonAuthorityPrescriptionReestrPrescription {
        
        private string checkResultNumberField;
        
        private string prescriptionNumberField;
        
        private string foundationField;
        
        private string authorityNameField;
        
        private System.DateTime docDateField;
        
        private bool docDateFieldSpecified;
        
        public string checkResultNumber {
            get {
                return this.checkResultNumberField;
            }
            set {
                this.checkResultNumberField = value;
            }
        }
        
        public string prescriptionNumber {
            get {
                return this.prescriptionNumberField;
            }
            set {
                this.prescriptionNumberField = value;
            }
        }
        
        public string foundation {
            get {
                return this.foundationField;
            }
            set {
                this.foundationField = value;
            }
        }
        
        public string authorityName {
            get {
                return this.authorityNameField;
            }
            set {
                this.authorityNameField = value;
            }
        }
        
        public System.DateTime docDate {
            get {
                return this.docDateField;
            }
            set {
                this.docDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docDateSpecified {
            get {
                return this.docDateFieldSpecified;
            }
            set {
                this.docDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEFDateChangeTypeReasonCourtDecision {
        
        private string courtNameField;
        
        private string docNameField;
        
        private System.DateTime docDateField;
        
        private string docNumberField;
        
        public string courtName {
            get {
                return this.courtNameField;
            }
            set {
                this.courtNameField = value;
            }
        }
        
        public string docName {
            get {
                return this.docNameField;
            }
            set {
                this.docNameField = value;
            }
        }
        
        public System.DateTime docDate {
            get {
                return this.docDateField;
            }
            set {
                this.docDateField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_lotZKType {
        
        private string maxPriceField;
        
        private string maxPriceInfoField;
        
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
        
        private zfcs_lotZKTypeCustomerRequirement[] customerRequirementsField;
        
        private object itemField;

        private zfcs_preferenseType[] preferensesField;
        
        private zfcs_requirementType[] requirementsField;
        
        private zfcs_restrictionType[] restrictionsField;
        
        private string restrictInfoField;
        
        private string addInfoField;
        
        private zfcs_publicDiscussionType publicDiscussionField;
        
        public string maxPrice {
            get {
                return this.maxPriceField;
            }
            set {
                this.maxPriceField = value;
            }
        }
        
        public string maxPriceInfo {
            get {
                return this.maxPriceInfoField;
            }
            set {
                this.maxPriceInfoField = value;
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
        public zfcs_lotZKTypeCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("purchaseObjects", typeof(zfcs_lotZKTypePurchaseObjects))]
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_purchaseDrugPurchaseObjectsInfoType))]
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
    public partial class zfcs_lotZKTypeCustomerRequirement {
        
        private zfcs_organizationRef customerField;
        
        private string maxPriceField;
        
        private string maxPriceCurrencyField;
        
        private zfcs_lotZKTypeCustomerRequirementAdvancePaymentSum advancePaymentSumField;
        
        private object itemField;
        
        private string deliveryTermField;
        
        private string onesideRejectionField;
        
        private zfcs_contractGuaranteePaymentInfoType contractGuaranteeField;
        
        private zfcs_attachmentType[] unableProvideContractGuaranteeDocsField;
        
        private paymentGuaranteeInfoType provisionWarrantyField;
        
        private string purchaseCodeField;
        
        private zfcs_lotZKTypeCustomerRequirementIKZInfo iKZInfoField;
        
        private object item1Field;
        
        private zfcs_lotZKTypeCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlanField;
        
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
        
        public zfcs_lotZKTypeCustomerRequirementAdvancePaymentSum advancePaymentSum {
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
        
        public string onesideRejection {
            get {
                return this.onesideRejectionField;
            }
            set {
                this.onesideRejectionField = value;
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
        
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }
        
        public zfcs_lotZKTypeCustomerRequirementIKZInfo IKZInfo {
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
        
        public zfcs_lotZKTypeCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlan {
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
    public partial class zfcs_lotZKTypeCustomerRequirementAdvancePaymentSum {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractGuaranteePaymentInfoType {
        
        private string amountField;
        
        private double partField;
        
        private bool partFieldSpecified;
        
        private string procedureInfoField;
        
        private string settlementAccountField;
        
        private string personalAccountField;
        
        private string bikField;
        
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public double part {
            get {
                return this.partField;
            }
            set {
                this.partField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partSpecified {
            get {
                return this.partFieldSpecified;
            }
            set {
                this.partFieldSpecified = value;
            }
        }
        
        public string procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }
        
        public string settlementAccount {
            get {
                return this.settlementAccountField;
            }
            set {
                this.settlementAccountField = value;
            }
        }
        
        public string personalAccount {
            get {
                return this.personalAccountField;
            }
            set {
                this.personalAccountField = value;
            }
        }
        
        public string bik {
            get {
                return this.bikField;
            }
            set {
                this.bikField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_lotZKTypeCustomerRequirementIKZInfo {
        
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
    public partial class zfcs_lotZKTypeCustomerRequirementContractExecutionPaymentPlan {
        
        private zfcs_lotZKTypeCustomerRequirementContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfoField;
        
        private zfcs_purchaseBOBudgetFinancingsType budgetFinancingsField;
        
        private zfcs_lotZKTypeCustomerRequirementContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancingsField;
        
        public zfcs_lotZKTypeCustomerRequirementContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfo {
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
        
        public zfcs_lotZKTypeCustomerRequirementContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancings {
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
    public partial class zfcs_lotZKTypeCustomerRequirementContractExecutionPaymentPlanFinancingSourcesInfo {
        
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
    public partial class zfcs_lotZKTypeCustomerRequirementContractExecutionPaymentPlanNonbudgetFinancings {
        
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
    public partial class zfcs_lotZKTypePurchaseObjects {
        
        private zfcs_lotZKTypePurchaseObjectsPurchaseObject[] purchaseObjectField;
        
        private string totalSumField;
        
        private string totalSumCurrencyField;
        
        [System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
        public zfcs_lotZKTypePurchaseObjectsPurchaseObject[] purchaseObject {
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
