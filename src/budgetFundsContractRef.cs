[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/base/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class budgetFundsContractRef
{

	private string codeField;

	private string nameField;


	public string code
	{
		get
		{
			return this.codeField;
		}
		set
		{
			this.codeField = value;
		}
	}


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
	public budgetFundsContractRef()
	{
	}
}
