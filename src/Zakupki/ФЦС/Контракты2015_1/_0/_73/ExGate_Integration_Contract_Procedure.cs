namespace Zakupki.ФЦС.Контракты2015_1._0._73 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015SearchDrugProductsAttrsTypeDrugInfoUsingReferenceInfo {
        
        private string positionTradeNameExternalCodeField;
        
        public string positionTradeNameExternalCode {
            get {
                return this.positionTradeNameExternalCodeField;
            }
            set {
                this.positionTradeNameExternalCodeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015SearchDrugProductsAttrsTypeDrugInfoUsingTextForm {
        
        private string mNNNameField;
        
        private string tradeNameField;
        
        private string certificateNumberField;
        
        private string dosageFormNameField;
        
        private decimal dosageValueField;
        
        private string certificateKeeperNameField;
        
        private string manufacturerOKSMCodeField;
        
        private string manufacturerNameField;
        
        private string primaryPackagingNameField;
        
        private decimal packaging1QuantityField;
        
        private int packaging2QuantityField;
        
        public string MNNName {
            get {
                return this.mNNNameField;
            }
            set {
                this.mNNNameField = value;
            }
        }
        
        public string tradeName {
            get {
                return this.tradeNameField;
            }
            set {
                this.tradeNameField = value;
            }
        }
        
        public string certificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }
        
        public string dosageFormName {
            get {
                return this.dosageFormNameField;
            }
            set {
                this.dosageFormNameField = value;
            }
        }
        
        public decimal dosageValue {
            get {
                return this.dosageValueField;
            }
            set {
                this.dosageValueField = value;
            }
        }
        
        public string certificateKeeperName {
            get {
                return this.certificateKeeperNameField;
            }
            set {
                this.certificateKeeperNameField = value;
            }
        }
        
        public string manufacturerOKSMCode {
            get {
                return this.manufacturerOKSMCodeField;
            }
            set {
                this.manufacturerOKSMCodeField = value;
            }
        }
        
        public string manufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        public string primaryPackagingName {
            get {
                return this.primaryPackagingNameField;
            }
            set {
                this.primaryPackagingNameField = value;
            }
        }
        
        public decimal packaging1Quantity {
            get {
                return this.packaging1QuantityField;
            }
            set {
                this.packaging1QuantityField = value;
            }
        }
        
        public int packaging2Quantity {
            get {
                return this.packaging2QuantityField;
            }
            set {
                this.packaging2QuantityField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_contractProcedure2015WithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlRootAttribute("contractProcedure", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    public class zfcs_contractProcedure2015Type {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string externalIdField;
        
        private string regNumField;
        
        private string defenseContractNumberField;
        
        private System.DateTime directDateField;
        
        private bool directDateFieldSpecified;
        
        private System.DateTime publishDateField;
        
        private bool publishDateFieldSpecified;
        
        private int versionNumberField;
        
        private bool versionNumberFieldSpecified;
        
        private zfcs_contractProcedure2015TypeExecutions executionsField;
        
        private zfcs_contractProcedure2015TypeExecutionObligationGuarantee executionObligationGuaranteeField;
        
        private zfcs_contractProcedure2015TypeTermination terminationField;
        
        private zfcs_contractProcedure2015TypeRefundOverpaymentsInfo refundOverpaymentsInfoField;
        
        private zfcs_contractProcedure2015BankGuaranteeTerminationType bankGuaranteeTerminationField;
        
        private zfcs_contractProcedure2015TypePenalties[] penaltiesField;
        
        private zfcs_contractProcedure2015TypeDelayWriteOffPenalties delayWriteOffPenaltiesField;
        
        private zfcs_contractProcedure2015BankGuaranteePaymentType bankGuaranteePaymentField;
        
        private zfcs_contractProcedure2015HoldCashEnforcementType holdCashEnforcementField;
        
        private zfcs_contractprintFormType printFormField;
        
        private zfcs_extPrintFormType extPrintFormField;
        
        private zfcs_contractattachmentType[] terminationDocumentsField;
        
        private zfcs_contractattachmentType[] paymentDocumentsField;
        
        private zfcs_contractattachmentType[] receiptDocumentsField;
        
        private zfcs_contractattachmentType[] productOriginDocumentsField;
        
        private zfcs_contractattachmentType[] examinationResultsDocumentsField;
        
        private zfcs_contractattachmentType budgetObligationsField;
        
        private string modificationReasonField;
        
        private zfcs_contractcontractStageType currentContractStageField;
        
        private bool currentContractStageFieldSpecified;
        
        private bool okpd2okved2Field;
        
        private bool okpd2okved2FieldSpecified;
        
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
        
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }
        
        public string defenseContractNumber {
            get {
                return this.defenseContractNumberField;
            }
            set {
                this.defenseContractNumberField = value;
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
        
        public zfcs_contractProcedure2015TypeExecutions executions {
            get {
                return this.executionsField;
            }
            set {
                this.executionsField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionObligationGuarantee executionObligationGuarantee {
            get {
                return this.executionObligationGuaranteeField;
            }
            set {
                this.executionObligationGuaranteeField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeTermination termination {
            get {
                return this.terminationField;
            }
            set {
                this.terminationField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeRefundOverpaymentsInfo refundOverpaymentsInfo {
            get {
                return this.refundOverpaymentsInfoField;
            }
            set {
                this.refundOverpaymentsInfoField = value;
            }
        }
        
        public zfcs_contractProcedure2015BankGuaranteeTerminationType bankGuaranteeTermination {
            get {
                return this.bankGuaranteeTerminationField;
            }
            set {
                this.bankGuaranteeTerminationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("penalties")]
        public zfcs_contractProcedure2015TypePenalties[] penalties {
            get {
                return this.penaltiesField;
            }
            set {
                this.penaltiesField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeDelayWriteOffPenalties delayWriteOffPenalties {
            get {
                return this.delayWriteOffPenaltiesField;
            }
            set {
                this.delayWriteOffPenaltiesField = value;
            }
        }
        
        public zfcs_contractProcedure2015BankGuaranteePaymentType bankGuaranteePayment {
            get {
                return this.bankGuaranteePaymentField;
            }
            set {
                this.bankGuaranteePaymentField = value;
            }
        }
        
        public zfcs_contractProcedure2015HoldCashEnforcementType holdCashEnforcement {
            get {
                return this.holdCashEnforcementField;
            }
            set {
                this.holdCashEnforcementField = value;
            }
        }
        
        public zfcs_contractprintFormType printForm {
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] terminationDocuments {
            get {
                return this.terminationDocumentsField;
            }
            set {
                this.terminationDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] paymentDocuments {
            get {
                return this.paymentDocumentsField;
            }
            set {
                this.paymentDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] receiptDocuments {
            get {
                return this.receiptDocumentsField;
            }
            set {
                this.receiptDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] productOriginDocuments {
            get {
                return this.productOriginDocumentsField;
            }
            set {
                this.productOriginDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] examinationResultsDocuments {
            get {
                return this.examinationResultsDocumentsField;
            }
            set {
                this.examinationResultsDocumentsField = value;
            }
        }
        
        public zfcs_contractattachmentType budgetObligations {
            get {
                return this.budgetObligationsField;
            }
            set {
                this.budgetObligationsField = value;
            }
        }
        
        public string modificationReason {
            get {
                return this.modificationReasonField;
            }
            set {
                this.modificationReasonField = value;
            }
        }
        
        public zfcs_contractcontractStageType currentContractStage {
            get {
                return this.currentContractStageField;
            }
            set {
                this.currentContractStageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentContractStageSpecified {
            get {
                return this.currentContractStageFieldSpecified;
            }
            set {
                this.currentContractStageFieldSpecified = value;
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutions {
        
        private zfcs_contractProcedure2015TypeExecutionsStage stageField;
        
        private int ordinalNumberField;
        
        private bool finalStageExecutionField;
        
        private zfcs_contractProcedure2015TypeExecutionsExecution[] executionField;
        
        private zfcs_contractProcedure2015ProductsCountryType[] productsCountriesField;
        
        public zfcs_contractProcedure2015TypeExecutionsStage stage {
            get {
                return this.stageField;
            }
            set {
                this.stageField = value;
            }
        }
        
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
        
        public bool finalStageExecution {
            get {
                return this.finalStageExecutionField;
            }
            set {
                this.finalStageExecutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("execution")]
        public zfcs_contractProcedure2015TypeExecutionsExecution[] execution {
            get {
                return this.executionField;
            }
            set {
                this.executionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("productsCountry", IsNullable=false)]
        public zfcs_contractProcedure2015ProductsCountryType[] productsCountries {
            get {
                return this.productsCountriesField;
            }
            set {
                this.productsCountriesField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsStage {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("endDate", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("externalSid", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("oldStage", typeof(zfcs_stageType))]
        [System.Xml.Serialization.XmlElementAttribute("sid", typeof(long))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecution {
        
        private object itemField;
        
        private zfcs_currencyRef currencyField;
        
        private string paidField;
        
        private zfcs_currencyRateContract2015 currencyRateField;
        
        private string paidRURField;
        
        private string paidVATField;
        
        private string paidVATRURField;
        
        private string improperExecutionTextField;
        
        private string productField;
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("docExecution", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution))]
        [System.Xml.Serialization.XmlElementAttribute("payDoc", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionPayDoc))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        
        public string paid {
            get {
                return this.paidField;
            }
            set {
                this.paidField = value;
            }
        }
        
        public zfcs_currencyRateContract2015 currencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        public string paidRUR {
            get {
                return this.paidRURField;
            }
            set {
                this.paidRURField = value;
            }
        }
        
        public string paidVAT {
            get {
                return this.paidVATField;
            }
            set {
                this.paidVATField = value;
            }
        }
        
        public string paidVATRUR {
            get {
                return this.paidVATRURField;
            }
            set {
                this.paidVATRURField = value;
            }
        }
        
        public string improperExecutionText {
            get {
                return this.improperExecutionTextField;
            }
            set {
                this.improperExecutionTextField = value;
            }
        }
        
        public string product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quantityContractSubjects", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjects))]
        [System.Xml.Serialization.XmlElementAttribute("quantityDrugContractSubjects", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjects))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution {
        
        private string codeField;
        
        private string nameField;
        
        private System.DateTime documentDateField;
        
        private string documentNumField;
        
        private System.DateTime deliveryAcceptDateField;
        
        private bool deliveryAcceptDateFieldSpecified;
        
        private string fulfilmentSumField;
        
        private string fulfilmentSumRURField;
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime documentDate {
            get {
                return this.documentDateField;
            }
            set {
                this.documentDateField = value;
            }
        }
        
        public string documentNum {
            get {
                return this.documentNumField;
            }
            set {
                this.documentNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime deliveryAcceptDate {
            get {
                return this.deliveryAcceptDateField;
            }
            set {
                this.deliveryAcceptDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryAcceptDateSpecified {
            get {
                return this.deliveryAcceptDateFieldSpecified;
            }
            set {
                this.deliveryAcceptDateFieldSpecified = value;
            }
        }
        
        public string fulfilmentSum {
            get {
                return this.fulfilmentSumField;
            }
            set {
                this.fulfilmentSumField = value;
            }
        }
        
        public string fulfilmentSumRUR {
            get {
                return this.fulfilmentSumRURField;
            }
            set {
                this.fulfilmentSumRURField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecutionPayDoc {
        
        private string documentNameField;
        
        private System.DateTime documentDateField;
        
        private string documentNumField;
        
        public string documentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime documentDate {
            get {
                return this.documentDateField;
            }
            set {
                this.documentDateField = value;
            }
        }
        
        public string documentNum {
            get {
                return this.documentNumField;
            }
            set {
                this.documentNumField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjects {
        
        private zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject[] quantityContractSubjectField;
        
        [System.Xml.Serialization.XmlElementAttribute("quantityContractSubject")]
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject[] quantityContractSubject {
            get {
                return this.quantityContractSubjectField;
            }
            set {
                this.quantityContractSubjectField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject {
        
        private object itemField;
        
        private zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubjectProduct productField;
        
        private decimal quantityField;
        
        private bool quantityFieldSpecified;
        
        private string nomenclatureField;
        
        private zfcs_countryRef originCountryField;
        
        private zfcs_countryRef registrationCountryField;
        
        [System.Xml.Serialization.XmlElementAttribute("externalSid", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("productInfo", typeof(zfcs_contractProcedure2015SearchProductsAttrsType))]
        [System.Xml.Serialization.XmlElementAttribute("sid", typeof(long))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubjectProduct product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
            }
        }
        
        public string nomenclature {
            get {
                return this.nomenclatureField;
            }
            set {
                this.nomenclatureField = value;
            }
        }
        
        public zfcs_countryRef originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
        
        public zfcs_countryRef registrationCountry {
            get {
                return this.registrationCountryField;
            }
            set {
                this.registrationCountryField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubjectProduct {
        
        private string nameField;
        
        private object itemField;
        
        private ItemChoiceType21 itemElementNameField;
        
        private zfcs_contractOKEIType oKEIField;
        
        private decimal quantityField;
        
        private bool quantityFieldSpecified;
        
        private decimal previouslySuppliedQuantityField;
        
        private bool previouslySuppliedQuantityFieldSpecified;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_KTRURef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType21 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
        
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
            }
        }
        
        public decimal previouslySuppliedQuantity {
            get {
                return this.previouslySuppliedQuantityField;
            }
            set {
                this.previouslySuppliedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool previouslySuppliedQuantitySpecified {
            get {
                return this.previouslySuppliedQuantityFieldSpecified;
            }
            set {
                this.previouslySuppliedQuantityFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjects {
        
        private zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubject[] quantityDrugContractSubjectField;
        
        [System.Xml.Serialization.XmlElementAttribute("quantityDrugContractSubject")]
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubject[] quantityDrugContractSubject {
            get {
                return this.quantityDrugContractSubjectField;
            }
            set {
                this.quantityDrugContractSubjectField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubject {
        
        private object itemField;
        
        private zfcs_contractProcedure2015SearchDrugProductsAttrsType drugProductInfoField;
        
        private zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectProduct productField;
        
        private int consumerPackagesQuantityField;
        
        private string packagePriceField;
        
        private VATRateEnum vATRateField;
        
        private bool vATRateFieldSpecified;
        
        private string vATRURField;
        
        private string drugSeriesField;
        
        private System.DateTime expirationDateField;
        
        private bool isZNVLPField;
        
        private bool isZNVLPFieldSpecified;
        
        private zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectPricesZNVLPInfo pricesZNVLPInfoField;
        
        private zfcs_countryRef originCountryField;
        
        [System.Xml.Serialization.XmlElementAttribute("externalSid", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("productInfo", typeof(zfcs_contractProcedure2015SearchProductsAttrsType))]
        [System.Xml.Serialization.XmlElementAttribute("sid", typeof(long))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public zfcs_contractProcedure2015SearchDrugProductsAttrsType drugProductInfo {
            get {
                return this.drugProductInfoField;
            }
            set {
                this.drugProductInfoField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectProduct product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        public int consumerPackagesQuantity {
            get {
                return this.consumerPackagesQuantityField;
            }
            set {
                this.consumerPackagesQuantityField = value;
            }
        }
        
        public string packagePrice {
            get {
                return this.packagePriceField;
            }
            set {
                this.packagePriceField = value;
            }
        }
        
        public VATRateEnum VATRate {
            get {
                return this.vATRateField;
            }
            set {
                this.vATRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VATRateSpecified {
            get {
                return this.vATRateFieldSpecified;
            }
            set {
                this.vATRateFieldSpecified = value;
            }
        }
        
        public string VATRUR {
            get {
                return this.vATRURField;
            }
            set {
                this.vATRURField = value;
            }
        }
        
        public string drugSeries {
            get {
                return this.drugSeriesField;
            }
            set {
                this.drugSeriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public bool isZNVLP {
            get {
                return this.isZNVLPField;
            }
            set {
                this.isZNVLPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isZNVLPSpecified {
            get {
                return this.isZNVLPFieldSpecified;
            }
            set {
                this.isZNVLPFieldSpecified = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectPricesZNVLPInfo pricesZNVLPInfo {
            get {
                return this.pricesZNVLPInfoField;
            }
            set {
                this.pricesZNVLPInfoField = value;
            }
        }
        
        public zfcs_countryRef originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
    }
}
