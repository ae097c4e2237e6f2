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
public partial class zfcs_complaintGroupType {
    
    private zfcs_complaintGroupTypeCommonInfo commonInfoField;
    
    private zfcs_complaintGroupTypeIndicted[] indictedField;
    
    private string textField;
    
    private zfcs_complaintGroupTypeComplaintGroupItems[] complaintGroupItemsField;
    
    private zfcs_printFormType printFormField;
    
    private zfcs_extPrintFormType extPrintFormField;
    
    private zfcs_controlRegistersAttachmentType[] attachmentsField;
    
    private zfcs_complaintReturnInfoType returnInfoField;
    
    private zfcs_complaintCancelPrintFormType cancelInfoField;
    
    private schemeVersionType schemeVersionField;
    
    public zfcs_complaintGroupTypeCommonInfo commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("indicted")]
    public zfcs_complaintGroupTypeIndicted[] indicted {
        get {
            return this.indictedField;
        }
        set {
            this.indictedField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute("complaintGroupItems")]
    public zfcs_complaintGroupTypeComplaintGroupItems[] complaintGroupItems {
        get {
            return this.complaintGroupItemsField;
        }
        set {
            this.complaintGroupItemsField = value;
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
public partial class zfcs_complaintGroupTypeCommonInfo {
    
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintGroupTypeIndicted {
    
    private object itemField;
    
    private ItemChoiceType12 itemElementNameField;
    
    [System.Xml.Serialization.XmlElementAttribute("EP_failure", typeof(zfcs_organizationInfoType))]
    [System.Xml.Serialization.XmlElementAttribute("EPSpecial_failureNew", typeof(zfcs_organizationControlRegistersRef))]
    [System.Xml.Serialization.XmlElementAttribute("EP_failureNew", typeof(zfcs_organizationControlRegistersRef))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType12 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintGroupTypeComplaintGroupItems {
    
    private string itemComplaintNumberField;
    
    private string regNumberField;
    
    private System.DateTime regDateField;
    
    private zfcs_noticeDetailsType noticeField;
    
    private string purchaseCodeField;
    
    private zfcs_applicantType applicantField;
    
    private zfcs_applicantNewType applicantNewField;
    
    private object itemField;
    
    private zfcs_complaintReturnInfoType returnInfoField;
    
    private zfcs_complaintCancelPrintFormType cancelInfoField;
    
    private zfcs_controlRegistersAttachmentType[] attachmentsField;
    
    public string itemComplaintNumber {
        get {
            return this.itemComplaintNumberField;
        }
        set {
            this.itemComplaintNumberField = value;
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
    
    public zfcs_noticeDetailsType notice {
        get {
            return this.noticeField;
        }
        set {
            this.noticeField = value;
        }
    }
    
    public string purchaseCode {
        get {
            return this.purchaseCodeField;
        }
        set {
            this.purchaseCodeField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute("order", typeof(zfcs_complaintOrderType))]
    [System.Xml.Serialization.XmlElementAttribute("purchase", typeof(zfcs_complaintPurchaseType))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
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
