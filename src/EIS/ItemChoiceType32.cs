namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a KTRU, OKPD or OKPD2 choice, and it is kept out of exported schemas by
    /// IncludeInSchema=false.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType32
    {
        KTRU,
        OKPD,
        OKPD2
    }
}
