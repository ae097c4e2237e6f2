namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a content, contentId or url choice within the pprf615types namespace, with values 0 to
    /// 2 by declaration order.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/pprf615types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType43
    {
        content,
        contentId,
        url
    }
}
