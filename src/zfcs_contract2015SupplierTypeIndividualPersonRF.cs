[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeIndividualPersonRF {
    
    private string lastNameField;
    
    private string firstNameField;
    
    private string middleNameField;
    
    private string iNNField;
    
    private bool isIPField;
    
    private bool isIPFieldSpecified;
    
    private System.DateTime registrationDateField;
    
    private zfcs_participantStatusContract2015Type statusField;
    
    private bool statusFieldSpecified;
    
    private System.DateTime eRSMSPInclusionDateField;
    
    private bool eRSMSPInclusionDateFieldSpecified;
    
    private zfcs_OKTMORef oKTMOField;
    
    private string personalAccountField;
    
    private string addressField;
    
    private zfcs_contract2015SupplierTypeIndividualPersonRFPostAddressInfo postAddressInfoField;
    
    private string postAddressField;
    
    private string contactEMailField;
    
    private string contactPhoneField;
    
    private bool isCultureField;
    
    private bool isCultureFieldSpecified;
    
    /// <remarks/>
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    /// <remarks/>
    public string firstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    /// <remarks/>
    public string middleName {
        get {
            return this.middleNameField;
        }
        set {
            this.middleNameField = value;
        }
    }
    
    /// <remarks/>
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }
    
    /// <remarks/>
    public bool isIP {
        get {
            return this.isIPField;
        }
        set {
            this.isIPField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isIPSpecified {
        get {
            return this.isIPFieldSpecified;
        }
        set {
            this.isIPFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_participantStatusContract2015Type status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool statusSpecified {
        get {
            return this.statusFieldSpecified;
        }
        set {
            this.statusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime ERSMSPInclusionDate {
        get {
            return this.eRSMSPInclusionDateField;
        }
        set {
            this.eRSMSPInclusionDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ERSMSPInclusionDateSpecified {
        get {
            return this.eRSMSPInclusionDateFieldSpecified;
        }
        set {
            this.eRSMSPInclusionDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public zfcs_OKTMORef OKTMO {
        get {
            return this.oKTMOField;
        }
        set {
            this.oKTMOField = value;
        }
    }
    
    /// <remarks/>
    public string personalAccount {
        get {
            return this.personalAccountField;
        }
        set {
            this.personalAccountField = value;
        }
    }
    
    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierTypeIndividualPersonRFPostAddressInfo postAddressInfo {
        get {
            return this.postAddressInfoField;
        }
        set {
            this.postAddressInfoField = value;
        }
    }
    
    /// <remarks/>
    public string postAddress {
        get {
            return this.postAddressField;
        }
        set {
            this.postAddressField = value;
        }
    }
    
    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
    
    /// <remarks/>
    public bool isCulture {
        get {
            return this.isCultureField;
        }
        set {
            this.isCultureField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isCultureSpecified {
        get {
            return this.isCultureFieldSpecified;
        }
        set {
            this.isCultureFieldSpecified = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeIndividualPersonRFPostAddressInfo {
    
    private string mailingAdressField;
    
    private string mailFacilityNameField;
    
    private string postBoxNumberField;
    
    /// <remarks/>
    public string mailingAdress {
        get {
            return this.mailingAdressField;
        }
        set {
            this.mailingAdressField = value;
        }
    }
    
    /// <remarks/>
    public string mailFacilityName {
        get {
            return this.mailFacilityNameField;
        }
        set {
            this.mailFacilityNameField = value;
        }
    }
    
    /// <remarks/>
    public string postBoxNumber {
        get {
            return this.postBoxNumberField;
        }
        set {
            this.postBoxNumberField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeIndividualPersonRFisCulture {
    
    private string lastNameField;
    
    private string firstNameField;
    
    private string middleNameField;
    
    private string iNNField;
    
    private bool isIPField;
    
    private bool isIPFieldSpecified;
    
    private System.DateTime registrationDateField;
    
    private bool registrationDateFieldSpecified;
    
    private zfcs_participantStatusContract2015Type statusField;
    
    private bool statusFieldSpecified;
    
    private System.DateTime eRSMSPInclusionDateField;
    
    private bool eRSMSPInclusionDateFieldSpecified;
    
    private zfcs_OKTMORef oKTMOField;
    
    private string personalAccountField;
    
    private string addressField;
    
    private zfcs_contract2015SupplierTypeIndividualPersonRFisCulturePostAddressInfo postAddressInfoField;
    
    private string postAddressField;
    
    private string contactEMailField;
    
    private string contactPhoneField;
    
    /// <remarks/>
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    /// <remarks/>
    public string firstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    /// <remarks/>
    public string middleName {
        get {
            return this.middleNameField;
        }
        set {
            this.middleNameField = value;
        }
    }
    
    /// <remarks/>
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }
    
    /// <remarks/>
    public bool isIP {
        get {
            return this.isIPField;
        }
        set {
            this.isIPField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isIPSpecified {
        get {
            return this.isIPFieldSpecified;
        }
        set {
            this.isIPFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool registrationDateSpecified {
        get {
            return this.registrationDateFieldSpecified;
        }
        set {
            this.registrationDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public zfcs_participantStatusContract2015Type status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool statusSpecified {
        get {
            return this.statusFieldSpecified;
        }
        set {
            this.statusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime ERSMSPInclusionDate {
        get {
            return this.eRSMSPInclusionDateField;
        }
        set {
            this.eRSMSPInclusionDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ERSMSPInclusionDateSpecified {
        get {
            return this.eRSMSPInclusionDateFieldSpecified;
        }
        set {
            this.eRSMSPInclusionDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public zfcs_OKTMORef OKTMO {
        get {
            return this.oKTMOField;
        }
        set {
            this.oKTMOField = value;
        }
    }
    
    /// <remarks/>
    public string personalAccount {
        get {
            return this.personalAccountField;
        }
        set {
            this.personalAccountField = value;
        }
    }
    
    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierTypeIndividualPersonRFisCulturePostAddressInfo postAddressInfo {
        get {
            return this.postAddressInfoField;
        }
        set {
            this.postAddressInfoField = value;
        }
    }
    
    /// <remarks/>
    public string postAddress {
        get {
            return this.postAddressField;
        }
        set {
            this.postAddressField = value;
        }
    }
    
    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeIndividualPersonRFisCulturePostAddressInfo {
    
    private string mailingAdressField;
    
    private string mailFacilityNameField;
    
    private string postBoxNumberField;
    
    /// <remarks/>
    public string mailingAdress {
        get {
            return this.mailingAdressField;
        }
        set {
            this.mailingAdressField = value;
        }
    }
    
    /// <remarks/>
    public string mailFacilityName {
        get {
            return this.mailFacilityNameField;
        }
        set {
            this.mailFacilityNameField = value;
        }
    }
    
    /// <remarks/>
    public string postBoxNumber {
        get {
            return this.postBoxNumberField;
        }
        set {
            this.postBoxNumberField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeLegalEntityForeignState {
    
    private string fullNameField;
    
    private string shortNameField;
    
    private string firmNameField;
    
    private string fullNameLatField;
    
    private zfcs_participantStatusContract2015Type statusField;
    
    private bool statusFieldSpecified;
    
    private string taxPayerCodeField;
    
    private string personalAccountField;
    
    private zfcs_contract2015SupplierTypeLegalEntityForeignStateRegisterInRFTaxBodies registerInRFTaxBodiesField;
    
    private zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRegCountry placeOfStayInRegCountryField;
    
    private zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRF placeOfStayInRFField;
    
    /// <remarks/>
    public string fullName {
        get {
            return this.fullNameField;
        }
        set {
            this.fullNameField = value;
        }
    }
    
    /// <remarks/>
    public string shortName {
        get {
            return this.shortNameField;
        }
        set {
            this.shortNameField = value;
        }
    }
    
    /// <remarks/>
    public string firmName {
        get {
            return this.firmNameField;
        }
        set {
            this.firmNameField = value;
        }
    }
    
    /// <remarks/>
    public string fullNameLat {
        get {
            return this.fullNameLatField;
        }
        set {
            this.fullNameLatField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_participantStatusContract2015Type status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool statusSpecified {
        get {
            return this.statusFieldSpecified;
        }
        set {
            this.statusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string taxPayerCode {
        get {
            return this.taxPayerCodeField;
        }
        set {
            this.taxPayerCodeField = value;
        }
    }
    
    /// <remarks/>
    public string personalAccount {
        get {
            return this.personalAccountField;
        }
        set {
            this.personalAccountField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierTypeLegalEntityForeignStateRegisterInRFTaxBodies registerInRFTaxBodies {
        get {
            return this.registerInRFTaxBodiesField;
        }
        set {
            this.registerInRFTaxBodiesField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRegCountry placeOfStayInRegCountry {
        get {
            return this.placeOfStayInRegCountryField;
        }
        set {
            this.placeOfStayInRegCountryField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRF placeOfStayInRF {
        get {
            return this.placeOfStayInRFField;
        }
        set {
            this.placeOfStayInRFField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeLegalEntityForeignStateRegisterInRFTaxBodies {
    
    private string iNNField;
    
    private string kPPField;
    
    private System.DateTime registrationDateField;
    
    /// <remarks/>
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }
    
    /// <remarks/>
    public string KPP {
        get {
            return this.kPPField;
        }
        set {
            this.kPPField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRegCountry {
    
    private zfcs_countryRef countryField;
    
    private string addressField;
    
    private string postAddressField;
    
    private string contactEMailField;
    
    private string contactPhoneField;
    
    /// <remarks/>
    public zfcs_countryRef country {
        get {
            return this.countryField;
        }
        set {
            this.countryField = value;
        }
    }
    
    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public string postAddress {
        get {
            return this.postAddressField;
        }
        set {
            this.postAddressField = value;
        }
    }
    
    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRF {
    
    private zfcs_OKTMORef oKTMOField;
    
    private string addressField;
    
    private zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRFPostAdressInfo postAdressInfoField;
    
    private string postAddressField;
    
    private string contactEMailField;
    
    private string contactPhoneField;
    
    /// <remarks/>
    public zfcs_OKTMORef OKTMO {
        get {
            return this.oKTMOField;
        }
        set {
            this.oKTMOField = value;
        }
    }
    
    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRFPostAdressInfo postAdressInfo {
        get {
            return this.postAdressInfoField;
        }
        set {
            this.postAdressInfoField = value;
        }
    }
    
    /// <remarks/>
    public string postAddress {
        get {
            return this.postAddressField;
        }
        set {
            this.postAddressField = value;
        }
    }
    
    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRFPostAdressInfo {
    
    private string mailingAdressField;
    
    private string mailFacilityNameField;
    
    private string postBoxNumberField;
    
    /// <remarks/>
    public string mailingAdress {
        get {
            return this.mailingAdressField;
        }
        set {
            this.mailingAdressField = value;
        }
    }
    
    /// <remarks/>
    public string mailFacilityName {
        get {
            return this.mailFacilityNameField;
        }
        set {
            this.mailFacilityNameField = value;
        }
    }
    
    /// <remarks/>
    public string postBoxNumber {
        get {
            return this.postBoxNumberField;
        }
        set {
            this.postBoxNumberField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeLegalEntityRF {
    
    private zfcs_okopfRef legalFormField;
    
    private string fullNameField;
    
    private string shortNameField;
    
    private string firmNameField;
    
    private zfcs_participantStatusContract2015Type statusField;
    
    private bool statusFieldSpecified;
    
    private System.DateTime eRSMSPInclusionDateField;
    
    private bool eRSMSPInclusionDateFieldSpecified;
    
    private string contractPriceField;
    
    private string oKPOField;
    
    private string iNNField;
    
    private string kPPField;
    
    private System.DateTime registrationDateField;
    
    private zfcs_OKTMORef oKTMOField;
    
    private string personalAccountField;
    
    private string addressField;
    
    private zfcs_contract2015SupplierTypeLegalEntityRFPostAdressInfo postAdressInfoField;
    
    private string postAddressField;
    
    private zfcs_contactPersonType contactInfoField;
    
    private string contactEMailField;
    
    private string contactPhoneField;
    
    /// <remarks/>
    public zfcs_okopfRef legalForm {
        get {
            return this.legalFormField;
        }
        set {
            this.legalFormField = value;
        }
    }
    
    /// <remarks/>
    public string fullName {
        get {
            return this.fullNameField;
        }
        set {
            this.fullNameField = value;
        }
    }
    
    /// <remarks/>
    public string shortName {
        get {
            return this.shortNameField;
        }
        set {
            this.shortNameField = value;
        }
    }
    
    /// <remarks/>
    public string firmName {
        get {
            return this.firmNameField;
        }
        set {
            this.firmNameField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_participantStatusContract2015Type status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool statusSpecified {
        get {
            return this.statusFieldSpecified;
        }
        set {
            this.statusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime ERSMSPInclusionDate {
        get {
            return this.eRSMSPInclusionDateField;
        }
        set {
            this.eRSMSPInclusionDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ERSMSPInclusionDateSpecified {
        get {
            return this.eRSMSPInclusionDateFieldSpecified;
        }
        set {
            this.eRSMSPInclusionDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string contractPrice {
        get {
            return this.contractPriceField;
        }
        set {
            this.contractPriceField = value;
        }
    }
    
    /// <remarks/>
    public string OKPO {
        get {
            return this.oKPOField;
        }
        set {
            this.oKPOField = value;
        }
    }
    
    /// <remarks/>
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }
    
    /// <remarks/>
    public string KPP {
        get {
            return this.kPPField;
        }
        set {
            this.kPPField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_OKTMORef OKTMO {
        get {
            return this.oKTMOField;
        }
        set {
            this.oKTMOField = value;
        }
    }
    
    /// <remarks/>
    public string personalAccount {
        get {
            return this.personalAccountField;
        }
        set {
            this.personalAccountField = value;
        }
    }
    
    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierTypeLegalEntityRFPostAdressInfo postAdressInfo {
        get {
            return this.postAdressInfoField;
        }
        set {
            this.postAdressInfoField = value;
        }
    }
    
    /// <remarks/>
    public string postAddress {
        get {
            return this.postAddressField;
        }
        set {
            this.postAddressField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contactPersonType contactInfo {
        get {
            return this.contactInfoField;
        }
        set {
            this.contactInfoField = value;
        }
    }
    
    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015SupplierTypeLegalEntityRFPostAdressInfo {
    
    private string mailingAdressField;
    
    private string mailFacilityNameField;
    
    private string postBoxNumberField;
    
    /// <remarks/>
    public string mailingAdress {
        get {
            return this.mailingAdressField;
        }
        set {
            this.mailingAdressField = value;
        }
    }
    
    /// <remarks/>
    public string mailFacilityName {
        get {
            return this.mailFacilityNameField;
        }
        set {
            this.mailFacilityNameField = value;
        }
    }
    
    /// <remarks/>
    public string postBoxNumber {
        get {
            return this.postBoxNumberField;
        }
        set {
            this.postBoxNumberField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015DrugPurchaseInfoType {
    
    private object itemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("drugInfoUsingReferenceInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfo))]
    [System.Xml.Serialization.XmlElementAttribute("drugInfoUsingTextForm", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextForm))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfo {
    
    private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo[] mNNsInfoField;
    
    private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo2 mNNInfoField;
    
    private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoExpirationDateCustomFormatInfo expirationDateCustomFormatInfoField;
    
    private bool isZNVLPField;
    
    private bool isZNVLPFieldSpecified;
    
    private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeName[] positionsTradeNameField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("MNNInfo", IsNullable=false)]
    public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo[] MNNsInfo {
        get {
            return this.mNNsInfoField;
        }
        set {
            this.mNNsInfoField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo2 MNNInfo {
        get {
            return this.mNNInfoField;
        }
        set {
            this.mNNInfoField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoExpirationDateCustomFormatInfo expirationDateCustomFormatInfo {
        get {
            return this.expirationDateCustomFormatInfoField;
        }
        set {
            this.expirationDateCustomFormatInfoField = value;
        }
    }
    
    /// <remarks/>
    public bool isZNVLP {
        get {
            return this.isZNVLPField;
        }
        set {
            this.isZNVLPField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isZNVLPSpecified {
        get {
            return this.isZNVLPFieldSpecified;
        }
        set {
            this.isZNVLPFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("positionTradeName", IsNullable=false)]
    public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeName[] positionsTradeName {
        get {
            return this.positionsTradeNameField;
        }
        set {
            this.positionsTradeNameField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo {
    
    private object[] itemsField;
    
    private ItemsChoiceType5[] itemsElementNameField;
    
    private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeName[] positionsTradeNameField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("MNNTextForm", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoMNNTextForm))]
    [System.Xml.Serialization.XmlElementAttribute("MNNName", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("MNNDrugCode", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlElementAttribute("MNNExternalCode", typeof(string))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType5[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("positionTradeName", IsNullable=false)]
    public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeName[] positionsTradeName {
        get {
            return this.positionsTradeNameField;
        }
        set {
            this.positionsTradeNameField = value;
        }
    }
}
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoMNNTextForm {
    
    private string mNNNameField;
    
    private drugChangeInfoType drugChangeInfoField;
    
    /// <remarks/>
    public string MNNName {
        get {
            return this.mNNNameField;
        }
        set {
            this.mNNNameField = value;
        }
    }
    
    /// <remarks/>
    public drugChangeInfoType drugChangeInfo {
        get {
            return this.drugChangeInfoField;
        }
        set {
            this.drugChangeInfoField = value;
        }
    }
}
