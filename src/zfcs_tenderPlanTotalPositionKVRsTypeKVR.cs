[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class zfcs_tenderPlanTotalPositionKVRsTypeKVR
{

	private string codeField;

	private string amountField;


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


	public string amount
	{
		get
		{
			return this.amountField;
		}
		set
		{
			this.amountField = value;
		}
	}
	public zfcs_tenderPlanTotalPositionKVRsTypeKVR()
	{
	}
}
