/*
 * Tags a choice as KTRU, OKPD or OKPD2, with implicit values running from 0 to 2 in declaration
 * order.
 */
namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum Item1ChoiceType1
    {
        KTRU,
        OKPD,
        OKPD2
    }
}
