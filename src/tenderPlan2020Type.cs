[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/TPtypes/1")]
[System.Xml.Serialization.XmlRootAttribute("tenderPlan2020", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(tenderPlan2020WithControl99NoticeComplianceType))]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class tenderPlan2020Type
{

	private long idField;

	private bool idFieldSpecified;

	private string externalIdField;

	private string planNumberField;

	private int versionNumberField;

	private bool versionNumberFieldSpecified;

	private tenderPlan2020CommonInfoType commonInfoField;

	private tenderPlan2020PositionType[] positionsField;

	private tenderPlan2020SpecialPurchaseType[] specialPurchasesField;

	private tenderPlan2020TypeOutcomeIndicators outcomeIndicatorsField;

	private attachmentType[] attachmentsField;

	private printFormType printFormField;

	private extPrintFormType extPrintFormField;

	private schemeVersionType schemeVersionField;


	public long id
	{
		get
		{
			return this.idField;
		}
		set
		{
			this.idField = value;
		}
	}


	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool idSpecified
	{
		get
		{
			return this.idFieldSpecified;
		}
		set
		{
			this.idFieldSpecified = value;
		}
	}


	public string externalId
	{
		get
		{
			return this.externalIdField;
		}
		set
		{
			this.externalIdField = value;
		}
	}


	public string planNumber
	{
		get
		{
			return this.planNumberField;
		}
		set
		{
			this.planNumberField = value;
		}
	}


	public int versionNumber
	{
		get
		{
			return this.versionNumberField;
		}
		set
		{
			this.versionNumberField = value;
		}
	}


	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool versionNumberSpecified
	{
		get
		{
			return this.versionNumberFieldSpecified;
		}
		set
		{
			this.versionNumberFieldSpecified = value;
		}
	}


	public tenderPlan2020CommonInfoType commonInfo
	{
		get
		{
			return this.commonInfoField;
		}
		set
		{
			this.commonInfoField = value;
		}
	}


	[System.Xml.Serialization.XmlArrayItemAttribute("position", IsNullable=false)]
	public tenderPlan2020PositionType[] positions
	{
		get
		{
			return this.positionsField;
		}
		set
		{
			this.positionsField = value;
		}
	}


	[System.Xml.Serialization.XmlArrayItemAttribute("specialPurchase", IsNullable=false)]
	public tenderPlan2020SpecialPurchaseType[] specialPurchases
	{
		get
		{
			return this.specialPurchasesField;
		}
		set
		{
			this.specialPurchasesField = value;
		}
	}


	public tenderPlan2020TypeOutcomeIndicators outcomeIndicators
	{
		get
		{
			return this.outcomeIndicatorsField;
		}
		set
		{
			this.outcomeIndicatorsField = value;
		}
	}


	[System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
	public attachmentType[] attachments
	{
		get
		{
			return this.attachmentsField;
		}
		set
		{
			this.attachmentsField = value;
		}
	}


	public printFormType printForm
	{
		get
		{
			return this.printFormField;
		}
		set
		{
			this.printFormField = value;
		}
	}


	public extPrintFormType extPrintForm
	{
		get
		{
			return this.extPrintFormField;
		}
		set
		{
			this.extPrintFormField = value;
		}
	}


	[System.Xml.Serialization.XmlAttributeAttribute()]
	public schemeVersionType schemeVersion
	{
		get
		{
			return this.schemeVersionField;
		}
		set
		{
			this.schemeVersionField = value;
		}
	}
	public tenderPlan2020Type()
	{
	}
}
