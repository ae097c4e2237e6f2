namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags a choice between notificationNumber and purchaseNumber, whose implicit values are 0 and
    /// 1 in declaration order.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType2
    {
        notificationNumber,
        purchaseNumber
    }
}
