/*
 * Tags which of two elements, OKPD or OKPD2, a choice holds, and each member name must match its
 * element name exactly.
 */
namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum Item1ChoiceType
    {
        OKPD,
        OKPD2
    }
}
