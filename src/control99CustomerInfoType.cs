[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/common/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class control99CustomerInfoType
{

	private string regNumField;

	private string consRegistryNumField;

	private string fullNameField;

	private string iNNField;

	private string kPPField;

	private OKFSRef oKFSField;

	private budgetFundsContractRef orgBudgetField;

	private string factAddressField;

	private OKOPFRef oKOPFField;

	private OKTMORef oKTMOField;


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


	public OKFSRef OKFS
	{
		get
		{
			return this.oKFSField;
		}
		set
		{
			this.oKFSField = value;
		}
	}


	public budgetFundsContractRef orgBudget
	{
		get
		{
			return this.orgBudgetField;
		}
		set
		{
			this.orgBudgetField = value;
		}
	}


	public string factAddress
	{
		get
		{
			return this.factAddressField;
		}
		set
		{
			this.factAddressField = value;
		}
	}


	public OKOPFRef OKOPF
	{
		get
		{
			return this.oKOPFField;
		}
		set
		{
			this.oKOPFField = value;
		}
	}


	public OKTMORef OKTMO
	{
		get
		{
			return this.oKTMOField;
		}
		set
		{
			this.oKTMOField = value;
		}
	}
	public control99CustomerInfoType()
	{
	}
}
