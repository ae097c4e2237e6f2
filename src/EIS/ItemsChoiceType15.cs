namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a value, valueLess25MaxPrice or valueMore25MaxPrice choice within the EPtypes
    /// namespace, with values 0 to 2.
    /// </summary>
    [Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemsChoiceType15
    {
        value,
        valueLess25MaxPrice,
        valueMore25MaxPrice
    }
}
