namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a notAcceptedreasonDocInfo, partlyAcceptedreasonDocInfo or totallyAccepted choice, and
    /// each spelling must match its element exactly.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/CPtypes/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType51
    {
        notAcceptedreasonDocInfo,
        partlyAcceptedreasonDocInfo,
        totallyAccepted
    }
}
