using System;

[Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
public class modificationWithoutCustomerDecisionType {
    
    private string infoField;
    
    private string addInfoField;
    
    private changeReasonWithoutCustomerDecisionType reasonInfoField;
    
    /// <remarks/>
    public string info {
        get {
            return this.infoField;
        }
        set {
            this.infoField = value;
        }
    }
    
    /// <remarks/>
    public string addInfo {
        get {
            return this.addInfoField;
        }
        set {
            this.addInfoField = value;
        }
    }
    
    /// <remarks/>
    public changeReasonWithoutCustomerDecisionType reasonInfo {
        get {
            return this.reasonInfoField;
        }
        set {
            this.reasonInfoField = value;
        }
    }
}
