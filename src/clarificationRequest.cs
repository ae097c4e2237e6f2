using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using System.CodeDom.Compiler;

// Этот исходный код был создан программой xsd, Version=4.0.30319.1.

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class clarificationRequestType {
    
    private string notificationNumberField;
    
    private string regNumberField;
    
    private System.DateTime regDateField;
    
    private string topicField;
    
    private clarificationRequestTypeParticipant participantField;
    
    private document[] documentMetasField;
    
    public string notificationNumber {
        get {
            return this.notificationNumberField;
        }
        set {
            this.notificationNumberField = value;
        }
    }
    
    public string regNumber {
        get {
            return this.regNumberField;
        }
        set {
            this.regNumberField = value;
        }
    }
    
    public System.DateTime regDate {
        get {
            return this.regDateField;
        }
        set {
            this.regDateField = value;
        }
    }
    
    public string topic {
        get {
            return this.topicField;
        }
        set {
            this.topicField = value;
        }
    }
    
    public clarificationRequestTypeParticipant participant {
        get {
            return this.participantField;
        }
        set {
            this.participantField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("documentMeta", IsNullable=false)]
    public document[] documentMetas {
        get {
            return this.documentMetasField;
        }
        set {
            this.documentMetasField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class clarificationRequestTypeParticipant {
    
    private string nameField;
    
    private string emailField;
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string email {
        get {
            return this.emailField;
        }
        set {
            this.emailField = value;
        }
    }
}
