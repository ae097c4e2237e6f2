using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

/// <summary>
/// Сведения о поставщике - физическом лице
/// </summary>
[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[DebuggerStepThrough]
public class contractorInfoTypeIndividualPersonInfo
{
  public personType1 nameInfo { get; set; }

  public string INN { get; set; }

  public string factAddress { get; set; }

  public qualifiedContractorRef qualifiedContractorInfo { get; set; }

  public string taxPayerCode { get; set; }

  [XmlElement(DataType = "date")]
  public DateTime registrationDate { get; set; }

  [XmlIgnore]
  public bool registrationDateSpecified { get; set; }

  public string eMail { get; set; }

  public string phone { get; set; }
}

/// <summary>
/// ФИО
/// </summary>
[Serializable]
[XmlType(TypeName = "personType", Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class personType1
{
  public string lastName { get; set; }

  public string firstName { get; set; }

  public string middleName { get; set; }
}

/// <summary>
/// Ссылка на реестр квалифицированных поставщиков
/// </summary>
[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public class qualifiedContractorRef
{
  public string registryNum { get; set; }

  public string name { get; set; }
}

/// <summary>
/// Юридическое лицо иностранного государства
/// </summary>
[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
public class legalEntityForeignStateType
{
  public string fullName { get; set; }

  public string fullNameLat { get; set; }

  public string INN { get; set; }

  public string taxPayerCode { get; set; }

  public string KPP { get; set; }

  public OKSMRef countryInfo { get; set; }

  public string address { get; set; }

  public string placeOfStayInRF { get; set; }
}

/// <summary>
/// Сведения о поставщике - юридическом лице иностранного государства
/// </summary>
[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class contractorInfoTypeLegalEntityForeignStateInfo : legalEntityForeignStateType
{
  public qualifiedContractorRef qualifiedContractorInfo { get; set; }

  [XmlElement(DataType = "date")]
  public DateTime registrationDate { get; set; }

  [XmlIgnore]
  public bool registrationDateSpecified { get; set; }

  public string eMail { get; set; }

  public string phone { get; set; }
}

/// <summary>
/// Юридическое лицо РФ
/// </summary>
[Serializable]
[DebuggerStepThrough]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
public class legalEntityRFType
{
  public string fullName { get; set; }

  public string INN { get; set; }

  public string KPP { get; set; }

  public string orgFactAddress { get; set; }
}

/// <summary>
/// Сведения о поставщике - юридическом лице РФ
/// </summary>
[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
public class contractorInfoTypeLegalEntityRFInfo : legalEntityRFType
{
  public qualifiedContractorRef qualifiedContractorInfo { get; set; }

  public OKOPFRef legalForm { get; set; }

  public string shortName { get; set; }

  [XmlElement(DataType = "date")]
  public DateTime registrationDate { get; set; }

  [XmlIgnore]
  public bool registrationDateSpecified { get; set; }

  public string eMail { get; set; }

  public personType1 contactPerson { get; set; }

  public string phone { get; set; }
}

/// <summary>
/// Финансовые сведения контракта
/// </summary>
[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
public class contractSignTypeFinancesInfo
{
  public string price { get; set; }
}

/// <summary>
/// Внешняя печатная форма
/// </summary>
[Serializable]
[DesignerCategory("code")]
[XmlType(TypeName = "extPrintFormType", Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
public class extPrintFormType1
{
  [XmlChoiceIdentifier("ItemElementName")]
  [XmlElement("content", typeof(byte[]), DataType = "base64Binary")]
  [XmlElement("url", typeof(string))]
  [XmlElement("contentId", typeof(string))]
  public object Item { get; set; }

  [XmlIgnore]
  public ItemChoiceType42 ItemElementName { get; set; }

  public extPrintFormTypeSignature1 signature { get; set; }

  public printFormFileType fileType { get; set; }
}

/// <summary>
/// Подпись внешней печатной формы
/// </summary>
[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class extPrintFormTypeSignature1
{
  [XmlAttribute]
  public signatureType type { get; set; }

  [XmlIgnore]
  public bool typeSpecified { get; set; }

  [XmlText(DataType = "base64Binary")]
  public byte[] Value { get; set; }
}

/// <summary>
/// Прикрепленный документ
/// </summary>
[Serializable]
[XmlType(TypeName = "attachmentType", Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
public class attachmentType2
{
  public string publishedContentId { get; set; }

  public string fileName { get; set; }

  public string fileSize { get; set; }

  public string docDescription { get; set; }

  public DateTime docDate { get; set; }

  [XmlIgnore]
  public bool docDateSpecified { get; set; }

  [XmlElement("content", typeof(byte[]), DataType = "base64Binary")]
  [XmlChoiceIdentifier("ItemElementName")]
  [XmlElement("contentId", typeof(string))]
  [XmlElement("url", typeof(string))]
  public object Item { get; set; }

  [XmlIgnore]
  public ItemChoiceType43 ItemElementName { get; set; }

  [XmlArrayItem("signature", IsNullable = false)]
  public attachmentTypeSignature[] cryptoSigns { get; set; }
}

/// <summary>
/// Подпись прикрепленного документа
/// </summary>
[Serializable]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
public class attachmentTypeSignature
{
  [XmlAttribute]
  public signatureType type { get; set; }

  [XmlIgnore]
  public bool typeSpecified { get; set; }

  [XmlText(DataType = "base64Binary")]
  public byte[] Value { get; set; }
}

/// <summary>
/// Отмена сведений о процедуре контракта
/// </summary>
[Serializable]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.0.30319.1")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[DebuggerStepThrough]
[XmlRoot("pprf615ContractProcedureCancel", Namespace = "http://zakupki.gov.ru/oos/extegration/1", IsNullable = false)]
public class contractProcedureCancelType
{
  public long id { get; set; }

  [XmlIgnore]
  public bool idSpecified { get; set; }

  public string externalId { get; set; }

  public contractProcedureCancelTypeCommonInfo commonInfo { get; set; }

  public printFormType1 printFormInfo { get; set; }

  public extPrintFormType1 extPrintFormInfo { get; set; }

  [XmlAttribute]
  public schemeVersionType schemeVersion { get; set; }
}

/// <summary>
/// Общие сведения документа контракта
/// </summary>
[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[DebuggerStepThrough]
public class contractDocCommonInfoType
{
  public string regNum { get; set; }

  public string docNumber { get; set; }

  public DateTime docPublishDate { get; set; }

  [XmlIgnore]
  public bool docPublishDateSpecified { get; set; }

  [XmlElement(DataType = "date")]
  public DateTime docDate { get; set; }

  [XmlIgnore]
  public bool docDateSpecified { get; set; }

  public string href { get; set; }
}

/// <summary>
/// Общие сведения об отмене процедуры контракта
/// </summary>
[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[DebuggerStepThrough]
public class contractProcedureCancelTypeCommonInfo : contractDocCommonInfoType
{
  public string cancelDocType { get; set; }

  public string canceledDocNumber { get; set; }

  public stageType stageInfo { get; set; }

  public string cancelReason { get; set; }

  public docPropertyType prescriptionProperty { get; set; }
}

/// <summary>
/// Этап исполнения контракта
/// </summary>
[Serializable]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class stageType
{
  [XmlElement(DataType = "date")]
  public DateTime startDate { get; set; }

  [XmlElement(DataType = "date")]
  public DateTime endDate { get; set; }
}

/// <summary>
/// Печатная форма
/// </summary>
[Serializable]
[XmlType(TypeName = "printFormType", Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class printFormType1
{
  public string url { get; set; }

  [XmlElement("signature")]
  public printFormTypeSignature1[] signature { get; set; }
}

/// <summary>
/// Подпись печатной формы
/// </summary>
[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class printFormTypeSignature1
{
  [XmlAttribute]
  public signatureType type { get; set; }

  [XmlIgnore]
  public bool typeSpecified { get; set; }

  [XmlText(DataType = "base64Binary")]
  public byte[] Value { get; set; }
}

/// <summary>
/// Причина расторжения контракта
/// </summary>
[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public class terminationReason615Ref
{
  public string code { get; set; }

  public string name { get; set; }
}

/// <summary>
/// Основание расторжения контракта
/// </summary>
[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
public class terminationGround615Ref
{
  public string code { get; set; }

  public string name { get; set; }
}

/// <summary>
/// Сведения о процедуре контракта (исполнение или расторжение)
/// </summary>
[Serializable]
[XmlRoot("pprf615ContractProcedure", Namespace = "http://zakupki.gov.ru/oos/extegration/1", IsNullable = false)]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
public class contractProcedureType
{
  public long id { get; set; }

  [XmlIgnore]
  public bool idSpecified { get; set; }

  public string externalId { get; set; }

  public int versionNumber { get; set; }

  [XmlIgnore]
  public bool versionNumberSpecified { get; set; }

  public contractProcedureTypeCommonInfo commonInfo { get; set; }

  public contractProcedureTypeProcedure procedure { get; set; }

  public contractProcedureTypePenaltiesInfo penaltiesInfo { get; set; }

  public printFormType1 printFormInfo { get; set; }

  public extPrintFormType1 extPrintFormInfo { get; set; }

  [XmlArrayItem("attachmentInfo", IsNullable = false)]
  public attachmentType2[] attachmentsInfo { get; set; }

  public contractProcedureTypeModificationInfo modificationInfo { get; set; }

  public contractProcedureTypePrintFormFieldsInfo printFormFieldsInfo { get; set; }

  [XmlAttribute]
  public schemeVersionType schemeVersion { get; set; }
}

/// <summary>
/// Общие сведения о процедуре контракта
/// </summary>
[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class contractProcedureTypeCommonInfo : contractDocCommonInfoType
{
}

/// <summary>
/// Процедура: исполнение или расторжение
/// </summary>
[Serializable]
[DebuggerStepThrough]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
public class contractProcedureTypeProcedure
{
  [XmlElement("termination", typeof(contractProcedureTypeProcedureTermination))]
  [XmlElement("executions", typeof(contractProcedureTypeProcedureExecutions))]
  public object Item { get; set; }
}

/// <summary>
/// Сведения об исполнении этапа контракта
/// </summary>
[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
public class contractProcedureTypeProcedureExecutions
{
  public stageType stage { get; set; }

  public bool finalStageExecution { get; set; }

  [XmlElement("execution")]
  public contractProcedureTypeProcedureExecutionsExecution[] execution { get; set; }
}

/// <summary>
/// Сведения об исполнении (поставка или оплата)
/// </summary>
[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DesignerCategory("code")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/pprf615types/1")]
public class contractProcedureTypeProcedureExecutionsExecution
{
  public docPropertyType prescriptionProperty { get; set; }

  [XmlChoiceIdentifier("ItemElementName")]
  [XmlElement("product", typeof(string))]
  [XmlElement("paid", typeof(string))]
  public string Item { get; set; }

  [XmlIgnore]
  public ItemChoiceType44 ItemElementName { get; set; }
}
