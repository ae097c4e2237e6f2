#pragma warning disable 1591

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.Diagnostics.DebuggerStepThrough]
public class procedureCancelTypePrintFormFieldsInfo {
    
    private procedureCancelTypePrintFormFieldsInfoContractProjectInfo contractProjectInfoField;
    
    public procedureCancelTypePrintFormFieldsInfoContractProjectInfo contractProjectInfo {
        get { return this.contractProjectInfoField; }
        set { this.contractProjectInfoField = value; }
    }
}

#pragma warning restore 1591
