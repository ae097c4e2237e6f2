[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class zfcs_tenderPlanTotalPositionKOSGUsType
{

	private zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kOSGUField;


	[System.Xml.Serialization.XmlElementAttribute("KOSGU")]
	public zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] KOSGU
	{
		get
		{
			return this.kOSGUField;
		}
		set
		{
			this.kOSGUField = value;
		}
	}
	public zfcs_tenderPlanTotalPositionKOSGUsType()
	{
	}
}
