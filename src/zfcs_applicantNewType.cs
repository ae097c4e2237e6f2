using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using System.CodeDom.Compiler;

// Этот исходный код был создан программой xsd, Version=4.0.30319.1.

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_applicantNewTypeIndividualPerson {
    
    private string nameField;
    
    private string nameLatField;
    
    private string iNNField;
    
    private System.DateTime registrationDateField;
    
    private bool registrationDateFieldSpecified;
    
    private zfcs_applicantNewTypeIndividualPersonPlaceOfStay placeOfStayField;
    
    private zfcs_applicantNewTypeIndividualPersonPlaceOfStayInRegCountry placeOfStayInRegCountryField;
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string nameLat {
        get {
            return this.nameLatField;
        }
        set {
            this.nameLatField = value;
        }
    }
    
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool registrationDateSpecified {
        get {
            return this.registrationDateFieldSpecified;
        }
        set {
            this.registrationDateFieldSpecified = value;
        }
    }
    
    public zfcs_applicantNewTypeIndividualPersonPlaceOfStay placeOfStay {
        get {
            return this.placeOfStayField;
        }
        set {
            this.placeOfStayField = value;
        }
    }
    
    public zfcs_applicantNewTypeIndividualPersonPlaceOfStayInRegCountry placeOfStayInRegCountry {
        get {
            return this.placeOfStayInRegCountryField;
        }
        set {
            this.placeOfStayInRegCountryField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_applicantNewTypeIndividualPersonPlaceOfStay {
    
    private string addressField;
    
    private string contactPhoneField;
    
    private string contactEMailField;
    
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
    
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_applicantNewTypeIndividualPersonPlaceOfStayInRegCountry {
    
    private string addressField;
    
    private string contactPhoneField;
    
    private string contactEMailField;
    
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
    
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_applicantNewTypeLegalEntity {
    
    private string fullNameField;
    
    private string shortNameField;
    
    private string firmNameField;
    
    private string fullShortFirmNameLatField;
    
    private zfcs_okopfRef legalFormField;
    
    private string iNNField;
    
    private string kPPField;
    
    private System.DateTime registrationDateField;
    
    private bool registrationDateFieldSpecified;
    
    private string oKPOField;
    
    private string taxPayerCodeField;
    
    private string addressField;
    
    private string contactPhoneField;
    
    private string contactEMailField;
    
    public string fullName {
        get {
            return this.fullNameField;
        }
        set {
            this.fullNameField = value;
        }
    }
    
    public string shortName {
        get {
            return this.shortNameField;
        }
        set {
            this.shortNameField = value;
        }
    }
    
    public string firmName {
        get {
            return this.firmNameField;
        }
        set {
            this.firmNameField = value;
        }
    }
    
    public string fullShortFirmNameLat {
        get {
            return this.fullShortFirmNameLatField;
        }
        set {
            this.fullShortFirmNameLatField = value;
        }
    }
    
    public zfcs_okopfRef legalForm {
        get {
            return this.legalFormField;
        }
        set {
            this.legalFormField = value;
        }
    }
    
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }
    
    public string KPP {
        get {
            return this.kPPField;
        }
        set {
            this.kPPField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool registrationDateSpecified {
        get {
            return this.registrationDateFieldSpecified;
        }
        set {
            this.registrationDateFieldSpecified = value;
        }
    }
    
    public string OKPO {
        get {
            return this.oKPOField;
        }
        set {
            this.oKPOField = value;
        }
    }
    
    public string taxPayerCode {
        get {
            return this.taxPayerCodeField;
        }
        set {
            this.taxPayerCodeField = value;
        }
    }
    
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
    
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
}
