namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a noticeComplianceSId or protocolMismatchSId choice within the CPtypes schema
    /// namespace, matched by exact name.
    /// </summary>
    [Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/CPtypes/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType59
    {
        noticeComplianceSId,
        protocolMismatchSId
    }
}
