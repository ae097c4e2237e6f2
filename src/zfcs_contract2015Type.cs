using System;
using System.Xml.Serialization;
[System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_contract2015WithControl99NoticeComplianceType))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Xml.Serialization.XmlRootAttribute("contract", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public class zfcs_contract2015Type {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private System.DateTime directDateField;
    
    private bool directDateFieldSpecified;
    
    private System.DateTime publishDateField;
    
    private bool publishDateFieldSpecified;
    
    private int versionNumberField;
    
    private bool versionNumberFieldSpecified;
    
    private zfcs_contract2015TypeFoundation foundationField;
    
    private bool conclusionContractSt95Ch171Field;
    
    private bool conclusionContractSt95Ch171FieldSpecified;
    
    private zfcs_contract2015TypeCustomer customerField;
    
    private zfcs_contract2015TypePlacer placerField;
    
    private zfcs_contract2015TypeFinances financesField;
    
    private System.DateTime protocolDateField;

    private bool protocolDateFieldSpecified;

    private string documentBaseField;

    private string documentCodeField;

    private System.DateTime signDateField;

    private bool signDateFieldSpecified;

    private string regNumField;

    private string numberField;

    private string contractSubjectField;

    private bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;

    private string defenseContractNumberField;

    private bool isGOZField;

    private bool isGOZFieldSpecified;

    private zfcs_contract2015TypePriceInfo priceInfoField;

    private zfcs_contract2015TypeAdvancePaymentSum advancePaymentSumField;

    private bool isSMPOrSONOTenderField;

    private bool isSMPOrSONOTenderFieldSpecified;

    private bool isSMPOrSONOEngageField;

    private bool isSMPOrSONOEngageFieldSpecified;

    private zfcs_contract2015TypeSubContractorsSum subContractorsSumField;

    private int quantityContractStagesField;

    private bool quantityContractStagesFieldSpecified;

    private zfcs_contract2015TypeExecutionPeriod executionPeriodField;

    private zfcs_contract2015TypeEnforcement enforcementField;

    private zfcs_contract2015TypeNPAsInfo[] st14InfoField;

    private zfcs_contract2015TypeQualityGuaranteeInfo qualityGuaranteeInfoField;

    private zfcs_contract2015BankGuaranteeReturnTypeGuaranteeReturn[] guaranteeReturnsField;

    private string energyServiceContractInfoField;

    private zfcs_contract2015TypeProducts productsField;

    private zfcs_contract2015SupplierType[] suppliersField;

    private string hrefField;

    private zfcs_contractprintFormType printFormField;

    private zfcs_extPrintFormType extPrintFormField;

    private zfcs_contractattachmentType[] scanDocumentsField;

    private zfcs_contractattachmentType[] medicalDocumentsField;

    private zfcs_contractattachmentType[] singleSupplierP25Part1St93DocumentsField;

    private zfcs_contractattachmentType budgetObligationsField;

    private zfcs_contractattachmentType[] attachmentsField;

    private zfcs_contract2015TypeModification modificationField;

    private zfcs_contractcontractStageType currentContractStageField;

    private bool currentContractStageFieldSpecified;

    private bool okpd2okved2Field;

    private bool okpd2okved2FieldSpecified;

    private schemeVersionType schemeVersionField;

    public zfcs_contract2015Type()
    {
      this.isGOZField = true;
    }

    public long id
    {
      get
      {
        return this.idField;
      }
      set
      {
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

    public string externalId
    {
      get
      {
        return this.externalIdField;
      }
      set
      {
        this.externalIdField = value;
      }
    }

    public System.DateTime directDate
    {
      get
      {
        return this.directDateField;
      }
      set
      {
        this.directDateField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool directDateSpecified
    {
      get
      {
        return this.directDateFieldSpecified;
      }
      set
      {
        this.directDateFieldSpecified = value;
      }
    }

    public System.DateTime publishDate
    {
      get
      {
        return this.publishDateField;
      }
      set
      {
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
    
    public zfcs_contract2015TypeFoundation foundation {
        get {
            return this.foundationField;
        }
        set {
            this.foundationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("conclusionContractSt95Ch17.1")]
    public bool conclusionContractSt95Ch171 {
        get {
            return this.conclusionContractSt95Ch171Field;
        }
        set {
            this.conclusionContractSt95Ch171Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool conclusionContractSt95Ch171Specified {
        get {
            return this.conclusionContractSt95Ch171FieldSpecified;
        }
        set {
            this.conclusionContractSt95Ch171FieldSpecified = value;
        }
    }
    
    public zfcs_contract2015TypeCustomer customer {
        get {
            return this.customerField;
        }
        set {
            this.customerField = value;
        }
    }
    
    public zfcs_contract2015TypePlacer placer {
        get {
            return this.placerField;
        }
        set {
            this.placerField = value;
        }
    }
    
    public zfcs_contract2015TypeFinances finances {
        get {
            return this.financesField;
        }
        set {
            this.financesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime protocolDate {
        get {
            return this.protocolDateField;
        }
        set {
            this.protocolDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool protocolDateSpecified {
        get {
            return this.protocolDateFieldSpecified;
        }
        set {
            this.protocolDateFieldSpecified = value;
        }
    }
    
    public string documentBase {
        get {
            return this.documentBaseField;
        }
        set {
            this.documentBaseField = value;
        }
    }
    
    public string documentCode {
        get {
            return this.documentCodeField;
        }
        set {
            this.documentCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime signDate {
        get {
            return this.signDateField;
        }
        set {
            this.signDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool signDateSpecified {
        get {
            return this.signDateFieldSpecified;
        }
        set {
            this.signDateFieldSpecified = value;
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
    
    public string number {
        get {
            return this.numberField;
        }
        set {
            this.numberField = value;
        }
    }
    
    public string contractSubject {
        get {
            return this.contractSubjectField;
        }
        set {
            this.contractSubjectField = value;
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
    
    public string defenseContractNumber {
        get {
            return this.defenseContractNumberField;
        }
        set {
            this.defenseContractNumberField = value;
        }
    }
    
    public bool isGOZ
    {
      get
      {
        return this.isGOZField;
      }
      set
      {
        this.isGOZField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isGOZSpecified
    {
      get
      {
        return this.isGOZFieldSpecified;
      }
      set
      {
        this.isGOZFieldSpecified = value;
      }
    }
    
    public zfcs_contract2015TypePriceInfo priceInfo {
        get {
            return this.priceInfoField;
        }
        set {
            this.priceInfoField = value;
        }
    }
    
    public zfcs_contract2015TypeAdvancePaymentSum advancePaymentSum {
        get {
            return this.advancePaymentSumField;
        }
        set {
            this.advancePaymentSumField = value;
        }
    }
    
    public bool isSMPOrSONOTender {
        get {
            return this.isSMPOrSONOTenderField;
        }
        set {
            this.isSMPOrSONOTenderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isSMPOrSONOTenderSpecified {
        get {
            return this.isSMPOrSONOTenderFieldSpecified;
        }
        set {
            this.isSMPOrSONOTenderFieldSpecified = value;
        }
    }
    
    public bool isSMPOrSONOEngage {
        get {
            return this.isSMPOrSONOEngageField;
        }
        set {
            this.isSMPOrSONOEngageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isSMPOrSONOEngageSpecified {
        get {
            return this.isSMPOrSONOEngageFieldSpecified;
        }
        set {
            this.isSMPOrSONOEngageFieldSpecified = value;
        }
    }
    
    public zfcs_contract2015TypeSubContractorsSum subContractorsSum {
        get {
            return this.subContractorsSumField;
        }
        set {
            this.subContractorsSumField = value;
        }
    }
    
    public int quantityContractStages {
        get {
            return this.quantityContractStagesField;
        }
        set {
            this.quantityContractStagesField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool quantityContractStagesSpecified
    {
      get
      {
        return this.quantityContractStagesFieldSpecified;
      }
      set
      {
        this.quantityContractStagesFieldSpecified = value;
      }
    }

    public zfcs_contract2015TypeExecutionPeriod executionPeriod {
        get {
            return this.executionPeriodField;
        }
        set {
            this.executionPeriodField = value;
        }
    }
    
    public zfcs_contract2015TypeEnforcement enforcement {
        get {
            return this.enforcementField;
        }
        set {
            this.enforcementField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("NPAsInfo", IsNullable=false)]
    public zfcs_contract2015TypeNPAsInfo[] st14Info {
        get {
            return this.st14InfoField;
        }
        set {
            this.st14InfoField = value;
        }
    }
    
    public zfcs_contract2015TypeQualityGuaranteeInfo qualityGuaranteeInfo {
        get {
            return this.qualityGuaranteeInfoField;
        }
        set {
            this.qualityGuaranteeInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("guaranteeReturn", IsNullable=false)]
    public zfcs_contract2015BankGuaranteeReturnTypeGuaranteeReturn[] guaranteeReturns {
        get {
            return this.guaranteeReturnsField;
        }
        set {
            this.guaranteeReturnsField = value;
        }
    }
    
    public string energyServiceContractInfo {
        get {
            return this.energyServiceContractInfoField;
        }
        set {
            this.energyServiceContractInfoField = value;
        }
    }
    
    public zfcs_contract2015TypeProducts products {
        get {
            return this.productsField;
        }
        set {
            this.productsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("supplier", IsNullable=false)]
    public zfcs_contract2015SupplierType[] suppliers {
        get {
            return this.suppliersField;
        }
        set {
            this.suppliersField = value;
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
    public zfcs_contractattachmentType[] scanDocuments {
        get {
            return this.scanDocumentsField;
        }
        set {
            this.scanDocumentsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_contractattachmentType[] medicalDocuments {
        get {
            return this.medicalDocumentsField;
        }
        set {
            this.medicalDocumentsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_contractattachmentType[] singleSupplierP25Part1St93Documents {
        get {
            return this.singleSupplierP25Part1St93DocumentsField;
        }
        set {
            this.singleSupplierP25Part1St93DocumentsField = value;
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
    
    [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_contractattachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }
    
    public zfcs_contract2015TypeModification modification {
        get {
            return this.modificationField;
        }
        set {
            this.modificationField = value;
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
    
    public bool okpd2okved2
    {
      get
      {
        return this.okpd2okved2Field;
      }
      set
      {
        this.okpd2okved2Field = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool okpd2okved2Specified
    {
      get
      {
        return this.okpd2okved2FieldSpecified;
      }
      set
      {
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
public class zfcs_contract2015TypeFoundation {
    
    private object itemField;
    
    [System.Xml.Serialization.XmlElementAttribute("fcsOrder", typeof(zfcs_contract2015TypeFoundationFcsOrder))]
    [System.Xml.Serialization.XmlElementAttribute("oosOrder", typeof(zfcs_contract2015TypeFoundationOosOrder))]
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
public class zfcs_contract2015TypeFoundationFcsOrder {
    
    private object itemField;
    
    [System.Xml.Serialization.XmlElementAttribute("notOosOrder", typeof(zfcs_contract2015TypeFoundationFcsOrderNotOosOrder))]
    [System.Xml.Serialization.XmlElementAttribute("order", typeof(zfcs_contract2015TypeFoundationFcsOrderOrder))]
    [System.Xml.Serialization.XmlElementAttribute("singleCustomer", typeof(zfcs_contract2015TypeFoundationFcsOrderSingleCustomer))]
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
public class zfcs_contract2015TypeFoundationFcsOrderNotOosOrder {
    
    private zfcs_contract2015notOOSPlacingType placingField;
    
    private zfcs_contract2015TypeFoundationFcsOrderNotOosOrderDocument documentField;
    
    private string purchaseCodeField;
    
    private string contractProjectNumberField;
    
    private object itemField;
    
    private zfcs_closedMethodsOfReasonRef closedMethodOfReasonField;
    
    public zfcs_contract2015notOOSPlacingType placing {
        get {
            return this.placingField;
        }
        set {
            this.placingField = value;
        }
    }
    
    public zfcs_contract2015TypeFoundationFcsOrderNotOosOrderDocument document {
        get {
            return this.documentField;
        }
        set {
            this.documentField = value;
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
    
    public string contractProjectNumber {
        get {
            return this.contractProjectNumberField;
        }
        set {
            this.contractProjectNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
    [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_contract2015TenderPlanInfoType))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    public zfcs_closedMethodsOfReasonRef closedMethodOfReason {
        get {
            return this.closedMethodOfReasonField;
        }
        set {
            this.closedMethodOfReasonField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeFoundationFcsOrderNotOosOrderDocument {
    
    private string codeField;
    
    private string nameField;
    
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeFoundationFcsOrderOrder {
    
    private string notificationNumberField;
    
    private int lotNumberField;
    
    private zfcs_contract2015TypeFoundationFcsOrderOrderPlacing placingField;
    
    private bool placingFieldSpecified;
    
    private zfcs_contract2015SingleCustomerType singleCustomerField;
    
    private string purchaseCodeField;
    
    private string contractProjectNumberField;
    
    private object itemField;
    
    public string notificationNumber {
        get {
            return this.notificationNumberField;
        }
        set {
            this.notificationNumberField = value;
        }
    }
    
    public int lotNumber {
        get {
            return this.lotNumberField;
        }
        set {
            this.lotNumberField = value;
        }
    }
    
    public zfcs_contract2015TypeFoundationFcsOrderOrderPlacing placing {
        get {
            return this.placingField;
        }
        set {
            this.placingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool placingSpecified {
        get {
            return this.placingFieldSpecified;
        }
        set {
            this.placingFieldSpecified = value;
        }
    }
    
    public zfcs_contract2015SingleCustomerType singleCustomer {
        get {
            return this.singleCustomerField;
        }
        set {
            this.singleCustomerField = value;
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
    
    public string contractProjectNumber {
        get {
            return this.contractProjectNumberField;
        }
        set {
            this.contractProjectNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
    [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_contract2015TenderPlanInfoType))]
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
public class zfcs_contract2015TypeFoundationFcsOrderSingleCustomer : zfcs_contract2015SingleCustomerType {
    
    private string purchaseCodeField;
    
    private string contractProjectNumberField;
    
    private object itemField;
    
    public string purchaseCode {
        get {
            return this.purchaseCodeField;
        }
        set {
            this.purchaseCodeField = value;
        }
    }
    
    public string contractProjectNumber {
        get {
            return this.contractProjectNumberField;
        }
        set {
            this.contractProjectNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
    [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_contract2015TenderPlanInfoType))]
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
public class zfcs_contract2015TypeFoundationOosOrder {
    
    private object itemField;
    
    [System.Xml.Serialization.XmlElementAttribute("notOosOrder", typeof(zfcs_contract2015TypeFoundationOosOrderNotOosOrder))]
    [System.Xml.Serialization.XmlElementAttribute("order", typeof(zfcs_contract2015TypeFoundationOosOrderOrder))]
    [System.Xml.Serialization.XmlElementAttribute("other", typeof(zfcs_contract2015TypeFoundationOosOrderOther))]
    [System.Xml.Serialization.XmlElementAttribute("singleCustomer", typeof(zfcs_contract2015SingleCustomerType))]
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
public class zfcs_contract2015TypeFoundationOosOrderNotOosOrder {
    
    private zfcs_contractpurchasePlacingType placingField;
    
    public zfcs_contractpurchasePlacingType placing {
        get {
            return this.placingField;
        }
        set {
            this.placingField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeFoundationOosOrderOrder {
    
    private string notificationNumberField;
    
    private int lotNumberField;
    
    private zfcs_contract2015purchasePlacing94Type placingField;
    
    private bool placingFieldSpecified;
    
    private zfcs_contract2015SingleCustomerType singleCustomerField;
    
    public string notificationNumber {
        get {
            return this.notificationNumberField;
        }
        set {
            this.notificationNumberField = value;
        }
    }
    
    public int lotNumber {
        get {
            return this.lotNumberField;
        }
        set {
            this.lotNumberField = value;
        }
    }
    
    public zfcs_contract2015purchasePlacing94Type placing {
        get {
            return this.placingField;
        }
        set {
            this.placingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool placingSpecified {
        get {
            return this.placingFieldSpecified;
        }
        set {
            this.placingFieldSpecified = value;
        }
    }
    
    public zfcs_contract2015SingleCustomerType singleCustomer {
        get {
            return this.singleCustomerField;
        }
        set {
            this.singleCustomerField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeFoundationOosOrderOther {
    
    private string notificationNumberField;
    
    private zfcs_contractpurchasePlacing94Type placingField;
    
    private bool placingFieldSpecified;
    
    public string notificationNumber {
        get {
            return this.notificationNumberField;
        }
        set {
            this.notificationNumberField = value;
        }
    }
    
    public zfcs_contractpurchasePlacing94Type placing {
        get {
            return this.placingField;
        }
        set {
            this.placingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool placingSpecified {
        get {
            return this.placingFieldSpecified;
        }
        set {
            this.placingFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeCustomer : zfcs_organizationRef {
    
    private string shortNameField;
    
    private System.DateTime registrationDateField;
    
    private string innField;
    
    private string kppField;
    
    private okopfType legalFormField;
    
    private string oKPOField;
    
    private string customerCodeField;
    
    public string shortName {
        get {
            return this.shortNameField;
        }
        set {
            this.shortNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }
    
    public string inn {
        get {
            return this.innField;
        }
        set {
            this.innField = value;
        }
    }
    
    public string kpp {
        get {
            return this.kppField;
        }
        set {
            this.kppField = value;
        }
    }
    
    public okopfType legalForm {
        get {
            return this.legalFormField;
        }
        set {
            this.legalFormField = value;
        }
    }
    
    public string OKPO {
        get {
            return this.oKPOField;
        }
        set {
            this.oKPOField = value;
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypePlacer {
    
    private zfcs_organizationRef responsibleOrgField;
    
    private zfcs_placerRoleContract2015Type responsibleRoleField;
    
    public zfcs_organizationRef responsibleOrg {
        get {
            return this.responsibleOrgField;
        }
        set {
            this.responsibleOrgField = value;
        }
    }
    
    public zfcs_placerRoleContract2015Type responsibleRole {
        get {
            return this.responsibleRoleField;
        }
        set {
            this.responsibleRoleField = value;
        }
    }
}
