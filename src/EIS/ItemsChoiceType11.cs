namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Names ten document elements a choice can carry, from content to url, so content is 0 and url
    /// is 9, and the spelling must match each element.
    /// </summary>
    [Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemsChoiceType11
    {
        content,
        contentId,
        cryptoSigns,
        docDate,
        docDescription,
        fileName,
        fileSize,
        notPublishedOnEIS,
        publishedContentId,
        url
    }
}
