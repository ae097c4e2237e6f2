namespace EIS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// Tags which of five contract elements a choice holds, so contractBankGuaranteeProcedure is 0
    /// and refundOverpaymentsInfo is 4 by declaration order.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "4.0.30319.1"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType58
    {
        contractBankGuaranteeProcedure,
        contractInfo,
        contractProcedure,
        contractTermination,
        refundOverpaymentsInfo
    }
}
