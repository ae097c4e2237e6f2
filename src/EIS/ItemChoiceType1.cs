/*
 * Tags whether a choice holds a notificationNumber or a purchaseNumber, with values 0 and 1 in
 * declaration order.
 */
namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false), GeneratedCode("xsd", "4.0.30319.1"), Serializable]
    public enum ItemChoiceType1
    {
        notificationNumber,
        purchaseNumber
    }
}
