/*
 * Tags which of three public discussion elements a choice holds, and IncludeInSchema=false keeps
 * this enum out of exported schemas.
 */
namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum Item2ChoiceType
    {
        noPublicDiscussion,
        noPublicDiscussion15,
        publicDiscussionNum
    }
}
