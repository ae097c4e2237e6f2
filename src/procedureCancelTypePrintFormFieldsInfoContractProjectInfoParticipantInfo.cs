#pragma warning disable 1591

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
public class procedureCancelTypePrintFormFieldsInfoContractProjectInfoParticipantInfo {
    
    private object itemField;
    
    [System.Xml.Serialization.XmlElement("fullName", typeof(string))]
    [System.Xml.Serialization.XmlElement("nameInfo", typeof(personType))]
    public object Item {
        get { return this.itemField; }
        set { this.itemField = value; }
    }
}

#pragma warning restore 1591
