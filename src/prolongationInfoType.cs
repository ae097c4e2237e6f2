/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class prolongationInfoType {
    
    private System.DateTime collectingEndDTField;
    
    private System.DateTime newCollectingEndDTField;
    
    private procedureScoringType prolongationInfoField;
    
    /// <remarks/>
    public System.DateTime collectingEndDT {
        get {
            return this.collectingEndDTField;
        }
        set {
            this.collectingEndDTField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime newCollectingEndDT {
        get {
            return this.newCollectingEndDTField;
        }
        set {
            this.newCollectingEndDTField = value;
        }
    }
    
    /// <remarks/>
    public procedureScoringType prolongationInfo {
        get {
            return this.prolongationInfoField;
        }
        set {
            this.prolongationInfoField = value;
        }
    }
}
