namespace Zkaupki.GOZ
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("notificationOK", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationOKType : notificationType {
    
    private notificationOKTypeNotificationPlacement notificationPlacementField;
    
    private notificationOKTypeCompetitiveDocumentProvisioning competitiveDocumentProvisioningField;
    
    private notificationOKTypeNotificationCommission notificationCommissionField;
    
    private notificationOKTypeLot[] lotsField;
    
    public notificationOKTypeNotificationPlacement notificationPlacement {
            get {
                return this.notificationPlacementField;
            }
            set {
                this.notificationPlacementField = value;
            }
        }
    
    public notificationOKTypeCompetitiveDocumentProvisioning competitiveDocumentProvisioning {
            get {
                return this.competitiveDocumentProvisioningField;
            }
            set {
                this.competitiveDocumentProvisioningField = value;
            }
        }
    
    public notificationOKTypeNotificationCommission notificationCommission {
            get {
                return this.notificationCommissionField;
            }
            set {
                this.notificationCommissionField = value;
            }
        }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
    public notificationOKTypeLot[] lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationOKTypeNotificationPlacement {
    
    private string deliveryTermField;
    
    private string deliveryPlaceField;
    
    private string additionalInfoField;
    
    private guaranteeAppType guaranteeAppField;
    
    private guaranteeContractType guaranteeContractField;
    
    private notificationFeatureType[] notificationFeaturesField;
    
    public string deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
    
    public string deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }
    
    public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
    
    public guaranteeAppType guaranteeApp {
            get {
                return this.guaranteeAppField;
            }
            set {
                this.guaranteeAppField = value;
            }
        }
    
    public guaranteeContractType guaranteeContract {
            get {
                return this.guaranteeContractField;
            }
            set {
                this.guaranteeContractField = value;
            }
        }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("notificationFeature", IsNullable=false)]
    public notificationFeatureType[] notificationFeatures {
            get {
                return this.notificationFeaturesField;
            }
            set {
                this.notificationFeaturesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationOKTypeCompetitiveDocumentProvisioning {
    
    private System.DateTime deliveryTermField;
    
    private System.DateTime deliveryTerm2Field;
    
    private string deliveryPlaceField;
    
    private string deliveryProcedureField;
    
    private string wwwField;
    
    private notificationOKTypeCompetitiveDocumentProvisioningGuarantee guaranteeField;
    
    public System.DateTime deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
    
    public System.DateTime deliveryTerm2 {
            get {
                return this.deliveryTerm2Field;
            }
            set {
                this.deliveryTerm2Field = value;
            }
        }
    
    public string deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }
    
    public string deliveryProcedure {
            get {
                return this.deliveryProcedureField;
            }
            set {
                this.deliveryProcedureField = value;
            }
        }
    
    public string www {
            get {
                return this.wwwField;
            }
            set {
                this.wwwField = value;
            }
        }
    
    public notificationOKTypeCompetitiveDocumentProvisioningGuarantee guarantee {
            get {
                return this.guaranteeField;
            }
            set {
                this.guaranteeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationOKTypeCompetitiveDocumentProvisioningGuarantee : guaranteeType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationOKTypeNotificationCommission {
    
    private System.DateTime p1DateField;
    
    private string p1PlaceField;
    
    private System.DateTime p2DateField;
    
    private string p2PlaceField;
    
    private System.DateTime p3DateField;
    
    private string p3PlaceField;
    
    public System.DateTime p1Date {
            get {
                return this.p1DateField;
            }
            set {
                this.p1DateField = value;
            }
        }
    
    public string p1Place {
            get {
                return this.p1PlaceField;
            }
            set {
                this.p1PlaceField = value;
            }
        }
    
    public System.DateTime p2Date {
            get {
                return this.p2DateField;
            }
            set {
                this.p2DateField = value;
            }
        }
    
    public string p2Place {
            get {
                return this.p2PlaceField;
            }
            set {
                this.p2PlaceField = value;
            }
        }
    
    public System.DateTime p3Date {
            get {
                return this.p3DateField;
            }
            set {
                this.p3DateField = value;
            }
        }
    
    public string p3Place {
            get {
                return this.p3PlaceField;
            }
            set {
                this.p3PlaceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationOKTypeLot {
    
    private long sidField;
    
    private bool sidFieldSpecified;
    
    private int ordinalNumberField;
    
    private string subjectField;
    
    private currencyType currencyField;
    
    private productType[] productsField;
    
    private notificationFeatureType[] notificationFeaturesField;
    
    private notificationOKTypeLotCustomerRequirement[] customerRequirementsField;
    
    private bool priceNotSetField;
    
    private double maxPriceInPercentsField;
    
    private bool maxPriceInPercentsFieldSpecified;
    
    private bool quantityUndefinedField;
    
    private double maxPriceItemField;
    
    private bool maxPriceItemFieldSpecified;
    
    private energyServiceenergyType energyTypeField;
    
    private bool energyTypeFieldSpecified;
    
    private string energyServiceEconomyField;
    
    public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
    
    public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
    
    public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
    
    public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable=false)]
    public productType[] products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("notificationFeature", IsNullable=false)]
    public notificationFeatureType[] notificationFeatures {
            get {
                return this.notificationFeaturesField;
            }
            set {
                this.notificationFeaturesField = value;
            }
        }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
    public notificationOKTypeLotCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }
    
    public bool priceNotSet {
            get {
                return this.priceNotSetField;
            }
            set {
                this.priceNotSetField = value;
            }
        }
    
    public double maxPriceInPercents {
            get {
                return this.maxPriceInPercentsField;
            }
            set {
                this.maxPriceInPercentsField = value;
            }
        }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool maxPriceInPercentsSpecified {
            get {
                return this.maxPriceInPercentsFieldSpecified;
            }
            set {
                this.maxPriceInPercentsFieldSpecified = value;
            }
        }
    
    public bool quantityUndefined {
            get {
                return this.quantityUndefinedField;
            }
            set {
                this.quantityUndefinedField = value;
            }
        }
    
    public double maxPriceItem {
            get {
                return this.maxPriceItemField;
            }
            set {
                this.maxPriceItemField = value;
            }
        }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool maxPriceItemSpecified {
            get {
                return this.maxPriceItemFieldSpecified;
            }
            set {
                this.maxPriceItemFieldSpecified = value;
            }
        }
    
    public energyServiceenergyType energyType {
            get {
                return this.energyTypeField;
            }
            set {
                this.energyTypeField = value;
            }
        }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool energyTypeSpecified {
            get {
                return this.energyTypeFieldSpecified;
            }
            set {
                this.energyTypeFieldSpecified = value;
            }
        }
    
    public string energyServiceEconomy {
            get {
                return this.energyServiceEconomyField;
            }
            set {
                this.energyServiceEconomyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationOKTypeLotCustomerRequirement {
    
    private long sidField;
    
    private bool sidFieldSpecified;
    
    private string quantityField;
    
    private double maxPriceField;
    
    private bool maxPriceFieldSpecified;
    
    private organizationRef customerField;
    
    private string deliveryPlaceField;
    
    private string deliveryTermField;
    
    private notificationOKTypeLotCustomerRequirementGuaranteeApp guaranteeAppField;
    
    private notificationOKTypeLotCustomerRequirementGuaranteeContract guaranteeContractField;
    
    private string additionalInfoField;
    
    private long quantityContractsPnirField;
    
    private bool quantityContractsPnirFieldSpecified;
    
    private KBKType kBKField;
    
    private tendePlanInfoType tenderPlanInfoField;
    
    public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
    
    public string quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    
    public double maxPrice {
            get {
                return this.maxPriceField;
            }
            set {
                this.maxPriceField = value;
            }
        }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool maxPriceSpecified {
            get {
                return this.maxPriceFieldSpecified;
            }
            set {
                this.maxPriceFieldSpecified = value;
            }
        }
    
    public organizationRef customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
    
    public string deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }
    
    public string deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
    
    public notificationOKTypeLotCustomerRequirementGuaranteeApp guaranteeApp {
            get {
                return this.guaranteeAppField;
            }
            set {
                this.guaranteeAppField = value;
            }
        }
    
    public notificationOKTypeLotCustomerRequirementGuaranteeContract guaranteeContract {
            get {
                return this.guaranteeContractField;
            }
            set {
                this.guaranteeContractField = value;
            }
        }
    
    public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
    
    public long quantityContractsPnir {
            get {
                return this.quantityContractsPnirField;
            }
            set {
                this.quantityContractsPnirField = value;
            }
        }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool quantityContractsPnirSpecified {
            get {
                return this.quantityContractsPnirFieldSpecified;
            }
            set {
                this.quantityContractsPnirFieldSpecified = value;
            }
        }
    
    public KBKType KBK {
            get {
                return this.kBKField;
            }
            set {
                this.kBKField = value;
            }
        }
    
    public tendePlanInfoType tenderPlanInfo {
            get {
                return this.tenderPlanInfoField;
            }
            set {
                this.tenderPlanInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationOKTypeLotCustomerRequirementGuaranteeApp : guaranteeAppType {
    
    private double amountField;
    
    public double amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationOKTypeLotCustomerRequirementGuaranteeContract : guaranteeContractType {
    
    private double amountField;
    
    public double amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }
}
