namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags whether a choice holds paid or product, and the member names double as the element
    /// names.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/pprf615types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemChoiceType44
    {
        paid,
        product
    }
}
