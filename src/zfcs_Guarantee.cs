using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

// Этот исходный код был создан с помощью xsd, версия=4.0.30319.1.

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[XmlRootAttribute("bankGuaranteeTermination", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public partial class zfcs_bankGuaranteeTerminationType {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private string regNumberField;
    
    private string docNumberField;
    
    private int versionNumberField;
    
    private bool versionNumberFieldSpecified;
    
    private System.DateTime docPublishDateField;
    
    private zfcs_bankGuaranteeOrganizationType bankField;
    
    private zfcs_bankGuaranteeParticipantType supplierInfoField;
    
    private zfcs_bankGuaranteeInfoType guaranteeField;
    
    private string regNumField;
    
    private zfcs_contractProcedure2015BankGuaranteeTerminationType bankGuaranteeTerminationField;
    
    private zfcs_bankGuaranteeTerminationTypePlacer placerField;
    
    private string hrefField;
    
    private zfcs_printFormType printFormField;
    
    private zfcs_extPrintFormType extPrintFormField;
    
    private zfcs_attachmentType[] attachmentsField;
    
    private string modificationInfoField;
    
    private schemeVersionType schemeVersionField;
    
    public long id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool idSpecified {
        get {
            return this.idFieldSpecified;
        }
        set {
            this.idFieldSpecified = value;
        }
    }
    
    public string externalId {
        get {
            return this.externalIdField;
        }
        set {
            this.externalIdField = value;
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
    
    [XmlIgnoreAttribute()]
    public bool versionNumberSpecified {
        get {
            return this.versionNumberFieldSpecified;
        }
        set {
            this.versionNumberFieldSpecified = value;
        }
    }
    
    public System.DateTime docPublishDate {
        get {
            return this.docPublishDateField;
        }
        set {
            this.docPublishDateField = value;
        }
    }
    
    public zfcs_bankGuaranteeOrganizationType bank {
        get {
            return this.bankField;
        }
        set {
            this.bankField = value;
        }
    }
    
    public zfcs_bankGuaranteeParticipantType supplierInfo {
        get {
            return this.supplierInfoField;
        }
        set {
            this.supplierInfoField = value;
        }
    }
    
    public zfcs_bankGuaranteeInfoType guarantee {
        get {
            return this.guaranteeField;
        }
        set {
            this.guaranteeField = value;
        }
    }
    
    public string regNum {
        get {
            return this.regNumField;
        }
        set {
            this.regNumField = value;
        }
    }
    
    public zfcs_contractProcedure2015BankGuaranteeTerminationType bankGuaranteeTermination {
        get {
            return this.bankGuaranteeTerminationField;
        }
        set {
            this.bankGuaranteeTerminationField = value;
        }
    }
    
    public zfcs_bankGuaranteeTerminationTypePlacer placer {
        get {
            return this.placerField;
        }
        set {
            this.placerField = value;
        }
    }
    
    public string href {
        get {
            return this.hrefField;
        }
        set {
            this.hrefField = value;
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
    
    [XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_attachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }
    
    public string modificationInfo {
        get {
            return this.modificationInfoField;
        }
        set {
            this.modificationInfoField = value;
        }
    }
    
    [XmlAttributeAttribute()]
    public schemeVersionType schemeVersion {
        get {
            return this.schemeVersionField;
        }
        set {
            this.schemeVersionField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_bankGuaranteeTerminationTypePlacer {
    
    private zfcs_organizationRef responsibleOrgField;
    
    private zfcs_bankGuaranteeRefusalPlacerOrgType responsibleRoleField;
    
    public zfcs_organizationRef responsibleOrg {
        get {
            return this.responsibleOrgField;
        }
        set {
            this.responsibleOrgField = value;
        }
    }
    
    public zfcs_bankGuaranteeRefusalPlacerOrgType responsibleRole {
        get {
            return this.responsibleRoleField;
        }
        set {
            this.responsibleRoleField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[XmlRootAttribute("bankGuaranteeRefusalInvalid", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public partial class zfcs_bankGuaranteeRefusalInvalidType {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private string refusalDocNumberField;
    
    private string docNumberField;
    
    private System.DateTime docPublishDateField;
    
    private zfcs_bankGuaranteeRefusalInvalidTypeBankGuaranteeRefusalInfo bankGuaranteeRefusalInfoField;
    
    private string hrefField;
    
    private zfcs_printFormType printFormField;
    
    private zfcs_extPrintFormType extPrintFormField;
    
    private zfcs_attachmentType[] attachmentsField;
    
    private string reasonField;
    
    private schemeVersionType schemeVersionField;
    
    public long id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool idSpecified {
        get {
            return this.idFieldSpecified;
        }
        set {
            this.idFieldSpecified = value;
        }
    }
    
    public string externalId {
        get {
            return this.externalIdField;
        }
        set {
            this.externalIdField = value;
        }
    }
    
    public string refusalDocNumber {
        get {
            return this.refusalDocNumberField;
        }
        set {
            this.refusalDocNumberField = value;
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
    
    public System.DateTime docPublishDate {
        get {
            return this.docPublishDateField;
        }
        set {
            this.docPublishDateField = value;
        }
    }
    
    public zfcs_bankGuaranteeRefusalInvalidTypeBankGuaranteeRefusalInfo bankGuaranteeRefusalInfo {
        get {
            return this.bankGuaranteeRefusalInfoField;
        }
        set {
            this.bankGuaranteeRefusalInfoField = value;
        }
    }
    
    public string href {
        get {
            return this.hrefField;
        }
        set {
            this.hrefField = value;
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
    
    [XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_attachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }
    
    public string reason {
        get {
            return this.reasonField;
        }
        set {
            this.reasonField = value;
        }
    }
    
    [XmlAttributeAttribute()]
    public schemeVersionType schemeVersion {
        get {
            return this.schemeVersionField;
        }
        set {
            this.schemeVersionField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_bankGuaranteeRefusalInvalidTypeBankGuaranteeRefusalInfo {
    
    private zfcs_bankGuaranteeOrganizationType bankField;
    
    private zfcs_bankGuaranteeParticipantType supplierInfoField;
    
    private zfcs_bankGuaranteeInfoType guaranteeField;
    
    private zfcs_bankGuaranteeRefusalInvalidTypeBankGuaranteeRefusalInfoRefusalInfo refusalInfoField;
    
    public zfcs_bankGuaranteeOrganizationType bank {
        get {
            return this.bankField;
        }
        set {
            this.bankField = value;
        }
    }
    
    public zfcs_bankGuaranteeParticipantType supplierInfo {
        get {
            return this.supplierInfoField;
        }
        set {
            this.supplierInfoField = value;
        }
    }
    
    public zfcs_bankGuaranteeInfoType guarantee {
        get {
            return this.guaranteeField;
        }
        set {
            this.guaranteeField = value;
        }
    }
    
    public zfcs_bankGuaranteeRefusalInvalidTypeBankGuaranteeRefusalInfoRefusalInfo refusalInfo {
        get {
            return this.refusalInfoField;
        }
        set {
            this.refusalInfoField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_bankGuaranteeRefusalInvalidTypeBankGuaranteeRefusalInfoRefusalInfo {
    
    private System.DateTime refusalPublishDateField;
    
    private bool refusalPublishDateFieldSpecified;
    
    private System.DateTime docDateField;
    
    private string docNumberField;
    
    private string docNameField;
    
    private zfcs_bankGuaranteeRefReasonType[] refusalReasonsField;
    
    public System.DateTime refusalPublishDate {
        get {
            return this.refusalPublishDateField;
        }
        set {
            this.refusalPublishDateField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool refusalPublishDateSpecified {
        get {
            return this.refusalPublishDateFieldSpecified;
        }
        set {
            this.refusalPublishDateFieldSpecified = value;
        }
    }
    
    public System.DateTime docDate {
        get {
            return this.docDateField;
        }
        set {
            this.docDateField = value;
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
    
    public string docName {
        get {
            return this.docNameField;
        }
        set {
            this.docNameField = value;
        }
    }
    
    [XmlArrayItemAttribute("refusalReason", IsNullable=false)]
    public zfcs_bankGuaranteeRefReasonType[] refusalReasons {
        get {
            return this.refusalReasonsField;
        }
        set {
            this.refusalReasonsField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_bankGuaranteeRefReasonType {
    
    private long codeField;
    
    private string nameField;
    
    public long code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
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
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_bankGuaranteeRef615ReasonType {
    
    private string codeField;
    
    private string nameField;
    
    public string code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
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
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[XmlRootAttribute("bankGuaranteeRefusal", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public partial class zfcs_bankGuaranteeRefusalType {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private string regNumberField;
    
    private string docNumberField;
    
    private int versionNumberField;
    
    private bool versionNumberFieldSpecified;
    
    private System.DateTime docPublishDateField;
    
    private zfcs_bankGuaranteeOrganizationType bankField;
    
    private zfcs_bankGuaranteeParticipantType supplierInfoField;
    
    private zfcs_bankGuaranteeInfoType guaranteeField;
    
    private string hrefField;
    
    private zfcs_printFormType printFormField;
    
    private zfcs_extPrintFormType extPrintFormField;
    
    private zfcs_bankGuaranteeRefusalTypeRefusalInfo refusalInfoField;
    
    private zfcs_bankGuaranteeRefusalTypePlacer placerField;
    
    private zfcs_attachmentType[] attachmentsField;
    
    private string modificationInfoField;
    
    private schemeVersionType schemeVersionField;
    
    public long id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool idSpecified {
        get {
            return this.idFieldSpecified;
        }
        set {
            this.idFieldSpecified = value;
        }
    }
    
    public string externalId {
        get {
            return this.externalIdField;
        }
        set {
            this.externalIdField = value;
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
    
    [XmlIgnoreAttribute()]
    public bool versionNumberSpecified {
        get {
            return this.versionNumberFieldSpecified;
        }
        set {
            this.versionNumberFieldSpecified = value;
        }
    }
    
    public System.DateTime docPublishDate {
        get {
            return this.docPublishDateField;
        }
        set {
            this.docPublishDateField = value;
        }
    }
    
    public zfcs_bankGuaranteeOrganizationType bank {
        get {
            return this.bankField;
        }
        set {
            this.bankField = value;
        }
    }
    
    public zfcs_bankGuaranteeParticipantType supplierInfo {
        get {
            return this.supplierInfoField;
        }
        set {
            this.supplierInfoField = value;
        }
    }
    
    public zfcs_bankGuaranteeInfoType guarantee {
        get {
            return this.guaranteeField;
        }
        set {
            this.guaranteeField = value;
        }
    }
    
    public string href {
        get {
            return this.hrefField;
        }
        set {
            this.hrefField = value;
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
    
    public zfcs_bankGuaranteeRefusalTypeRefusalInfo refusalInfo {
        get {
            return this.refusalInfoField;
        }
        set {
            this.refusalInfoField = value;
        }
    }
    
    public zfcs_bankGuaranteeRefusalTypePlacer placer {
        get {
            return this.placerField;
        }
        set {
            this.placerField = value;
        }
    }
    
    [XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_attachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }
    
    public string modificationInfo {
        get {
            return this.modificationInfoField;
        }
        set {
            this.modificationInfoField = value;
        }
    }
    
    [XmlAttributeAttribute()]
    public schemeVersionType schemeVersion {
        get {
            return this.schemeVersionField;
        }
        set {
            this.schemeVersionField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_bankGuaranteeRefusalTypeRefusalInfo {
    
    private System.DateTime docDateField;
    
    private string docNumberField;
    
    private string docNameField;
    
    private zfcs_bankGuaranteeRefusalTypeRefusalInfoRefusalReasons refusalReasonsField;
    
    public System.DateTime docDate {
        get {
            return this.docDateField;
        }
        set {
            this.docDateField = value;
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
    
    public string docName {
        get {
            return this.docNameField;
        }
        set {
            this.docNameField = value;
        }
    }
    
    public zfcs_bankGuaranteeRefusalTypeRefusalInfoRefusalReasons refusalReasons {
        get {
            return this.refusalReasonsField;
        }
        set {
            this.refusalReasonsField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_bankGuaranteeRefusalTypeRefusalInfoRefusalReasons {
    
    private object[] itemsField;
    
    [XmlElementAttribute("refusal615Reason", typeof(zfcs_bankGuaranteeRef615ReasonType))]
    [XmlElementAttribute("refusalReason", typeof(zfcs_bankGuaranteeRefReasonType))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_bankGuaranteeRefusalTypePlacer {
    
    private zfcs_organizationRef responsibleOrgField;
    
    private zfcs_bankGuaranteeRefusalPlacerOrgType responsibleRoleField;
    
    public zfcs_organizationRef responsibleOrg {
        get {
            return this.responsibleOrgField;
        }
        set {
            this.responsibleOrgField = value;
        }
    }
    
    public zfcs_bankGuaranteeRefusalPlacerOrgType responsibleRole {
        get {
            return this.responsibleRoleField;
        }
        set {
            this.responsibleRoleField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
[XmlRootAttribute("bankGuaranteeInvalid", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
public partial class zfcs_bankGuaranteeInvalidType {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string externalIdField;
    
    private string regNumberField;
    
    private string docNumberField;
    
    private System.DateTime docPublishDateField;
    
    private bool docPublishDateFieldSpecified;
    
    private string reasonField;
    
    private zfcs_bankGuaranteeInvalidTypeGuaranteeInfo guaranteeInfoField;
    
    private string hrefField;
    
    private zfcs_printFormType printFormField;
    
    private zfcs_attachmentType[] documentsField;
    
    private schemeVersionType schemeVersionField;
    
    public long id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool idSpecified {
        get {
            return this.idFieldSpecified;
        }
        set {
            this.idFieldSpecified = value;
        }
    }
    
    public string externalId {
        get {
            return this.externalIdField;
        }
        set {
            this.externalIdField = value;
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
    
    public System.DateTime docPublishDate {
        get {
            return this.docPublishDateField;
        }
        set {
            this.docPublishDateField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool docPublishDateSpecified {
        get {
            return this.docPublishDateFieldSpecified;
        }
        set {
            this.docPublishDateFieldSpecified = value;
        }
    }
    
    public string reason {
        get {
            return this.reasonField;
        }
        set {
            this.reasonField = value;
        }
    }
    
    public zfcs_bankGuaranteeInvalidTypeGuaranteeInfo guaranteeInfo {
        get {
            return this.guaranteeInfoField;
        }
        set {
            this.guaranteeInfoField = value;
        }
    }
    
    public string href {
        get {
            return this.hrefField;
        }
        set {
            this.hrefField = value;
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
    
    [XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_attachmentType[] documents {
        get {
            return this.documentsField;
        }
        set {
            this.documentsField = value;
        }
    }
    
    [XmlAttributeAttribute()]
    public schemeVersionType schemeVersion {
        get {
            return this.schemeVersionField;
        }
        set {
            this.schemeVersionField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_bankGuaranteeInvalidTypeGuaranteeInfo {
    
    private zfcs_bankGuaranteeOrganizationType bankField;
    
    private zfcs_bankGuaranteeOrganizationType placingOrgField;
    
    private zfcs_bankGuaranteeParticipantType supplierInfoField;
    
    private zfcs_bankGuaranteeInfoType guaranteeField;
    
    public zfcs_bankGuaranteeOrganizationType bank {
        get {
            return this.bankField;
        }
        set {
            this.bankField = value;
        }
    }
    
    public zfcs_bankGuaranteeOrganizationType placingOrg {
        get {
            return this.placingOrgField;
        }
        set {
            this.placingOrgField = value;
        }
    }
    
    public zfcs_bankGuaranteeParticipantType supplierInfo {
        get {
            return this.supplierInfoField;
        }
        set {
            this.supplierInfoField = value;
        }
    }
    
    public zfcs_bankGuaranteeInfoType guarantee {
        get {
            return this.guaranteeField;
        }
        set {
            this.guaranteeField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(TypeName="zfcs_guarantee.attachmentType", Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_guaranteeattachmentType {
    
    private string publishedContentIdField;
    
    private string fileNameField;
    
    private string fileSizeField;
    
    private string docDescriptionField;
    
    private string regDocNumberField;
    
    private object itemField;
    
    private ItemChoiceType3 itemElementNameField;
    
    private zfcs_guaranteeattachmentTypeSignature[] cryptoSignsField;
    
    public string publishedContentId {
        get {
            return this.publishedContentIdField;
        }
        set {
            this.publishedContentIdField = value;
        }
    }
    
    public string fileName {
        get {
            return this.fileNameField;
        }
        set {
            this.fileNameField = value;
        }
    }
    
    public string fileSize {
        get {
            return this.fileSizeField;
        }
        set {
            this.fileSizeField = value;
        }
    }
    
    public string docDescription {
        get {
            return this.docDescriptionField;
        }
        set {
            this.docDescriptionField = value;
        }
    }
    
    public string regDocNumber {
        get {
            return this.regDocNumberField;
        }
        set {
            this.regDocNumberField = value;
        }
    }
    
    [XmlElementAttribute("content", typeof(byte[]), DataType="base64Binary")]
    [XmlElementAttribute("contentId", typeof(string))]
    [XmlElementAttribute("url", typeof(string))]
    [XmlChoiceIdentifierAttribute("ItemElementName")]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public ItemChoiceType3 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    [XmlArrayItemAttribute("signature", IsNullable=false)]
    public zfcs_guaranteeattachmentTypeSignature[] cryptoSigns {
        get {
            return this.cryptoSignsField;
        }
        set {
            this.cryptoSignsField = value;
        }
    }
}

[GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_guaranteeattachmentTypeSignature {
    
    private signatureType typeField;
    
    private bool typeFieldSpecified;
    
    private byte[] valueField;
    
    [XmlAttributeAttribute()]
    public signatureType type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool typeSpecified {
        get {
            return this.typeFieldSpecified;
        }
        set {
            this.typeFieldSpecified = value;
        }
    }
    
    [XmlTextAttribute(DataType="base64Binary")]
    public byte[] Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}
