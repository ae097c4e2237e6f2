namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a document choice as content, contentId or url, placed in the common schema namespace
    /// rather than the types one.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/common/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType28
    {
        content,
        contentId,
        url
    }
}
