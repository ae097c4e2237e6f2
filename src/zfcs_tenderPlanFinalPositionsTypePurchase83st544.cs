[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class zfcs_tenderPlanFinalPositionsTypePurchase83st544
{

	private zfcs_tenderPlanFinalPositionsTypePurchase83st544Medicine medicineField;


	public zfcs_tenderPlanFinalPositionsTypePurchase83st544Medicine medicine
	{
		get
		{
			return this.medicineField;
		}
		set
		{
			this.medicineField = value;
		}
	}
	public zfcs_tenderPlanFinalPositionsTypePurchase83st544()
	{
	}
}
