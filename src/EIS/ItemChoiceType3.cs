namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a document choice as content, contentId or url, and each name must match its element
    /// exactly.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType3
    {
        content,
        contentId,
        url
    }
}
