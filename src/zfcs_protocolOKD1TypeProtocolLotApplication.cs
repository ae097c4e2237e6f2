using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD1TypeProtocolLotApplication {
    
    private string journalNumberField;
    
    private System.DateTime appDateField;
    
    private zfcs_participantType[] appParticipantsField;
    
    private zfcs_protocolOKD1TypeProtocolLotApplicationDocumentCompliance[] documentCompliancesField;
    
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
    
    [System.Xml.Serialization.XmlArrayItemAttribute("documentCompliance", IsNullable=false)]
    public zfcs_protocolOKD1TypeProtocolLotApplicationDocumentCompliance[] documentCompliances {
        get {
            return this.documentCompliancesField;
        }
        set {
            this.documentCompliancesField = value;
        }
    }
}
