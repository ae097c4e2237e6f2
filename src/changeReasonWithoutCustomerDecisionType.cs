using System;

[Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
public class changeReasonWithoutCustomerDecisionType {
    
    private object itemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElement("authorityPrescriptionInfo", typeof(authorityPrescriptionType1))]
    [System.Xml.Serialization.XmlElement("courtDecisionInfo", typeof(courtDecisionType1))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}
