namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a preferenseInfo, requirementInfo or restrictionInfo choice, spelled exactly as the
    /// elements are named.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemChoiceType48
    {
        preferenseInfo,
        requirementInfo,
        restrictionInfo
    }
}
