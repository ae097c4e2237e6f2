/*
 * Maps purchase plan XML to and from an object graph through XmlSerializer, rooted at
 * zfcs_purchasePlanType, which holds a commonInfo header and wrapped arrays of positions and
 * special purchases. The classes hold no logic: every property wraps a field, so all behaviour
 * comes from the serialization attributes. Choice elements travel as object-typed Item properties
 * whose runtime type picks the element name. Optional value-type elements are paired with
 * XmlIgnore'd Specified flags that the serializer reads and sets by name. The KVR reference,
 * special purchase reference, modification status enum and owner role enum here are also used by
 * the tender plan classes.
 */
using System;
using System.Xml.Serialization;

/// <summary>
/// Root of the purchase plan graph. XmlSerializer writes members in the order they are declared, so
/// moving a property here or in any nested class changes element order in the output. Every class
/// in both files carries the same XmlType namespace. Serializable has no effect on XmlSerializer
/// itself.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanType
{
    /// <summary>
    /// A long defaults to 0, so only idFieldSpecified can tell an absent id from a real zero.
    /// </summary>
    private long idField;
    private bool idFieldSpecified;
    private string planNumberField;
    private int versionNumberField;
    private zfcs_purchasePlanCommonInfoType commonInfoField;
    private zfcs_purchasePlanPositionType[] positionsField;
    private zfcs_purchasePlanSpecialPurchaseType[] specialPurchasesField;

    public long id { get { return this.idField; } set { this.idField = value; } }
    /// <summary>
    /// The serializer finds this flag by its name. When it is false, id is not written at all. On
    /// read it becomes true only if an id element was present. XmlIgnore keeps the flag itself out
    /// of the XML.
    /// </summary>
    [XmlIgnore]
    public bool idSpecified { get { return this.idFieldSpecified; } set { this.idFieldSpecified = value; } }
    public string planNumber { get { return this.planNumberField; } set { this.planNumberField = value; } }
    /// <summary>
    /// There is no Specified companion, so versionNumber is always written, as 0 when it was never
    /// assigned.
    /// </summary>
    public int versionNumber { get { return this.versionNumberField; } set { this.versionNumberField = value; } }
    /// <summary>
    /// A null reference member like this is simply left out on write, and stays null on read when
    /// its element is absent.
    /// </summary>
    public zfcs_purchasePlanCommonInfoType commonInfo { get { return this.commonInfoField; } set { this.commonInfoField = value; } }
    /// <summary>
    /// Written as a positions wrapper with one position child per entry. A null array omits the
    /// wrapper, and an empty array writes an empty one. On read these come back as null and as a
    /// zero-length array. IsNullable=false means a null entry is not written as an xsi:nil element.
    /// </summary>
    [XmlArrayItem("position", IsNullable=false)]
    public zfcs_purchasePlanPositionType[] positions { get { return this.positionsField; } set { this.positionsField = value; } }
    /// <summary>
    /// Follows the same wrapper rules as positions, with specialPurchase as the child name. Callers
    /// must handle null when the wrapper was absent from the XML.
    /// </summary>
    [XmlArrayItem("specialPurchase", IsNullable=false)]
    public zfcs_purchasePlanSpecialPurchaseType[] specialPurchases { get { return this.specialPurchasesField; } set { this.specialPurchasesField = value; } }
}

