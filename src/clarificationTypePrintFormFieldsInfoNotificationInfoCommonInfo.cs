/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationTypePrintFormFieldsInfoNotificationInfoCommonInfo {
    
    private string purchaseObjectInfoField;
    
    private placingWayRef placingWayField;
    
    private ETPRef eTPField;
    
    private docType docTypeField;
    
    /// <remarks/>
    public string purchaseObjectInfo {
        get {
            return this.purchaseObjectInfoField;
        }
        set {
            this.purchaseObjectInfoField = value;
        }
    }
    
    /// <remarks/>
    public placingWayRef placingWay {
        get {
            return this.placingWayField;
        }
        set {
            this.placingWayField = value;
        }
    }
    
    /// <remarks/>
    public ETPRef ETP {
        get {
            return this.eTPField;
        }
        set {
            this.eTPField = value;
        }
    }
    
    /// <remarks/>
    public docType docType {
        get {
            return this.docTypeField;
        }
        set {
            this.docTypeField = value;
        }
    }
}
