#pragma warning disable 1591

[System.Serializable]
[System.Xml.Serialization.XmlType(TypeName = "participantType", Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategory("code")]
public class participantType2 {
    
    private object itemField;
    
    [System.Xml.Serialization.XmlElement("legalEntityForeignStateInfo", typeof(participantTypeLegalEntityForeignStateInfo1))]
    [System.Xml.Serialization.XmlElement("legalEntityRFInfo", typeof(participantTypeLegalEntityRFInfo1))]
    [System.Xml.Serialization.XmlElement("individualPersonForeignStateInfo", typeof(participantTypeIndividualPersonForeignStateInfo1))]
    [System.Xml.Serialization.XmlElement("individualPersonRFInfo", typeof(participantTypeIndividualPersonRFInfo1))]
    public object Item {
        get { return this.itemField; }
        set { this.itemField = value; }
    }
}

#pragma warning restore 1591