/// <summary>
/// Plan-wide header. Both dates are date-only, and approveDate is the only one of the two that can
/// be left out.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanCommonInfoType
{
    private DateTime confirmDateField;
    private DateTime approveDateField;
    private bool approveDateFieldSpecified;
    private zfcs_purchasePlanBasementEnum baseField;
    private int planYearField;
    private zfcs_purchasePlanCommonInfoTypePlanPeriod planPeriodField;
    private zfcs_purchasePlanCommonInfoTypeCustomerInfo customerInfoField;
    private zfcs_purchasePlanCommonInfoTypeOwnerInfo ownerInfoField;
    private zfcs_purchasePlanCommonInfoTypeResponsibleContactInfo responsibleContactInfoField;
    private zfcs_purchasePlanCommonInfoTypeConfirmContactInfo confirmContactInfoField;

    /// <summary>
    /// DataType date makes the serializer write only the year-month-day part, so any time of day in
    /// the DateTime is dropped. With no Specified flag, an unset value is written as 0001-01-01.
    /// </summary>
    [XmlElement(DataType="date")]
    public DateTime confirmDate { get { return this.confirmDateField; } set { this.confirmDateField = value; } }
    [XmlElement(DataType="date")]
    public DateTime approveDate { get { return this.approveDateField; } set { this.approveDateField = value; } }
    /// <summary>
    /// Controls whether approveDate is written at all. Assigning approveDate without setting this
    /// flag to true leaves the date out of the XML.
    /// </summary>
    [XmlIgnore]
    public bool approveDateSpecified { get { return this.approveDateFieldSpecified; } set { this.approveDateFieldSpecified = value; } }
    /// <summary>
    /// The @ escapes the C# keyword, so the element is named base. Enum values are written by
    /// member name, and text matching no member makes deserialization throw
    /// InvalidOperationException. As a value type with no Specified flag it is always written, and
    /// PPF552 is the default.
    /// </summary>
    public zfcs_purchasePlanBasementEnum @base { get { return this.baseField; } set { this.baseField = value; } }
    /// <summary>
    /// A plain int with no range check, so any integer in the XML is accepted and 0 is written when
    /// unset.
    /// </summary>
    public int planYear { get { return this.planYearField; } set { this.planYearField = value; } }
    public zfcs_purchasePlanCommonInfoTypePlanPeriod planPeriod { get { return this.planPeriodField; } set { this.planPeriodField = value; } }
    public zfcs_purchasePlanCommonInfoTypeCustomerInfo customerInfo { get { return this.customerInfoField; } set { this.customerInfoField = value; } }
    public zfcs_purchasePlanCommonInfoTypeOwnerInfo ownerInfo { get { return this.ownerInfoField; } set { this.ownerInfoField = value; } }
    public zfcs_purchasePlanCommonInfoTypeResponsibleContactInfo responsibleContactInfo { get { return this.responsibleContactInfoField; } set { this.responsibleContactInfoField = value; } }
    public zfcs_purchasePlanCommonInfoTypeConfirmContactInfo confirmContactInfo { get { return this.confirmContactInfoField; } set { this.confirmContactInfoField = value; } }
}

/// <summary>
/// AnonymousType marks this as the inline content type of the planPeriod element, not a named
/// schema type. Both years are ints, always written.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanCommonInfoTypePlanPeriod
{
    private int firstYearField;
    private int secondYearField;

    public int firstYear { get { return this.firstYearField; } set { this.firstYearField = value; } }
    public int secondYear { get { return this.secondYearField; } set { this.secondYearField = value; } }
}

/// <summary>
/// Holds only the registration number, as raw text; this class enforces no format.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanCommonInfoTypeCustomerInfo
{
    private string regNumField;

    public string regNum { get { return this.regNumField; } set { this.regNumField = value; } }
}

/// <summary>
/// ownerRole uses a one-member enum, so any role text other than that member fails deserialization.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanCommonInfoTypeOwnerInfo
{
    private string regNumField;
    private zfcs_purchasePlanVersionOwnerRoleType ownerRoleField;

    public string regNum { get { return this.regNumField; } set { this.regNumField = value; } }
    public zfcs_purchasePlanVersionOwnerRoleType ownerRole { get { return this.ownerRoleField; } set { this.ownerRoleField = value; } }
}

