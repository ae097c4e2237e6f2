/*
 * Maps tender plan XML through XmlSerializer in the same way as the purchase plan classes, rooted
 * at zfcs_tenderPlan2017Type with a commonInfo header and wrapped arrays of positions and special
 * purchases. Positions go deeper: each carries common info, a choice between KTRUInfo and
 * purchaseObjectInfo, purchase conditions and foundations. Choices travel as object-typed Item or
 * Items properties whose runtime type picks the element name. A choice identifier is used only
 * where the alternatives share the bool type. The owner role enum, KVR reference, special purchase
 * reference and purchase plan modification status enum are reused from the purchase plan classes.
 */
using System;
using System.Xml.Serialization;

/// <summary>
/// Same shape as zfcs_purchasePlanType but with tender plan child types. Members are written in
/// declaration order, and every class carries the shared XmlType namespace.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017Type
{
    /// <summary>
    /// A long that defaults to 0. idFieldSpecified is what tells an absent id from a real zero.
    /// </summary>
    private long idField;
    private bool idFieldSpecified;
    private string planNumberField;
    private int versionNumberField;
    private zfcs_tenderPlan2017CommonInfoType commonInfoField;
    private zfcs_tenderPlan2017PositionType[] positionsField;
    private zfcs_tenderPlan2017SpecialPurchaseType[] specialPurchasesField;

    public long id { get { return this.idField; } set { this.idField = value; } }
    /// <summary>
    /// The serializer reads this flag by name. When it is false, id is left out; on read it becomes
    /// true only when an id element was found.
    /// </summary>
    [XmlIgnore]
    public bool idSpecified { get { return this.idFieldSpecified; } set { this.idFieldSpecified = value; } }
    public string planNumber { get { return this.planNumberField; } set { this.planNumberField = value; } }
    /// <summary>
    /// Always written, 0 when unset, since it has no Specified flag.
    /// </summary>
    public int versionNumber { get { return this.versionNumberField; } set { this.versionNumberField = value; } }
    public zfcs_tenderPlan2017CommonInfoType commonInfo { get { return this.commonInfoField; } set { this.commonInfoField = value; } }
    /// <summary>
    /// Written as a positions wrapper of position children. A null array omits the wrapper, an
    /// empty one writes it empty, and null entries are not written as xsi:nil.
    /// </summary>
    [XmlArrayItem("position", IsNullable=false)]
    public zfcs_tenderPlan2017PositionType[] positions { get { return this.positionsField; } set { this.positionsField = value; } }
    /// <summary>
    /// Same wrapper rules, with specialPurchase as the child name.
    /// </summary>
    [XmlArrayItem("specialPurchase", IsNullable=false)]
    public zfcs_tenderPlan2017SpecialPurchaseType[] specialPurchases { get { return this.specialPurchasesField; } set { this.specialPurchasesField = value; } }
}

