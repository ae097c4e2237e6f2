namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a content, contentId or url choice within the pprf615types schema namespace, with names
    /// matching the elements exactly.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/pprf615types/1", IncludeInSchema=false)]
    public enum ItemChoiceType42
    {
        content,
        contentId,
        url
    }
}
