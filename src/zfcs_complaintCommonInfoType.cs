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
public partial class zfcs_complaintCommonInfoType {
    
    private string complaintNumberField;
    
    private string regNumberField;
    
    private string docNumberField;
    
    private int versionNumberField;
    
    private bool versionNumberFieldSpecified;
    
    private System.DateTime planDecisionDateField;
    
    private bool planDecisionDateFieldSpecified;
    
    private string decisionPlaceField;
    
    private zfcs_organizationRef registrationKOField;
    
    private zfcs_organizationRef considerationKOField;
    
    private zfcs_complaintregType regTypeField;
    
    private System.DateTime regDateField;
    
    private zfcs_noticeDetailsType noticeField;
    
    private string contactPhoneField;

    private zfcs_complaintModificationType modificationField;
    
    private zfcs_complaintCommonInfoPrintFormType printFormInfoField;
    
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
    
    public int versionNumber {
        get {
            return this.versionNumberField;
        }
        set {
            this.versionNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool versionNumberSpecified {
        get {
            return this.versionNumberFieldSpecified;
        }
        set {
            this.versionNumberFieldSpecified = value;
        }
    }
    
    public System.DateTime planDecisionDate {
        get {
            return this.planDecisionDateField;
        }
        set {
            this.planDecisionDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool planDecisionDateSpecified {
        get {
            return this.planDecisionDateFieldSpecified;
        }
        set {
            this.planDecisionDateFieldSpecified = value;
        }
    }
    
    public string decisionPlace {
        get {
            return this.decisionPlaceField;
        }
        set {
            this.decisionPlaceField = value;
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
    
    public zfcs_organizationRef considerationKO {
        get {
            return this.considerationKOField;
        }
        set {
            this.considerationKOField = value;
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
    
    public System.DateTime regDate {
        get {
            return this.regDateField;
        }
        set {
            this.regDateField = value;
        }
    }
    
    public zfcs_noticeDetailsType notice {
        get {
            return this.noticeField;
        }
        set {
            this.noticeField = value;
        }
    }
    
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }

    public zfcs_complaintModificationType modification {
        get {
            return this.modificationField;
        }
        set {
            this.modificationField = value;
        }
    }
    
    public zfcs_complaintCommonInfoPrintFormType printFormInfo {
        get {
            return this.printFormInfoField;
        }
        set {
            this.printFormInfoField = value;
        }
    }
}