/// <summary>
/// Header for the tender plan. base, purchasePlanNumber and year come before the dates, unlike the
/// purchase plan header, and declaration order is output order.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017CommonInfoType
{
    private zfcs_tenderPlan2017BasementEnum baseField;
    /// <summary>
    /// Links to a purchase plan by its number as plain text; nothing in these classes resolves the
    /// link.
    /// </summary>
    private string purchasePlanNumberField;
    private int yearField;
    private DateTime confirmDateField;
    private DateTime approveDateField;
    private bool approveDateFieldSpecified;
    private zfcs_tenderPlan2017CommonInfoTypeCustomerInfo customerInfoField;
    private zfcs_tenderPlan2017CommonInfoTypeOwnerInfo ownerInfoField;
    private zfcs_tenderPlan2017CommonInfoTypeResponsibleContactInfo responsibleContactInfoField;
    private zfcs_tenderPlan2017CommonInfoTypeConfirmContactInfo confirmContactInfoField;

    /// <summary>
    /// The enum has a single member, so PPF1043 is the only accepted text and also the default. The
    /// @ escapes the keyword, so the element is named base.
    /// </summary>
    public zfcs_tenderPlan2017BasementEnum @base { get { return this.baseField; } set { this.baseField = value; } }
    public string purchasePlanNumber { get { return this.purchasePlanNumberField; } set { this.purchasePlanNumberField = value; } }
    public int year { get { return this.yearField; } set { this.yearField = value; } }
    /// <summary>
    /// Only the date part is written, so any time of day is dropped. The date is always written, as
    /// 0001-01-01 if unset.
    /// </summary>
    [XmlElement(DataType="date")]
    public DateTime confirmDate { get { return this.confirmDateField; } set { this.confirmDateField = value; } }
    [XmlElement(DataType="date")]
    public DateTime approveDate { get { return this.approveDateField; } set { this.approveDateField = value; } }
    /// <summary>
    /// approveDate is written only when this is true. On read it reports whether the element
    /// existed.
    /// </summary>
    [XmlIgnore]
    public bool approveDateSpecified { get { return this.approveDateFieldSpecified; } set { this.approveDateFieldSpecified = value; } }
    public zfcs_tenderPlan2017CommonInfoTypeCustomerInfo customerInfo { get { return this.customerInfoField; } set { this.customerInfoField = value; } }
    public zfcs_tenderPlan2017CommonInfoTypeOwnerInfo ownerInfo { get { return this.ownerInfoField; } set { this.ownerInfoField = value; } }
    public zfcs_tenderPlan2017CommonInfoTypeResponsibleContactInfo responsibleContactInfo { get { return this.responsibleContactInfoField; } set { this.responsibleContactInfoField = value; } }
    public zfcs_tenderPlan2017CommonInfoTypeConfirmContactInfo confirmContactInfo { get { return this.confirmContactInfoField; } set { this.confirmContactInfoField = value; } }
}

