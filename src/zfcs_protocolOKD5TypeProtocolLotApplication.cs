using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD5TypeProtocolLotApplication {
    
    private string journalNumberField;
    
    private System.DateTime appDateField;
    
    private zfcs_participantType[] appParticipantsField;
    
    private zfcs_admissionResultsAdmissionResult[] admissionResultsField;
    
    private zfcs_applicationAdmittedInfoType admittedInfoField;
    
    private zfcs_applicationCorrespondence[] correspondenciesField;
    
    private double overallValueField;
    
    private bool overallValueFieldSpecified;
    
    private string offerPriceField;
    
    private string spelledOfferPriceField;
    
    private bool unconsideredField;
    
    private bool unconsideredFieldSpecified;
    
    public string journalNumber {
        get {
            return this.journalNumberField;
        }
        set {
            this.journalNumberField = value;
        }
    }
    
    public System.DateTime appDate {
        get {
            return this.appDateField;
        }
        set {
            this.appDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("appParticipant", IsNullable=false)]
    public zfcs_participantType[] appParticipants {
        get {
            return this.appParticipantsField;
        }
        set {
            this.appParticipantsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("admissionResult", IsNullable=false)]
    public zfcs_admissionResultsAdmissionResult[] admissionResults {
        get {
            return this.admissionResultsField;
        }
        set {
            this.admissionResultsField = value;
        }
    }
    
    public zfcs_applicationAdmittedInfoType admittedInfo {
        get {
            return this.admittedInfoField;
        }
        set {
            this.admittedInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("correspondence", IsNullable=false)]
    public zfcs_applicationCorrespondence[] correspondencies {
        get {
            return this.correspondenciesField;
        }
        set {
            this.correspondenciesField = value;
        }
    }
    
    public double overallValue {
        get {
            return this.overallValueField;
        }
        set {
            this.overallValueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool overallValueSpecified {
        get {
            return this.overallValueFieldSpecified;
        }
        set {
            this.overallValueFieldSpecified = value;
        }
    }
    
    public string offerPrice {
        get {
            return this.offerPriceField;
        }
        set {
            this.offerPriceField = value;
        }
    }
    
    public string spelledOfferPrice {
        get {
            return this.spelledOfferPriceField;
        }
        set {
            this.spelledOfferPriceField = value;
        }
    }
    
    public bool unconsidered {
        get {
            return this.unconsideredField;
        }
        set {
            this.unconsideredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool unconsideredSpecified {
        get {
            return this.unconsideredFieldSpecified;
        }
        set {
            this.unconsideredFieldSpecified = value;
        }
    }
}
