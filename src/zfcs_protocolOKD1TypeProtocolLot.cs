using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD1TypeProtocolLot {
    
    private string lotNumberField;
    
    private zfcs_lotInfoType lotInfoField;
    
    private zfcs_documentRequirementType[] documentRequirementsField;
    
    private zfcs_protocolOKD1TypeProtocolLotApplication[] applicationsField;
    
    private zfcs_abandonedReasonType abandonedReasonField;
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
    public string lotNumber {
        get {
            return this.lotNumberField;
        }
        set {
            this.lotNumberField = value;
        }
    }
    
    public zfcs_lotInfoType lotInfo {
        get {
            return this.lotInfoField;
        }
        set {
            this.lotInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("documentRequirement", IsNullable=false)]
    public zfcs_documentRequirementType[] documentRequirements {
        get {
            return this.documentRequirementsField;
        }
        set {
            this.documentRequirementsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("application", IsNullable=false)]
    public zfcs_protocolOKD1TypeProtocolLotApplication[] applications {
        get {
            return this.applicationsField;
        }
        set {
            this.applicationsField = value;
        }
    }
    
    public zfcs_abandonedReasonType abandonedReason {
        get {
            return this.abandonedReasonField;
        }
        set {
            this.abandonedReasonField = value;
        }
    }
}
