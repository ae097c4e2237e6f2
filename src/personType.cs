#pragma warning disable 1591

[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/common/1")]
public class personType {
    
    private string lastNameField;
    
    private string firstNameField;
    
    private string middleNameField;
    
    public string lastName {
        get { return this.lastNameField; }
        set { this.lastNameField = value; }
    }
    
    public string firstName {
        get { return this.firstNameField; }
        set { this.firstNameField = value; }
    }
    
    public string middleName {
        get { return this.middleNameField; }
        set { this.middleNameField = value; }
    }
}

#pragma warning restore 1591
