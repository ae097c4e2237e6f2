using TCOpt.XML.Zakupki;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
public partial class control99ContractProjectExtractTypePurchaseInfo
{
    private string purchaseNumberField;
    private int versionNumberField;
    private bool versionNumberFieldSpecified;
    private int editionNumberField;
    private bool editionNumberFieldSpecified;
    private bool quantityUndefinedField;
    private bool severalWinnersField;
    private bool jointPurchaseField;
    private string maxPriceField;
    private currencyRef currencyField;
    private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
    private control99ContractProjectExtractTypePurchaseInfoCustomerRequirementInfo customerRequirementInfoField;
    private System.DateTime publishDTInEISField;
    private control99ContractProjectExtractTypePurchaseInfoDocumentLink documentLinkField;
    private control99ContractProjectExtractTypePurchaseInfoProtocolInfo protocolInfoField;

    public string purchaseNumber
    {
        get
        {
            return this.purchaseNumberField;
        }
        set
        {
            this.purchaseNumberField = value;
        }
    }

    public int versionNumber
    {
        get
        {
            return this.versionNumberField;
        }
        set
        {
            this.versionNumberField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool versionNumberSpecified
    {
        get
        {
            return this.versionNumberFieldSpecified;
        }
        set
        {
            this.versionNumberFieldSpecified = value;
        }
    }

    public int editionNumber
    {
        get
        {
            return this.editionNumberField;
        }
        set
        {
            this.editionNumberField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool editionNumberSpecified
    {
        get
        {
            return this.editionNumberFieldSpecified;
        }
        set
        {
            this.editionNumberFieldSpecified = value;
        }
    }

    public bool quantityUndefined
    {
        get
        {
            return this.quantityUndefinedField;
        }
        set
        {
            this.quantityUndefinedField = value;
        }
    }

    public bool severalWinners
    {
        get
        {
            return this.severalWinnersField;
        }
        set
        {
            this.severalWinnersField = value;
        }
    }

    public bool jointPurchase
    {
        get
        {
            return this.jointPurchaseField;
        }
        set
        {
            this.jointPurchaseField = value;
        }
    }

    public string maxPrice
    {
        get
        {
            return this.maxPriceField;
        }
        set
        {
            this.maxPriceField = value;
        }
    }

    public currencyRef currency
    {
        get
        {
            return this.currencyField;
        }
        set
        {
            this.currencyField = value;
        }
    }

    public purchaseIsMaxPriceCurrencyType isMaxPriceCurrency
    {
        get
        {
            return this.isMaxPriceCurrencyField;
        }
        set
        {
            this.isMaxPriceCurrencyField = value;
        }
    }

    public control99ContractProjectExtractTypePurchaseInfoCustomerRequirementInfo customerRequirementInfo
    {
        get
        {
            return this.customerRequirementInfoField;
        }
        set
        {
            this.customerRequirementInfoField = value;
        }
    }

    public System.DateTime publishDTInEIS
    {
        get
        {
            return this.publishDTInEISField;
        }
        set
        {
            this.publishDTInEISField = value;
        }
    }

    public control99ContractProjectExtractTypePurchaseInfoDocumentLink documentLink
    {
        get
        {
            return this.documentLinkField;
        }
        set
        {
            this.documentLinkField = value;
        }
    }

    public control99ContractProjectExtractTypePurchaseInfoProtocolInfo protocolInfo
    {
        get
        {
            return this.protocolInfoField;
        }
        set
        {
            this.protocolInfoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
public partial class control99ContractProjectExtractTypePurchaseInfoCustomerRequirementInfo
{

    private string maxPriceField;

    private currencyRef maxPriceCurrencyField;

    private string maxPriceCurrencySumField;

    public string maxPrice
    {
        get
        {
            return this.maxPriceField;
        }
        set
        {
            this.maxPriceField = value;
        }
    }

    public currencyRef maxPriceCurrency
    {
        get
        {
            return this.maxPriceCurrencyField;
        }
        set
        {
            this.maxPriceCurrencyField = value;
        }
    }

    public string maxPriceCurrencySum
    {
        get
        {
            return this.maxPriceCurrencySumField;
        }
        set
        {
            this.maxPriceCurrencySumField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
public partial class control99ContractProjectExtractTypePurchaseInfoDocumentLink
{

    private string urlField;

    public string url
    {
        get
        {
            return this.urlField;
        }
        set
        {
            this.urlField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
public partial class control99ContractProjectExtractTypePurchaseInfoProtocolInfo
{

    private int versionNumberField;

    private bool versionNumberFieldSpecified;

    private int editionNumberField;

    private bool editionNumberFieldSpecified;

    private string nameField;

    private string numberField;

    private System.DateTime publishDTInEISField;

    private string priceField;

    private currencyRef currencyField;

    private bool concludeContractRightField;

    private control99ContractProjectExtractTypePurchaseInfoProtocolInfoDocumentLink documentLinkField;

    public int versionNumber
    {
        get
        {
            return this.versionNumberField;
        }
        set
        {
            this.versionNumberField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool versionNumberSpecified
    {
        get
        {
            return this.versionNumberFieldSpecified;
        }
        set
        {
            this.versionNumberFieldSpecified = value;
        }
    }

    public int editionNumber
    {
        get
        {
            return this.editionNumberField;
        }
        set
        {
            this.editionNumberField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool editionNumberSpecified
    {
        get
        {
            return this.editionNumberFieldSpecified;
        }
        set
        {
            this.editionNumberFieldSpecified = value;
        }
    }

    public string name
    {
        get
        {
            return this.nameField;
        }
        set
        {
            this.nameField = value;
        }
    }

    public string number
    {
        get
        {
            return this.numberField;
        }
        set
        {
            this.numberField = value;
        }
    }

    public System.DateTime publishDTInEIS
    {
        get
        {
            return this.publishDTInEISField;
        }
        set
        {
            this.publishDTInEISField = value;
        }
    }

    public string price
    {
        get
        {
            return this.priceField;
        }
        set
        {
            this.priceField = value;
        }
    }

    public currencyRef currency
    {
        get
        {
            return this.currencyField;
        }
        set
        {
            this.currencyField = value;
        }
    }

    public bool concludeContractRight
    {
        get
        {
            return this.concludeContractRightField;
        }
        set
        {
            this.concludeContractRightField = value;
        }
    }

    public control99ContractProjectExtractTypePurchaseInfoProtocolInfoDocumentLink documentLink
    {
        get
        {
            return this.documentLinkField;
        }
        set
        {
            this.documentLinkField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
public partial class control99ContractProjectExtractTypePurchaseInfoProtocolInfoDocumentLink
{

    private string urlField;

    public string url
    {
        get
        {
            return this.urlField;
        }
        set
        {
            this.urlField = value;
        }
    }
}
