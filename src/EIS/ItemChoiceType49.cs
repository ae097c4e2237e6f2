namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a value, valueLess25MaxPrice or valueMore25MaxPrice choice, with values 0 to 2 by
    /// declaration order.
    /// </summary>
    [Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType49
    {
        value,
        valueLess25MaxPrice,
        valueMore25MaxPrice
    }
}
