[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class control99ControlObjectWithMandatoryDocsInfoType : control99DocumentObjectType
{

	private control99DocumentObjectType[] controlDocumentsInfoField;


	[System.Xml.Serialization.XmlArrayItemAttribute("controlDocumentInfo", IsNullable=false)]
	public control99DocumentObjectType[] controlDocumentsInfo
	{
		get
		{
			return this.controlDocumentsInfoField;
		}
		set
		{
			this.controlDocumentsInfoField = value;
		}
	}
	public control99ControlObjectWithMandatoryDocsInfoType()
	{
	}
}