[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017CommonInfoTypeCustomerInfo
{
    private string regNumField;

    public string regNum { get { return this.regNumField; } set { this.regNumField = value; } }
}

/// <summary>
/// ownerRole reuses the purchase plan's one-member owner role enum, so both documents accept the
/// same single value.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017CommonInfoTypeOwnerInfo
{
    private string regNumField;
    private zfcs_purchasePlanVersionOwnerRoleType ownerRoleField;

    public string regNum { get { return this.regNumField; } set { this.regNumField = value; } }
    public zfcs_purchasePlanVersionOwnerRoleType ownerRole { get { return this.ownerRoleField; } set { this.ownerRoleField = value; } }
}

/// <summary>
/// Three name strings, declared first, last, middle, and each omitted when null.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017CommonInfoTypeResponsibleContactInfo
{
    private string firstNameField;
    private string lastNameField;
    private string middleNameField;

    public string firstName { get { return this.firstNameField; } set { this.firstNameField = value; } }
    public string lastName { get { return this.lastNameField; } set { this.lastNameField = value; } }
    public string middleName { get { return this.middleNameField; } set { this.middleNameField = value; } }
}

/// <summary>
/// Starts with lastName and adds a position text, unlike the responsible contact above.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017CommonInfoTypeConfirmContactInfo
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
/// One tender plan position. Item holds one of KTRUInfo or purchaseObjectInfo, chosen on write by
/// its runtime type. On read, the branch can only be told apart by type-testing Item, and a null
/// Item writes neither.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionType
{
    private zfcs_tenderPlan2017PositionTypeCommonInfo commonInfoField;
    private object itemField;
    private zfcs_tenderPlan2017PositionTypePurchaseConditions purchaseConditionsField;
    private zfcs_tenderPlan2017PositionTypeFoundations foundationsField;

    public zfcs_tenderPlan2017PositionTypeCommonInfo commonInfo { get { return this.commonInfoField; } set { this.commonInfoField = value; } }
    /// <summary>
    /// Any type other than the two listed here throws InvalidOperationException on serialization.
    /// </summary>
    [XmlElement("KTRUInfo", typeof(zfcs_tenderPlan2017PositionTypeKTRUInfo)), XmlElement("purchaseObjectInfo", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfo))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
    public zfcs_tenderPlan2017PositionTypePurchaseConditions purchaseConditions { get { return this.purchaseConditionsField; } set { this.purchaseConditionsField = value; } }
    public zfcs_tenderPlan2017PositionTypeFoundations foundations { get { return this.foundationsField; } set { this.foundationsField = value; } }
}

/// <summary>
/// Unlike a purchase plan position, IKZ and purchaseNumber sit in a nested IKZInfo. The status enum
/// here is the tender plan's own zfcs_tenderPlan2017PositionModificationStatusEnum.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfo
{
    private string positionNumberField;
    private string extNumberField;
    private zfcs_tenderPlan2017PurchasePlanPositionRefType purchasePlanPositionInfoField;
    private zfcs_tenderPlan2017PositionTypeCommonInfoIKZInfo iKZInfoField;
    private zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfo positionInfoField;
    private zfcs_tenderPlan2017PositionTypeCommonInfoPlacingWayInfo placingWayInfoField;
    private zfcs_tenderPlan2017PositionTypeCommonInfoFinanceInfo financeInfoField;
    private zfcs_tenderPlan2017PositionTypeCommonInfoPublicDiscussionInfo publicDiscussionInfoField;
    private zfcs_tenderPlan2017PositionModificationStatusEnum positionModificationStatusField;
    private zfcs_tenderPlan2017PositionTypeCommonInfoPositionModification positionModificationField;

    public string positionNumber { get { return this.positionNumberField; } set { this.positionNumberField = value; } }
    public string extNumber { get { return this.extNumberField; } set { this.extNumberField = value; } }
    /// <summary>
    /// Points back to a purchase plan position by its purchase plan IKZ and extNumber text.
    /// </summary>
    public zfcs_tenderPlan2017PurchasePlanPositionRefType purchasePlanPositionInfo { get { return this.purchasePlanPositionInfoField; } set { this.purchasePlanPositionInfoField = value; } }
    public zfcs_tenderPlan2017PositionTypeCommonInfoIKZInfo IKZInfo { get { return this.iKZInfoField; } set { this.iKZInfoField = value; } }
    public zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfo positionInfo { get { return this.positionInfoField; } set { this.positionInfoField = value; } }
    public zfcs_tenderPlan2017PositionTypeCommonInfoPlacingWayInfo placingWayInfo { get { return this.placingWayInfoField; } set { this.placingWayInfoField = value; } }
    public zfcs_tenderPlan2017PositionTypeCommonInfoFinanceInfo financeInfo { get { return this.financeInfoField; } set { this.financeInfoField = value; } }
    public zfcs_tenderPlan2017PositionTypeCommonInfoPublicDiscussionInfo publicDiscussionInfo { get { return this.publicDiscussionInfoField; } set { this.publicDiscussionInfoField = value; } }
    /// <summary>
    /// Always written, and defaults to N, the first enum member.
    /// </summary>
    public zfcs_tenderPlan2017PositionModificationStatusEnum positionModificationStatus { get { return this.positionModificationStatusField; } set { this.positionModificationStatusField = value; } }
    public zfcs_tenderPlan2017PositionTypeCommonInfoPositionModification positionModification { get { return this.positionModificationField; } set { this.positionModificationField = value; } }
}

/// <summary>
/// Named reference type, shared by positions and special purchases in this file; both fields are
/// plain strings.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PurchasePlanPositionRefType
{
    private string purchasePlanIKZField;
    private string extNumberField;

    public string purchasePlanIKZ { get { return this.purchasePlanIKZField; } set { this.purchasePlanIKZField = value; } }
    public string extNumber { get { return this.extNumberField; } set { this.extNumberField = value; } }
}

/// <summary>
/// Pairs the position's IKZ with its purchaseNumber, both kept as text.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoIKZInfo
{
    private string iKZField;
    private string purchaseNumberField;

    public string IKZ { get { return this.iKZField; } set { this.iKZField = value; } }
    public string purchaseNumber { get { return this.purchaseNumberField; } set { this.purchaseNumberField = value; } }
}

/// <summary>
/// Names the purchase object and gives two year-and-month terms, each omitted when null.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfo
{
    private string purchaseObjectNameField;
    private zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfoPlacingNotificationTerm placingNotificationTermField;
    private zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfoEndContratProcedureTerm endContratProcedureTermField;

    public string purchaseObjectName { get { return this.purchaseObjectNameField; } set { this.purchaseObjectNameField = value; } }
    public zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfoPlacingNotificationTerm placingNotificationTerm { get { return this.placingNotificationTermField; } set { this.placingNotificationTermField = value; } }
    public zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfoEndContratProcedureTerm endContratProcedureTerm { get { return this.endContratProcedureTermField; } set { this.endContratProcedureTermField = value; } }
}

/// <summary>
/// year is an int and month an sbyte, so month accepts -128 to 127. For example, 12 reads fine,
/// while 200 in the XML makes deserialization throw. Both are always written, as 0 when unset.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfoPlacingNotificationTerm
{
    private int yearField;
    private sbyte monthField;

    public int year { get { return this.yearField; } set { this.yearField = value; } }
    public sbyte month { get { return this.monthField; } set { this.monthField = value; } }
}

/// <summary>
/// Has the same year and month shape as the notification term, but is a separate class, so the two
/// cannot be assigned to each other.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfoEndContratProcedureTerm
{
    private int yearField;
    private sbyte monthField;

    public int year { get { return this.yearField; } set { this.yearField = value; } }
    public sbyte month { get { return this.monthField; } set { this.monthField = value; } }
}

/// <summary>
/// Wraps the placing way reference, which is omitted when null.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoPlacingWayInfo
{
    private zfcs_placingWayType placingWayField;

    public zfcs_placingWayType placingWay { get { return this.placingWayField; } set { this.placingWayField = value; } }
}

/// <summary>
/// Reference holding only a code string.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_placingWayType
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

/// <summary>
/// The plan payments breakdown, followed by two text fields. maxPrice is a string, so it is not
/// parsed or range-checked on read.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoFinanceInfo
{
    private zfcs_tenderPlan2017PositionTypeCommonInfoFinanceInfoPlanPayments planPaymentsField;
    private string contractPriceFeaturesField;
    private string maxPriceField;

    public zfcs_tenderPlan2017PositionTypeCommonInfoFinanceInfoPlanPayments planPayments { get { return this.planPaymentsField; } set { this.planPaymentsField = value; } }
    public string contractPriceFeatures { get { return this.contractPriceFeaturesField; } set { this.contractPriceFeaturesField = value; } }
    public string maxPrice { get { return this.maxPriceField; } set { this.maxPriceField = value; } }
}

/// <summary>
/// Four string amounts, in contrast to zfcs_tenderPlan2017NumberType, which holds its four amounts
/// as decimals.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoFinanceInfoPlanPayments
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
/// A single free-text field.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoPublicDiscussionInfo
{
    private string publicDiscussionTextField;

    public string publicDiscussionText { get { return this.publicDiscussionTextField; } set { this.publicDiscussionTextField = value; } }
}

/// <summary>
/// description comes first and decision last here, the reverse of the purchase plan modification
/// block, following declaration order.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoPositionModification
{
    private string descriptionField;
    private zfcs_tenderPlan2017PositionChangeReasonRef changeReasonField;
    private zfcs_tenderPlan2017PositionTypeCommonInfoPositionModificationDecision decisionField;

    public string description { get { return this.descriptionField; } set { this.descriptionField = value; } }
    public zfcs_tenderPlan2017PositionChangeReasonRef changeReason { get { return this.changeReasonField; } set { this.changeReasonField = value; } }
    public zfcs_tenderPlan2017PositionTypeCommonInfoPositionModificationDecision decision { get { return this.decisionField; } set { this.decisionField = value; } }
}

/// <summary>
/// A change reason given only by its code string.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionChangeReasonRef
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

/// <summary>
/// Both alternatives carry a bool, so ItemElementName, through XmlChoiceIdentifier, supplies the
/// element name. Unlike the purchase plan decision there is no notSpecified branch, and it uses its
/// own enum type, ItemChoiceType37.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeCommonInfoPositionModificationDecision
{
    private bool itemField;
    private ItemChoiceType37 itemElementNameField;

    [XmlElement("purchaseCanceled", typeof(bool)), XmlElement("purchaseChanged", typeof(bool))]
    [XmlChoiceIdentifier("ItemElementName")]
    public bool Item { get { return this.itemField; } set { this.itemField = value; } }
    /// <summary>
    /// Set on read from the element found. On write it must name purchaseCanceled or
    /// purchaseChanged alongside the Item value.
    /// </summary>
    [XmlIgnore]
    public ItemChoiceType37 ItemElementName { get { return this.itemElementNameField; } set { this.itemElementNameField = value; } }
}

/// <summary>
/// Items is an ordered mixed list. Each entry's runtime type picks its element name, and array
/// order is element order in the XML. On read, entries arrive in document order, so consumers must
/// type-test each one rather than rely on its index.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeKTRUInfo
{
    private object[] itemsField;

    [XmlElement("productsSpecification", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification)), XmlElement("OKEI", typeof(zfcs_OKEIRef)), XmlElement("quantity", typeof(zfcs_tenderPlan2017NumberType)), XmlElement("quantityUndefined", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined))]
    public object[] Items { get { return this.itemsField; } set { this.itemsField = value; } }
}

