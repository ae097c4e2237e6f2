[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/common/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class control99NoticeComplianceForRMISType
{

	private string docNumberField;

	private System.DateTime docDateField;

	private System.DateTime signDateField;

	private control99ControlAuthorityInfoType controlAuthorityInfoField;

	private control99CustomerInfoType customerInfoField;

	private control99ControlObjectWithMandatoryDocsInfoType[] controlObjectsInfoField;

	private control99ResponsibleType responsibleInfoField;

	private extPrintFormType extPrintFormField;

	private bool bNeedGIISPURCheckField;

	private bool bNeedGIISPURCheckFieldSpecified;


	public string docNumber
	{
		get
		{
			return this.docNumberField;
		}
		set
		{
			this.docNumberField = value;
		}
	}


	public System.DateTime docDate
	{
		get
		{
			return this.docDateField;
		}
		set
		{
			this.docDateField = value;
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


	public control99ControlAuthorityInfoType controlAuthorityInfo
	{
		get
		{
			return this.controlAuthorityInfoField;
		}
		set
		{
			this.controlAuthorityInfoField = value;
		}
	}


	public control99CustomerInfoType customerInfo
	{
		get
		{
			return this.customerInfoField;
		}
		set
		{
			this.customerInfoField = value;
		}
	}


	[System.Xml.Serialization.XmlArrayItemAttribute("controlObjectInfo", IsNullable=false)]
	public control99ControlObjectWithMandatoryDocsInfoType[] controlObjectsInfo
	{
		get
		{
			return this.controlObjectsInfoField;
		}
		set
		{
			this.controlObjectsInfoField = value;
		}
	}


	public control99ResponsibleType responsibleInfo
	{
		get
		{
			return this.responsibleInfoField;
		}
		set
		{
			this.responsibleInfoField = value;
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


	public bool bNeedGIISPURCheck
	{
		get
		{
			return this.bNeedGIISPURCheckField;
		}
		set
		{
			this.bNeedGIISPURCheckField = value;
		}
	}


	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool bNeedGIISPURCheckSpecified
	{
		get
		{
			return this.bNeedGIISPURCheckFieldSpecified;
		}
		set
		{
			this.bNeedGIISPURCheckFieldSpecified = value;
		}
	}
	public control99NoticeComplianceForRMISType()
	{
	}
}
