[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class zfcs_tenderPlanTotalPositionKBK2016sType
{

	private zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kBK2016Field;


	[System.Xml.Serialization.XmlElementAttribute("KBK2016")]
	public zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] KBK2016
	{
		get
		{
			return this.kBK2016Field;
		}
		set
		{
			this.kBK2016Field = value;
		}
	}
	public zfcs_tenderPlanTotalPositionKBK2016sType()
	{
	}
}
