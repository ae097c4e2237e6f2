[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(control99ControlObjectWithMandatoryDocsInfoType))]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class control99DocumentObjectType
{

	private string nameField;

	private System.DateTime dateField;

	private bool dateFieldSpecified;

	private string numberField;


	public string name
	{
		get
		{
			return this.nameField;
		}
		set
		{
			this.nameField = value;
		}
	}


	public System.DateTime date
	{
		get
		{
			return this.dateField;
		}
		set
		{
			this.dateField = value;
		}
	}


	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool dateSpecified
	{
		get
		{
			return this.dateFieldSpecified;
		}
		set
		{
			this.dateFieldSpecified = value;
		}
	}


	public string number
	{
		get
		{
			return this.numberField;
		}
		set
		{
			this.numberField = value;
		}
	}
	public control99DocumentObjectType()
	{
	}
}
