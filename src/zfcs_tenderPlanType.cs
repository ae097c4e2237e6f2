/*
 * Maps a plan document and its change message onto classes that XmlSerializer reads and writes.
 * Each class only holds private backing fields behind public get/set properties, with no checks or
 * logic. Data enters at the tenderPlanChange root, passes through zfcs_tenderPlanChangeType and
 * reaches the positions array; the position, product and condition classes are shared with
 * zfcs_tenderPlanType. Element names come from property names or XmlElement/XmlArrayItem
 * attributes, so renaming a property changes the XML it maps to. Object-typed or enum-paired
 * properties let one slot hold one of several alternative elements.
 */
using System;
using System.Xml.Serialization;

/// <summary>
/// Serializable serves runtime serialization only. XmlSerializer does not need it; it relies on the
/// implicit public parameterless constructor and the public read/write properties. XmlType puts the
/// type in the namespace that nearly every class here shares.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanType
{
    private zfcs_tenderPlanTypeCommonInfo commonInfoField;
    private zfcs_userTenderPlanType responsibleContactInfoField;
    private zfcs_tenderPlanTypeProvidedPurchases providedPurchasesField;

    public zfcs_tenderPlanTypeCommonInfo commonInfo { get { return this.commonInfoField; } set { this.commonInfoField = value; } }
    public zfcs_userTenderPlanType responsibleContactInfo { get { return this.responsibleContactInfoField; } set { this.responsibleContactInfoField = value; } }
    public zfcs_tenderPlanTypeProvidedPurchases providedPurchases { get { return this.providedPurchasesField; } set { this.providedPurchasesField = value; } }
}

/// <summary>
/// AnonymousType gives the class no named schema type; it exists only as the content of its
/// parent's commonInfo element.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanTypeCommonInfo
{
    /// <summary>
    /// id, versionNumber, year and confirmDate are value types with no companion Specified flag.
    /// They are written on every serialization, and a missing element leaves them at 0 or
    /// DateTime.MinValue after reading, which cannot be told apart from an explicit zero.
    /// </summary>
    private long idField;
    private string planNumberField;
    private int versionNumberField;
    private int yearField;
    private string descriptionField;
    /// <summary>
    /// The serializer writes this in xs:dateTime form. The value's DateTimeKind decides the suffix:
    /// Utc adds Z, Local adds an offset, and Unspecified adds nothing.
    /// </summary>
    private DateTime confirmDateField;

    public long id { get { return this.idField; } set { this.idField = value; } }
    public string planNumber { get { return this.planNumberField; } set { this.planNumberField = value; } }
    public int versionNumber { get { return this.versionNumberField; } set { this.versionNumberField = value; } }
    public int year { get { return this.yearField; } set { this.yearField = value; } }
    public string description { get { return this.descriptionField; } set { this.descriptionField = value; } }
    public DateTime confirmDate { get { return this.confirmDateField; } set { this.confirmDateField = value; } }
}

/// <summary>
/// Contact person details, reused by both the full plan and the change message. Every field is an
/// optional string that is omitted when null.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_userTenderPlanType
{
    private string firstNameField;
    private string lastNameField;
    private string middleNameField;
    private string phoneField;
    private string faxField;
    private string emailField;

    public string firstName { get { return this.firstNameField; } set { this.firstNameField = value; } }
    public string lastName { get { return this.lastNameField; } set { this.lastNameField = value; } }
    public string middleName { get { return this.middleNameField; } set { this.middleNameField = value; } }
    public string phone { get { return this.phoneField; } set { this.phoneField = value; } }
    public string fax { get { return this.faxField; } set { this.faxField = value; } }
    public string email { get { return this.emailField; } set { this.emailField = value; } }
}

