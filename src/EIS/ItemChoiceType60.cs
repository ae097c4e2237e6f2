namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/CPtypes/1", IncludeInSchema=false), Serializable]
    public enum ItemChoiceType60
    {
        notAccepted,
        partlyAccepted,
        totallyAccepted
    }
}
