namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Marks a KTRU, OKPD or OKPD2 choice, so renaming a member breaks the mapping to its element.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType23
    {
        KTRU,
        OKPD,
        OKPD2
    }
}
