/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class clarificationTypePrintFormFieldsInfoNotificationInfoPurchaseResponsibleInfo : organizationRef1 {
    
    private responsibleRoleEPType responsibleRoleField;
    
    private bool responsibleRoleFieldSpecified;
    
    /// <remarks/>
    public responsibleRoleEPType responsibleRole {
        get {
            return this.responsibleRoleField;
        }
        set {
            this.responsibleRoleField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool responsibleRoleSpecified {
        get {
            return this.responsibleRoleFieldSpecified;
        }
        set {
            this.responsibleRoleFieldSpecified = value;
        }
    }
}
