using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum documentKindType
{
    bankGuarantee,
    bankGuaranteeInvalid,
    bankGuaranteeRefusal,
    bankGuaranteeRefusalInvalid,
    bankGuaranteeTermination,
    bankGuaranteeTerminationInvalid,
    bankGuaranteeReturn,
    bankGuaranteeReturnInvalid,
    checkPlan,
    checkResult,
    checkResultCancel,
    clarification,
    clarificationRequest,
    complaint,
    complaintCancel,
    complaintGroup,
    electronicComplaint,
    eventPlan,
    eventResult,
    eventResultCancel,
    unplannedEvent,
    unplannedEventCancel,
    confirmation,
    contract,
    contractCancel,
    contractProcedure,
    contractProcedureCancel,
    contractSign,
    fcsClarification,
    fcsClarificationRequest,
    fcsNotificationCancel,
    fcsNotificationCancelFailure,
    fcsNotificationEF,
    fcsNotificationEFDateChange,
    fcsNotificationEP,
    fcsNotification111,
    fcsNotificationISM,
    fcsNotificationISO,
    fcsNotificationLotCancel,
    fcsNotificationOK,
    fcsNotificationOKD,
    fcsNotificationOKOU,
    fcsNotificationPO,
    fcsNotificationZakA,
    fcsNotificationZakK,
    fcsNotificationZakKD,
    fcsNotificationZakKOU,
    fcsNotificationZK,
    fcsNotificationZP,
    fcsNotificationLotChange,
    fcsNotificationOrgChange,
    fcsPurchaseDocument,
    fcsPurchaseDocumentCancel,
    fcsTimeEF,
    fcsSecondPartAppOpening,
    fcsPurchaseProlongationZK,
    fcsPurchaseProlongationOK,
    fcsContractSign,
    fcsPlacementResult,
    fcsProtocolCancel,
    fcsProtocolEF1,
    fcsProtocolEF2,
    fcsProtocolEF3,
    fcsProtocolEFInvalidation,
    fcsProtocolEFSingleApp,
    fcsProtocolEFSinglePart,
    fcsProtocolEvasion,
    fcsProtocolDeviation,
    fcsProtocolPO,
    fcsProtocolOK1,
    fcsProtocolOK2,
    fcsProtocolOKSingleApp,
    fcsProtocolOKOU1,
    fcsProtocolOKOU2,
    fcsProtocolOKOU3,
    fcsProtocolOKOUSingleApp,
    fcsProtocolOKD1,
    fcsProtocolOKD2,
    fcsProtocolOKD3,
    fcsProtocolOKD4,
    fcsProtocolOKD5,
    fcsProtocolOKDSingleApp,
    fcsProtocolZK,
    fcsProtocolZKAfterProlong,
    fcsProtocolZKBI,
    fcsProtocolZPExtract,
    fcsProtocolZPFinal,
    fcsProtocolZP,
    fcsRequestForQuotation,
    fcsRequestForQuotationCancel,
    fcsCustomerReportContractExecution,
    fcsCustomerReportContractExecutionInvalid,
    fcsCustomerReportSmallScaleBusiness,
    fcsCustomerReportSmallScaleBusinessInvalid,
    fcsCustomerReportSingleContractor,
    fcsCustomerReportSingleContractorInvalid,
    fcsCustomerReportBigProjectMonitoring,
    fcsCustomerReportBigProjectMonitoringInvalid,
    masterData,
    notificationCancel,
    notificationEF,
    notificationOK,
    notificationPlacerChange,
    notificationPO,
    notificationSZ,
    notificationZK,
    placementResult,
    protocolCancel,
    protocolEF1,
    protocolEF2,
    protocolEF3,
    protocolEvasion,
    protocolOK1,
    protocolOK2,
    protocolOK3,
    protocolPO1,
    protocolZK1,
    protocolZK5,
    purchasePlan,
    purchasePlanExecution,
    purchasePlanChange,
    tenderPlan,
    tenderPlan2017,
    tenderPlan2020,
    tenderPlanChange,
    tenderPlanChange2017,
    tenderPlanChange2020,
    tenderPlanUnstructured,
    tenderPlanCancel,
    tenderSuspension,
    timeEF,
    unplannedCheck,
    unplannedCheckCancel,
    sketchPlan,
    sketchPlanExecution,
    control99BeginMessage,
    control99RefusalMessage,
    control99NoticeCompliance,
    control99ProtocolMismatch,
    control99ProtocolMismatchReductFunds,
    pprf615NotificationEF,
    pprf615TimeEF,
    pprf615ProtocolEF1,
    pprf615ProtocolEF2,
    pprf615ActEvasion,
    pprf615ActDeviation,
    pprf615NotificationPO,
    pprf615ProtocolPO,
    pprf615NotificationCancel,
    pprf615ProtocolCancel,
    pprf615ActCancel,
    pprf615Clarification,
    pprf615ClarificationRequest,
    pprf615QualifiedContractor,
    pprf615QualifiedContractorExclude,
    pprf615QualifiedContractorExcludeCancel,
    pprf615Contract,
    pprf615ContractProcedur,
    pprf615ContractProcedureCancel,
    pprf615ContractSign,
    pprf615MasterData,
    epNotificationCancel,
    epNotificationCancelFailure,
    epProtocolCancel,
    epClarificationDocRequest,
    epClarificationDoc,
    epClarificationResultRequest,
    epClarificationResult,
    epNotificationEOK,
    epProtocolEOK1,
    epProtocolEOK2,
    epProtocolEOK3,
    epProtocolEOKSingleApp,
    epProtocolEOKSinglePart,
    epProlongationEOK,
    epNotificationEOKOU,
    epProtocolEOKOU1,
    epProtocolEOKOU2,
    epProtocolEOKOU3,
    epProtocolEOKOUSingleApp,
    epProtocolEOKOUSinglePart,
    epProlongationEOKOU,
    epNotificationEOKD,
    epProtocolEOKD1,
    epProtocolEOKD2,
    epProtocolEOKD3,
    epProtocolEOKD4,
    epProtocolEOKDSingleApp,
    epProtocolEOKDSinglePart,
    epProlongationEOKD,
    epNotificationEZK,
    epProtocolEZK1,
    epProtocolEZK2,
    epProlongationEZK,
    epNotificationEZP,
    epProtocolEZP1Extract,
    epProtocolEZP1,
    epProtocolEZP2,
    epNotificationEZakK,
    epNotificationEZakKOU,
    epNotificationEZakKD,
    epNotificationEZakA,
    cpContractProject,
    cpContractProjectChange,
    cpContractProjectSign,
    cpContractSign,
    cpProtocolDisagreements,
    cpNoticeDeviation,
    cpNoticeEvasion,
    cpProcedureCancel,
    cpProcedureCancelFailure,
    fcsSentPackageListRequest,
    sentPackageList,
    fcsReSendPackage,
    fcsReceivedPackageListRequest,
    receivedPackageList,
    notificationRemoveDoc,
}

