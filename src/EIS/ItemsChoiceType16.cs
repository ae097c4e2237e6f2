namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.0.30319.1"), Serializable, XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1", IncludeInSchema=false)]
    public enum ItemsChoiceType16
    {
        medicalCommissionDecision,
        p7Ch2St83Purchase,
        quantityUndefined
    }
}
