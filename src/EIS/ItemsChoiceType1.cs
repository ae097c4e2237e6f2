namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Names four parent number elements a choice can carry, with values 0 to 3 in declaration
    /// order, from parentCheckNumber to parentUnplannedEventRegNumber.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemsChoiceType1
    {
        parentCheckNumber,
        parentRegNumber,
        parentUnplannedEventCheckNumber,
        parentUnplannedEventRegNumber
    }
}
