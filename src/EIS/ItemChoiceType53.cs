namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a changeTerm, placementDiscussion or protocolPlacement choice, with values 0 to 2 in
    /// declaration order.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType53
    {
        changeTerm,
        placementDiscussion,
        protocolPlacement
    }
}