/// <summary>
/// The names are declared first, last, middle here, while the confirm contact below starts with
/// lastName. Since declaration order is output order, reordering either class changes its XML.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanCommonInfoTypeResponsibleContactInfo
{
    private string firstNameField;
    private string lastNameField;
    private string middleNameField;

    public string firstName { get { return this.firstNameField; } set { this.firstNameField = value; } }
    public string lastName { get { return this.lastNameField; } set { this.lastNameField = value; } }
    public string middleName { get { return this.middleNameField; } set { this.middleNameField = value; } }
}

/// <summary>
/// Same three name fields plus a free-text position, all strings that are omitted when null.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanCommonInfoTypeConfirmContactInfo
{
    private string lastNameField;
    private string firstNameField;
    private string middleNameField;
    private string positionField;

    public string lastName { get { return this.lastNameField; } set { this.lastNameField = value; } }
    public string firstName { get { return this.firstNameField; } set { this.firstNameField = value; } }
    public string middleName { get { return this.middleNameField; } set { this.middleNameField = value; } }
    public string position { get { return this.positionField; } set { this.positionField = value; } }
}

/// <summary>
/// One position entry. localInfo uses the named AddInfo type, while the other four children use
/// inline anonymous types.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionType
{
    private zfcs_purchasePlanPositionTypeCommonInfo commonInfoField;
    private zfcs_purchasePlanPositionTypeFinanceInfo financeInfoField;
    private zfcs_purchasePlanAddInfoType localInfoField;
    private zfcs_purchasePlanPositionTypePurposeInfo purposeInfoField;
    private zfcs_purchasePlanPositionTypeBasementInfo basementInfoField;

    public zfcs_purchasePlanPositionTypeCommonInfo commonInfo { get { return this.commonInfoField; } set { this.commonInfoField = value; } }
    public zfcs_purchasePlanPositionTypeFinanceInfo financeInfo { get { return this.financeInfoField; } set { this.financeInfoField = value; } }
    public zfcs_purchasePlanAddInfoType localInfo { get { return this.localInfoField; } set { this.localInfoField = value; } }
    public zfcs_purchasePlanPositionTypePurposeInfo purposeInfo { get { return this.purposeInfoField; } set { this.purposeInfoField = value; } }
    public zfcs_purchasePlanPositionTypeBasementInfo basementInfo { get { return this.basementInfoField; } set { this.basementInfoField = value; } }
}

/// <summary>
/// Identification and status data for one position. Identifiers such as positionNumber and IKZ are
/// kept as strings, so their exact text, including any leading zeros, survives a round trip.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionTypeCommonInfo
{
    private string positionNumberField;
    private string iKZField;
    private string extNumberField;
    private int publishYearField;
    private string purchaseNumberField;
    private zfcs_purchasePlanKVRRefType kVRInfoField;
    private string purchaseObjectInfoField;
    private zfcs_purchasePlanPositionTypeCommonInfoExecution executionField;
    private zfcs_purchasePlanPositionTypeCommonInfoComplexityInfo complexityInfoField;
    private bool publicDiscussionField;
    private zfcs_purchasePlanPositionModificationStatusEnum positionModificationStatusField;
    private zfcs_purchasePlanPositionTypeCommonInfoPositionModification positionModificationField;
    private bool positionCanceledField;
    private bool positionCanceledFieldSpecified;

    public string positionNumber { get { return this.positionNumberField; } set { this.positionNumberField = value; } }
    public string IKZ { get { return this.iKZField; } set { this.iKZField = value; } }
    public string extNumber { get { return this.extNumberField; } set { this.extNumberField = value; } }
    /// <summary>
    /// Always written, 0 when unset.
    /// </summary>
    public int publishYear { get { return this.publishYearField; } set { this.publishYearField = value; } }
    public string purchaseNumber { get { return this.purchaseNumberField; } set { this.purchaseNumberField = value; } }
    /// <summary>
    /// Holds either a KVR reference or notSpecified text; zfcs_purchasePlanKVRRefType decides
    /// which.
    /// </summary>
    public zfcs_purchasePlanKVRRefType KVRInfo { get { return this.kVRInfoField; } set { this.kVRInfoField = value; } }
    public string purchaseObjectInfo { get { return this.purchaseObjectInfoField; } set { this.purchaseObjectInfoField = value; } }
    public zfcs_purchasePlanPositionTypeCommonInfoExecution execution { get { return this.executionField; } set { this.executionField = value; } }
    public zfcs_purchasePlanPositionTypeCommonInfoComplexityInfo complexityInfo { get { return this.complexityInfoField; } set { this.complexityInfoField = value; } }
    /// <summary>
    /// A plain bool with no Specified flag, so false is written explicitly when unset, unlike
    /// positionCanceled below.
    /// </summary>
    public bool publicDiscussion { get { return this.publicDiscussionField; } set { this.publicDiscussionField = value; } }
    /// <summary>
    /// Defaults to N, the enum's first member, and is always written.
    /// </summary>
    public zfcs_purchasePlanPositionModificationStatusEnum positionModificationStatus { get { return this.positionModificationStatusField; } set { this.positionModificationStatusField = value; } }
    public zfcs_purchasePlanPositionTypeCommonInfoPositionModification positionModification { get { return this.positionModificationField; } set { this.positionModificationField = value; } }
    public bool positionCanceled { get { return this.positionCanceledField; } set { this.positionCanceledField = value; } }
    /// <summary>
    /// Set this to true together with positionCanceled for the element to be written. On read,
    /// false here means the element was absent, not that its value was false.
    /// </summary>
    [XmlIgnore]
    public bool positionCanceledSpecified { get { return this.positionCanceledFieldSpecified; } set { this.positionCanceledFieldSpecified = value; } }
}

