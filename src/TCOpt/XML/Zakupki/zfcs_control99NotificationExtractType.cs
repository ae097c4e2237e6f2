namespace TCOpt.XML.Zakupki {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99NotificationExtractType {
        
        private string purchaseNumberField;
        
        private int versionNumberField;
        
        private bool versionNumberFieldSpecified;
        
        private int editionNumberField;
        
        private bool editionNumberFieldSpecified;
        
        private long idField;
        
        private zfcs_control99ConfirmTypeDocumentType documentTypeField;
        
        private string externalIdField;
        
        private string refPacketUidField;
        
        private string docNumberField;
        
        private string docTypeCodeField;

        private zfcs_control99ControlAuthorityInfoType controlAuthorityInfoField;
        
        private zfcs_control99NotificationExtractTypeCommonInfo commonInfoField;
        
        private zfcs_control99NotificationExtractTypePurchaseResponsibleInfo purchaseResponsibleInfoField;
        
        private zfcs_control99NotificationExtractTypeLot[] notificationLotsField;
        
        private zfcs_control99NotificationExtractTypeLot2[] documentationLotsField;
        
        private zfcs_control99DocLinkType documentLinkField;
        
        private zfcs_control99ExtPrintFormType extPrintFormField;
        
        private bool controlBOField;
        
        private bool controlBOFieldSpecified;
        
        private schemeVersionType schemeVersionField;
        
        public zfcs_control99NotificationExtractType() {
            this.documentTypeField = zfcs_control99ConfirmTypeDocumentType.notification;
        }
        
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }
        
        public int versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified {
            get {
                return this.versionNumberFieldSpecified;
            }
            set {
                this.versionNumberFieldSpecified = value;
            }
        }
        
        public int editionNumber {
            get {
                return this.editionNumberField;
            }
            set {
                this.editionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool editionNumberSpecified {
            get {
                return this.editionNumberFieldSpecified;
            }
            set {
                this.editionNumberFieldSpecified = value;
            }
        }
        
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public zfcs_control99ConfirmTypeDocumentType documentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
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
        
        public string refPacketUid {
            get {
                return this.refPacketUidField;
            }
            set {
                this.refPacketUidField = value;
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
        
        public string docTypeCode {
            get {
                return this.docTypeCodeField;
            }
            set {
                this.docTypeCodeField = value;
            }
        }

        public zfcs_control99ControlAuthorityInfoType controlAuthorityInfo {
            get {
                return this.controlAuthorityInfoField;
            }
            set {
                this.controlAuthorityInfoField = value;
            }
        }
        
        public zfcs_control99NotificationExtractTypeCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }
        
        public zfcs_control99NotificationExtractTypePurchaseResponsibleInfo purchaseResponsibleInfo {
            get {
                return this.purchaseResponsibleInfoField;
            }
            set {
                this.purchaseResponsibleInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
        public zfcs_control99NotificationExtractTypeLot[] notificationLots {
            get {
                return this.notificationLotsField;
            }
            set {
                this.notificationLotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
        public zfcs_control99NotificationExtractTypeLot2[] documentationLots {
            get {
                return this.documentationLotsField;
            }
            set {
                this.documentationLotsField = value;
            }
        }
        
        public zfcs_control99DocLinkType documentLink {
            get {
                return this.documentLinkField;
            }
            set {
                this.documentLinkField = value;
            }
        }
        
        public zfcs_control99ExtPrintFormType extPrintForm {
            get {
                return this.extPrintFormField;
            }
            set {
                this.extPrintFormField = value;
            }
        }
        
        public bool controlBO {
            get {
                return this.controlBOField;
            }
            set {
                this.controlBOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controlBOSpecified {
            get {
                return this.controlBOFieldSpecified;
            }
            set {
                this.controlBOFieldSpecified = value;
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
    public partial class zfcs_control99NotificationExtractTypeCommonInfo {
        
        private System.DateTime controlDirectionDateField;
        
        private zfcs_placingWayType placingWayField;
        
        private System.DateTime docPublishDateField;
        
        public System.DateTime controlDirectionDate {
            get {
                return this.controlDirectionDateField;
            }
            set {
                this.controlDirectionDateField = value;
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
        
        public System.DateTime docPublishDate {
            get {
                return this.docPublishDateField;
            }
            set {
                this.docPublishDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99NotificationExtractTypePurchaseResponsibleInfo : zfcs_control99CustomerInfoType {
        
        private zfcs_responsibleRoleType responsibleRoleField;
        
        private zfcs_purchaseOrganizationType specializedOrgField;
        
        private zfcs_OKTMOPPORef oKTMOPPOField;

        public zfcs_responsibleRoleType responsibleRole {
            get {
                return this.responsibleRoleField;
            }
            set {
                this.responsibleRoleField = value;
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
        
        public zfcs_OKTMOPPORef OKTMOPPO {
            get {
                return this.oKTMOPPOField;
            }
            set {
                this.oKTMOPPOField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99NotificationExtractTypeLot {
        
        private string lotNumberField;
        
        private string maxPriceField;
        
        private zfcs_currencyRef maxPriceCurrencyField;
        
        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
        
        private zfcs_control99NotificationExtractTypeLotCustomerRequirement[] customerRequirementsField;
        
        private bool quantityUndefinedField;
        
        private bool quantityUndefinedFieldSpecified;
        
        private string lotPriceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string lotNumber {
            get {
                return this.lotNumberField;
            }
            set {
                this.lotNumberField = value;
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
        
        public zfcs_currencyRef maxPriceCurrency {
            get {
                return this.maxPriceCurrencyField;
            }
            set {
                this.maxPriceCurrencyField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
        public zfcs_control99NotificationExtractTypeLotCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantityUndefinedSpecified {
            get {
                return this.quantityUndefinedFieldSpecified;
            }
            set {
                this.quantityUndefinedFieldSpecified = value;
            }
        }
        
        public string lotPrice {
            get {
                return this.lotPriceField;
            }
            set {
                this.lotPriceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99NotificationExtractTypeLotCustomerRequirement {
        
        private zfcs_control99CustomerInfoType customerField;
        
        private string iKZField;
        
        private string maxPriceField;
        
        private zfcs_currencyRef maxPriceCurrencyField;
        
        private string maxPriceCurrencySumField;
        
        private zfcs_control99NotificationExtractTypeLotCustomerRequirementGenerateBOInfo generateBOInfoField;
        
        private object itemField;
        
        private zfcs_purchaseBOBudgetFinancingType[] budgetFinancingsField;
        
        private string currentFinanceInfoBalanceField;
        
        private bool closedTenderPlanField;
        
        private bool closedTenderPlanFieldSpecified;
        
        public zfcs_control99CustomerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public string IKZ {
            get {
                return this.iKZField;
            }
            set {
                this.iKZField = value;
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
        
        public zfcs_currencyRef maxPriceCurrency {
            get {
                return this.maxPriceCurrencyField;
            }
            set {
                this.maxPriceCurrencyField = value;
            }
        }
        
        public string maxPriceCurrencySum {
            get {
                return this.maxPriceCurrencySumField;
            }
            set {
                this.maxPriceCurrencySumField = value;
            }
        }
        
        public zfcs_control99NotificationExtractTypeLotCustomerRequirementGenerateBOInfo generateBOInfo {
            get {
                return this.generateBOInfoField;
            }
            set {
                this.generateBOInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(zfcs_control99NotificationExtractTypeLotCustomerRequirementTenderPlan2020Info))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_control99NotificationExtractTypeLotCustomerRequirementTenderPlanInfo))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("budgetFinancing", IsNullable=false)]
        public zfcs_purchaseBOBudgetFinancingType[] budgetFinancings {
            get {
                return this.budgetFinancingsField;
            }
            set {
                this.budgetFinancingsField = value;
            }
        }
        
        public string currentFinanceInfoBalance {
            get {
                return this.currentFinanceInfoBalanceField;
            }
            set {
                this.currentFinanceInfoBalanceField = value;
            }
        }
        
        public bool closedTenderPlan {
            get {
                return this.closedTenderPlanField;
            }
            set {
                this.closedTenderPlanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool closedTenderPlanSpecified {
            get {
                return this.closedTenderPlanFieldSpecified;
            }
            set {
                this.closedTenderPlanFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99NotificationExtractTypeLotCustomerRequirementGenerateBOInfo {
        
        private string bONumberField;
        
        private zfcs_control99NotificationExtractTypeLotCustomerRequirementGenerateBOInfoBOSignType bOSignTypeField;
        
        private System.DateTime bODateField;
        
        private bool bODateFieldSpecified;
        
        private string urlField;

        public string BONumber {
            get {
                return this.bONumberField;
            }
            set {
                this.bONumberField = value;
            }
        }
        
        public zfcs_control99NotificationExtractTypeLotCustomerRequirementGenerateBOInfoBOSignType BOSignType {
            get {
                return this.bOSignTypeField;
            }
            set {
                this.bOSignTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BODate {
            get {
                return this.bODateField;
            }
            set {
                this.bODateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BODateSpecified {
            get {
                return this.bODateFieldSpecified;
            }
            set {
                this.bODateFieldSpecified = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99NotificationExtractTypeLotCustomerRequirementTenderPlan2020Info {
        
        private string plan2020NumberField;
        
        private string position2020NumberField;

        public string plan2020Number {
            get {
                return this.plan2020NumberField;
            }
            set {
                this.plan2020NumberField = value;
            }
        }
        
        public string position2020Number {
            get {
                return this.position2020NumberField;
            }
            set {
                this.position2020NumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99NotificationExtractTypeLotCustomerRequirementTenderPlanInfo {
        
        private string plan2017NumberField;
        
        private string position2017NumberField;

        public string plan2017Number {
            get {
                return this.plan2017NumberField;
            }
            set {
                this.plan2017NumberField = value;
            }
        }
        
        public string position2017Number {
            get {
                return this.position2017NumberField;
            }
            set {
                this.position2017NumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99NotificationExtractTypeLot2 {
        
        private string lotNumberField;
        
        private string maxPriceField;
        
        private zfcs_currencyRef maxPriceCurrencyField;
        
        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
        
        private zfcs_control99NotificationExtractTypeLotCustomerRequirement2[] customerRequirementsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string lotNumber {
            get {
                return this.lotNumberField;
            }
            set {
                this.lotNumberField = value;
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
        
        public zfcs_currencyRef maxPriceCurrency {
            get {
                return this.maxPriceCurrencyField;
            }
            set {
                this.maxPriceCurrencyField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
        public zfcs_control99NotificationExtractTypeLotCustomerRequirement2[] customerRequirements {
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
    public partial class zfcs_control99NotificationExtractTypeLotCustomerRequirement2 {
        
        private zfcs_control99CustomerInfoType customerField;
        
        private string iKZField;
        
        private string maxPriceField;
        
        private string maxPriceCurrencySumField;
        
        private zfcs_currencyRef maxPriceCurrencyField;
        
        private object itemField;

        public zfcs_control99CustomerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public string IKZ {
            get {
                return this.iKZField;
            }
            set {
                this.iKZField = value;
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
        
        public string maxPriceCurrencySum {
            get {
                return this.maxPriceCurrencySumField;
            }
            set {
                this.maxPriceCurrencySumField = value;
            }
        }
        
        public zfcs_currencyRef maxPriceCurrency {
            get {
                return this.maxPriceCurrencyField;
            }
            set {
                this.maxPriceCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_control99NotificationExtractTypeLotCustomerRequirementTenderPlanInfo1))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(zfcs_control99NotificationExtractTypeLotCustomerRequirementTenderPlan2020Info1))]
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
    public partial class zfcs_control99NotificationExtractTypeLotCustomerRequirementTenderPlan2020Info1 {
        
        private string plan2020NumberField;
        
        private string position2020NumberField;

        public string plan2020Number {
            get {
                return this.plan2020NumberField;
            }
            set {
                this.plan2020NumberField = value;
            }
        }
        
        public string position2020Number {
            get {
                return this.position2020NumberField;
            }
            set {
                this.position2020NumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99NotificationExtractTypeLotCustomerRequirementTenderPlanInfo1 {
        
        private string plan2017NumberField;
        
        private string position2017NumberField;

        public string plan2017Number {
            get {
                return this.plan2017NumberField;
            }
            set {
                this.plan2017NumberField = value;
            }
        }
        
        public string position2017Number {
            get {
                return this.position2017NumberField;
            }
            set {
                this.position2017NumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_control99DocLinkType {
        
        private string urlField;

        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
}
