using System;
using System.Xml.Serialization;

/// <summary>
/// XmlRoot lets this type be a document's top element, named nsiOrganization. IsNullable=false
/// means that root is never written as a nil element.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1"), XmlRoot("nsiOrganization", Namespace="http://zakupki.gov.ru/oos/types/1", IsNullable=false)]
public class zfcs_nsiOrganizationType
{
    private string regNumberField;
    private string shortNameField;
    private string fullNameField;
    private string postalAddressField;
    private string emailField;
    private string phoneField;
    private string kPPField;
    private string oKPOField;
    private zfcs_nsiOrganizationTypeOKOPF oKOPFField;
    private zfcs_nsiOrganizationTypeOKTMO oKTMOField;
    private zfcs_nsiOrganizationTypeOKTMOPPO oKTMOPPOField;
    private zfcs_nsiOrganizationTypeIKUInfo[] iKUInfoField;
    private zfcs_accountType[] accountsField;

    public string regNumber { get { return this.regNumberField; } set { this.regNumberField = value; } }
    public string shortName { get { return this.shortNameField; } set { this.shortNameField = value; } }
    public string fullName { get { return this.fullNameField; } set { this.fullNameField = value; } }
    public string postalAddress { get { return this.postalAddressField; } set { this.postalAddressField = value; } }
    public string email { get { return this.emailField; } set { this.emailField = value; } }
    public string phone { get { return this.phoneField; } set { this.phoneField = value; } }
    public string KPP { get { return this.kPPField; } set { this.kPPField = value; } }
    public string OKPO { get { return this.oKPOField; } set { this.oKPOField = value; } }
    public zfcs_nsiOrganizationTypeOKOPF OKOPF { get { return this.oKOPFField; } set { this.oKOPFField = value; } }
    public zfcs_nsiOrganizationTypeOKTMO OKTMO { get { return this.oKTMOField; } set { this.oKTMOField = value; } }
    public zfcs_nsiOrganizationTypeOKTMOPPO OKTMOPPO { get { return this.oKTMOPPOField; } set { this.oKTMOPPOField = value; } }
    /// <summary>
    /// Because XmlElement is placed on an array, each IKUInfo entry is a sibling element directly
    /// inside the organization, with no wrapper element around the group.
    /// </summary>
    [XmlElement("IKUInfo")]
    public zfcs_nsiOrganizationTypeIKUInfo[] IKUInfo { get { return this.iKUInfoField; } set { this.iKUInfoField = value; } }
    /// <summary>
    /// With no XmlElement here, the array is written inside a wrapper element named accounts, and
    /// XmlArrayItem names each child element account.
    /// </summary>
    [XmlArrayItem("account", IsNullable=false)]
    public zfcs_accountType[] accounts { get { return this.accountsField; } set { this.accountsField = value; } }
}

/// <summary>
/// AnonymousType marks this as an inline type of its parent element rather than a named schema
/// type. The same holds for the other small wrapper classes below it.
/// </summary>
[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_nsiOrganizationTypeOKOPF
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_nsiOrganizationTypeOKTMO
{
    private string codeField;

    public string code { get { return this.codeField; } set { this.codeField = value; } }
}

[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_nsiOrganizationTypeOKTMOPPO
{
    private string nameField;

    public string name { get { return this.nameField; } set { this.nameField = value; } }
}

[Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_nsiOrganizationTypeIKUInfo
{
    private string iKUField;

    public string IKU { get { return this.iKUField; } set { this.iKUField = value; } }
}

/// <summary>
/// This type is named rather than anonymous, so it stands as its own schema type. Each of its three
/// strings maps to a child element of the same name.
/// </summary>
[Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_accountType
{
    private string bikField;
    private string paymentAccountField;
    private string personalAccountField;

    public string bik { get { return this.bikField; } set { this.bikField = value; } }
    public string paymentAccount { get { return this.paymentAccountField; } set { this.paymentAccountField = value; } }
    public string personalAccount { get { return this.personalAccountField; } set { this.personalAccountField = value; } }
}