/// <summary>
/// Uses the same attribute set as KTRUInfo. Only the class tells which branch of the position
/// choice was present, so moving content between them means copying Items into the other class.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseObjectInfo
{
    private object[] itemsField;

    [XmlElement("productsSpecification", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification)), XmlElement("OKEI", typeof(zfcs_OKEIRef)), XmlElement("quantity", typeof(zfcs_tenderPlan2017NumberType)), XmlElement("quantityUndefined", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined))]
    public object[] Items { get { return this.itemsField; } set { this.itemsField = value; } }
}

/// <summary>
/// Flattened array: each entry is written as a product element directly inside
/// productsSpecification.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification
{
    private zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProduct[] productField;

    [XmlElement("product")]
    public zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProduct[] product { get { return this.productField; } set { this.productField = value; } }
}

/// <summary>
/// OKPD2 reference, name and characteristics text, then an Items list that mixes OKEI, quantity and
/// quantityUndefined in document order.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProduct
{
    private zfcs_OKPD2Ref oKPD2Field;
    private string productNameField;
    private string funcCharacteristicsField;
    private object[] itemsField;

    public zfcs_OKPD2Ref OKPD2 { get { return this.oKPD2Field; } set { this.oKPD2Field = value; } }
    public string productName { get { return this.productNameField; } set { this.productNameField = value; } }
    public string funcCharacteristics { get { return this.funcCharacteristicsField; } set { this.funcCharacteristicsField = value; } }
    /// <summary>
    /// Only the listed classes are accepted. This list requires the product-level QuantityUndefined
    /// class, and passing the object-level one throws on write.
    /// </summary>
    [XmlElement("OKEI", typeof(zfcs_OKEIRef)), XmlElement("quantity", typeof(zfcs_tenderPlan2017NumberType)), XmlElement("quantityUndefined", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProductQuantityUndefined))]
    public object[] Items { get { return this.itemsField; } set { this.itemsField = value; } }
}

