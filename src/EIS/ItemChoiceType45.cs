namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a position2017ExtNumber or position2017Number choice within the EPtypes schema
    /// namespace, matched by exact name.
    /// </summary>
    [Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType45
    {
        position2017ExtNumber,
        position2017Number
    }
}
