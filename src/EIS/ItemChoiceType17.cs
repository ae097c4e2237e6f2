namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a choice among KBK, KBK2016 and KVR, which take the values 0, 1 and 2 in declaration
    /// order.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType17
    {
        KBK,
        KBK2016,
        KVR
    }
}
