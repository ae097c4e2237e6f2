using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD3TypeProtocolLotApplicationsApplication {
    
    private string journalNumberField;
    
    private System.DateTime appDateField;
    
    private bool appDateFieldSpecified;
    
    private zfcs_participantType[] appParticipantsField;
    
    private bool admittedInfoField;
    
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool appDateSpecified {
        get {
            return this.appDateFieldSpecified;
        }
        set {
            this.appDateFieldSpecified = value;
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
    
    public bool admittedInfo {
        get {
            return this.admittedInfoField;
        }
        set {
            this.admittedInfoField = value;
        }
    }
}
