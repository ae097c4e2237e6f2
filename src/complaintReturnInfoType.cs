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
public partial class zfcs_complaintReturnInfoType {
    
    private string baseField;
    
    private zfcs_decisionDetailsType decisionField;
    
    private zfcs_controlRegistersAttachmentType[] attachmentsField;
    
    public string @base {
        get {
            return this.baseField;
        }
        set {
            this.baseField = value;
        }
    }
    
    public zfcs_decisionDetailsType decision {
        get {
            return this.decisionField;
        }
        set {
            this.decisionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_controlRegistersAttachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_decisionDetailsType {
    
    private string numberField;
    
    private System.DateTime acceptDateField;
    
    private string infoField;
    
    public string number {
        get {
            return this.numberField;
        }
        set {
            this.numberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime acceptDate {
        get {
            return this.acceptDateField;
        }
        set {
            this.acceptDateField = value;
        }
    }
    
    public string info {
        get {
            return this.infoField;
        }
        set {
            this.infoField = value;
        }
    }
}
