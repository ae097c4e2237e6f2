/*
 * Tags which of twenty-one elements a choice holds, and XmlSerializer ties each member to an
 * element by its exact, case-sensitive name.
 */
namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType10
    {
        /// <summary>
        /// Values are implicit, so EP is 0 and specializedNew is 20, and reordering changes these
        /// numbers but not the names written to XML.
        /// </summary>
        EP,
        EPNew,
        EPSpecialNew,
        EPSpecial_refuseNew,
        EP_refuse,
        EP_refuseNew,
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
        specialized,
        specializedNew
    }
}
