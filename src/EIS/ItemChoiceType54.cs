namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable]
    public enum ItemChoiceType54
    {
        publicDiscussionPhase1Num,
        publicDiscussionPhase2Num
    }
}
