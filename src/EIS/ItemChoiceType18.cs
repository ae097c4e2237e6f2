namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a choice among KOSGU, KVR and notSpecified, and the member names double as the element
    /// names in XML.
    /// </summary>
    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), Serializable, GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemChoiceType18
    {
        KOSGU,
        KVR,
        notSpecified
    }
}
