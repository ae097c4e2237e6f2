namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a content, contentId or url choice, with values 0 to 2 following declaration order.
    /// </summary>
    [Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType8
    {
        content,
        contentId,
        url
    }
}
