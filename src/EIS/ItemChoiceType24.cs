namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a KTRU, OKPD or OKPD2 choice, and it is left out of exported schemas through
    /// IncludeInSchema=false.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType24
    {
        KTRU,
        OKPD,
        OKPD2
    }
}
