namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags which of twenty-eight elements a choice holds, each member matched to an element by its
    /// exact, case-sensitive name.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemChoiceType9
    {
        /// <summary>
        /// Values are implicit from zero, so EP is 0, OOS_support is 7 and specializedNew is 27,
        /// and reordering changes numbers but not the XML names.
        /// </summary>
        EP,
        EPNew,
        EPSpecialNew,
        FC_authority,
        FC_authorityNew,
        OOS_authority,
        OOS_authorityNew,
        OOS_support,
        OOS_supportNew,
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