/// <summary>
/// Product-level undefined quantity: a single price string. It is distinct from the object-level
/// class below even though the shape is the same.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProductQuantityUndefined
{
    private string priceField;

    public string price { get { return this.priceField; } set { this.priceField = value; } }
}

/// <summary>
/// Object-level undefined quantity, used by the KTRUInfo and purchaseObjectInfo Items lists.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined
{
    private string priceField;

    public string price { get { return this.priceField; } set { this.priceField = value; } }
}

/// <summary>
/// Reference holding only a code string.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_OKPD2Ref
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

/// <summary>
/// Reference holding only a code string, used by both position-level and product-level Items lists.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_OKEIRef
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

/// <summary>
/// Unlike the string amount fields, these four values are decimals. Reading parses them, and
/// malformed text throws. All four are always written, as 0 when unset.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017NumberType
{
    private decimal currentYearField;
    private decimal firstYearField;
    private decimal secondYearField;
    private decimal subsecYearsField;

    public decimal currentYear { get { return this.currentYearField; } set { this.currentYearField = value; } }
    public decimal firstYear { get { return this.firstYearField; } set { this.firstYearField = value; } }
    public decimal secondYear { get { return this.secondYearField; } set { this.secondYearField = value; } }
    public decimal subsecYears { get { return this.subsecYearsField; } set { this.subsecYearsField = value; } }
}

