namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Names five elements a choice can carry, from docNumber to terminationReason, each mapped by
    /// its exact member name.
    /// </summary>
    [Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1")]
    public enum ItemsChoiceType
    {
        docNumber,
        notPublishedOnEIS,
        regNumber,
        terminationDate,
        terminationReason
    }
}
