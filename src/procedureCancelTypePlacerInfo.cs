#pragma warning disable 1591

[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
public class procedureCancelTypePlacerInfo {
    
    private organizationRef1 responsibleOrgField;
    
    private placerRoleContractProjectEnum responsibleRoleField;
    
    public organizationRef1 responsibleOrg {
        get { return this.responsibleOrgField; }
        set { this.responsibleOrgField = value; }
    }
    
    public placerRoleContractProjectEnum responsibleRole {
        get { return this.responsibleRoleField; }
        set { this.responsibleRoleField = value; }
    }
}

#pragma warning restore 1591
