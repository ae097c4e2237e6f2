namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags which of seven procedure info elements a choice holds, so procedureOKDInfo is 0 and
    /// procedureZakKOUInfo is 6 by declaration order.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType29
    {
        procedureOKDInfo,
        procedureOKInfo,
        procedureOKOUInfo,
        procedureZakAInfo,
        procedureZakKDInfo,
        procedureZakKInfo,
        procedureZakKOUInfo
    }
}
