namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags which of twenty-six elements a choice holds, and XmlSerializer maps each member to the
    /// element with the same case-sensitive name.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemChoiceType7
    {
        /// <summary>
        /// Values are implicit from zero, so EP is 0 and specializedNew is 25, and inserting a
        /// member shifts every later number but not the XML names.
        /// </summary>
        EP,
        EPNew,
        EPSpecialNew,
        FC_authority,
        FC_authorityNew,
        OOS_authority,
        OOS_authorityNew,
        RC_authority,
        RC_authorityNew,
        authority,
        authorityAgency,
        authorityAgencyNew,
        authorityNew,
        authorityQualifiedContractors,
        commission44,
        commission94,
        contractService,
        contractServiceOfficer,
        customer,
        customerNew,
        legalEntity307,
        legalEntity44,
        other,
        otherNew,
        specialized,
        specializedNew
    }
}
