namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a publicDiscussionPhase1Num or publicDiscussionPhase2Num choice, with values 0 and 1 by
    /// declaration order.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType56
    {
        publicDiscussionPhase1Num,
        publicDiscussionPhase2Num
    }
}