/// <summary>
/// Purchase section of the full plan. Unlike the change variant, it carries finalPositions next to
/// the positions list.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanTypeProvidedPurchases
{
    private zfcs_tenderPlanPositionType[] positionsField;
    private zfcs_tenderPlanFinalPositionsType finalPositionsField;

    /// <summary>
    /// XmlArrayItem writes the array as a positions wrapper element with one position child per
    /// entry. IsNullable=false means a null entry is not written as an xsi:nil element.
    /// </summary>
    [XmlArrayItem("position", IsNullable=false)]
    public zfcs_tenderPlanPositionType[] positions { get { return this.positionsField; } set { this.positionsField = value; } }
    /// <summary>
    /// A null finalPositions produces no element, and an input without one leaves it null.
    /// </summary>
    public zfcs_tenderPlanFinalPositionsType finalPositions { get { return this.finalPositionsField; } set { this.finalPositionsField = value; } }
}

/// <summary>
/// The totals section is made of four independent optional parts, each null when its element is
/// absent.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanFinalPositionsType
{
    private zfcs_tenderPlanFinalPositionsTypeOutcomeIndicators outcomeIndicatorsField;
    private zfcs_tenderPlanFinalPositionsTypePurchase83 purchase83Field;
    private zfcs_tenderPlanFinalPositionsTypePurchase83st544 purchase83st544Field;
    private zfcs_tenderPlanFinalPositionsTypePurchase93 purchase93Field;

    public zfcs_tenderPlanFinalPositionsTypeOutcomeIndicators outcomeIndicators { get { return this.outcomeIndicatorsField; } set { this.outcomeIndicatorsField = value; } }
    public zfcs_tenderPlanFinalPositionsTypePurchase83 purchase83 { get { return this.purchase83Field; } set { this.purchase83Field = value; } }
    public zfcs_tenderPlanFinalPositionsTypePurchase83st544 purchase83st544 { get { return this.purchase83st544Field; } set { this.purchase83st544Field = value; } }
    public zfcs_tenderPlanFinalPositionsTypePurchase93 purchase93 { get { return this.purchase93Field; } set { this.purchase93Field = value; } }
}

/// <summary>
/// Wraps a single optional medicine element under purchase83.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanFinalPositionsTypePurchase83
{
    private zfcs_tenderPlanFinalPositionsTypePurchase83Medicine medicineField;

    public zfcs_tenderPlanFinalPositionsTypePurchase83Medicine medicine { get { return this.medicineField; } set { this.medicineField = value; } }
}

