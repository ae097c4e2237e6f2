[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class zfcs_tenderPlanFinalPositionsTypeOutcomeIndicators
{

	private string sumPushaseSingleSupplier4Field;

	private string sumPushaseSingleSupplier5Field;

	private string sumPushaseSmallBusinessField;

	private string sumPushaseRequestField;

	private string sumContractMaxPriceField;

	private string sumPaymentsTotalField;


	public string sumPushaseSingleSupplier4
	{
		get
		{
			return this.sumPushaseSingleSupplier4Field;
		}
		set
		{
			this.sumPushaseSingleSupplier4Field = value;
		}
	}


	public string sumPushaseSingleSupplier5
	{
		get
		{
			return this.sumPushaseSingleSupplier5Field;
		}
		set
		{
			this.sumPushaseSingleSupplier5Field = value;
		}
	}


	public string sumPushaseSmallBusiness
	{
		get
		{
			return this.sumPushaseSmallBusinessField;
		}
		set
		{
			this.sumPushaseSmallBusinessField = value;
		}
	}


	public string sumPushaseRequest
	{
		get
		{
			return this.sumPushaseRequestField;
		}
		set
		{
			this.sumPushaseRequestField = value;
		}
	}


	public string sumContractMaxPrice
	{
		get
		{
			return this.sumContractMaxPriceField;
		}
		set
		{
			this.sumContractMaxPriceField = value;
		}
	}


	public string sumPaymentsTotal
	{
		get
		{
			return this.sumPaymentsTotalField;
		}
		set
		{
			this.sumPaymentsTotalField = value;
		}
	}
	public zfcs_tenderPlanFinalPositionsTypeOutcomeIndicators()
	{
	}
}
