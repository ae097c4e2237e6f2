namespace Zakupki {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationEPWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlRootAttribute("fcsNotificationEP", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    public partial class zfcs_notificationEPType {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string externalIdField;
        
        private string purchaseNumberField;
        
        private System.DateTime directDateField;
        
        private bool directDateFieldSpecified;
        
        private System.DateTime docPublishDateField;
        
        private bool docPublishDateFieldSpecified;
        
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
        
        private zfcs_notificationEPTypePurchaseResponsible purchaseResponsibleField;
        
        private zfcs_placingWayType placingWayField;
        
        private article15PartsType article15FeaturesInfoField;
        
        private bool article15FeaturesInfoFieldSpecified;
        
        private zfcs_attachmentType[] article15AttachmentsField;
        
        private bool contractConclusionOnSt83Ch2Field;
        
        private bool contractConclusionOnSt83Ch2FieldSpecified;
        
        private zfcs_notificationEPTypeLot lotField;
        
        private zfcs_attachmentType[] attachmentsField;
        
        private zfcs_notificationModificationType modificationField;
        
        private bool okpd2okved2Field;
        
        private bool okpd2okved2FieldSpecified;
        
        private schemeVersionType schemeVersionField;
        

        public zfcs_notificationEPType() {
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
        
        public bool isBBST {
            get {
                return this.isBBSTField;
            }
            set {
                this.isBBSTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBBSTSpecified {
            get {
                return this.isBBSTFieldSpecified;
            }
            set {
                this.isBBSTFieldSpecified = value;
            }
        }
        
        public zfcs_notificationEPTypePurchaseResponsible purchaseResponsible {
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
        
        public article15PartsType article15FeaturesInfo {
            get {
                return this.article15FeaturesInfoField;
            }
            set {
                this.article15FeaturesInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool article15FeaturesInfoSpecified {
            get {
                return this.article15FeaturesInfoFieldSpecified;
            }
            set {
                this.article15FeaturesInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] article15Attachments {
            get {
                return this.article15AttachmentsField;
            }
            set {
                this.article15AttachmentsField = value;
            }
        }
        
        public bool contractConclusionOnSt83Ch2 {
            get {
                return this.contractConclusionOnSt83Ch2Field;
            }
            set {
                this.contractConclusionOnSt83Ch2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractConclusionOnSt83Ch2Specified {
            get {
                return this.contractConclusionOnSt83Ch2FieldSpecified;
            }
            set {
                this.contractConclusionOnSt83Ch2FieldSpecified = value;
            }
        }
        
        public zfcs_notificationEPTypeLot lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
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
        
        public zfcs_notificationModificationType modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool okpd2okved2Specified {
            get {
                return this.okpd2okved2FieldSpecified;
            }
            set {
                this.okpd2okved2FieldSpecified = value;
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
    public partial class zfcs_notificationEPTypePurchaseResponsible {
        
        private zfcs_purchaseOrganizationType responsibleOrgField;
        
        private zfcs_responsibleRoleType responsibleRoleField;
        
        private zfcs_contactInfoType responsibleInfoField;
        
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
        
        public zfcs_contactInfoType responsibleInfo {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contactInfoType {
        
        private string orgPostAddressField;
        
        private string orgFactAddressField;
        
        private zfcs_contactPersonType contactPersonField;
        
        private string contactEMailField;
        
        private string contactPhoneField;
        
        private string contactFaxField;
        
        private string addInfoField;
        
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
        
        public zfcs_contactPersonType contactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }
        
        public string contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
            }
        }
        
        public string contactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }
        
        public string contactFax {
            get {
                return this.contactFaxField;
            }
            set {
                this.contactFaxField = value;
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
    public partial class zfcs_notificationEPTypeLot {
        
        private string maxPriceField;
        
        private string priceFormulaField;
        
        private string standardContractNumberField;
        
        private zfcs_currencyRef currencyField;
        
        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
        
        private string financeSourceField;
        
        private bool interbudgetaryTransferField;
        
        private bool interbudgetaryTransferFieldSpecified;
        
        private bool quantityUndefinedField;
        
        private zfcs_notificationEPTypeLotCustomerRequirement[] customerRequirementsField;
        
        private object itemField;
        
        private zfcs_preferenseType[] preferensesField;
        
        private zfcs_requirementType[] requirementsField;
        
        private zfcs_restrictionType[] restrictionsField;
        
        private string restrictInfoField;
        
        private zfcs_notificationEPTypeLotPublicDiscussion publicDiscussionField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
        public zfcs_notificationEPTypeLotCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("purchaseObjects", typeof(zfcs_notificationEPTypeLotPurchaseObjects))]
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
        
        public zfcs_notificationEPTypeLotPublicDiscussion publicDiscussion {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mustPublicDiscussionSpecified {
            get {
                return this.mustPublicDiscussionFieldSpecified;
            }
            set {
                this.mustPublicDiscussionFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotCustomerRequirement {
        
        private zfcs_organizationRef customerField;
        
        private string maxPriceField;
        
        private string maxPriceCurrencyField;
        
        private object itemField;
        
        private string deliveryTermField;
        
        private zfcs_paymentInfoType contractGuaranteeField;
        
        private zfcs_attachmentType[] unableProvideContractGuaranteeDocsField;
        
        private string addInfoField;
        
        private string purchaseCodeField;
        
        private zfcs_tendePlanInfoType tenderPlanInfoField;
        
        private zfcs_nonbudgetFinancingsType nonbudgetFinancingsField;
        
        private zfcs_budgetFinancingsType budgetFinancingsField;
        
        private zfcs_purchaseBOInfoType bOInfoField;
        
        private string purchaseObjectDescriptionField;
        
        private bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("kladrPlaces", typeof(zfcs_kladrPlacesType))]
        [System.Xml.Serialization.XmlElementAttribute("deliveryPlace", typeof(string))]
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
        
        public zfcs_paymentInfoType contractGuarantee {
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
        
        public zfcs_tendePlanInfoType tenderPlanInfo {
            get {
                return this.tenderPlanInfoField;
            }
            set {
                this.tenderPlanInfoField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_paymentInfoType {
        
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
    public partial class zfcs_notificationEPTypeLotPurchaseObjects {
        
        private zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObject[] purchaseObjectField;
        
        private string totalSumField;
        
        private string totalSumCurrencyField;
        
        [System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
        public zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObject[] purchaseObject {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObject {
        
        private object itemField;
        
        private string nameField;
        
        private zfcs_contractOKEIType oKEIField;
        
        private zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantitiesField;
        
        private string priceField;
        
        private zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectQuantity quantityField;
        
        private string sumField;
        
        private bool isMedicalProductField;
        
        private bool isMedicalProductFieldSpecified;
        

        public zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObject() {
            this.isMedicalProductField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectOKPD2))]
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(zfcs_OKPDRef))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        
        public zfcs_contractOKEIType OKEI {
            get {
                return this.oKEIField;
            }
            set {
                this.oKEIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("customerQuantity", IsNullable=false)]
        public zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities {
            get {
                return this.customerQuantitiesField;
            }
            set {
                this.customerQuantitiesField = value;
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
        
        public zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectQuantity quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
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
        
        public bool isMedicalProduct {
            get {
                return this.isMedicalProductField;
            }
            set {
                this.isMedicalProductField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMedicalProductSpecified {
            get {
                return this.isMedicalProductFieldSpecified;
            }
            set {
                this.isMedicalProductFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectKTRU : zfcs_KTRURef {
        
        private zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectKTRUCharacteristics characteristicsField;
        
        public zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectKTRUCharacteristics characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectKTRUCharacteristics {
        
        private zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfoField;
        
        private zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextFormField;
        
        private string addCharacteristicInfoReasonField;
        
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingReferenceInfo")]
        public zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfo {
            get {
                return this.characteristicsUsingReferenceInfoField;
            }
            set {
                this.characteristicsUsingReferenceInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingTextForm")]
        public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextForm {
            get {
                return this.characteristicsUsingTextFormField;
            }
            set {
                this.characteristicsUsingTextFormField = value;
            }
        }
        
        public string addCharacteristicInfoReason {
            get {
                return this.addCharacteristicInfoReasonField;
            }
            set {
                this.addCharacteristicInfoReasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectOKPD2 : zfcs_OKPDRef {
        
        private zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsField;
        
        private string addCharacteristicsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("characteristicsUsingTextForm", IsNullable=false)]
        public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }
        
        public string addCharacteristics {
            get {
                return this.addCharacteristicsField;
            }
            set {
                this.addCharacteristicsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity {
        
        private zfcs_organizationRef customerField;
        
        private decimal quantityField;
        
        public zfcs_organizationRef customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectQuantity {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("value", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("undefined", typeof(bool))]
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
    public partial class zfcs_notificationEPTypeLotPublicDiscussion : zfcs_publicDiscussionType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPWithControl99NoticeComplianceType : zfcs_notificationEPType {
        
        private zfcs_control99NoticeComplianceForRMISType control99NoticeComplianceField;
        
        public zfcs_control99NoticeComplianceForRMISType control99NoticeCompliance {
            get {
                return this.control99NoticeComplianceField;
            }
            set {
                this.control99NoticeComplianceField = value;
            }
        }
    }
}
