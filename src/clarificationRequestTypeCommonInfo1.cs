/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationRequestTypeCommonInfo1 {
    
    private string purchaseNumberField;
    
    private string docNumberField;
    
    private System.DateTime docDTField;
    
    private string topicField;
    
    /// <remarks/>
    public string purchaseNumber {
        get {
            return this.purchaseNumberField;
        }
        set {
            this.purchaseNumberField = value;
        }
    }
    
    /// <remarks/>
    public string docNumber {
        get {
            return this.docNumberField;
        }
        set {
            this.docNumberField = value;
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
    public string topic {
        get {
            return this.topicField;
        }
        set {
            this.topicField = value;
        }
    }
}
