using System;
using System.Xml.Serialization;

[Serializable]
public class actCancelType { }
[Serializable]
public class actDeviationType { }
[Serializable]
public class actEvasionType { }
[Serializable]
public class attachmentListType { }
[Serializable]
public class clarificationType1 { }
[Serializable]
public class competitionApp3TypeAdmittedInfoAppNotAdmittedInfo { }
[Serializable]
public class competitionApp3TypeAdmittedInfoSingleAppAdmittedInfo { }
[Serializable]
public class contractProcedureTypeProcedureTermination { }
[Serializable]
public class contractProjectChangeType { }
[Serializable]
public class contractProjectSignType { }
[Serializable]
public class contractProjectType { }
[Serializable]
public class contractSignType3 { }
[Serializable]
public class contractType { }
[Serializable]
public class control99ContractProjectExtractType { }
[Serializable]
public class control99TenderPlan2020ExtractType { }
[Serializable]
public class notificationCancelFailureType { }
[Serializable]
public class notificationCancelType2 { }
[Serializable]
public class notificationCancelType3 { }
[Serializable]
public class notificationEFType1 { }
[Serializable]
public class notificationEZakATypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo { }
[Serializable]
public class notificationEZakKDTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo { }
[Serializable]
public class notificationEZakKOUTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo { }
[Serializable]
public class notificationEZakKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo { }
[Serializable]
public class notificationPOType1 { }
[Serializable]
public class packageListType { }
[Serializable]
public class participantTypeLegalEntityRFInfo { }
[Serializable]
public class procedureCancelFailureType { }
[Serializable]
public class procedureCancelType { }
[Serializable]
public class prolongationEOKDType { }
[Serializable]
public class prolongationEOKOUType { }
[Serializable]
public class prolongationEOKType { }
[Serializable]
public class prolongationEZKType { }
[Serializable]
public class protocolCancelType2 { }
[Serializable]
public class protocolEF1Type1 { }
[Serializable]
public class protocolEF2Type1 { }
[Serializable]
public class protocolEOK1Type { }
[Serializable]
public class protocolEOK2Type { }
[Serializable]
public class protocolEOK3Type { }
[Serializable]
public class protocolEOKD1Type { }
[Serializable]
public class protocolEOKD2Type { }
[Serializable]
public class protocolEOKD3Type { }
[Serializable]
public class protocolEOKD4Type { }
[Serializable]
public class protocolEOKDSingleAppType { }
[Serializable]
public class protocolEOKDSinglePartType { }
[Serializable]
public class protocolEOKOU1Type { }
[Serializable]
public class protocolEOKOU2Type { }
[Serializable]
public class protocolEOKOU3Type { }
[Serializable]
public class protocolEOKOUSingleAppType { }
[Serializable]
public class protocolEOKOUSinglePartType { }
[Serializable]
public class protocolEOKSingleAppType { }
[Serializable]
public class protocolEOKSinglePartType { }
[Serializable]
public class protocolEZK1Type { }
[Serializable]
public class protocolEZK2Type { }
[Serializable]
public class protocolEZP1Type { }
[Serializable]
public class protocolPOType { }
[Serializable]
public class qualifiedContractorExcludeCancelType { }
[Serializable]
public class qualifiedContractorExcludeType { }
[Serializable]
public class qualifiedContractorType { }
[Serializable]
public class restrictionSt14Type { }
[Serializable]
public class tendePlanEPInfoType { }
[Serializable]
public class tenderPlan2020InfoType { }
[Serializable]
public class tenderPlan2020WithControl99NoticeComplianceType : tenderPlan2020Type { }
[Serializable]
public class unfairContractorType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class abandonedReasonRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class appCorrespondenceType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class appRejectedReasonType2 { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class attachmentType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class BOBudgetFinancingsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class BOInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class competitionApp3TypeAdmittedInfoAppAdmittedInfoConditionScoringInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class contractGuaranteePaymentInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class costCriterionCodeEnum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class customerRequirementEZKType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class customerRequirementEZPType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class docPropertyType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class documentationOKType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class documentationZPType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class documentRequirementProtocolType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class ETPRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class financeResourcesType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class foundationDocInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class kladrPlaceType1 { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class maxPriceInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class notificationModificationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class paymentInfoType1 { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class placingWayRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class preferenseType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class procedureCollectingType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class procedureEOKDType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class procedureEZakAType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class procedureEZKType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class procedureEZPType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class procedureScoringType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class protocolEZP2TypeProtocolInfoApplicationInfoCorrespondenciesInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class protocolEZPType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class publicDiscussionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class purchaseDrugObjectsInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class purchaseObjectsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class requirementRestrictionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class requirementWithAddReqsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class restrictionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class scoringType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/TPtypes/1")]
public class tenderPlan2020CommonInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/TPtypes/1")]
public class tenderPlan2020PositionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/TPtypes/1")]
public class tenderPlan2020SpecialPurchaseType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/TPtypes/1")]
public class tenderPlan2020TypeOutcomeIndicators { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/common/1")]
public class commissionMemberType2 { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/common/1")]
public class OKFSRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/common/1")]
public class OKTMORef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/common/1")]
public class participantTypeLegalEntityForeignStateInfoPlaceOfStayInRFInfo { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportEdoNsiOperatorInfoList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportEruzNsiContractorExcludeReasonList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportEruzNsiContractorUserRightList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiAbandonedReasonList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiAuditActionSubjects { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiBankGuaranteeRefusal615ReasonList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiBankGuaranteeRefusalReasonList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiBudgetList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiBusinessControls { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiCalendarDayList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiChangePriceFoundations { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiClosedMethodsOfReason { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiCommissionList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiCommissionRoleList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractCurrencyCBRF { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractExecutionDoc { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractModificationReason { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractOKOPFExtraBudget { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractPenaltyReason { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractPriceChangeReasonList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractRefusalReasonList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractReparationDoc { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractSingleCustomerReasonList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiContractTerminationReason { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiControl99Subjects { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiCurrencyList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiDeviationFactFoundationList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiDrugChangeReasons { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiDrugsOKEI { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiEAESCountry { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiETPs { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiEvalCriterionList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiFarmDrugsDictionary { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiKBKBudgetList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiKOSGUList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiKVRList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiModifyReasonsOZ { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOffBudgetList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKEIList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKFSList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKOPFList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKPD2List { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKPDList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKSMList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKTMOList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKTMOPPOList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKVED2List { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOKVEDList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOrganizationList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOrganizationRightsList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiOrganizationTypesList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiPlacingWayList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiPlanPositionChangeReasonList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiPPRF1428Subjects { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiPublicDiscussionDecisions { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiPublicDiscussionQuestionnaries { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiPurchaseDocumentTypesList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiPurchasePlanPositionChangeReasons { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiPurchasePreferenceList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiPurchaseRejectReasonList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiSingleCustomerReasonsOZ { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiSpecialPurchases { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiSpecialPurchases2020 { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiTenderPlan2017ContractLifeCycleCases { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiTenderPlan2017PositionChangeReasons { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiTenderPlan2020PositionChangeReasons { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiTenderPlanPurchaseGroups { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiTRUAdmissionNPAs { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiUserList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportNsiWorldTimeZoneList { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportPprf615NsiExclusionReasons { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportPprf615NsiFundingSources { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportPprf615NsiPurchaseSubjects { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportPprf615NsiTerminationGrounds { }
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
public class exportPprf615NsiTerminationReasons { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/extegration/1")]
public class contractProcedureTypeModificationInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/extegration/1")]
public class contractProcedureTypePenaltiesInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/extegration/1")]
public class contractProcedureTypePrintFormFieldsInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class article15PartsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class auctionItemsTypeAuctionItem { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class authorityType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class bankSupportContractRequiredInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class contactPersonType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class currencyType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class document { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class documentRequirement { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class drugChangeInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class EPType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class guaranteeAppType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class guaranteeContractType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class guaranteeType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class KBKType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class notificationEFTypeLotsLotAuctionProductEquivalenceParam { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class notificationEFTypeLotsLotLotDocRequirements { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class notificationFeatureType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class notificationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class okopfType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class organizationRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class paymentGuaranteeInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class productType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class purchaseIsMaxPriceCurrencyType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class tendePlanInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class tenderPlan2020KVRRefType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class tenderPlan2020OKPD2RefType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class VATRateEnum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_abandonedReasonType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_accreditedEPSupplierType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_addInfoInvalidType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_addInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_admissionResultsAdmissionResult { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_applicationAdmittedInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_applicationCorrespondence { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_appRejectedReasonType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_attachmentType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_auditResultTypeEnum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_bankGuaranteeInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_bankGuaranteeOrganizationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_bankGuaranteeParticipantType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_bankGuaranteeRefusalPlacerOrgType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_bankGuaranteeReturnInvalidType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_bankGuaranteeReturnType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_bankGuaranteeTerminationInvalidType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_bankGuaranteeType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_checkPlanType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_checkResultCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_checkResultDecisionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_checkResultPlannedCheckType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_checkResultPrescriptionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_checkResultType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_checkResultUnplannedCheckComplaintType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_checkResultUnplannedCheckType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_checkSubjectPlanType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_clarificationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_closedMethodsOfReasonRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_commissionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_complaintApplicantType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_complaintModificationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_complaintObjectType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_complaintOrderType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_complaintPurchaseType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_complaintregType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_complaintSubjectType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contactPersonType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015BankGuaranteeReturnTypeGuaranteeReturn { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoExpirationDateCustomFormatInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo2 { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormPackagingInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameTradeInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeName { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextForm { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015notOOSPlacingType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015purchasePlacing94Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015SupplierType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TenderPlanInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeAdvancePaymentSum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeEnforcement { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeExecutionPeriod { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeFinances { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeFoundationFcsOrderOrderPlacing { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeModification { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeNPAsInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypePriceInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeProducts { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeQualityGuaranteeInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015TypeSubContractorsSum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015WithControl99NoticeComplianceType : zfcs_contract2015Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractattachmentType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractCancel2015Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractcontractStageType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractMultiType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractOKEIType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractprintFormType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015BankGuaranteePaymentType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015BankGuaranteeTerminationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015HoldCashEnforcementType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015ProductsCountryType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015SearchDrugProductsAttrsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015SearchProductsAttrsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015TypeDelayWriteOffPenalties { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015TypeExecutionObligationGuarantee { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectPricesZNVLPInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectProduct { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015TypePenalties { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015TypeRefundOverpaymentsInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015TypeTermination { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedure2015WithControl99NoticeComplianceType : zfcs_contractProcedure2015Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractProcedureCancel2015Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractpurchasePlacing94Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractpurchasePlacingType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contractSignType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99BeginMessageType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ContractExtractType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ControlAuthorityInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99CustomerInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ExtPrintFormType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99NoticeComplianceForRMISType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99NoticeComplianceType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99NotificationExtractTypeLotCustomerRequirementGenerateBOInfoBOSignType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ProtocolMismatchReductFundsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ProtocolMismatchType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99ProtocolTypeType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanExtractTypeKBKTotalsInfoKVRTotalInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99PurchasePlanExtractTypeOutcomeIndicators { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99RefusalMessageType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_control99TenderPlan2017ExtractType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_controlRegistersAttachmentType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_countryRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_criterionCodeEnum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_currencyRateContract2015 { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_customerReportBigProjectMonitoringInvalidType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_customerReportBigProjectMonitoringType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_customerReportContractExecutionInvalidType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_customerReportContractExecutionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_customerReportSingleContractorInvalidType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_customerReportSingleContractorType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_customerReportSmallScaleBusinessInvalidType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_customerReportSmallScaleBusinessType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_documentationEAType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_documentComplianceEnum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_ETPType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_eventPlanSuspensionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_eventResultCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_eventResultType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_eventSuspensionActionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_eventType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_extPrintFormType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_foundationProtocolInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_indicatorType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_infoProtocolZKBIType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_inspectionTypeType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_kladrType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_KTRURef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_lotOKTypePurchaseObjectsPurchaseObject { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_noticeDetailsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationCancelFailureType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationChangeEnumType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationEFTypeLotCustomerRequirementContractExecutionPaymentPlan { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationEFTypeLotPublicDiscussion { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationEFTypeLotPurchaseObjects { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationEFWithControl99NoticeComplianceType : zfcs_notificationEFType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationExceptionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationLotCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationModificationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationOKOUType : zfcs_purchaseNotificationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationOKType : zfcs_purchaseNotificationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationOKWithControl99NoticeComplianceType : zfcs_notificationOKType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationPOTypeLotDrugPurchaseObjectsInfoDrugPurchaseObjectInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationPOTypeLotPurchaseObjects { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_notificationRemoveDocType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_nsiKTRUType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_okopfRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_OKSMRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_OKTMOPPORef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_OKTMORef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_orderDetailsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_organizationControlRegistersRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_organizationInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_organizationInfoWithOgrnType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_organizationRef { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_participantStatusContract2015Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_participantType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_periodType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_placementResultType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_placerRoleContract2015Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_printFormType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolDeviationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolEF1Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolEF2Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolEF3Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolEFInvalidationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolEFSingleAppType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolEFSinglePartType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolEvasionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolOKOUSingleAppType : zfcs_purchaseProtocolType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolOKOUSingleAppWithControl99NoticeComplianceType : zfcs_protocolOKOUSingleAppType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolPOType : zfcs_purchaseProtocolType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZKAfterProlongType : zfcs_purchaseProtocolType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZKAfterProlongWithControl99NoticeComplianceType : zfcs_protocolZKAfterProlongType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZKBITypeLotPurchaseObjects { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZKBIWithControl99NoticeComplianceType : zfcs_protocolZKBIType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZKType : zfcs_purchaseProtocolType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZKWithControl99NoticeComplianceType : zfcs_protocolZKType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZPExtractTypeProtocolLotApplication { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_protocolZPFinalWithControl99NoticeComplianceType : zfcs_protocolZPFinalType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionAnswerType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionCommentType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionCommonInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionFormType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionLargePurchase2016Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionLargePurchasePhase1Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionLargePurchasePhase2Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionPhase1Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionPhase2Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionProtocolType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionrSuspensionActionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionSuspension2016Type { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_publicDiscussionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseBOBudgetFinancingsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseBOBudgetFinancingType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseBOInfoTypeInputBOFlag { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseBOInfoTypeNonbudgetFinancings { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseChangeType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseDocumentCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseDocumentType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseOrganizationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanExecutionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanFinanceResourcesType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanKBKsInfoTypeKBKInfo { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPurchasesSubsecYearsInfoType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseProcedureCollectingType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseProcedureOKDType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseProcedureOKOUType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseProcedureOKType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseProcedureOpeningType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseProcedureScoringPlaceType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseProcedureZakAType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseProlongationOKType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchaseProlongationZKType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_regulationRulesBaseDocumentTypeEnum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_regulationRulesCouncilDecisionEnum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_regulationRulesDocumentsEnum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_regulationRulesTypeEnum { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_releasePurchaseDocumentationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_requestForQuotationCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_requestForQuotationType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_requirementWithAddReqsType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_responsibleRoleType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_sketchPlanExecutionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_sketchPlanType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_standardContractInvalidType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_standardContractType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_surveyType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017ManualKtruCharacteristicType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017RefKtruCharacteristicType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanUnstructuredType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderSuspensionType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_unfairSupplierType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_unplannedCheckCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_unplannedCheckType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_unplannedEventCancelType { }
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_unplannedEventType { }
