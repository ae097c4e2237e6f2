[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class zfcs_tenderPlanTotalPositionKVRsType
{

	private zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kVRField;


	[System.Xml.Serialization.XmlElementAttribute("KVR")]
	public zfcs_tenderPlanTotalPositionKVRsTypeKVR[] KVR
	{
		get
		{
			return this.kVRField;
		}
		set
		{
			this.kVRField = value;
		}
	}
	public zfcs_tenderPlanTotalPositionKVRsType()
	{
	}
}
