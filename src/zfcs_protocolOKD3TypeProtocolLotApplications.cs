using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD3TypeProtocolLotApplications {
    
    private zfcs_protocolOKD3TypeProtocolLotApplicationsApplication[] applicationField;
    
    private string appCountField;
    
    private string validAppCountField;
    
    [System.Xml.Serialization.XmlElementAttribute("application")]
    public zfcs_protocolOKD3TypeProtocolLotApplicationsApplication[] application {
        get {
            return this.applicationField;
        }
        set {
            this.applicationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    public string appCount {
        get {
            return this.appCountField;
        }
        set {
            this.appCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    public string validAppCount {
        get {
            return this.validAppCountField;
        }
        set {
            this.validAppCountField = value;
        }
    }
}
