namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a KTRU, OKPD or OKPD2 choice, and the serializer links each member to the element of
    /// the same name.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemChoiceType21
    {
        KTRU,
        OKPD,
        OKPD2
    }
}
