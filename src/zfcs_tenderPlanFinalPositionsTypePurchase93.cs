[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
public class zfcs_tenderPlanFinalPositionsTypePurchase93
{

	private zfcs_tenderPlanFinalPositionsTypePurchase93PurchaseAmountLess100 purchaseAmountLess100Field;

	private zfcs_tenderPlanFinalPositionsTypePurchase93PurchaseAmountLess400 purchaseAmountLess400Field;

	private zfcs_tenderPlanFinalPositionsTypePurchase93MaintenanceRepairService maintenanceRepairServiceField;

	private zfcs_tenderPlanFinalPositionsTypePurchase93BusinessTripService businessTripServiceField;

	private zfcs_tenderPlanFinalPositionsTypePurchase93TeachingService teachingServiceField;

	private zfcs_tenderPlanFinalPositionsTypePurchase93GuideService guideServiceField;

	private zfcs_tenderPlanFinalPositionsTypePurchase93CollectionStatisticService collectionStatisticServiceField;

	private zfcs_tenderPlanFinalPositionsTypePurchase93AccessDBService accessDBServiceField;


	public zfcs_tenderPlanFinalPositionsTypePurchase93PurchaseAmountLess100 purchaseAmountLess100
	{
		get
		{
			return this.purchaseAmountLess100Field;
		}
		set
		{
			this.purchaseAmountLess100Field = value;
		}
	}


	public zfcs_tenderPlanFinalPositionsTypePurchase93PurchaseAmountLess400 purchaseAmountLess400
	{
		get
		{
			return this.purchaseAmountLess400Field;
		}
		set
		{
			this.purchaseAmountLess400Field = value;
		}
	}


	public zfcs_tenderPlanFinalPositionsTypePurchase93MaintenanceRepairService maintenanceRepairService
	{
		get
		{
			return this.maintenanceRepairServiceField;
		}
		set
		{
			this.maintenanceRepairServiceField = value;
		}
	}


	public zfcs_tenderPlanFinalPositionsTypePurchase93BusinessTripService businessTripService
	{
		get
		{
			return this.businessTripServiceField;
		}
		set
		{
			this.businessTripServiceField = value;
		}
	}


	public zfcs_tenderPlanFinalPositionsTypePurchase93TeachingService teachingService
	{
		get
		{
			return this.teachingServiceField;
		}
		set
		{
			this.teachingServiceField = value;
		}
	}


	public zfcs_tenderPlanFinalPositionsTypePurchase93GuideService guideService
	{
		get
		{
			return this.guideServiceField;
		}
		set
		{
			this.guideServiceField = value;
		}
	}


	public zfcs_tenderPlanFinalPositionsTypePurchase93CollectionStatisticService collectionStatisticService
	{
		get
		{
			return this.collectionStatisticServiceField;
		}
		set
		{
			this.collectionStatisticServiceField = value;
		}
	}


	public zfcs_tenderPlanFinalPositionsTypePurchase93AccessDBService accessDBService
	{
		get
		{
			return this.accessDBServiceField;
		}
		set
		{
			this.accessDBServiceField = value;
		}
	}
	public zfcs_tenderPlanFinalPositionsTypePurchase93()
	{
	}
}
