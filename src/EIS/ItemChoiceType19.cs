namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a choice as KTRU, OKPD or OKPD2, and IncludeInSchema=false keeps it out of exported
    /// schemas.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType19
    {
        KTRU,
        OKPD,
        OKPD2
    }
}
