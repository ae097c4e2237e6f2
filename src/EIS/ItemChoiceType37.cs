namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags whether a choice holds purchaseCanceled or purchaseChanged, and member names must equal
    /// the element names.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType37
    {
        purchaseCanceled,
        purchaseChanged
    }
}
