namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Marks which of KTRU, OKPD or OKPD2 a choice holds, with values 0, 1 and 2 by declaration
    /// order.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType22
    {
        KTRU,
        OKPD,
        OKPD2
    }
}