/// <summary>
/// Groups the financial, advance, schedule, preference and bank support conditions of one position.
/// Each block is omitted when null.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseConditions
{
    private zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseFinCondition purchaseFinConditionField;
    private zfcs_tenderPlan2017PositionTypePurchaseConditionsContractFinCondition contractFinConditionField;
    private zfcs_tenderPlan2017PositionTypePurchaseConditionsAdvanceFinCondition advanceFinConditionField;
    private zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraph purchaseGraphField;
    /// <summary>
    /// Written as preferensesRequirements with preferenseRequirement children, spelled as they
    /// stand.
    /// </summary>
    private zfcs_tenderPlan2017PrefsReqsType[] preferensesRequirementsField;
    private zfcs_tenderPlan2017PositionTypePurchaseConditionsBankSupportInfo bankSupportInfoField;

    public zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseFinCondition purchaseFinCondition { get { return this.purchaseFinConditionField; } set { this.purchaseFinConditionField = value; } }
    public zfcs_tenderPlan2017PositionTypePurchaseConditionsContractFinCondition contractFinCondition { get { return this.contractFinConditionField; } set { this.contractFinConditionField = value; } }
    public zfcs_tenderPlan2017PositionTypePurchaseConditionsAdvanceFinCondition advanceFinCondition { get { return this.advanceFinConditionField; } set { this.advanceFinConditionField = value; } }
    public zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraph purchaseGraph { get { return this.purchaseGraphField; } set { this.purchaseGraphField = value; } }
    [XmlArrayItem("preferenseRequirement", IsNullable=false)]
    public zfcs_tenderPlan2017PrefsReqsType[] preferensesRequirements { get { return this.preferensesRequirementsField; } set { this.preferensesRequirementsField = value; } }
    public zfcs_tenderPlan2017PositionTypePurchaseConditionsBankSupportInfo bankSupportInfo { get { return this.bankSupportInfoField; } set { this.bankSupportInfoField = value; } }
}

/// <summary>
/// A single amount kept as text.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseFinCondition
{
    private string amountField;

    public string amount { get { return this.amountField; } set { this.amountField = value; } }
}

/// <summary>
/// A single amount kept as text, in a class separate from the purchase one.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseConditionsContractFinCondition
{
    private string amountField;

    public string amount { get { return this.amountField; } set { this.amountField = value; } }
}

/// <summary>
/// amount is text, while amountInPercents is a double guarded by a Specified flag, so one can be
/// written without the other.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseConditionsAdvanceFinCondition
{
    private string amountField;
    private double amountInPercentsField;
    private bool amountInPercentsFieldSpecified;

    public string amount { get { return this.amountField; } set { this.amountField = value; } }
    public double amountInPercents { get { return this.amountInPercentsField; } set { this.amountInPercentsField = value; } }
    /// <summary>
    /// Must be true for amountInPercents to be written. For example, 30 is written as 30, and a
    /// fraction such as 0.1 is held as the nearest binary double.
    /// </summary>
    [XmlIgnore]
    public bool amountInPercentsSpecified { get { return this.amountInPercentsFieldSpecified; } set { this.amountInPercentsFieldSpecified = value; } }
}

