namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a choice as parentEventPlanNumber or parentUnplannedEventNumber, and renaming a member
    /// stops that element from mapping.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemChoiceType13
    {
        parentEventPlanNumber,
        parentUnplannedEventNumber
    }
}
