namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.0.30319.1"), Serializable, XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public enum BOInfoTypeInputBOFlag
    {
        auto,
        manual
    }
}
