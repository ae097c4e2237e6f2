[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/common/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class control99ResponsibleType
{

	private string nameField;

	private string positionField;

	private System.DateTime signDateField;

	private bool signDateFieldSpecified;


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


	public string position
	{
		get
		{
			return this.positionField;
		}
		set
		{
			this.positionField = value;
		}
	}


	public System.DateTime signDate
	{
		get
		{
			return this.signDateField;
		}
		set
		{
			this.signDateField = value;
		}
	}


	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool signDateSpecified
	{
		get
		{
			return this.signDateFieldSpecified;
		}
		set
		{
			this.signDateFieldSpecified = value;
		}
	}
	public control99ResponsibleType()
	{
	}
}
