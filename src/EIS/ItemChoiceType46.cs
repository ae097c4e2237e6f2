namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1", IncludeInSchema=false), Serializable]
    public enum ItemChoiceType46
    {
        href,
        number,
        organizationCh5St15,
        publicDiscussion2017
    }
}
