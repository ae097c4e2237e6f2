namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags whether a choice holds publicDiscussionPhase1Num or publicDiscussionPhase2Num, matched
    /// by exact member name.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType55
    {
        publicDiscussionPhase1Num,
        publicDiscussionPhase2Num
    }
}
