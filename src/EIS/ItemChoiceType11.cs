namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags which of three failure elements a choice holds, and each member name must equal its
    /// element name.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType11
    {
        EPSpecial_failureNew,
        EP_failure,
        EP_failureNew
    }
}
