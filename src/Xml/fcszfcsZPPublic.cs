namespace Xml
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZPType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZPWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZKType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZKWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKOUType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKOUWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKDWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakAType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakAWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationPOType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKOUType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKOUWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKDWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationLotChangeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationEFType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationEFWithControl99NoticeComplianceType))]
    public partial class zfcs_purchaseNotificationType {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string externalIdField;
        
        private string purchaseNumberField;
        
        private System.DateTime directDateField;
        
        private bool directDateFieldSpecified;
        
        private System.DateTime docPublishDateField;
        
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
        
        private zfcs_purchaseNotificationTypePurchaseResponsible purchaseResponsibleField;
        
        private zfcs_placingWayType placingWayField;
        
        private article15PartsType article15FeaturesInfoField;
        
        private bool article15FeaturesInfoFieldSpecified;
        
        private zfcs_attachmentType[] article15AttachmentsField;
        
        private bool contractConclusionOnSt83Ch2Field;
        
        private bool contractConclusionOnSt83Ch2FieldSpecified;
        
        private bool okpd2okved2Field;
        
        private bool okpd2okved2FieldSpecified;
        
        private schemeVersionType schemeVersionField;
        
        public zfcs_purchaseNotificationType() {
            this.isBudgetUnionStateField = true;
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

        public zfcs_purchaseNotificationTypePurchaseResponsible purchaseResponsible {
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
    public partial class zfcs_purchaseNotificationTypePurchaseResponsible {
        
        private zfcs_purchaseOrganizationType responsibleOrgField;
        
        private zfcs_responsibleRoleType responsibleRoleField;
        
        private zfcs_contactInfoType responsibleInfoField;
        
        private zfcs_purchaseOrganizationType specializedOrgField;
        
        private zfcs_purchaseOrganizationType lastSpecializedOrgField;
        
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
        
        public zfcs_purchaseOrganizationType lastSpecializedOrg {
            get {
                return this.lastSpecializedOrgField;
            }
            set {
                this.lastSpecializedOrgField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlRootAttribute("fcsNotificationZP", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZPWithControl99NoticeComplianceType))]
    public partial class zfcs_notificationZPType : zfcs_purchaseNotificationType {
        
        private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;
        
        private zfcs_notificationZPTypeProcedureInfo procedureInfoField;
        
        private zfcs_notificationZPTypeLot lotField;
        
        private zfcs_attachmentType[] attachmentsField;
        
        private zfcs_notificationModificationType modificationField;
        
        public zfcs_releasePurchaseDocumentationType purchaseDocumentation {
            get {
                return this.purchaseDocumentationField;
            }
            set {
                this.purchaseDocumentationField = value;
            }
        }
        
        public zfcs_notificationZPTypeProcedureInfo procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }
        
        public zfcs_notificationZPTypeLot lot {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationZPTypeProcedureInfo {
        
        private zfcs_purchaseProcedureCollectingType collectingField;
        
        private zfcs_purchaseProcedureOpeningType openingField;
        
        private zfcs_purchaseProcedureScoringPlaceType scoringField;
        
        private zfcs_purchaseProcedureOpeningType finalOpeningField;
        
        public zfcs_purchaseProcedureCollectingType collecting {
            get {
                return this.collectingField;
            }
            set {
                this.collectingField = value;
            }
        }
        
        public zfcs_purchaseProcedureOpeningType opening {
            get {
                return this.openingField;
            }
            set {
                this.openingField = value;
            }
        }
        
        public zfcs_purchaseProcedureScoringPlaceType scoring {
            get {
                return this.scoringField;
            }
            set {
                this.scoringField = value;
            }
        }
        
        public zfcs_purchaseProcedureOpeningType finalOpening {
            get {
                return this.finalOpeningField;
            }
            set {
                this.finalOpeningField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationZPTypeLot {
        
        private string maxPriceField;
        
        private string priceFormulaField;
        
        private string standardContractNumberField;
        
        private zfcs_currencyRef currencyField;
        
        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
        
        private string financeSourceField;
        
        private bool interbudgetaryTransferField;
        
        private bool interbudgetaryTransferFieldSpecified;
        
        private bool quantityUndefinedField;
        
        private zfcs_notificationZPTypeLotCustomerRequirement[] customerRequirementsField;
        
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
        public zfcs_notificationZPTypeLotCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_notificationZPTypeLotDrugPurchaseObjectsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseObjects", typeof(zfcs_notificationZPTypeLotPurchaseObjects))]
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
    public partial class zfcs_notificationZPTypeLotCustomerRequirement {
        
        private zfcs_organizationRef customerField;
        
        private string maxPriceField;
        
        private string maxPriceCurrencyField;
        
        private object itemField;
        
        private string deliveryTermField;
        
        private zfcs_paymentInfoType applicationGuaranteeField;
        
        private zfcs_paymentInfoType contractGuaranteeField;
        
        private zfcs_attachmentType[] unableProvideContractGuaranteeDocsField;
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationZPTypeLotDrugPurchaseObjectsInfo : zfcs_purchaseDrugPurchaseObjectsInfoType {
        
        private bool p7Ch2St83PurchaseField;
        
        private zfcs_attachmentType[] medicalCommissionDecisionField;

        public zfcs_notificationZPTypeLotDrugPurchaseObjectsInfo() {
            this.p7Ch2St83PurchaseField = true;
        }

        public bool p7Ch2St83Purchase {
            get {
                return this.p7Ch2St83PurchaseField;
            }
            set {
                this.p7Ch2St83PurchaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] medicalCommissionDecision {
            get {
                return this.medicalCommissionDecisionField;
            }
            set {
                this.medicalCommissionDecisionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationZPTypeLotPurchaseObjects {
        
        private zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObject[] purchaseObjectField;
        
        private string totalSumField;
        
        private string totalSumCurrencyField;
        
        [System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
        public zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObject[] purchaseObject {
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
    public partial class zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObject {
        
        private object itemField;
        
        private string nameField;
        
        private zfcs_contractOKEIType oKEIField;
        
        private zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantitiesField;
        
        private string priceField;
        
        private zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectQuantity quantityField;
        
        private string sumField;
        
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectOKPD2))]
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
        public zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities {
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
        
        public zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectQuantity quantity {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectKTRU : zfcs_KTRURef {
        
        private zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectKTRUCharacteristics characteristicsField;
        
        public zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectKTRUCharacteristics characteristics {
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
    public partial class zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectKTRUCharacteristics {
        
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
    public partial class zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectOKPD2 : zfcs_OKPDRef {
        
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
    public partial class zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity {
        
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
}
