namespace Zkaupki.GOZ
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("notificationEF", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationEFType : notificationType {
    
    private notificationEFTypeNotificationCommission notificationCommissionField;
    
    private notificationEFTypeLots lotsField;
    
    private EPType epField;
    
    public notificationEFTypeNotificationCommission notificationCommission {
            get {
                return this.notificationCommissionField;
            }
            set {
                this.notificationCommissionField = value;
            }
        }
    
    public notificationEFTypeLots lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }
    
    public EPType EP {
            get {
                return this.epField;
            }
            set {
                this.epField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationEFTypeNotificationCommission {
    
    private System.DateTime p1DateField;
    
    private System.DateTime p2DateField;
    
    private System.DateTime p3DateField;
    
    public System.DateTime p1Date {
            get {
                return this.p1DateField;
            }
            set {
                this.p1DateField = value;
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
    
    public System.DateTime p3Date {
            get {
                return this.p3DateField;
            }
            set {
                this.p3DateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationEFTypeLots {
    
    private notificationEFTypeLotsLot lotField;
    
    public notificationEFTypeLotsLot lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationEFTypeLotsLot {
    
    private long sidField;
    
    private bool sidFieldSpecified;
    
    private int ordinalNumberField;
    
    private string subjectField;
    
    private currencyType currencyField;
    
    private productType[] productsField;
    
    private notificationFeatureType[] notificationFeaturesField;
    
    private notificationEFTypeLotsLotCustomerRequirement[] customerRequirementsField;
    
    private auctionItemsTypeAuctionItem[] auctionItemsField;
    
    private notificationEFTypeLotsLotDocumentRequirement[] documentRequirementsField;
    
    private notificationEFTypeLotsLotAuctionProduct[] auctionProductsField;
    
    private notificationEFTypeLotsLotLotDocRequirements lotDocRequirementsField;
    
    private energyServiceenergyType energyTypeField;
    
    private bool energyTypeFieldSpecified;
    
    private string energyServiceEconomyField;
    
    public notificationEFTypeLotsLot() {
            this.ordinalNumberField = 1;
        }
    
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
    public notificationEFTypeLotsLotCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("auctionItem", IsNullable=false)]
    public auctionItemsTypeAuctionItem[] auctionItems {
            get {
                return this.auctionItemsField;
            }
            set {
                this.auctionItemsField = value;
            }
        }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("documentRequirement")]
    public notificationEFTypeLotsLotDocumentRequirement[] documentRequirements {
            get {
                return this.documentRequirementsField;
            }
            set {
                this.documentRequirementsField = value;
            }
        }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("auctionProduct", IsNullable=false)]
    public notificationEFTypeLotsLotAuctionProduct[] auctionProducts {
            get {
                return this.auctionProductsField;
            }
            set {
                this.auctionProductsField = value;
            }
        }
    
    public notificationEFTypeLotsLotLotDocRequirements lotDocRequirements {
            get {
                return this.lotDocRequirementsField;
            }
            set {
                this.lotDocRequirementsField = value;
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
    public class notificationEFTypeLotsLotCustomerRequirement {
    
    private long sidField;
    
    private bool sidFieldSpecified;
    
    private string quantityField;
    
    private double maxPriceField;
    
    private organizationRef customerField;
    
    private string deliveryPlaceField;
    
    private string deliveryTermField;
    
    private notificationEFTypeLotsLotCustomerRequirementGuaranteeApp guaranteeAppField;
    
    private notificationEFTypeLotsLotCustomerRequirementGuaranteeContract guaranteeContractField;
    
    private string additionalInfoField;
    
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
    
    public notificationEFTypeLotsLotCustomerRequirementGuaranteeApp guaranteeApp {
            get {
                return this.guaranteeAppField;
            }
            set {
                this.guaranteeAppField = value;
            }
        }
    
    public notificationEFTypeLotsLotCustomerRequirementGuaranteeContract guaranteeContract {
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
    public class notificationEFTypeLotsLotCustomerRequirementGuaranteeApp : guaranteeAppType {
    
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
    public class notificationEFTypeLotsLotCustomerRequirementGuaranteeContract : guaranteeContractType {
    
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
    public class notificationEFTypeLotsLotDocumentRequirement : documentRequirement {
    
    private string docNameField;
    
    public string docName {
            get {
                return this.docNameField;
            }
            set {
                this.docNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationEFTypeLotsLotAuctionProduct {
    
    private long sidField;
    
    private bool sidFieldSpecified;
    
    private int ordinalNumberField;
    
    private string productNameField;
    
    private string tradeMarkField;
    
    private notificationEFTypeLotsLotAuctionProductProductRequirement[] productRequirementField;
    
    private notificationEFTypeLotsLotAuctionProductEquivalenceParam[] equivalenceParamField;
    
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
    
    public string productName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
    
    public string tradeMark {
            get {
                return this.tradeMarkField;
            }
            set {
                this.tradeMarkField = value;
            }
        }
    
    [System.Xml.Serialization.XmlElementAttribute("productRequirement", IsNullable=true)]
    public notificationEFTypeLotsLotAuctionProductProductRequirement[] productRequirement {
            get {
                return this.productRequirementField;
            }
            set {
                this.productRequirementField = value;
            }
        }
    
    [System.Xml.Serialization.XmlElementAttribute("equivalenceParam", IsNullable=true)]
    public notificationEFTypeLotsLotAuctionProductEquivalenceParam[] equivalenceParam {
            get {
                return this.equivalenceParamField;
            }
            set {
                this.equivalenceParamField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationEFTypeLotsLotAuctionProductProductRequirement {
    
    private long sidField;
    
    private bool sidFieldSpecified;
    
    private int ordinalNumberField;
    
    private string requirementField;
    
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
    
    public string requirement {
            get {
                return this.requirementField;
            }
            set {
                this.requirementField = value;
            }
        }
    }
}
