/*
 * Tags a document choice as inline content, a contentId or a url, and member spelling must match
 * the element names.
 */
namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemChoiceType
    {
        content,
        contentId,
        url
    }
}
