namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags whether a choice holds noticeComplianceSId or protocolMismatchSId, with names matching
    /// the elements exactly.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType57
    {
        noticeComplianceSId,
        protocolMismatchSId
    }
}
