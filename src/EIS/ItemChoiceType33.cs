namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags which of KTRUInfo, OKPD2Info, templateKTRUInfo or undefined a choice holds, with values
    /// 0 to 3 in declaration order.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType33
    {
        KTRUInfo,
        OKPD2Info,
        templateKTRUInfo,
        undefined
    }
}
