using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectQuantity {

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
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationZPWithControl99NoticeComplianceType : zfcs_notificationZPType {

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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsNotificationZK", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZKWithControl99NoticeComplianceType))]
public class zfcs_notificationZKType : zfcs_purchaseNotificationType {
    
    private string contractServiceInfoField;

    private zfcs_notificationZKTypeProcedureInfo procedureInfoField;

    private zfcs_notificationZKTypeLot lotField;

    private zfcs_attachmentType[] attachmentsField;

    private zfcs_notificationModificationType modificationField;

    public string contractServiceInfo {
        get {
            return this.contractServiceInfoField;
        }
        set {
            this.contractServiceInfoField = value;
        }
    }
    
    public zfcs_notificationZKTypeProcedureInfo procedureInfo {
        get {
            return this.procedureInfoField;
        }
        set {
            this.procedureInfoField = value;
        }
    }
    
    public zfcs_notificationZKTypeLot lot {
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
public class zfcs_notificationZKTypeProcedureInfo {
    
    private zfcs_purchaseProcedureCollectingWithFormType collectingField;

    private zfcs_purchaseProcedureOpeningType openingField;

    private zfcs_purchaseProcedureContractingType contractingField;

    public zfcs_purchaseProcedureCollectingWithFormType collecting {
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
    
    public zfcs_purchaseProcedureContractingType contracting {
        get {
            return this.contractingField;
        }
        set {
            this.contractingField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationZKTypeLot : zfcs_lotZKType {
    
    private bool noPublicDiscussionField;

    private bool noPublicDiscussionFieldSpecified;

    private bool mustPublicDiscussionField;

    private bool mustPublicDiscussionFieldSpecified;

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
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationZKWithControl99NoticeComplianceType : zfcs_notificationZKType {
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsNotificationZakK", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKWithControl99NoticeComplianceType))]
public class zfcs_notificationZakKType : zfcs_purchaseNotificationType {

    private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;

    private zfcs_purchaseProcedureOKType procedureInfoField;

    private zfcs_lotOKType[] lotsField;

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

    public zfcs_purchaseProcedureOKType procedureInfo {
        get {
            return this.procedureInfoField;
        }
        set {
            this.procedureInfoField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
    public zfcs_lotOKType[] lots {
        get {
            return this.lotsField;
        }
        set {
            this.lotsField = value;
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
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationZakKWithControl99NoticeComplianceType : zfcs_notificationZakKType {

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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsNotificationZakKOU", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKOUWithControl99NoticeComplianceType))]
public class zfcs_notificationZakKOUType : zfcs_purchaseNotificationType {

    private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;

    private zfcs_purchaseProcedureOKOUType procedureInfoField;

    private zfcs_lotOKType[] lotsField;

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

    public zfcs_purchaseProcedureOKOUType procedureInfo {
        get {
            return this.procedureInfoField;
        }
        set {
            this.procedureInfoField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
    public zfcs_lotOKType[] lots {
        get {
            return this.lotsField;
        }
        set {
            this.lotsField = value;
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
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationZakKOUWithControl99NoticeComplianceType : zfcs_notificationZakKOUType {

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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsNotificationZakKD", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKDWithControl99NoticeComplianceType))]
public class zfcs_notificationZakKDType : zfcs_purchaseNotificationType {

    private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;

    private zfcs_purchaseProcedureOKDType procedureInfoField;

    private zfcs_lotOKType[] lotsField;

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

    public zfcs_purchaseProcedureOKDType procedureInfo {
        get {
            return this.procedureInfoField;
        }
        set {
            this.procedureInfoField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
    public zfcs_lotOKType[] lots {
        get {
            return this.lotsField;
        }
        set {
            this.lotsField = value;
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
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationZakKDWithControl99NoticeComplianceType : zfcs_notificationZakKDType {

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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsNotificationZakA", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakAWithControl99NoticeComplianceType))]
public class zfcs_notificationZakAType : zfcs_purchaseNotificationType {

    private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;

    private zfcs_purchaseProcedureZakAType procedureInfoField;

    private zfcs_lotOKType[] lotsField;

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

    public zfcs_purchaseProcedureZakAType procedureInfo {
        get {
            return this.procedureInfoField;
        }
        set {
            this.procedureInfoField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
    public zfcs_lotOKType[] lots {
        get {
            return this.lotsField;
        }
        set {
            this.lotsField = value;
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
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationZakAWithControl99NoticeComplianceType : zfcs_notificationZakAType {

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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("fcsNotificationPO", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public class zfcs_notificationPOType : zfcs_purchaseNotificationType {

    private string contractServiceInfoField;

    private zfcs_notificationPOTypeProcedureInfo procedureInfoField;

    private zfcs_notificationPOTypeLot lotField;

    private zfcs_attachmentType[] attachmentsField;

    private zfcs_notificationModificationType modificationField;

    private bool revisionRequisitesPO2018Field;

    private bool revisionRequisitesPO2018FieldSpecified;

    public zfcs_notificationPOType() {
        this.revisionRequisitesPO2018Field = true;
    }

    public string contractServiceInfo {
        get {
            return this.contractServiceInfoField;
        }
        set {
            this.contractServiceInfoField = value;
        }
    }

    public zfcs_notificationPOTypeProcedureInfo procedureInfo {
        get {
            return this.procedureInfoField;
        }
        set {
            this.procedureInfoField = value;
        }
    }

    public zfcs_notificationPOTypeLot lot {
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

    public bool revisionRequisitesPO2018 {
        get {
            return this.revisionRequisitesPO2018Field;
        }
        set {
            this.revisionRequisitesPO2018Field = value;
        }
    }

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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationPOTypeProcedureInfo {

    private zfcs_purchaseProcedureCollectingWithFormType collectingField;

    private zfcs_purchaseProcedureSelectingType selectingField;

    private zfcs_purchaseProcedureContractingType contractingField;

    public zfcs_purchaseProcedureCollectingWithFormType collecting {
        get {
            return this.collectingField;
        }
        set {
            this.collectingField = value;
        }
    }

    public zfcs_purchaseProcedureSelectingType selecting {
        get {
            return this.selectingField;
        }
        set {
            this.selectingField = value;
        }
    }

    public zfcs_purchaseProcedureContractingType contracting {
        get {
            return this.contractingField;
        }
        set {
            this.contractingField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationPOTypeLot {

    private string maxPriceField;

    private string priceFormulaField;

    private string standardContractNumberField;

    private zfcs_currencyRef currencyField;

    private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;

    private string financeSourceField;

    private bool interbudgetaryTransferField;

    private bool interbudgetaryTransferFieldSpecified;

    private string beforePayField;

    private bool quantityUndefinedField;

    private bool quantityUndefinedFieldSpecified;

    private zfcs_notificationPOTypeLotCustomerRequirement[] customerRequirementsField;

    private object itemField;

    private zfcs_preferenseType[] preferensesField;

    private zfcs_requirementType[] requirementsField;

    private zfcs_restrictionType[] restrictionsField;

    private string restrictInfoField;

    private string addInfoField;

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

    public string beforePay {
        get {
            return this.beforePayField;
        }
        set {
            this.beforePayField = value;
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

    [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
    public zfcs_notificationPOTypeLotCustomerRequirement[] customerRequirements {
        get {
            return this.customerRequirementsField;
        }
        set {
            this.customerRequirementsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_notificationPOTypeLotDrugPurchaseObjectsInfo))]
    [System.Xml.Serialization.XmlElementAttribute("purchaseObjects", typeof(zfcs_notificationPOTypeLotPurchaseObjects))]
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationPOTypeLotCustomerRequirement {

    private zfcs_organizationRef customerField;

    private string maxPriceField;

    private string maxPriceCurrencyField;

    private object itemField;

    private string deliveryTermField;

    private zfcs_paymentInfoType applicationGuaranteeField;

    private zfcs_paymentInfoType contractGuaranteeField;

    private zfcs_nonbudgetFinancingsType nonbudgetFinancingsField;

    private zfcs_budgetFinancingsType budgetFinancingsField;

    private string purchaseCodeField;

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

    public string purchaseCode {
        get {
            return this.purchaseCodeField;
        }
        set {
            this.purchaseCodeField = value;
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationPOTypeLotDrugPurchaseObjectsInfo {

    private zfcs_notificationPOTypeLotDrugPurchaseObjectsInfoDrugPurchaseObjectInfo[] drugPurchaseObjectInfoField;

    private string totalField;

    [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectInfo")]
    public zfcs_notificationPOTypeLotDrugPurchaseObjectsInfoDrugPurchaseObjectInfo[] drugPurchaseObjectInfo {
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
