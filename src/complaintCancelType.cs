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
public partial class zfcs_complaintCancelType {
    
    private string complaintNumberField;
    
    private string regNumberField;
    
    private string docNumberField;
    
    private bool isGroupItemField;
    
    private bool isGroupItemFieldSpecified;
    
    private System.DateTime regDateField;
    
    private System.DateTime infoReceivingDateField;
    
    private bool infoReceivingDateFieldSpecified;
    
    private zfcs_organizationRef registrationKOField;
    
    private string nameField;
    
    private zfcs_complaintregType regTypeField;
    
    private string textField;
    
    private zfcs_printFormType printFormField;
    
    private zfcs_extPrintFormType extPrintFormField;
    
    private zfcs_controlRegistersAttachmentType[] attachmentsField;
    
    private schemeVersionType schemeVersionField;
    
    public string complaintNumber {
        get {
            return this.complaintNumberField;
        }
        set {
            this.complaintNumberField = value;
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
    
    public string docNumber {
        get {
            return this.docNumberField;
        }
        set {
            this.docNumberField = value;
        }
    }
    
    public bool isGroupItem {
        get {
            return this.isGroupItemField;
        }
        set {
            this.isGroupItemField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isGroupItemSpecified {
        get {
            return this.isGroupItemFieldSpecified;
        }
        set {
            this.isGroupItemFieldSpecified = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime infoReceivingDate {
        get {
            return this.infoReceivingDateField;
        }
        set {
            this.infoReceivingDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool infoReceivingDateSpecified {
        get {
            return this.infoReceivingDateFieldSpecified;
        }
        set {
            this.infoReceivingDateFieldSpecified = value;
        }
    }
    
    public zfcs_organizationRef registrationKO {
        get {
            return this.registrationKOField;
        }
        set {
            this.registrationKOField = value;
        }
    }
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public zfcs_complaintregType regType {
        get {
            return this.regTypeField;
        }
        set {
            this.regTypeField = value;
        }
    }
    
    public string text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
        }
    }
    
    public zfcs_printFormType printForm {
        get {
            return this.printFormField;
        }
        set {
            this.printFormField = value;
        }
    }
    
    public zfcs_extPrintFormType extPrintForm {
        get {
            return this.extPrintFormField;
        }
        set {
            this.extPrintFormField = value;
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public schemeVersionType schemeVersion {
        get {
            return this.schemeVersionField;
        }
        set {
            this.schemeVersionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintCancelPrintFormType {
    
    private System.DateTime infoReceivingDateField;
    
    private bool infoReceivingDateFieldSpecified;
    
    private string nameField;
    
    private string textField;
    
    private zfcs_controlRegistersAttachmentType[] attachmentsField;
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime infoReceivingDate {
        get {
            return this.infoReceivingDateField;
        }
        set {
            this.infoReceivingDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool infoReceivingDateSpecified {
        get {
            return this.infoReceivingDateFieldSpecified;
        }
        set {
            this.infoReceivingDateFieldSpecified = value;
        }
    }
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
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