[Serializable]
[XmlType(TypeName = "energyService.energyType", Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum energyServiceenergyType
{
    FV,
    FP,
    MIN,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
public enum equivalenceParamType
{
    EXACT,
    MAX_AND_MIN,
    MAX,
    MIN,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/integration/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum indexModeType
{
    PROD,
    TEST,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum ktruCharacteristicKindType
{
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    [XmlEnum("3")]
    Item3,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum ktruCharacteristicTypeType
{
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum ktruCharacteristicValueFormatType
{
    N,
    A,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum ktruMaxMathNotationType
{
    less,
    lessOrEqual,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum ktruMinMathNotationType
{
    greater,
    greaterOrEqual,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum makingTypeType
{
    A,
    R,
    N,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum measurementOrderEnum
{
    F,
    L,
    O,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum messageStatusEnum
{
    processing,
    error,
    completed,
    wait_confirmation,
    confirmation_processing,
    confirmation_ok,
    confirmation_fail,
    resend,
    resend_fail,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum modificationTypeInitiativeType
{
    Z,
    U,
    US,
    S,
}

[Serializable]
[XmlType(TypeName = "modification.authorityType", Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum modificationauthorityType
{
    FA,
    FO,
    S,
    M,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum objectTypeEnum
{
    [XmlEnum("94_OK")]
    Item94_OK,
    [XmlEnum("94_EF")]
    Item94_EF,
    [XmlEnum("94_ZK")]
    Item94_ZK,
    [XmlEnum("94_PO")]
    Item94_PO,
    [XmlEnum("94_SZ")]
    Item94_SZ,
    [XmlEnum("94_DD")]
    Item94_DD,
    EF,
    EP,
    ISM,
    ISO,
    OKD,
    OKOU,
    OK,
    PO,
    ZAKA,
    ZAKKD,
    ZAKKOU,
    ZAKK,
    ZKBI,
    ZK,
    ZP,
    ST111,
    CT,
    MD,
    TP,
    SP,
    PP,
    BG,
    ZC,
    OZ,
    DD,
    PPM,
    PRK,
    PVKM,
    CM,
    CR,
    UC,
    PC,
    [XmlEnum("99DOC")]
    Item99DOC,
    ST,
    [XmlEnum("615_PO")]
    Item615_PO,
    [XmlEnum("615_KPO")]
    Item615_KPO,
    [XmlEnum("615_EF")]
    Item615_EF,
    [XmlEnum("615_CT")]
    Item615_CT,
    [XmlEnum("615_DD")]
    Item615_DD,
    EOK,
    EOKOU,
    EOKD,
    EZK,
    EZP,
    EZAKA,
    EZAKKD,
    EZAKKOU,
    EZAKK,
    EP_DD,
    CP,
    TP2020,
    SM,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum orgPlacerChangeType
{
    C,
    R,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
public enum organizationFormType
{
    i97,
    i73,
    i60,
    i77,
    i72,
    i82,
    ZAO,
    i91,
    i98,
    i95,
    i96,
    i66,
    OOO,
    i84,
    i83,
    i93,
    i99,
    i78,
    OAO,
    i92,
    i51,
    i85,
    i90,
    i52,
    i87,
    i89,
    i76,
    i80,
    i64,
    i94,
    i40,
    i41,
    i42,
    i81,
    i88,
    i48,
    i71,
    i39,
    i70,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum organizationRole
{
    Z,
    U,
    O,
    OU,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
public enum organizationType
{
    Z,
    O,
    U,
    S,
    OU,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum participantTypeEnum
{
    U,
    UF,
    B,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum participantTypeType
{
    P,
    PF,
    U,
    UF,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum placerRoleContractProjectEnum
{
    CU,
    RA,
    AI,
    OA,
    CS,
    RO,
    TKO,
    AU,
    CC,
    CN,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum printFormFileType
{
    pdf,
    docx,
    doc,
    rtf,
    xls,
    xlsx,
    jpeg,
    jpg,
    bmp,
    tif,
    tiff,
    txt,
    zip,
    rar,
    gif,
    csv,
    odp,
    odf,
    ods,
    odt,
    sxc,
    sxw,
    xml,
}

[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum protocolOK1TypeProtocolLotCriteriasNIR
{
    OK,
    OKNM,
    OKLF,
    OKN3Y,
    OKFDG,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public enum protocolOK3TypeProtocolLotApplicationResultType
{
    W,
    S,
    EMPTY,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum protocolTypeEnum
{
    epProtocolEOK1,
    epProtocolEOK2,
    epProtocolEOK3,
    epProtocolEOKSingleApp,
    epProtocolEOKSinglePart,
    epProtocolEOKOU1,
    epProtocolEOKOU2,
    epProtocolEOKOU3,
    epProtocolEOKOUSingleApp,
    epProtocolEOKOUSinglePart,
    epProtocolEOKD1,
    epProtocolEOKD2,
    epProtocolEOKD3,
    epProtocolEOKD4,
    epProtocolEOKDSingleApp,
    epProtocolEOKDSinglePart,
    epProtocolEZK1,
    epProtocolEZK2,
    epProtocolEZP1Extract,
    epProtocolEZP1,
    epProtocolEZP2,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public enum protocolZK1TypeProtocolLotsProtocolLotApplicationResultType
{
    WIN_OFFER,
    LIKE_WIN_OFFER,
    SECOND_OFFER,
    PASS_OFFER,
}

[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum protocolZK5TypeProtocolLotsProtocolLotApplicationResultType
{
    W,
    EMPTY,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum publicDiscussionPlaceEnum
{
    E,
    F,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum qualitativeCriterionCodeEnum
{
    QF,
    QO,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
public enum repeatedPlacementType
{
    Y,
    N,
    P,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(TypeName = "requirementCompliances.availabilityType", Namespace = "http://zakupki.gov.ru/oos/types/1")]
public enum requirementCompliancesavailabilityType
{
    A,
    U,
    O,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum responsibleRoleEFType
{
    RO,
    TC,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum responsibleRoleEPType
{
    CU,
    OCU,
    RA,
    ORA,
    AI,
    OAI,
    OA,
    OOA,
    CS,
    OCS,
    CC,
    OCC,
    AU,
    OAU,
    RO,
    CN,
    OCN,
    CU5CH26,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum responsibleRolePOType
{
    RPO,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum responsibleRoleRKPOType
{
    RPO,
    RO,
    TC,
}

[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum restrictionSt14TypeRestrictionSt14RequirementTypeType
{
    AC,
    RA,
    BAN,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum schemeVersionType
{
    [XmlEnum("1.0")]
    Item10,
    [XmlEnum("4.1")]
    Item41,
    [XmlEnum("4.2")]
    Item42,
    [XmlEnum("4.3")]
    Item43,
    [XmlEnum("4.3.100")]
    Item43100,
    [XmlEnum("4.4")]
    Item44,
    [XmlEnum("4.4.2")]
    Item442,
    [XmlEnum("4.5")]
    Item45,
    [XmlEnum("4.6")]
    Item46,
    [XmlEnum("5.0")]
    Item50,
    [XmlEnum("5.1")]
    Item51,
    [XmlEnum("5.2")]
    Item52,
    [XmlEnum("6.0")]
    Item60,
    [XmlEnum("6.1")]
    Item61,
    [XmlEnum("6.2")]
    Item62,
    [XmlEnum("6.2.100")]
    Item62100,
    [XmlEnum("6.3")]
    Item63,
    [XmlEnum("6.4")]
    Item64,
    [XmlEnum("7.0")]
    Item70,
    [XmlEnum("7.1")]
    Item71,
    [XmlEnum("7.2")]
    Item72,
    [XmlEnum("7.3")]
    Item73,
    [XmlEnum("7.5")]
    Item75,
    [XmlEnum("8.0")]
    Item80,
    [XmlEnum("8.1")]
    Item81,
    [XmlEnum("8.2")]
    Item82,
    [XmlEnum("8.2.100")]
    Item82100,
    [XmlEnum("8.3")]
    Item83,
    [XmlEnum("9.0")]
    Item90,
    [XmlEnum("9.1")]
    Item91,
    [XmlEnum("9.2")]
    Item92,
    [XmlEnum("9.3")]
    Item93,
    [XmlEnum("10.0")]
    Item100,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum signatureType
{
    [XmlEnum("CAdES-BES")]
    CAdESBES,
    [XmlEnum("CAdES-A")]
    CAdESA,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
public enum statusType
{
    V,
    N,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/TPtypes/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum tenderPlan2020AgreementTypeCodeEnum
{
    CAPITAL,
    OTHER,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/TPtypes/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum tenderPlan2020PositionModificationStatusEnum
{
    N,
    E,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/TPtypes/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum tenderPlan2020VersionOwnerRoleType
{
    CU,
    OA,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public enum tenderStageType
{
    NP,
    AP,
    CW,
    FO,
    CO,
}

[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum timeUnitType
{
    EMPTY,
    YEAR,
    QUATER,
    MONTH,
    WEEK,
    DAY,
    HOUR,
}
