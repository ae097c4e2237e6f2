[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class zfcs_tenderPlanFinalPositionsTypePurchase83Medicine
{

	private zfcs_tenderPlanContextType financesField;


	public zfcs_tenderPlanContextType finances
	{
		get
		{
			return this.financesField;
		}
		set
		{
			this.financesField = value;
		}
	}
	public zfcs_tenderPlanFinalPositionsTypePurchase83Medicine()
	{
	}
}
