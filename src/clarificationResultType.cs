/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.Xml.Serialization.XmlRootAttribute("epClarificationResult", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationResultType : clarificationType2 {
}