/// <summary>
/// Periodicity choice plus a plannedPeriod text.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraph
{
    private zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraphPeriodicity periodicityField;
    private string plannedPeriodField;

    public zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraphPeriodicity periodicity { get { return this.periodicityField; } set { this.periodicityField = value; } }
    public string plannedPeriod { get { return this.plannedPeriodField; } set { this.plannedPeriodField = value; } }
}

/// <summary>
/// Choice between a boxed zfcs_tenderPlan2017PeriodicityTypeEnum, written as periodicityType, and a
/// string, written as otherPeriodicity. This enum differs in members from the purchase plan
/// periodicity enum, so the two cannot be exchanged by name.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraphPeriodicity
{
    private object itemField;

    [XmlElement("periodicityType", typeof(zfcs_tenderPlan2017PeriodicityTypeEnum)), XmlElement("otherPeriodicity", typeof(string))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
}

/// <summary>
/// Item is object-typed but lists only string under addInfo. Any non-string value throws on write,
/// and null leaves addInfo out.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PrefsReqsType
{
    private string shortNameField;
    private object itemField;

    public string shortName { get { return this.shortNameField; } set { this.shortNameField = value; } }
    [XmlElement("addInfo", typeof(string))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
}

/// <summary>
/// A single free-text field.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypePurchaseConditionsBankSupportInfo
{
    private string bankSupportTextField;

    public string bankSupportText { get { return this.bankSupportTextField; } set { this.bankSupportTextField = value; } }
}

/// <summary>
/// Two wrapped foundation arrays around a placing way text, written in declaration order.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PositionTypeFoundations
{
    private zfcs_tenderPlan2017MethodPriceFoundationType[] methodsFoundationField;
    private string placingWayFoundationTextField;
    private zfcs_tenderPlan2017PrefsReqsFoundationType[] requirementsFoundationField;

    /// <summary>
    /// Each entry is written as a methodFoundation child inside methodsFoundation.
    /// </summary>
    [XmlArrayItem("methodFoundation", IsNullable=false)]
    public zfcs_tenderPlan2017MethodPriceFoundationType[] methodsFoundation { get { return this.methodsFoundationField; } set { this.methodsFoundationField = value; } }
    public string placingWayFoundationText { get { return this.placingWayFoundationTextField; } set { this.placingWayFoundationTextField = value; } }
    [XmlArrayItem("requirementFoundation", IsNullable=false)]
    public zfcs_tenderPlan2017PrefsReqsFoundationType[] requirementsFoundation { get { return this.requirementsFoundationField; } set { this.requirementsFoundationField = value; } }
}

/// <summary>
/// Item is a choice: a boxed zfcs_tenderPlan2017FoundMethodsEnum writes methodPriceFoundation, and
/// a zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22 writes the other element. Both
/// are followed by the explanatory text.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017MethodPriceFoundationType
{
    private object itemField;
    private string methodPriceFoundationTextField;

    [XmlElement("methodPriceFoundation", typeof(zfcs_tenderPlan2017FoundMethodsEnum)), XmlElement("methodNotCh1St22", typeof(zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
    public string methodPriceFoundationText { get { return this.methodPriceFoundationTextField; } set { this.methodPriceFoundationTextField = value; } }
}

/// <summary>
/// Two text fields, used only as the second branch of the method choice.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22
{
    private string inabilityFoundationTextField;
    private string nameField;

    public string inabilityFoundationText { get { return this.inabilityFoundationTextField; } set { this.inabilityFoundationTextField = value; } }
    public string name { get { return this.nameField; } set { this.nameField = value; } }
}

/// <summary>
/// Here addInfo is a plain string property, not the object-typed choice used in
/// zfcs_tenderPlan2017PrefsReqsType.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PrefsReqsFoundationType
{
    private string shortNameField;
    private string addInfoField;
    private string requirementFoundationTextField;

    public string shortName { get { return this.shortNameField; } set { this.shortNameField = value; } }
    public string addInfo { get { return this.addInfoField; } set { this.addInfoField = value; } }
    public string requirementFoundationText { get { return this.requirementFoundationTextField; } set { this.requirementFoundationTextField = value; } }
}

/// <summary>
/// Reuses the purchase plan's special purchase reference for type and adds its own wrapped
/// methodsFoundation list.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017SpecialPurchaseType
{
    private zfcs_purchasePlanSpecialPurchaseRef typeField;
    private zfcs_tenderPlan2017SpecialPurchaseTypePurchase[] purchasesField;
    private zfcs_tenderPlan2017MethodPriceFoundationType[] methodsFoundationField;

    public zfcs_purchasePlanSpecialPurchaseRef type { get { return this.typeField; } set { this.typeField = value; } }
    [XmlArrayItem("purchase", IsNullable=false)]
    public zfcs_tenderPlan2017SpecialPurchaseTypePurchase[] purchases { get { return this.purchasesField; } set { this.purchasesField = value; } }
    [XmlArrayItem("methodFoundation", IsNullable=false)]
    public zfcs_tenderPlan2017MethodPriceFoundationType[] methodsFoundation { get { return this.methodsFoundationField; } set { this.methodsFoundationField = value; } }
}

/// <summary>
/// Reuses the purchase plan KVR reference type and modification status enum, not the tender plan
/// enum used by regular positions.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017SpecialPurchaseTypePurchase
{
    private string positionNumberField;
    private string iKZField;
    private string extNumberField;
    private zfcs_tenderPlan2017PurchasePlanPositionRefType purchasePlanPositionInfoField;
    private string purchaseNumberField;
    /// <summary>
    /// Year finances are held as raw text and not parsed.
    /// </summary>
    private string yearFinancesField;
    private zfcs_purchasePlanKVRRefType kVRInfoField;
    private zfcs_purchasePlanPositionModificationStatusEnum positionModificationStatusField;

    public string positionNumber { get { return this.positionNumberField; } set { this.positionNumberField = value; } }
    public string IKZ { get { return this.iKZField; } set { this.iKZField = value; } }
    public string extNumber { get { return this.extNumberField; } set { this.extNumberField = value; } }
    public zfcs_tenderPlan2017PurchasePlanPositionRefType purchasePlanPositionInfo { get { return this.purchasePlanPositionInfoField; } set { this.purchasePlanPositionInfoField = value; } }
    public string purchaseNumber { get { return this.purchaseNumberField; } set { this.purchaseNumberField = value; } }
    public string yearFinances { get { return this.yearFinancesField; } set { this.yearFinancesField = value; } }
    public zfcs_purchasePlanKVRRefType KVRInfo { get { return this.kVRInfoField; } set { this.kVRInfoField = value; } }
    /// <summary>
    /// Assigning a zfcs_tenderPlan2017PositionModificationStatusEnum value here needs a cast. Both
    /// enums declare N then E, so a cast maps 0 to N and 1 to E.
    /// </summary>
    public zfcs_purchasePlanPositionModificationStatusEnum positionModificationStatus { get { return this.positionModificationStatusField; } set { this.positionModificationStatusField = value; } }
}

/// <summary>
/// A single member, so any other base text fails deserialization.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public enum zfcs_tenderPlan2017BasementEnum { PPF1043 }

/// <summary>
/// Five accepted texts for the price method choice, matched case-sensitively by member name.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public enum zfcs_tenderPlan2017FoundMethodsEnum { C, R, T, D, E }

/// <summary>
/// Seven accepted texts. This set includes D and omits T, compared with the purchase plan
/// periodicity enum.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public enum zfcs_tenderPlan2017PeriodicityTypeEnum { D, W, B, M, Q, S, Y }

/// <summary>
/// Same members in the same order as zfcs_purchasePlanPositionModificationStatusEnum, but a
/// separate type used only by tender plan positions.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public enum zfcs_tenderPlan2017PositionModificationStatusEnum { N, E }
