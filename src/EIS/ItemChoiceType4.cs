namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a notificationNumber or purchaseNumber choice, and renaming a member breaks the mapping
    /// to its element.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemChoiceType4
    {
        notificationNumber,
        purchaseNumber
    }
}
