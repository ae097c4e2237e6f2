using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlRoot("fcsProtocolZPExtract", Namespace = "http://zakupki.gov.ru/oos/extegration/1", IsNullable = false)]
[DebuggerStepThrough]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZPExtractType
{
    public long id { get; set; }

    [XmlIgnore]
    public bool idSpecified { get; set; }

    public string externalId { get; set; }

    public string purchaseNumber { get; set; }

    public string protocolNumber { get; set; }

    public string foundationProtocolNumber { get; set; }

    public string parentProtocolNumber { get; set; }

    public string place { get; set; }

    public DateTime protocolDate { get; set; }

    public DateTime signDate { get; set; }

    [XmlIgnore]
    public bool signDateSpecified { get; set; }

    public DateTime publishDate { get; set; }

    [XmlIgnore]
    public bool publishDateSpecified { get; set; }

    public string commissionName { get; set; }

    public zfcs_printFormType printForm { get; set; }

    public zfcs_extPrintFormType extPrintForm { get; set; }

    public zfcs_protocolZPExtractTypeProtocolPublisher protocolPublisher { get; set; }

    public zfcs_protocolZPExtractTypePurchaseInfo purchaseInfo { get; set; }

    [XmlArrayItem("attachment", IsNullable = false)]
    public zfcs_attachmentType[] attachments { get; set; }

    public zfcs_protocolModificationType modification { get; set; }

    public string href { get; set; }

    public zfcs_protocolZPExtractTypeProtocolLot protocolLot { get; set; }

    [XmlAttribute]
    public schemeVersionType schemeVersion { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZPExtractTypeProtocolPublisher
{
    public zfcs_purchaseOrganizationType publisherOrg { get; set; }

    public zfcs_responsibleRoleType publisherRole { get; set; }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZPExtractTypePurchaseInfo
{
    public zfcs_protocolZPExtractTypePurchaseInfoPurchaseResponsible purchaseResponsible { get; set; }

    public zfcs_placingWayType placingWay { get; set; }

    public DateTime publishDate { get; set; }

    [XmlIgnore]
    public bool publishDateSpecified { get; set; }

    public string purchaseObjectInfo { get; set; }

    public string notificationFullName { get; set; }

    [XmlArrayItem("lot", IsNullable = false)]
    public zfcs_protocolZPExtractTypePurchaseInfoLot[] lots { get; set; }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZPExtractTypePurchaseInfoPurchaseResponsible
{
    public zfcs_organizationRef responsibleOrg { get; set; }

    public zfcs_responsibleRoleType responsibleRole { get; set; }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZPExtractTypePurchaseInfoLot
{
    [XmlArrayItem("customerRequirement", IsNullable = false)]
    public zfcs_protocolZPExtractTypePurchaseInfoLotCustomerRequirement[] customerRequirements { get; set; }
}

[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
public class zfcs_protocolZPExtractTypePurchaseInfoLotCustomerRequirement
{
    public string purchaseCode { get; set; }
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class zfcs_protocolModificationType
{
    public int modificationNumber { get; set; }

    public string info { get; set; }

    public string addInfo { get; set; }

    public zfcs_protocolModificationReasonType reason { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[DesignerCategory("code")]
public class zfcs_protocolModificationReasonType
{
    [XmlElement("courtDecision", typeof(zfcs_protocolModificationReasonTypeCourtDecision))]
    [XmlElement("responsibleDecision", typeof(zfcs_protocolModificationReasonTypeResponsibleDecision))]
    [XmlElement("authorityPrescription", typeof(zfcs_protocolModificationReasonTypeAuthorityPrescription))]
    public object Item { get; set; }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class zfcs_protocolModificationReasonTypeAuthorityPrescription
{
    [XmlElement("externalPrescription", typeof(zfcs_protocolModificationReasonTypeAuthorityPrescriptionExternalPrescription))]
    [XmlElement("reestrPrescription", typeof(zfcs_protocolModificationReasonTypeAuthorityPrescriptionReestrPrescription))]
    public object Item { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolModificationReasonTypeAuthorityPrescriptionExternalPrescription
{
    public string authorityName { get; set; }

    public authorityType authorityType { get; set; }

    public string docName { get; set; }

    public DateTime docDate { get; set; }

    public string docNumber { get; set; }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolModificationReasonTypeAuthorityPrescriptionReestrPrescription
{
    public string checkResultNumber { get; set; }

    public string prescriptionNumber { get; set; }

    public string foundation { get; set; }

    public string authorityName { get; set; }

    public DateTime docDate { get; set; }

    [XmlIgnore]
    public bool docDateSpecified { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolModificationReasonTypeCourtDecision
{
    public string courtName { get; set; }

    public string docName { get; set; }

    public DateTime docDate { get; set; }

    public string docNumber { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
[DesignerCategory("code")]
public class zfcs_protocolModificationReasonTypeResponsibleDecision
{
    public DateTime decisionDate { get; set; }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class zfcs_protocolZPExtractTypeProtocolLot
{
    public zfcs_lotInfoType lotInfo { get; set; }

    [XmlArrayItem("application", IsNullable = false)]
    public zfcs_protocolZPExtractTypeProtocolLotApplication[] applications { get; set; }

    public string bestPrice { get; set; }

    public string spelledBestPrice { get; set; }

    public zfcs_abandonedReasonType abandonedReason { get; set; }
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
public class zfcs_lotInfoType
{
    public string lotObjectInfo { get; set; }

    public zfcs_currencyRef currency { get; set; }

    public string maxPrice { get; set; }

    public purchaseIsMaxPriceCurrencyType isMaxPriceCurrency { get; set; }

    public string spelledMaxPrice { get; set; }

    public string unitPrice { get; set; }

    public string unitPriceCurrency { get; set; }

    public string spelledUnitPrice { get; set; }

    public string standardContractNumber { get; set; }

    public string priceFormula { get; set; }

    public string financeSource { get; set; }

    public string deliveryTerm { get; set; }

    [XmlElement("kladrPlaces", typeof(zfcs_kladrPlacesType))]
    [XmlElement("deliveryPlace", typeof(string))]
    public object Item { get; set; }

    [XmlArrayItem("customer", IsNullable = false)]
    public zfcs_organizationRef[] customers { get; set; }

    [XmlArrayItem("preferense", IsNullable = false)]
    public zfcs_preferenseType[] preferenses { get; set; }

    [XmlArrayItem("requirement", IsNullable = false)]
    public zfcs_requirementType[] requirements { get; set; }

    [XmlArrayItem("restriction", IsNullable = false)]
    public zfcs_restrictionType[] restrictions { get; set; }

    public zfcs_lotInfoTypePurchaseProlongation purchaseProlongation { get; set; }

    public string spelledInvalidAppCount { get; set; }

    public string spelledAppCount { get; set; }

    public string spelledValidAppCount { get; set; }

    public zfcs_purchaseBOInfoType BOInfo { get; set; }

    public bool isContractPriceFormula { get; set; }

    [XmlIgnore]
    public bool isContractPriceFormulaSpecified { get; set; }

    public bool quantityUndefined { get; set; }

    [XmlIgnore]
    public bool quantityUndefinedSpecified { get; set; }
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class zfcs_kladrPlacesType
{
    [XmlElement("kladrPlace")]
    public zfcs_kladrPlacesTypeKladrPlace[] kladrPlace { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
public class zfcs_kladrPlacesTypeKladrPlace
{
    [XmlElement("country", typeof(zfcs_countryRef))]
    [XmlElement("kladr", typeof(zfcs_kladrType))]
    public object Item { get; set; }

    public string deliveryPlace { get; set; }

    public zfcs_kladrPlacesTypeKladrPlaceNoKladrForRegionSettlement noKladrForRegionSettlement { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
public class zfcs_kladrPlacesTypeKladrPlaceNoKladrForRegionSettlement
{
    public string region { get; set; }

    public string settlement { get; set; }
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class zfcs_restrictionType
{
    public string shortName { get; set; }

    public string name { get; set; }

    [XmlElement("content", typeof(string))]
    [XmlElement("restrictionsSt14", typeof(restrictionSt14Type))]
    public object Item { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_lotInfoTypePurchaseProlongation
{
    public string prolongationNumber { get; set; }

    public DateTime publishDate { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseBOInfoType
{
    public zfcs_purchaseBOInfoType()
    {
        BORegistered = true;
    }

    public string BONumber { get; set; }

    public DateTime BODate { get; set; }

    public zfcs_purchaseBOInfoTypeInputBOFlag inputBOFlag { get; set; }

    [XmlIgnore]
    public bool inputBOFlagSpecified { get; set; }

    public zfcs_purchaseBOBudgetFinancingsType budgetFinancings { get; set; }

    public zfcs_purchaseBOInfoTypeNonbudgetFinancings nonbudgetFinancings { get; set; }

    [DefaultValue(true)]
    public bool BORegistered { get; set; }
}
