#pragma warning disable 1591

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.Diagnostics.DebuggerStepThrough]
public class noticeDeviationType : noticeCommonType {
}

#pragma warning restore 1591
