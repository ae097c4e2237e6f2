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
public partial class zfcs_complaintType {
    
    private zfcs_complaintTypeCommonInfo commonInfoField;
    
    private zfcs_complaintSubjectType[] indictedField;
    
    private zfcs_applicantType applicantField;
    
    private zfcs_applicantNewType applicantNewField;
    
    private zfcs_complaintObjectType objectField;
    
    private string textField;
    
    private zfcs_printFormType printFormField;
    
    private zfcs_extPrintFormType extPrintFormField;
    
    private zfcs_controlRegistersAttachmentType[] attachmentsField;
    
    private zfcs_complaintReturnInfoType returnInfoField;
    
    private zfcs_complaintCancelPrintFormType cancelInfoField;
    
    private schemeVersionType schemeVersionField;
    
    public zfcs_complaintTypeCommonInfo commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("indicted")]
    public zfcs_complaintSubjectType[] indicted {
        get {
            return this.indictedField;
        }
        set {
            this.indictedField = value;
        }
    }
    
    public zfcs_applicantType applicant {
        get {
            return this.applicantField;
        }
        set {
            this.applicantField = value;
        }
    }
    
    public zfcs_applicantNewType applicantNew {
        get {
            return this.applicantNewField;
        }
        set {
            this.applicantNewField = value;
        }
    }
    
    public zfcs_complaintObjectType @object {
        get {
            return this.objectField;
        }
        set {
            this.objectField = value;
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
    
    public zfcs_complaintReturnInfoType returnInfo {
        get {
            return this.returnInfoField;
        }
        set {
            this.returnInfoField = value;
        }
    }
    
    public zfcs_complaintCancelPrintFormType cancelInfo {
        get {
            return this.cancelInfoField;
        }
        set {
            this.cancelInfoField = value;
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
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintTypeCommonInfo : zfcs_complaintCommonInfoType {
}
