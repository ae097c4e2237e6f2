[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class control99ControlAuthorityInfoType
{

	private string regNumField;

	private string consRegistryNumField;

	private string fullNameField;

	private string iNNField;

	private string kPPField;

	private string iKUField;


	public string regNum
	{
		get
		{
			return this.regNumField;
		}
		set
		{
			this.regNumField = value;
		}
	}


	public string consRegistryNum
	{
		get
		{
			return this.consRegistryNumField;
		}
		set
		{
			this.consRegistryNumField = value;
		}
	}


	public string fullName
	{
		get
		{
			return this.fullNameField;
		}
		set
		{
			this.fullNameField = value;
		}
	}


	public string INN
	{
		get
		{
			return this.iNNField;
		}
		set
		{
			this.iNNField = value;
		}
	}


	public string KPP
	{
		get
		{
			return this.kPPField;
		}
		set
		{
			this.kPPField = value;
		}
	}


	public string IKU
	{
		get
		{
			return this.iKUField;
		}
		set
		{
			this.iKUField = value;
		}
	}
	public control99ControlAuthorityInfoType()
	{
	}
}
