/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationTypeRequestInfo1 {
    
    private string requestNumberField;
    
    private System.DateTime docDTField;
    
    private string questionField;
    
    /// <remarks/>
    public string requestNumber {
        get {
            return this.requestNumberField;
        }
        set {
            this.requestNumberField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime docDT {
        get {
            return this.docDTField;
        }
        set {
            this.docDTField = value;
        }
    }
    
    /// <remarks/>
    public string question {
        get {
            return this.questionField;
        }
        set {
            this.questionField = value;
        }
    }
}
