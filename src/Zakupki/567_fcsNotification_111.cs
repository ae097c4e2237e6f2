namespace Zakupki {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationI111Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notification111WithControl99NoticeComplianceType))]
    public class zfcs_purchaseNotification111Type {
        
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

        private zfcs_purchaseNotification111TypePurchaseResponsible purchaseResponsibleField;

        private zfcs_placingWayType placingWayField;

        private article15PartsType article15FeaturesInfoField;

        private bool article15FeaturesInfoFieldSpecified;

        private zfcs_attachmentType[] article15AttachmentsField;

        private bool okpd2okved2Field;

        private bool okpd2okved2FieldSpecified;

        private schemeVersionType schemeVersionField;

        public zfcs_purchaseNotification111Type() {
            this.isBudgetUnionStateField = true;
            this.isGOZField = true;
            this.isBBSTField = true;
        }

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
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime directDate {
            get {
                return this.directDateField;
            }
            set {
                this.directDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directDateSpecified {
            get {
                return this.directDateFieldSpecified;
            }
            set {
                this.directDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime docPublishDate {
            get {
                return this.docPublishDateField;
            }
            set {
                this.docPublishDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docPublishDateSpecified {
            get {
                return this.docPublishDateFieldSpecified;
            }
            set {
                this.docPublishDateFieldSpecified = value;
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
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }

        /// <remarks/>
        public zfcs_printFormType printForm {
            get {
                return this.printFormField;
            }
            set {
                this.printFormField = value;
            }
        }

        /// <remarks/>
        public zfcs_extPrintFormType extPrintForm {
            get {
                return this.extPrintFormField;
            }
            set {
                this.extPrintFormField = value;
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
        public zfcs_purchaseNotification111TypePurchaseResponsible purchaseResponsible {
            get {
                return this.purchaseResponsibleField;
            }
            set {
                this.purchaseResponsibleField = value;
            }
        }

        /// <remarks/>
        public zfcs_placingWayType placingWay {
            get {
                return this.placingWayField;
            }
            set {
                this.placingWayField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] article15Attachments {
            get {
                return this.article15AttachmentsField;
            }
            set {
                this.article15AttachmentsField = value;
            }
        }

        /// <remarks/>
        public bool okpd2okved2 {
            get {
                return this.okpd2okved2Field;
            }
            set {
                this.okpd2okved2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool okpd2okved2Specified {
            get {
                return this.okpd2okved2FieldSpecified;
            }
            set {
                this.okpd2okved2FieldSpecified = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_purchaseNotification111TypePurchaseResponsible {
        
        private zfcs_purchaseOrganizationType responsibleOrgField;
        
        private zfcs_responsibleRoleType responsibleRoleField;
        
        /// <remarks/>
        public zfcs_purchaseOrganizationType responsibleOrg {
            get {
                return this.responsibleOrgField;
            }
            set {
                this.responsibleOrgField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_responsibleRoleType responsibleRole {
            get {
                return this.responsibleRoleField;
            }
            set {
                this.responsibleRoleField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlRootAttribute("fcsNotification111", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notification111WithControl99NoticeComplianceType))]
    public class zfcs_notificationI111Type : zfcs_purchaseNotification111Type {

        private zfcs_notificationI111TypeProcedureInfo procedureInfoField;

        private zfcs_lotI111Type[] lotsField;

        private zfcs_attachmentType[] attachmentsField;

        private zfcs_notificationModification111Type modificationField;

        private string particularsActProcurementField;

        private bool revisionRequisitesPO2018Field;

        private bool revisionRequisitesPO2018FieldSpecified;

        public zfcs_notificationI111Type() {
            this.revisionRequisitesPO2018Field = true;
        }

        /// <remarks/>
        public zfcs_notificationI111TypeProcedureInfo procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
        public zfcs_lotI111Type[] lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationModification111Type modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }

        /// <remarks/>
        public string particularsActProcurement {
            get {
                return this.particularsActProcurementField;
            }
            set {
                this.particularsActProcurementField = value;
            }
        }

        /// <remarks/>
        public bool revisionRequisitesPO2018 {
            get {
                return this.revisionRequisitesPO2018Field;
            }
            set {
                this.revisionRequisitesPO2018Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revisionRequisitesPO2018Specified {
            get {
                return this.revisionRequisitesPO2018FieldSpecified;
            }
            set {
                this.revisionRequisitesPO2018FieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_notificationI111TypeProcedureInfo {
        
        private System.DateTime collectingEndDateField;
        
        /// <remarks/>
        public System.DateTime collectingEndDate {
            get {
                return this.collectingEndDateField;
            }
            set {
                this.collectingEndDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypePurchaseObject {

        private object itemField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_lotI111TypePurchaseObjectKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_lotI111TypePurchaseObjectOKPD2))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypePurchaseObjectKTRU : zfcs_KTRURef {
        
        private zfcs_lotI111TypePurchaseObjectKTRUCharacteristics characteristicsField;
        
        private bool isMedicalProductField;

        private bool isMedicalProductFieldSpecified;

        public zfcs_lotI111TypePurchaseObjectKTRU() {
            this.isMedicalProductField = true;
        }

        /// <remarks/>
        public zfcs_lotI111TypePurchaseObjectKTRUCharacteristics characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }

        /// <remarks/>
        public bool isMedicalProduct {
            get {
                return this.isMedicalProductField;
            }
            set {
                this.isMedicalProductField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypePurchaseObjectKTRUCharacteristics {
        
        private zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfoField;
        
        private zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextFormField;
        
        private string addCharacteristicInfoReasonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingReferenceInfo")]
        public zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfo {
            get {
                return this.characteristicsUsingReferenceInfoField;
            }
            set {
                this.characteristicsUsingReferenceInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingTextForm")]
        public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextForm {
            get {
                return this.characteristicsUsingTextFormField;
            }
            set {
                this.characteristicsUsingTextFormField = value;
            }
        }
        
        /// <remarks/>
        public string addCharacteristicInfoReason {
            get {
                return this.addCharacteristicInfoReasonField;
            }
            set {
                this.addCharacteristicInfoReasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypePurchaseObjectOKPD2 : zfcs_OKPDRef {

        private zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsField;

        private string addCharacteristicsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("characteristicsUsingTextForm", IsNullable=false)]
        public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }
        
        /// <remarks/>
        public string addCharacteristics {
            get {
                return this.addCharacteristicsField;
            }
            set {
                this.addCharacteristicsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypeContractExecutionPaymentPlan {

        private zfcs_lotI111TypeContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfoField;

        private zfcs_purchaseBOBudgetFinancingsType budgetFinancingsField;

        private zfcs_lotI111TypeContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancingsField;

        /// <remarks/>
        public zfcs_lotI111TypeContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfo {
            get {
                return this.financingSourcesInfoField;
            }
            set {
                this.financingSourcesInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseBOBudgetFinancingsType budgetFinancings {
            get {
                return this.budgetFinancingsField;
            }
            set {
                this.budgetFinancingsField = value;
            }
        }

        /// <remarks/>
        public zfcs_lotI111TypeContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancings {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypeContractExecutionPaymentPlanFinancingSourcesInfo {
        
        private string financingSourceField;
        
        private int currentYearField;
        
        private zfcs_purchasePlanFinanceResourcesType financeInfoField;
        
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
        public zfcs_purchasePlanFinanceResourcesType financeInfo {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypeContractExecutionPaymentPlanNonbudgetFinancings {
        
        private int currentYearField;
        
        private zfcs_purchasePlanFinanceResourcesType nonbudgetFinancingField;
        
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
        public zfcs_purchasePlanFinanceResourcesType nonbudgetFinancing {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypeKTRU : zfcs_KTRURef {
        
        private zfcs_lotI111TypeKTRUCharacteristics characteristicsField;
        
        private bool isMedicalProductField;

        private bool isMedicalProductFieldSpecified;

        public zfcs_lotI111TypeKTRU() {
            this.isMedicalProductField = true;
        }

        /// <remarks/>
        public zfcs_lotI111TypeKTRUCharacteristics characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }

        /// <remarks/>
        public bool isMedicalProduct {
            get {
                return this.isMedicalProductField;
            }
            set {
                this.isMedicalProductField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypeKTRUCharacteristics {
        
        private zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfoField;
        
        private zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextFormField;
        
        private string addCharacteristicInfoReasonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingReferenceInfo")]
        public zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfo {
            get {
                return this.characteristicsUsingReferenceInfoField;
            }
            set {
                this.characteristicsUsingReferenceInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingTextForm")]
        public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextForm {
            get {
                return this.characteristicsUsingTextFormField;
            }
            set {
                this.characteristicsUsingTextFormField = value;
            }
        }
        
        /// <remarks/>
        public string addCharacteristicInfoReason {
            get {
                return this.addCharacteristicInfoReasonField;
            }
            set {
                this.addCharacteristicInfoReasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypeOKPD2 : zfcs_OKPDRef {

        private zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsField;

        private string addCharacteristicsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("characteristicsUsingTextForm", IsNullable=false)]
        public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }
        
        /// <remarks/>
        public string addCharacteristics {
            get {
                return this.addCharacteristicsField;
            }
            set {
                this.addCharacteristicsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", AnonymousType=true)]
    public class zfcs_lotI111TypeIKZInfo {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notification111WithControl99NoticeComplianceType : zfcs_notificationI111Type
    {
        private zfcs_control99NoticeComplianceForRMISType control99NoticeComplianceField;
        
        /// <remarks/>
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
