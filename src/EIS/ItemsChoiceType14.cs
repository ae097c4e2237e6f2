namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Names four price and quantity elements a choice can carry within the common schema
    /// namespace, each matched by exact name.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/common/1", IncludeInSchema=false)]
    public enum ItemsChoiceType14
    {
        drugQuantityCustomersInfo,
        positionPrice,
        pricePerUnit,
        quantityUndefined
    }
}