/// <summary>
/// Models an XML choice. On write the runtime type of Item picks the element: a zfcs_KVRRef is
/// written as KVR and a string as notSpecified. Any other type throws InvalidOperationException,
/// and null writes neither. On read, callers must type-test Item to learn which branch was present.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanKVRRefType
{
    private object itemField;

    [XmlElement("KVR", typeof(zfcs_KVRRef)), XmlElement("notSpecified", typeof(string))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
}

/// <summary>
/// Named type for the KVR branch; code and name are raw strings.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_KVRRef
{
    private string codeField;
    private string nameField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    public string name { get { return this.nameField; } set { this.nameField = value; } }
}

/// <summary>
/// Groups how often the purchase repeats with its start and end term.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionTypeCommonInfoExecution
{
    private zfcs_purchasePlanPeriodicityType periodicityField;
    private zfcs_purchasePlanPositionTypeCommonInfoExecutionTerm termField;

    public zfcs_purchasePlanPeriodicityType periodicity { get { return this.periodicityField; } set { this.periodicityField = value; } }
    public zfcs_purchasePlanPositionTypeCommonInfoExecutionTerm term { get { return this.termField; } set { this.termField = value; } }
}

/// <summary>
/// Choice between an enum value and free text. A boxed zfcs_purchasePlanPeriodicityTypeEnum is
/// written as periodicityType and a string as otherPeriodicity; any other type fails on write.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPeriodicityType
{
    private object itemField;

    [XmlElement("periodicityType", typeof(zfcs_purchasePlanPeriodicityTypeEnum)), XmlElement("otherPeriodicity", typeof(string))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
}

/// <summary>
/// Both dates are date-only and have no Specified flags, so each is always written.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionTypeCommonInfoExecutionTerm
{
    private DateTime startDateField;
    private DateTime endDateField;

    [XmlElement(DataType="date")]
    public DateTime startDate { get { return this.startDateField; } set { this.startDateField = value; } }
    [XmlElement(DataType="date")]
    public DateTime endDate { get { return this.endDateField; } set { this.endDateField = value; } }
}

/// <summary>
/// A single free-text field, omitted when null.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionTypeCommonInfoComplexityInfo
{
    private string addComplexityTextField;

    public string addComplexityText { get { return this.addComplexityTextField; } set { this.addComplexityTextField = value; } }
}

/// <summary>
/// decision, changeReason and description are written in that order, and each is left out when
/// null.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionTypeCommonInfoPositionModification
{
    private zfcs_purchasePlanPositionDecisionType decisionField;
    private zfcs_purchasePlanPositionChangeReasonRef changeReasonField;
    private string descriptionField;

    public zfcs_purchasePlanPositionDecisionType decision { get { return this.decisionField; } set { this.decisionField = value; } }
    public zfcs_purchasePlanPositionChangeReasonRef changeReason { get { return this.changeReasonField; } set { this.changeReasonField = value; } }
    public string description { get { return this.descriptionField; } set { this.descriptionField = value; } }
}

/// <summary>
/// All three alternative elements carry a bool, so the value's type cannot tell them apart.
/// XmlChoiceIdentifier makes the serializer take the element name from ItemElementName instead.
/// Writing therefore needs both properties: Item is the true or false content, and ItemElementName
/// says whether it is notSpecified, purchaseCanceled or purchaseChanged. The serializer requires
/// ItemChoiceType34 to have members matching those element names.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionDecisionType
{
    private bool itemField;
    private ItemChoiceType34 itemElementNameField;

    [XmlElement("notSpecified", typeof(bool)), XmlElement("purchaseCanceled", typeof(bool)), XmlElement("purchaseChanged", typeof(bool))]
    [XmlChoiceIdentifier("ItemElementName")]
    public bool Item { get { return this.itemField; } set { this.itemField = value; } }
    /// <summary>
    /// Filled on read from the element actually found. If it is left at its default on write, the
    /// enum's zero member decides which element is written.
    /// </summary>
    [XmlIgnore]
    public ItemChoiceType34 ItemElementName { get { return this.itemElementNameField; } set { this.itemElementNameField = value; } }
}

/// <summary>
/// Reference holding only a code string.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionChangeReasonRef
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

/// <summary>
/// The four amounts are raw strings, not numbers. Nothing is numerically checked on read, and
/// callers that sum them must parse them with a culture whose decimal separator matches the XML.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionTypeFinanceInfo
{
    private string currentYearField;
    private string firstYearField;
    private string secondYearField;
    private string subsecYearsField;

    public string currentYear { get { return this.currentYearField; } set { this.currentYearField = value; } }
    public string firstYear { get { return this.firstYearField; } set { this.firstYearField = value; } }
    public string secondYear { get { return this.secondYearField; } set { this.secondYearField = value; } }
    public string subsecYears { get { return this.subsecYearsField; } set { this.subsecYearsField = value; } }
}

/// <summary>
/// Named type used by a position's localInfo; one text field.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanAddInfoType
{
    private string addInfoField;

    public string addInfo { get { return this.addInfoField; } set { this.addInfoField = value; } }
}

/// <summary>
/// Three free-text fields, each omitted when null.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionTypePurposeInfo
{
    private string programStateNameField;
    private string eventNameField;
    private string expectedResultNameField;

    public string programStateName { get { return this.programStateNameField; } set { this.programStateNameField = value; } }
    public string eventName { get { return this.eventNameField; } set { this.eventNameField = value; } }
    public string expectedResultName { get { return this.expectedResultNameField; } set { this.expectedResultNameField = value; } }
}

/// <summary>
/// Item is a choice: a boxed bool writes noLegalActs, and a
/// zfcs_purchasePlanPositionTypeBasementInfoLegalActs writes legalActs. Because the two types
/// differ, no choice identifier is needed, and a null Item writes neither. basement follows the
/// choice because it is declared after it.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionTypeBasementInfo
{
    private object itemField;
    private string basementField;

    [XmlElement("noLegalActs", typeof(bool)), XmlElement("legalActs", typeof(zfcs_purchasePlanPositionTypeBasementInfoLegalActs))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
    public string basement { get { return this.basementField; } set { this.basementField = value; } }
}

/// <summary>
/// XmlElement on an array flattens it: each entry becomes a legalAct element directly inside
/// legalActs, with no extra wrapper.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanPositionTypeBasementInfoLegalActs
{
    private zfcs_purchasePlanLegalActsType[] legalActField;

    [XmlElement("legalAct")]
    public zfcs_purchasePlanLegalActsType[] legalAct { get { return this.legalActField; } set { this.legalActField = value; } }
}

/// <summary>
/// Choice between an act found in the registry and one that is not. The runtime type of Item picks
/// the element, and null writes neither.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanLegalActsType
{
    private object itemField;

    [XmlElement("existInRegulationRules", typeof(zfcs_purchasePlanLegalActsTypeExistInRegulationRules)), XmlElement("missingInRegulationRules", typeof(zfcs_purchasePlanLegalActsTypeMissingInRegulationRules))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
}

/// <summary>
/// Only this variant carries registryNum, and here actDate is optional through actDateSpecified.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanLegalActsTypeExistInRegulationRules
{
    private string registryNumField;
    private string actFullNameField;
    private DateTime actDateField;
    private bool actDateFieldSpecified;
    private string actNumberField;
    private string paragraphsField;

    public string registryNum { get { return this.registryNumField; } set { this.registryNumField = value; } }
    public string actFullName { get { return this.actFullNameField; } set { this.actFullNameField = value; } }
    [XmlElement(DataType="date")]
    public DateTime actDate { get { return this.actDateField; } set { this.actDateField = value; } }
    /// <summary>
    /// Must be true for actDate to be written. On read it is true only when the element was
    /// present.
    /// </summary>
    [XmlIgnore]
    public bool actDateSpecified { get { return this.actDateFieldSpecified; } set { this.actDateFieldSpecified = value; } }
    public string actNumber { get { return this.actNumberField; } set { this.actNumberField = value; } }
    public string paragraphs { get { return this.paragraphsField; } set { this.paragraphsField = value; } }
}

/// <summary>
/// Here actDate has no Specified flag, so it is always written, as 0001-01-01 when never set.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanLegalActsTypeMissingInRegulationRules
{
    private string actFullNameField;
    private DateTime actDateField;
    private string actNumberField;
    private string paragraphsField;

    public string actFullName { get { return this.actFullNameField; } set { this.actFullNameField = value; } }
    [XmlElement(DataType="date")]
    public DateTime actDate { get { return this.actDateField; } set { this.actDateField = value; } }
    public string actNumber { get { return this.actNumberField; } set { this.actNumberField = value; } }
    public string paragraphs { get { return this.paragraphsField; } set { this.paragraphsField = value; } }
}

/// <summary>
/// Groups purchases of one special type, given by a code and name reference, with their shared
/// basement info.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanSpecialPurchaseType
{
    private zfcs_purchasePlanSpecialPurchaseRef typeField;
    private zfcs_purchasePlanSpecialPurchaseTypePurchase[] purchasesField;
    private zfcs_purchasePlanSpecialPurchaseTypeBasementInfo basementInfoField;

    public zfcs_purchasePlanSpecialPurchaseRef type { get { return this.typeField; } set { this.typeField = value; } }
    /// <summary>
    /// Wrapped as purchases with one purchase child per entry. It follows the same null and empty
    /// rules as the root's positions.
    /// </summary>
    [XmlArrayItem("purchase", IsNullable=false)]
    public zfcs_purchasePlanSpecialPurchaseTypePurchase[] purchases { get { return this.purchasesField; } set { this.purchasesField = value; } }
    public zfcs_purchasePlanSpecialPurchaseTypeBasementInfo basementInfo { get { return this.basementInfoField; } set { this.basementInfoField = value; } }
}

[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanSpecialPurchaseRef
{
    private string codeField;
    private string nameField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    public string name { get { return this.nameField; } set { this.nameField = value; } }
}

/// <summary>
/// A lighter entry than a regular position. Here KVRInfo is declared before purchaseNumber, the
/// reverse of a position's common info, and that order is what gets written.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanSpecialPurchaseTypePurchase
{
    private string positionNumberField;
    private string iKZField;
    private string extNumberField;
    private int publishYearField;
    private zfcs_purchasePlanKVRRefType kVRInfoField;
    private string purchaseNumberField;
    private zfcs_purchasePlanSpecialPurchaseTypePurchaseFinanceInfo financeInfoField;
    private zfcs_purchasePlanPositionModificationStatusEnum positionModificationStatusField;

    public string positionNumber { get { return this.positionNumberField; } set { this.positionNumberField = value; } }
    public string IKZ { get { return this.iKZField; } set { this.iKZField = value; } }
    public string extNumber { get { return this.extNumberField; } set { this.extNumberField = value; } }
    public int publishYear { get { return this.publishYearField; } set { this.publishYearField = value; } }
    public zfcs_purchasePlanKVRRefType KVRInfo { get { return this.kVRInfoField; } set { this.kVRInfoField = value; } }
    public string purchaseNumber { get { return this.purchaseNumberField; } set { this.purchaseNumberField = value; } }
    public zfcs_purchasePlanSpecialPurchaseTypePurchaseFinanceInfo financeInfo { get { return this.financeInfoField; } set { this.financeInfoField = value; } }
    public zfcs_purchasePlanPositionModificationStatusEnum positionModificationStatus { get { return this.positionModificationStatusField; } set { this.positionModificationStatusField = value; } }
}

/// <summary>
/// Has the same four string amounts as zfcs_purchasePlanPositionTypeFinanceInfo but is a distinct
/// class, so changes to one do not reach the other.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanSpecialPurchaseTypePurchaseFinanceInfo
{
    private string currentYearField;
    private string firstYearField;
    private string secondYearField;
    private string subsecYearsField;

    public string currentYear { get { return this.currentYearField; } set { this.currentYearField = value; } }
    public string firstYear { get { return this.firstYearField; } set { this.firstYearField = value; } }
    public string secondYear { get { return this.secondYearField; } set { this.secondYearField = value; } }
    public string subsecYears { get { return this.subsecYearsField; } set { this.subsecYearsField = value; } }
}

/// <summary>
/// Unlike a position's basement info, the noLegalActs or legalActs choice comes last here, after
/// three text fields, following declaration order.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanSpecialPurchaseTypeBasementInfo
{
    private string programStateNameField;
    private string eventNameField;
    private string basementField;
    private object itemField;

    public string programStateName { get { return this.programStateNameField; } set { this.programStateNameField = value; } }
    public string eventName { get { return this.eventNameField; } set { this.eventNameField = value; } }
    public string basement { get { return this.basementField; } set { this.basementField = value; } }
    [XmlElement("noLegalActs", typeof(bool)), XmlElement("legalActs", typeof(zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
}

/// <summary>
/// Uses the same flattening as the position variant and holds the same
/// zfcs_purchasePlanLegalActsType entries.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs
{
    private zfcs_purchasePlanLegalActsType[] legalActField;

    [XmlElement("legalAct")]
    public zfcs_purchasePlanLegalActsType[] legalAct { get { return this.legalActField; } set { this.legalActField = value; } }
}

/// <summary>
/// Members are written and read as their names, and an unset field holds the first member. Renaming
/// a member changes the text written and accepted for it.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public enum zfcs_purchasePlanBasementEnum { PPF552, PPF1043 }

/// <summary>
/// Seven accepted texts, matched case-sensitively against member names when reading.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public enum zfcs_purchasePlanPeriodicityTypeEnum { W, B, M, Q, S, Y, T }

/// <summary>
/// Also referenced by the tender plan special purchases, so a change here affects both documents.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public enum zfcs_purchasePlanPositionModificationStatusEnum { N, E }

/// <summary>
/// A single member, used by the owner info of both the purchase plan and the tender plan.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public enum zfcs_purchasePlanVersionOwnerRoleType { CU }
