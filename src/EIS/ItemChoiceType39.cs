namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a choice among notSpecified, purchaseCanceled and purchaseChanged within the TPtypes
    /// schema namespace.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/TPtypes/1", IncludeInSchema=false)]
    public enum ItemChoiceType39
    {
        notSpecified,
        purchaseCanceled,
        purchaseChanged
    }
}
