namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a choice among notSpecified, purchaseCanceled and purchaseChanged, matched to elements
    /// by exact member name.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType34
    {
        notSpecified,
        purchaseCanceled,
        purchaseChanged
    }
}
