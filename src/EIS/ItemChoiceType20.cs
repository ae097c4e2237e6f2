namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a choice as KTRU, OKPD or OKPD2, each matched to its element by exact, case-sensitive
    /// member name.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType20
    {
        KTRU,
        OKPD,
        OKPD2
    }
}