/// <summary>
/// Pairs two choice slots: Item takes a KBKs or KBKs2016 element, and Item1 takes a KVRs or KOSGUs
/// element. On reading, the element name decides which class is created; on writing, the runtime
/// type of the stored object decides the element name.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanContextType
{
    private object itemField;
    private object item1Field;

    /// <summary>
    /// Only instances of the two listed classes may be stored here. Any other type makes
    /// serialization fail, because the serializer has no element name for it; null writes nothing.
    /// </summary>
    [XmlElement("KBKs", typeof(zfcs_tenderPlanTotalPositionKBKsType)), XmlElement("KBKs2016", typeof(zfcs_tenderPlanTotalPositionKBK2016sType))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
    /// <summary>
    /// Same rule as Item: the value must be a KVRs or KOSGUs class instance, or null.
    /// </summary>
    [XmlElement("KVRs", typeof(zfcs_tenderPlanTotalPositionKVRsType)), XmlElement("KOSGUs", typeof(zfcs_tenderPlanTotalPositionKOSGUsType))]
    public object Item1 { get { return this.item1Field; } set { this.item1Field = value; } }
}

/// <summary>
/// The entries are written as repeated KBK elements directly inside the parent, with no extra
/// wrapper.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanTotalPositionKBKsType
{
    private zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kBKField;

    /// <summary>
    /// XmlElement on an array flattens it, so each entry becomes a sibling KBK element.
    /// XmlArrayItem, used elsewhere here, would add a wrapper instead.
    /// </summary>
    [XmlElement("KBK")]
    public zfcs_tenderPlanTotalPositionKBKsTypeKBK[] KBK { get { return this.kBKField; } set { this.kBKField = value; } }
}

/// <summary>
/// code and amount are both strings, so the amount text is carried unchanged and never parsed as a
/// number. Code that totals amounts has to parse them itself.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanTotalPositionKBKsTypeKBK
{
    private string codeField;
    private string amountField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    public string amount { get { return this.amountField; } set { this.amountField = value; } }
}

/// <summary>
/// One plan position, shared by the full plan and the change message. It holds header data, a
/// products list wrapped in a products element, and purchase conditions.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionType
{
    private zfcs_tenderPlanPositionTypeCommonInfo commonInfoField;
    private zfcs_tenderPlanPositionTypeProduct[] productsField;
    private zfcs_tenderPlanPositionTypePurchaseConditions purchaseConditionsField;

    public zfcs_tenderPlanPositionTypeCommonInfo commonInfo { get { return this.commonInfoField; } set { this.commonInfoField = value; } }
    /// <summary>
    /// Each entry becomes a product element inside the products wrapper; null entries are not
    /// written as nil elements.
    /// </summary>
    [XmlArrayItem("product", IsNullable=false)]
    public zfcs_tenderPlanPositionTypeProduct[] products { get { return this.productsField; } set { this.productsField = value; } }
    public zfcs_tenderPlanPositionTypePurchaseConditions purchaseConditions { get { return this.purchaseConditionsField; } set { this.purchaseConditionsField = value; } }
}

/// <summary>
/// Position header. extNumber and features111 are value types written on every serialization, while
/// the two code-list choices sit in the object-typed Item and Item1.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionTypeCommonInfo
{
    private string positionNumberField;
    /// <summary>
    /// Reads as 0 when its element is missing.
    /// </summary>
    private int extNumberField;
    private string orderNumberField;
    private object itemField;
    private object item1Field;
    private zfcs_tenderPlanPositionTypeCommonInfoOKVEDs oKVEDsField;
    private string contractSubjectNameField;
    private string legalActRequisitesField;
    /// <summary>
    /// Kept as a string, so the price text passes through without numeric conversion or rounding.
    /// </summary>
    private string contractMaxPriceField;
    private zfcs_currencyRef contractCurrencyField;
    private zfcs_placingWayType placingWayField;
    private bool features111Field;
    private zfcs_tenderPlanPositionTypeCommonInfoPositionModification positionModificationField;

    public string positionNumber { get { return this.positionNumberField; } set { this.positionNumberField = value; } }
    public int extNumber { get { return this.extNumberField; } set { this.extNumberField = value; } }
    public string orderNumber { get { return this.orderNumberField; } set { this.orderNumberField = value; } }
    /// <summary>
    /// There are four alternatives: two flat lists with one amount per code, and two per-year
    /// lists. For example, a zfcs_PositionKBKsYearsType instance is written as KBKsYears, and a
    /// KBKsYears element on input produces that class. Storing any other type fails serialization.
    /// </summary>
    [XmlElement("KBKs", typeof(zfcs_tenderPlanPositionKBKsType)), XmlElement("KBKs2016", typeof(zfcs_tenderPlanPositionKBK2016sType)), XmlElement("KBKsYears", typeof(zfcs_PositionKBKsYearsType)), XmlElement("KBKs2016Years", typeof(zfcs_PositionKBK2016sYearsType))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
    /// <summary>
    /// Same mechanism for the second slot: KVRs, KOSGUs, KVRsYears or KOSGUsYears, chosen by
    /// runtime type on write and by element name on read.
    /// </summary>
    [XmlElement("KVRs", typeof(zfcs_tenderPlanPositionKVRsType)), XmlElement("KOSGUs", typeof(zfcs_tenderPlanPositionKOSGUsType)), XmlElement("KVRsYears", typeof(zfcs_PositionKVRsYearsType)), XmlElement("KOSGUsYears", typeof(zfcs_PositionKOSGUsYearsType))]
    public object Item1 { get { return this.item1Field; } set { this.item1Field = value; } }
    public zfcs_tenderPlanPositionTypeCommonInfoOKVEDs OKVEDs { get { return this.oKVEDsField; } set { this.oKVEDsField = value; } }
    public string contractSubjectName { get { return this.contractSubjectNameField; } set { this.contractSubjectNameField = value; } }
    public string legalActRequisites { get { return this.legalActRequisitesField; } set { this.legalActRequisitesField = value; } }
    public string contractMaxPrice { get { return this.contractMaxPriceField; } set { this.contractMaxPriceField = value; } }
    public zfcs_currencyRef contractCurrency { get { return this.contractCurrencyField; } set { this.contractCurrencyField = value; } }
    public zfcs_placingWayType placingWay { get { return this.placingWayField; } set { this.placingWayField = value; } }
    /// <summary>
    /// A bool without a Specified flag, so it is always written as true or false and reads as false
    /// when absent.
    /// </summary>
    public bool features111 { get { return this.features111Field; } set { this.features111Field = value; } }
    public zfcs_tenderPlanPositionTypeCommonInfoPositionModification positionModification { get { return this.positionModificationField; } set { this.positionModificationField = value; } }
}

/// <summary>
/// Holds a mixed sequence of OKVED and OKVED2 elements. Both share one class, so the class alone
/// cannot tell which name to use.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionTypeCommonInfoOKVEDs
{
    private zfcs_OKVEDRef[] itemsField;
    private ItemsChoiceType13[] itemsElementNameField;

    /// <summary>
    /// XmlChoiceIdentifier ties each entry to the value at the same index in ItemsElementName, and
    /// the enum member whose name matches the element decides the name. For example, Items[1] is
    /// written as OKVED2 only when ItemsElementName[1] holds that member. Both arrays must have the
    /// same length when writing.
    /// </summary>
    [XmlElement("OKVED", typeof(zfcs_OKVEDRef)), XmlElement("OKVED2", typeof(zfcs_OKVEDRef))]
    [XmlChoiceIdentifier("ItemsElementName")]
    public zfcs_OKVEDRef[] Items { get { return this.itemsField; } set { this.itemsField = value; } }
    /// <summary>
    /// XmlIgnore keeps the enum array from appearing as XML of its own. While reading, the
    /// serializer fills it with one value per entry found in Items.
    /// </summary>
    [XmlElement("ItemsElementName"), XmlIgnore]
    public ItemsChoiceType13[] ItemsElementName { get { return this.itemsElementNameField; } set { this.itemsElementNameField = value; } }
}

/// <summary>
/// A code-only reference, used for both OKVED and OKVED2 elements.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_OKVEDRef
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

/// <summary>
/// Currency reference carrying only its code.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_currencyRef
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

/// <summary>
/// Modification details of a position: free text plus a reference to a change reason.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionTypeCommonInfoPositionModification
{
    private string additionalInfoField;
    private zfcs_planPositionChangeReasonRef changeReasonField;

    public string additionalInfo { get { return this.additionalInfoField; } set { this.additionalInfoField = value; } }
    public zfcs_planPositionChangeReasonRef changeReason { get { return this.changeReasonField; } set { this.changeReasonField = value; } }
}

/// <summary>
/// A reference with a numeric id and a name; id reads as 0 when its element is missing.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_planPositionChangeReasonRef
{
    private long idField;
    private string nameField;

    public long id { get { return this.idField; } set { this.idField = value; } }
    public string name { get { return this.nameField; } set { this.nameField = value; } }
}

/// <summary>
/// Per-year variant of the KBK list: each KBK code carries its own list of yearly amounts instead
/// of a single amount.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKBKsYearsType
{
    private zfcs_PositionKBKsYearsTypeKBK[] kBKField;

    [XmlElement("KBK")]
    public zfcs_PositionKBKsYearsTypeKBK[] KBK { get { return this.kBKField; } set { this.kBKField = value; } }
}

/// <summary>
/// One code with repeated yearsList elements directly beneath it. For example, a KBK with two
/// yearsList children, each with its own year and yearAmount, reads into a two-entry yearsList
/// array.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKBKsYearsTypeKBK
{
    private string codeField;
    private zfcs_PositionKBKsYearsTypeKBKYearsList[] yearsListField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    /// <summary>
    /// XmlElement flattens the array, so each year entry is a sibling yearsList element rather than
    /// a child of one wrapper.
    /// </summary>
    [XmlElement("yearsList")]
    public zfcs_PositionKBKsYearsTypeKBKYearsList[] yearsList { get { return this.yearsListField; } set { this.yearsListField = value; } }
}

/// <summary>
/// One year's amount. year is an int written on every serialization and 0 when absent; yearAmount
/// stays as text.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKBKsYearsTypeKBKYearsList
{
    private int yearField;
    private string yearAmountField;

    public int year { get { return this.yearField; } set { this.yearField = value; } }
    public string yearAmount { get { return this.yearAmountField; } set { this.yearAmountField = value; } }
}

/// <summary>
/// Per-year variant for KBK2016 codes, laid out like zfcs_PositionKBKsYearsType but with KBK2016
/// element names.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKBK2016sYearsType
{
    private zfcs_PositionKBK2016sYearsTypeKBK2016[] kBK2016Field;

    [XmlElement("KBK2016")]
    public zfcs_PositionKBK2016sYearsTypeKBK2016[] KBK2016 { get { return this.kBK2016Field; } set { this.kBK2016Field = value; } }
}

/// <summary>
/// Same code-plus-yearsList shape as the KBK entry, kept in a separate class so the XML types stay
/// distinct.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKBK2016sYearsTypeKBK2016
{
    private string codeField;
    private zfcs_PositionKBK2016sYearsTypeKBK2016YearsList[] yearsListField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    [XmlElement("yearsList")]
    public zfcs_PositionKBK2016sYearsTypeKBK2016YearsList[] yearsList { get { return this.yearsListField; } set { this.yearsListField = value; } }
}

/// <summary>
/// Year row for KBK2016 codes, with the same defaults as the KBK year row.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKBK2016sYearsTypeKBK2016YearsList
{
    private int yearField;
    private string yearAmountField;

    public int year { get { return this.yearField; } set { this.yearField = value; } }
    public string yearAmount { get { return this.yearAmountField; } set { this.yearAmountField = value; } }
}

/// <summary>
/// Per-year KVR list; the KVR elements repeat directly inside KVRsYears.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKVRsYearsType
{
    private zfcs_PositionKVRsYearsTypeKVR[] kVRField;

    [XmlElement("KVR")]
    public zfcs_PositionKVRsYearsTypeKVR[] KVR { get { return this.kVRField; } set { this.kVRField = value; } }
}

/// <summary>
/// One KVR code with its flattened yearsList entries.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKVRsYearsTypeKVR
{
    private string codeField;
    private zfcs_PositionKVRsYearsTypeKVRYearsList[] yearsListField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    [XmlElement("yearsList")]
    public zfcs_PositionKVRsYearsTypeKVRYearsList[] yearsList { get { return this.yearsListField; } set { this.yearsListField = value; } }
}

/// <summary>
/// Year row for KVR codes; year reads as 0 when absent.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKVRsYearsTypeKVRYearsList
{
    private int yearField;
    private string yearAmountField;

    public int year { get { return this.yearField; } set { this.yearField = value; } }
    public string yearAmount { get { return this.yearAmountField; } set { this.yearAmountField = value; } }
}

/// <summary>
/// Per-year KOSGU list, with KOSGU elements repeated directly inside KOSGUsYears.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKOSGUsYearsType
{
    private zfcs_PositionKOSGUsYearsTypeKOSGU[] kOSGUField;

    [XmlElement("KOSGU")]
    public zfcs_PositionKOSGUsYearsTypeKOSGU[] KOSGU { get { return this.kOSGUField; } set { this.kOSGUField = value; } }
}

/// <summary>
/// One KOSGU code with its flattened yearsList entries.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKOSGUsYearsTypeKOSGU
{
    private string codeField;
    private zfcs_PositionKOSGUsYearsTypeKOSGUYearsList[] yearsListField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    [XmlElement("yearsList")]
    public zfcs_PositionKOSGUsYearsTypeKOSGUYearsList[] yearsList { get { return this.yearsListField; } set { this.yearsListField = value; } }
}

/// <summary>
/// Year row for KOSGU codes; yearAmount stays as unparsed text.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_PositionKOSGUsYearsTypeKOSGUYearsList
{
    private int yearField;
    private string yearAmountField;

    public int year { get { return this.yearField; } set { this.yearField = value; } }
    public string yearAmount { get { return this.yearAmountField; } set { this.yearAmountField = value; } }
}

/// <summary>
/// Flat KBK list for a position: one amount per code, with KBK elements repeated directly inside
/// KBKs.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionKBKsType
{
    private zfcs_tenderPlanPositionKBKsTypeKBK[] kBKField;

    [XmlElement("KBK")]
    public zfcs_tenderPlanPositionKBKsTypeKBK[] KBK { get { return this.kBKField; } set { this.kBKField = value; } }
}

/// <summary>
/// code and amount stay strings, like the other list entries, so their text round-trips unchanged.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionKBKsTypeKBK
{
    private string codeField;
    private string amountField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    public string amount { get { return this.amountField; } set { this.amountField = value; } }
}

/// <summary>
/// Flat KBK2016 list, written as repeated KBK2016 elements inside KBKs2016.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionKBK2016sType
{
    private zfcs_tenderPlanPositionKBK2016sTypeKBK2016[] kBK2016Field;

    [XmlElement("KBK2016")]
    public zfcs_tenderPlanPositionKBK2016sTypeKBK2016[] KBK2016 { get { return this.kBK2016Field; } set { this.kBK2016Field = value; } }
}

[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionKBK2016sTypeKBK2016
{
    private string codeField;
    private string amountField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    public string amount { get { return this.amountField; } set { this.amountField = value; } }
}

/// <summary>
/// Flat KVR list, written as repeated KVR elements inside KVRs.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionKVRsType
{
    private zfcs_tenderPlanPositionKVRsTypeKVR[] kVRField;

    [XmlElement("KVR")]
    public zfcs_tenderPlanPositionKVRsTypeKVR[] KVR { get { return this.kVRField; } set { this.kVRField = value; } }
}

[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionKVRsTypeKVR
{
    private string codeField;
    private string amountField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    public string amount { get { return this.amountField; } set { this.amountField = value; } }
}

/// <summary>
/// Flat KOSGU list, written as repeated KOSGU elements inside KOSGUs.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionKOSGUsType
{
    private zfcs_tenderPlanPositionKOSGUsTypeKOSGU[] kOSGUField;

    [XmlElement("KOSGU")]
    public zfcs_tenderPlanPositionKOSGUsTypeKOSGU[] KOSGU { get { return this.kOSGUField; } set { this.kOSGUField = value; } }
}

[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionKOSGUsTypeKOSGU
{
    private string codeField;
    private string amountField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
    public string amount { get { return this.amountField; } set { this.amountField = value; } }
}

/// <summary>
/// One product of a position. Item holds a classification reference written as OKPD or OKPD2;
/// ItemElementName picks between them because both names share zfcs_OKPDRef.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionTypeProduct
{
    private zfcs_OKPDRef itemField;
    private ItemChoiceType35 itemElementNameField;
    private string nameField;
    private string minRequirementField;
    private zfcs_OKEIRef oKEIField;
    private string sumMaxField;
    private bool quantityUndefinedField;
    private string priceField;
    private string quantityField;
    private string quantityCurrentYearField;

    /// <summary>
    /// On writing, the serializer reads ItemElementName to choose OKPD or OKPD2; on reading, it
    /// sets ItemElementName from the element actually found. Replacing Item without updating
    /// ItemElementName keeps the old element name.
    /// </summary>
    [XmlElement("OKPD", typeof(zfcs_OKPDRef)), XmlElement("OKPD2", typeof(zfcs_OKPDRef))]
    [XmlChoiceIdentifier("ItemElementName")]
    public zfcs_OKPDRef Item { get { return this.itemField; } set { this.itemField = value; } }
    /// <summary>
    /// XmlIgnore keeps the enum out of the XML; it only carries the choice for Item. If left unset,
    /// it keeps the enum's default value, and that value then decides the element name.
    /// </summary>
    [XmlIgnore]
    public ItemChoiceType35 ItemElementName { get { return this.itemElementNameField; } set { this.itemElementNameField = value; } }
    public string name { get { return this.nameField; } set { this.nameField = value; } }
    public string minRequirement { get { return this.minRequirementField; } set { this.minRequirementField = value; } }
    public zfcs_OKEIRef OKEI { get { return this.oKEIField; } set { this.oKEIField = value; } }
    public string sumMax { get { return this.sumMaxField; } set { this.sumMaxField = value; } }
    /// <summary>
    /// Always written; reads as false when the element is absent.
    /// </summary>
    public bool quantityUndefined { get { return this.quantityUndefinedField; } set { this.quantityUndefinedField = value; } }
    /// <summary>
    /// price, quantity, quantityCurrentYear and sumMax are strings, so their text is carried
    /// unchanged and never converted to numbers.
    /// </summary>
    public string price { get { return this.priceField; } set { this.priceField = value; } }
    public string quantity { get { return this.quantityField; } set { this.quantityField = value; } }
    public string quantityCurrentYear { get { return this.quantityCurrentYearField; } set { this.quantityCurrentYearField = value; } }
}

[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_OKPDRef
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

/// <summary>
/// Purchase conditions: advance text, schedule data, and preferences with requirements.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionTypePurchaseConditions
{
    private string advanceField;
    private zfcs_tenderPlanPositionTypePurchaseConditionsPurchaseGraph purchaseGraphField;
    private zfcs_tenderPlanPositionTypePurchaseConditionsPreferensesRequirement preferensesRequirementField;

    public string advance { get { return this.advanceField; } set { this.advanceField = value; } }
    public zfcs_tenderPlanPositionTypePurchaseConditionsPurchaseGraph purchaseGraph { get { return this.purchaseGraphField; } set { this.purchaseGraphField = value; } }
    public zfcs_tenderPlanPositionTypePurchaseConditionsPreferensesRequirement preferensesRequirement { get { return this.preferensesRequirementField; } set { this.preferensesRequirementField = value; } }
}

/// <summary>
/// Schedule of a purchase: two month-and-year terms plus free-text stages and periodicity.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionTypePurchaseConditionsPurchaseGraph
{
    private zfcs_stageType purchasePlacingTermField;
    private zfcs_stageType contractExecutionTermField;
    private string contractExecutionStagesField;
    private string periodicityField;

    public zfcs_stageType purchasePlacingTerm { get { return this.purchasePlacingTermField; } set { this.purchasePlacingTermField = value; } }
    public zfcs_stageType contractExecutionTerm { get { return this.contractExecutionTermField; } set { this.contractExecutionTermField = value; } }
    public string contractExecutionStages { get { return this.contractExecutionStagesField; } set { this.contractExecutionStagesField = value; } }
    public string periodicity { get { return this.periodicityField; } set { this.periodicityField = value; } }
}

/// <summary>
/// A month and year pair. month is an sbyte, so non-numeric input or input outside -128..127 fails
/// when read; both fields read as 0 when missing.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_stageType
{
    private sbyte monthField;
    private int yearField;

    public sbyte month { get { return this.monthField; } set { this.monthField = value; } }
    public int year { get { return this.yearField; } set { this.yearField = value; } }
}

/// <summary>
/// Both lists are written inside wrappers: preferenses holds preferense items, and requirements
/// holds requirement items, with no nil entries.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanPositionTypePurchaseConditionsPreferensesRequirement
{
    private zfcs_preferenseType[] preferensesField;
    private zfcs_requirementType[] requirementsField;

    [XmlArrayItem("preferense", IsNullable=false)]
    public zfcs_preferenseType[] preferenses { get { return this.preferensesField; } set { this.preferensesField = value; } }
    [XmlArrayItem("requirement", IsNullable=false)]
    public zfcs_requirementType[] requirements { get { return this.requirementsField; } set { this.requirementsField = value; } }
}

/// <summary>
/// Preference entry. Item is typed object so the id can be absent: a missing id element leaves it
/// null, unlike the always-written prefValue double.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_preferenseType
{
    private object itemField;
    private string nameField;
    private double prefValueField;

    /// <summary>
    /// Only a boxed long may be stored here. Reading creates a boxed long from the id element, and
    /// any other type fails on writing.
    /// </summary>
    [XmlElement("id", typeof(long))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
    public string name { get { return this.nameField; } set { this.nameField = value; } }
    public double prefValue { get { return this.prefValueField; } set { this.prefValueField = value; } }
}

/// <summary>
/// Requirement entry with the same nullable-id mechanism as zfcs_preferenseType, plus name and
/// content text.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_requirementType
{
    private object itemField;
    private string nameField;
    private string contentField;

    [XmlElement("id", typeof(long))]
    public object Item { get { return this.itemField; } set { this.itemField = value; } }
    public string name { get { return this.nameField; } set { this.nameField = value; } }
    public string content { get { return this.contentField; } set { this.contentField = value; } }
}

/// <summary>
/// Root of the change message. XmlRoot makes tenderPlanChange the document element, in a namespace
/// different from the one the other types here declare. The data child takes the root's namespace,
/// while the elements inside it use the namespace of zfcs_tenderPlanChangeType.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/integration/1"), XmlRoot(Namespace="http://zakupki.gov.ru/oos/integration/1", IsNullable=false)]
public class tenderPlanChange
{
    private zfcs_tenderPlanChangeType dataField;

    public zfcs_tenderPlanChangeType data { get { return this.dataField; } set { this.dataField = value; } }
}

/// <summary>
/// Flat form of the plan used in change messages. The header fields sit directly on this type
/// instead of under commonInfo, and the positions reuse zfcs_tenderPlanPositionType, so position
/// handling serves both messages.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanChangeType
{
    /// <summary>
    /// id and versionNumber are value types: always written, and 0 when missing on input.
    /// </summary>
    private long idField;
    private string planNumberField;
    private string descriptionField;
    private DateTime confirmDateField;
    private int versionNumberField;
    private zfcs_userTenderPlanType responsibleContactInfoField;
    private zfcs_tenderPlanChangeTypeProvidedPurchases providedPurchasesField;

    public long id { get { return this.idField; } set { this.idField = value; } }
    public string planNumber { get { return this.planNumberField; } set { this.planNumberField = value; } }
    public string description { get { return this.descriptionField; } set { this.descriptionField = value; } }
    public DateTime confirmDate { get { return this.confirmDateField; } set { this.confirmDateField = value; } }
    public int versionNumber { get { return this.versionNumberField; } set { this.versionNumberField = value; } }
    public zfcs_userTenderPlanType responsibleContactInfo { get { return this.responsibleContactInfoField; } set { this.responsibleContactInfoField = value; } }
    public zfcs_tenderPlanChangeTypeProvidedPurchases providedPurchases { get { return this.providedPurchasesField; } set { this.providedPurchasesField = value; } }
}

/// <summary>
/// Purchases for a change message: only the positions list, without the totals section the full
/// plan carries.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlanChangeTypeProvidedPurchases
{
    private zfcs_tenderPlanPositionType[] positionsField;

    /// <summary>
    /// Each position element sits inside the positions wrapper; null entries are not written as nil
    /// elements.
    /// </summary>
    [XmlArrayItem("position", IsNullable=false)]
    public zfcs_tenderPlanPositionType[] positions { get { return this.positionsField; } set { this.positionsField = value; } }
}
