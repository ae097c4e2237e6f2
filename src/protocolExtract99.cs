using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ProtocolExtractType {
    
    private string docNumberField;
    
    private string docTypeCodeField;
    
    private string purchaseNumberField;
    
    private string protocolNumberField;
    
    private int versionNumberField;
    
    private bool versionNumberFieldSpecified;
    
    private int editionNumberField;
    
    private bool editionNumberFieldSpecified;
    
    private long idField;
    
    private zfcs_control99ConfirmTypeDocumentType documentTypeField;
    
    private string externalIdField;
    
    private string refPacketUidField;
    
    private zfcs_control99ControlAuthorityInfoType controlAuthorityInfoField;
    
    private zfcs_control99ProtocolExtractTypeCommonInfo commonInfoField;
    
    private zfcs_control99ProtocolExtractTypePurchaseResponsibleInfo purchaseResponsibleInfoField;
    
    private zfcs_control99ProtocolExtractTypeLot[] protocolLotsField;
    
    private zfcs_control99DocLinkType documentLinkField;
    
    private zfcs_control99ExtPrintFormType extPrintFormField;
    
    private schemeVersionType schemeVersionField;
    
    public zfcs_control99ProtocolExtractType() {
        this.documentTypeField = zfcs_control99ConfirmTypeDocumentType.protocol;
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
    
    public string purchaseNumber {
        get {
            return this.purchaseNumberField;
        }
        set {
            this.purchaseNumberField = value;
        }
    }
    
    public string protocolNumber {
        get {
            return this.protocolNumberField;
        }
        set {
            this.protocolNumberField = value;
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
    
    public zfcs_control99ControlAuthorityInfoType controlAuthorityInfo {
        get {
            return this.controlAuthorityInfoField;
        }
        set {
            this.controlAuthorityInfoField = value;
        }
    }
    
    public zfcs_control99ProtocolExtractTypeCommonInfo commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    public zfcs_control99ProtocolExtractTypePurchaseResponsibleInfo purchaseResponsibleInfo {
        get {
            return this.purchaseResponsibleInfoField;
        }
        set {
            this.purchaseResponsibleInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
    public zfcs_control99ProtocolExtractTypeLot[] protocolLots {
        get {
            return this.protocolLotsField;
        }
        set {
            this.protocolLotsField = value;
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
public class zfcs_control99ProtocolExtractTypeCommonInfo {
    
    private System.DateTime controlDirectionDateField;
    
    private zfcs_placingWayType placingWayField;
    
    private System.DateTime signDateField;
    
    private zfcs_control99ProtocolTypeType protocolTypeField;
    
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
    
    public System.DateTime signDate {
        get {
            return this.signDateField;
        }
        set {
            this.signDateField = value;
        }
    }
    
    public zfcs_control99ProtocolTypeType protocolType {
        get {
            return this.protocolTypeField;
        }
        set {
            this.protocolTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ProtocolExtractTypePurchaseResponsibleInfo : zfcs_control99CustomerInfoType {
    
    private zfcs_responsibleRoleType responsibleRoleField;
    
    private zfcs_purchaseOrganizationType specializedOrgField;
    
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ProtocolExtractTypeLot {
    
    private string lotNumberField;
    
    private string maxPriceField;
    
    private zfcs_currencyRef maxPriceCurrencyField;
    
    private zfcs_control99ProtocolExtractTypeLotCustomerRequirement[] customerRequirementsField;
    
    private string winnerPriceField;
    
    private zfcs_currencyRef winnerPriceCurrencyField;
    
    private zfcs_control99ProtocolExtractTypeLotApplication[] applicationsField;
    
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
    
    [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
    public zfcs_control99ProtocolExtractTypeLotCustomerRequirement[] customerRequirements {
        get {
            return this.customerRequirementsField;
        }
        set {
            this.customerRequirementsField = value;
        }
    }
    
    public string winnerPrice {
        get {
            return this.winnerPriceField;
        }
        set {
            this.winnerPriceField = value;
        }
    }
    
    public zfcs_currencyRef winnerPriceCurrency {
        get {
            return this.winnerPriceCurrencyField;
        }
        set {
            this.winnerPriceCurrencyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("application", IsNullable=false)]
    public zfcs_control99ProtocolExtractTypeLotApplication[] applications {
        get {
            return this.applicationsField;
        }
        set {
            this.applicationsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ProtocolExtractTypeLotCustomerRequirement {
    
    private zfcs_control99CustomerInfoType customerField;
    
    private string iKZField;
    
    private zfcs_control99ProtocolExtractTypeLotCustomerRequirementTenderPlanInfo tenderPlanInfoField;
    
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
    
    public zfcs_control99ProtocolExtractTypeLotCustomerRequirementTenderPlanInfo tenderPlanInfo {
        get {
            return this.tenderPlanInfoField;
        }
        set {
            this.tenderPlanInfoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ProtocolExtractTypeLotCustomerRequirementTenderPlanInfo {
    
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
public class zfcs_control99ProtocolExtractTypeLotApplication {
    
    private short appRatingField;
    
    private bool appRatingFieldSpecified;
    
    private string winnerPriceField;
    
    private bool increaseWinnerInitialPriceField;
    
    private bool increaseWinnerInitialPriceFieldSpecified;
    
    public short appRating {
        get {
            return this.appRatingField;
        }
        set {
            this.appRatingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool appRatingSpecified {
        get {
            return this.appRatingFieldSpecified;
        }
        set {
            this.appRatingFieldSpecified = value;
        }
    }
    
    public string winnerPrice {
        get {
            return this.winnerPriceField;
        }
        set {
            this.winnerPriceField = value;
        }
    }
    
    public bool increaseWinnerInitialPrice {
        get {
            return this.increaseWinnerInitialPriceField;
        }
        set {
            this.increaseWinnerInitialPriceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool increaseWinnerInitialPriceSpecified {
        get {
            return this.increaseWinnerInitialPriceFieldSpecified;
        }
        set {
            this.increaseWinnerInitialPriceFieldSpecified = value;
        }
    }
}
