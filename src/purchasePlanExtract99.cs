using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanExtractType {
    
    private string planNumberField;
    
    private int versionNumberField;
    
    private bool versionNumberFieldSpecified;
    
    private int editionNumberField;
    
    private bool editionNumberFieldSpecified;
    
    private long idField;
    
    private zfcs_control99ConfirmTypeDocumentType documentTypeField;
    
    private string externalIdField;
    
    private string refPacketUidField;
    
    private string aSFPacketUidField;
    
    private zfcs_control99ControlAuthorityInfoType controlAuthorityInfoField;
    
    private zfcs_control99PurchasePlanExtractTypeCommonInfo commonInfoField;
    
    private zfcs_control99PurchasePlanExtractTypeCustomerInfo customerInfoField;
    
    private zfcs_control99OwnerInfoType ownerInfoField;
    
    private zfcs_control99PurchasePlanPositionType[] positionsField;
    
    private zfcs_control99PurchasePlanExtractTypeSpecialPurchases specialPurchasesField;
    
    private zfcs_control99PurchasePlanExtractTypeKBKTotalsInfo kBKTotalsInfoField;
    
    private zfcs_control99PurchasePlanExtractTypeOutcomeIndicators outcomeIndicatorsField;
    
    private zfcs_control99DocLinkType documentLinkField;
    
    private zfcs_control99ExtPrintFormType extPrintFormField;
    
    private schemeVersionType schemeVersionField;
    
    public zfcs_control99PurchasePlanExtractType() {
        this.documentTypeField = zfcs_control99ConfirmTypeDocumentType.purchasePlan;
    }
    
    public string planNumber {
        get {
            return this.planNumberField;
        }
        set {
            this.planNumberField = value;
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
    
    public string ASFPacketUid {
        get {
            return this.aSFPacketUidField;
        }
        set {
            this.aSFPacketUidField = value;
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
    
    public zfcs_control99PurchasePlanExtractTypeCommonInfo commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    public zfcs_control99PurchasePlanExtractTypeCustomerInfo customerInfo {
        get {
            return this.customerInfoField;
        }
        set {
            this.customerInfoField = value;
        }
    }
    
    public zfcs_control99OwnerInfoType ownerInfo {
        get {
            return this.ownerInfoField;
        }
        set {
            this.ownerInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("position", IsNullable=false)]
    public zfcs_control99PurchasePlanPositionType[] positions {
        get {
            return this.positionsField;
        }
        set {
            this.positionsField = value;
        }
    }
    
    public zfcs_control99PurchasePlanExtractTypeSpecialPurchases specialPurchases {
        get {
            return this.specialPurchasesField;
        }
        set {
            this.specialPurchasesField = value;
        }
    }
    
    public zfcs_control99PurchasePlanExtractTypeKBKTotalsInfo KBKTotalsInfo {
        get {
            return this.kBKTotalsInfoField;
        }
        set {
            this.kBKTotalsInfoField = value;
        }
    }

    public zfcs_control99PurchasePlanExtractTypeOutcomeIndicators outcomeIndicators {
        get {
            return this.outcomeIndicatorsField;
        }
        set {
            this.outcomeIndicatorsField = value;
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
public class zfcs_control99PurchasePlanExtractTypeCommonInfo {
    
    private int planYearField;
    
    private zfcs_control99PurchasePlanExtractTypeCommonInfoPlanPeriod planPeriodField;
    
    private System.DateTime confirmDateField;
    
    private System.DateTime modificationConfirmDateField;
    
    private bool modificationConfirmDateFieldSpecified;
    
    private System.DateTime controlDirectionDateField;
    
    private zfcs_contactPersonType responsibleContactInfoField;
    
    private zfcs_control99PurchasePlanExtractTypeCommonInfoConfirmContactInfo confirmContactInfoField;
    
    public int planYear {
        get {
            return this.planYearField;
        }
        set {
            this.planYearField = value;
        }
    }
    
    public zfcs_control99PurchasePlanExtractTypeCommonInfoPlanPeriod planPeriod {
        get {
            return this.planPeriodField;
        }
        set {
            this.planPeriodField = value;
        }
    }
    
    public System.DateTime confirmDate {
        get {
            return this.confirmDateField;
        }
        set {
            this.confirmDateField = value;
        }
    }
    
    public System.DateTime modificationConfirmDate {
        get {
            return this.modificationConfirmDateField;
        }
        set {
            this.modificationConfirmDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool modificationConfirmDateSpecified {
        get {
            return this.modificationConfirmDateFieldSpecified;
        }
        set {
            this.modificationConfirmDateFieldSpecified = value;
        }
    }
    
    public System.DateTime controlDirectionDate {
        get {
            return this.controlDirectionDateField;
        }
        set {
            this.controlDirectionDateField = value;
        }
    }
    
    public zfcs_contactPersonType responsibleContactInfo {
        get {
            return this.responsibleContactInfoField;
        }
        set {
            this.responsibleContactInfoField = value;
        }
    }
    
    public zfcs_control99PurchasePlanExtractTypeCommonInfoConfirmContactInfo confirmContactInfo {
        get {
            return this.confirmContactInfoField;
        }
        set {
            this.confirmContactInfoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanExtractTypeCommonInfoPlanPeriod {
    
    private int firstYearField;
    
    private int secondYearField;
    
    public int firstYear {
        get {
            return this.firstYearField;
        }
        set {
            this.firstYearField = value;
        }
    }
    
    public int secondYear {
        get {
            return this.secondYearField;
        }
        set {
            this.secondYearField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanExtractTypeCommonInfoConfirmContactInfo : zfcs_contactPersonType {
    
    private string positionField;
    
    public string position {
        get {
            return this.positionField;
        }
        set {
            this.positionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanExtractTypeCustomerInfo : zfcs_control99CustomerInfoType {
    
    private zfcs_OKTMOPPORef oKTMOPPOField;
    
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
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99OwnerInfoType {
    
    private string regNumField;
    
    private string consRegistryNumField;
    
    private string fullNameField;
    
    private string iNNField;
    
    private string kPPField;
    
    private zfcs_purchasePlanVersionOwnerRoleType ownerRoleField;
    
    public string regNum {
        get {
            return this.regNumField;
        }
        set {
            this.regNumField = value;
        }
    }
    
    public string consRegistryNum {
        get {
            return this.consRegistryNumField;
        }
        set {
            this.consRegistryNumField = value;
        }
    }
    
    public string fullName {
        get {
            return this.fullNameField;
        }
        set {
            this.fullNameField = value;
        }
    }
    
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }
    
    public string KPP {
        get {
            return this.kPPField;
        }
        set {
            this.kPPField = value;
        }
    }
    
    public zfcs_purchasePlanVersionOwnerRoleType ownerRole {
        get {
            return this.ownerRoleField;
        }
        set {
            this.ownerRoleField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanPositionType {
    
    private string positionNumberField;
    
    private string iKZField;
    
    private zfcs_control99PurchasePlanPositionTypeFinanceInfo financeInfoField;
    
    private zfcs_purchasePlanPurchasesSubsecYearsInfoType purchasesSubsecYearsInfoField;
    
    private bool isEnergyServiceContractField;
    
    private bool isEnergyServiceContractFieldSpecified;
    
    public string positionNumber {
        get {
            return this.positionNumberField;
        }
        set {
            this.positionNumberField = value;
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
    
    public zfcs_control99PurchasePlanPositionTypeFinanceInfo financeInfo {
        get {
            return this.financeInfoField;
        }
        set {
            this.financeInfoField = value;
        }
    }
    
    public zfcs_purchasePlanPurchasesSubsecYearsInfoType purchasesSubsecYearsInfo {
        get {
            return this.purchasesSubsecYearsInfoField;
        }
        set {
            this.purchasesSubsecYearsInfoField = value;
        }
    }
    
    public bool isEnergyServiceContract {
        get {
            return this.isEnergyServiceContractField;
        }
        set {
            this.isEnergyServiceContractField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isEnergyServiceContractSpecified {
        get {
            return this.isEnergyServiceContractFieldSpecified;
        }
        set {
            this.isEnergyServiceContractFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanPositionTypeFinanceInfo : zfcs_purchasePlanFinanceResourcesType {
    
    private zfcs_purchasePlanKBKsInfoTypeKBKInfo[] kBKsInfoField;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("KBKInfo", IsNullable=false)]
    public zfcs_purchasePlanKBKsInfoTypeKBKInfo[] KBKsInfo {
        get {
            return this.kBKsInfoField;
        }
        set {
            this.kBKsInfoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanExtractTypeSpecialPurchases {
    
    private zfcs_control99PurchasePlanExtractTypeSpecialPurchasesSpecialPurchase[] specialPurchaseField;
    
    private zfcs_purchasePlanKBKsInfoTypeKBKInfo[] kBKsInfoField;
    
    [System.Xml.Serialization.XmlElementAttribute("specialPurchase")]
    public zfcs_control99PurchasePlanExtractTypeSpecialPurchasesSpecialPurchase[] specialPurchase {
        get {
            return this.specialPurchaseField;
        }
        set {
            this.specialPurchaseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("KBKInfo", IsNullable=false)]
    public zfcs_purchasePlanKBKsInfoTypeKBKInfo[] KBKsInfo {
        get {
            return this.kBKsInfoField;
        }
        set {
            this.kBKsInfoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanExtractTypeSpecialPurchasesSpecialPurchase {
    
    private string positionNumberField;
    
    private string iKZField;
    
    private zfcs_control99PurchasePlanExtractTypeSpecialPurchasesSpecialPurchaseFinanceInfo financeInfoField;
    
    public string positionNumber {
        get {
            return this.positionNumberField;
        }
        set {
            this.positionNumberField = value;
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
    
    public zfcs_control99PurchasePlanExtractTypeSpecialPurchasesSpecialPurchaseFinanceInfo financeInfo {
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
public class zfcs_control99PurchasePlanExtractTypeSpecialPurchasesSpecialPurchaseFinanceInfo : zfcs_purchasePlanFinanceResourcesType {
    
    private zfcs_purchasePlanKBKsInfoTypeKBKInfo[] kBKsInfoField;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("KBKInfo", IsNullable=false)]
    public zfcs_purchasePlanKBKsInfoTypeKBKInfo[] KBKsInfo {
        get {
            return this.kBKsInfoField;
        }
        set {
            this.kBKsInfoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanExtractTypeKBKTotalsInfo {
    
    private zfcs_control99PurchasePlanExtractTypeKBKTotalsInfoKVRTotalInfo[] kVRTotalsInfoField;
    
    private zfcs_purchasePlanFinanceResourcesType totalContractsFinancesField;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("KVRTotalInfo", IsNullable=false)]
    public zfcs_control99PurchasePlanExtractTypeKBKTotalsInfoKVRTotalInfo[] KVRTotalsInfo {
        get {
            return this.kVRTotalsInfoField;
        }
        set {
            this.kVRTotalsInfoField = value;
        }
    }
    
    public zfcs_purchasePlanFinanceResourcesType totalContractsFinances {
        get {
            return this.totalContractsFinancesField;
        }
        set {
            this.totalContractsFinancesField = value;
        }
    }
}
