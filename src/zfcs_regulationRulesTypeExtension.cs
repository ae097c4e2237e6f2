using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesTypeBaseDocument{
    private string nameField;
    private string numberField;
    private DateTime dateField;
    private bool dateFieldSpecified;
    private zfcs_regulationRulesBaseDocumentTypeEnum typeField;
    private bool typeFieldSpecified;

    public string name {
        get { return nameField; }
        set { nameField = value; }
    }

    public string number {
        get { return numberField; }
        set { numberField = value; }
    }

    public DateTime date {
        get { return dateField; }
        set { dateField = value; }
    }

    [XmlIgnore]
    public bool dateSpecified {
        get { return dateFieldSpecified; }
        set { dateFieldSpecified = value; }
    }

    public zfcs_regulationRulesBaseDocumentTypeEnum type {
        get { return typeField; }
        set { typeField = value; }
    }

    [XmlIgnore]
    public bool typeSpecified {
        get { return typeFieldSpecified; }
        set { typeFieldSpecified = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesTypeRegion : zfcs_OKTMORef{
    private zfcs_OKTMORef[] municipalitiesField;

    [XmlArrayItem("municipality", IsNullable = false)]
    public zfcs_OKTMORef[] municipalities {
        get { return municipalitiesField; }
        set { municipalitiesField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesTypeDiscussion{
    private zfcs_regulationRulesTypeDiscussionTerm termField;
    private string postAddressField;
    private string eMailField;
    private contactPersonType contactPersonField;
    private zfcs_regulationRulesCouncilDecisionEnum decisionField;
    private bool decisionFieldSpecified;
    private string addInfoField;
    private DateTime protocolPublishDateField;
    private bool protocolPublishDateFieldSpecified;
    private bool termsDiscussionProtocolField;
    private bool termsDiscussionProtocolFieldSpecified;

    public zfcs_regulationRulesTypeDiscussionTerm term {
        get { return termField; }
        set { termField = value; }
    }

    public string postAddress {
        get { return postAddressField; }
        set { postAddressField = value; }
    }

    public string eMail {
        get { return eMailField; }
        set { eMailField = value; }
    }

    public contactPersonType contactPerson {
        get { return contactPersonField; }
        set { contactPersonField = value; }
    }

    public zfcs_regulationRulesCouncilDecisionEnum decision {
        get { return decisionField; }
        set { decisionField = value; }
    }

    [XmlIgnore]
    public bool decisionSpecified {
        get { return decisionFieldSpecified; }
        set { decisionFieldSpecified = value; }
    }

    public string addInfo {
        get { return addInfoField; }
        set { addInfoField = value; }
    }

    public DateTime protocolPublishDate {
        get { return protocolPublishDateField; }
        set { protocolPublishDateField = value; }
    }

    [XmlIgnore]
    public bool protocolPublishDateSpecified {
        get { return protocolPublishDateFieldSpecified; }
        set { protocolPublishDateFieldSpecified = value; }
    }

    public bool termsDiscussionProtocol {
        get { return termsDiscussionProtocolField; }
        set { termsDiscussionProtocolField = value; }
    }

    [XmlIgnore]
    public bool termsDiscussionProtocolSpecified {
        get { return termsDiscussionProtocolFieldSpecified; }
        set { termsDiscussionProtocolFieldSpecified = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesTypeDiscussionTerm{
    private DateTime startDateField;
    private DateTime endDateField;

    public DateTime startDate {
        get { return startDateField; }
        set { startDateField = value; }
    }

    public DateTime endDate {
        get { return endDateField; }
        set { endDateField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesTypeDocument : zfcs_attachmentType{
    private zfcs_regulationRulesDocumentsEnum typeField;
    private DateTime placingDateField;
    private bool placingDateFieldSpecified;
    private DateTime changingDateField;
    private bool changingDateFieldSpecified;

    public zfcs_regulationRulesDocumentsEnum type {
        get { return typeField; }
        set { typeField = value; }
    }

    public DateTime placingDate {
        get { return placingDateField; }
        set { placingDateField = value; }
    }

    [XmlIgnore]
    public bool placingDateSpecified {
        get { return placingDateFieldSpecified; }
        set { placingDateFieldSpecified = value; }
    }

    public DateTime changingDate {
        get { return changingDateField; }
        set { changingDateField = value; }
    }

    [XmlIgnore]
    public bool changingDateSpecified {
        get { return changingDateFieldSpecified; }
        set { changingDateFieldSpecified = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesTypePrintFormDocument{
    private zfcs_regulationRulesDocumentsEnum typeField;
    private DateTime placingDateField;
    private bool placingDateFieldSpecified;
    private DateTime changingDateField;
    private bool changingDateFieldSpecified;

    public zfcs_regulationRulesDocumentsEnum type {
        get { return typeField; }
        set { typeField = value; }
    }

    public DateTime placingDate {
        get { return placingDateField; }
        set { placingDateField = value; }
    }

    [XmlIgnore]
    public bool placingDateSpecified {
        get { return placingDateFieldSpecified; }
        set { placingDateFieldSpecified = value; }
    }

    public DateTime changingDate {
        get { return changingDateField; }
        set { changingDateField = value; }
    }

    [XmlIgnore]
    public bool changingDateSpecified {
        get { return changingDateFieldSpecified; }
        set { changingDateFieldSpecified = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesTypeModification{
    private int versionField;
    private string infoField;

    public int version {
        get { return versionField; }
        set { versionField = value; }
    }

    public string info {
        get { return infoField; }
        set { infoField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidType{
    private DateTime docPublishDateField;
    private bool docPublishDateFieldSpecified;
    private long idField;
    private string registryNumField;
    private string revisionNumberField;
    private zfcs_regulationRulesInvalidTypePublishOrg publishOrgField;
    private zfcs_regulationRulesTypeEnum typeField;
    private bool typeFieldSpecified;
    private string stateField;
    private bool termsControlField;
    private bool termsControlFieldSpecified;
    private zfcs_regulationRulesInvalidTypeApprovedFrom approvedFromField;
    private zfcs_regulationRulesInvalidTypeApproveFor approveForField;
    private zfcs_regulationRulesInvalidTypeBaseDocument baseDocumentField;
    private zfcs_regulationRulesInvalidTypeRegion[] regionsField;
    private string addInfoField;
    private zfcs_regulationRulesInvalidTypeDocument[] documentsField;
    private zfcs_regulationRulesInvalidTypePrintFormDocument[] printFormDocumentsField;
    private zfcs_regulationRulesInvalidTypeDiscussion discussionField;
    private zfcs_regulationRulesInvalidTypeInvalidityInfo invalidityInfoField;
    private zfcs_attachmentType[] attachmentsField;

    public DateTime docPublishDate {
        get { return docPublishDateField; }
        set { docPublishDateField = value; }
    }

    [XmlIgnore]
    public bool docPublishDateSpecified {
        get { return docPublishDateFieldSpecified; }
        set { docPublishDateFieldSpecified = value; }
    }

    public long id {
        get { return idField; }
        set { idField = value; }
    }

    public string registryNum {
        get { return registryNumField; }
        set { registryNumField = value; }
    }

    public string revisionNumber {
        get { return revisionNumberField; }
        set { revisionNumberField = value; }
    }

    public zfcs_regulationRulesInvalidTypePublishOrg publishOrg {
        get { return publishOrgField; }
        set { publishOrgField = value; }
    }

    public zfcs_regulationRulesTypeEnum type {
        get { return typeField; }
        set { typeField = value; }
    }

    [XmlIgnore]
    public bool typeSpecified {
        get { return typeFieldSpecified; }
        set { typeFieldSpecified = value; }
    }

    public string state {
        get { return stateField; }
        set { stateField = value; }
    }

    public bool termsControl {
        get { return termsControlField; }
        set { termsControlField = value; }
    }

    [XmlIgnore]
    public bool termsControlSpecified {
        get { return termsControlFieldSpecified; }
        set { termsControlFieldSpecified = value; }
    }

    public zfcs_regulationRulesInvalidTypeApprovedFrom approvedFrom {
        get { return approvedFromField; }
        set { approvedFromField = value; }
    }

    public zfcs_regulationRulesInvalidTypeApproveFor approveFor {
        get { return approveForField; }
        set { approveForField = value; }
    }

    public zfcs_regulationRulesInvalidTypeBaseDocument baseDocument {
        get { return baseDocumentField; }
        set { baseDocumentField = value; }
    }

    [XmlArrayItem("region", IsNullable = false)]
    public zfcs_regulationRulesInvalidTypeRegion[] regions {
        get { return regionsField; }
        set { regionsField = value; }
    }

    public string addInfo {
        get { return addInfoField; }
        set { addInfoField = value; }
    }

    [XmlArrayItem("document", IsNullable = false)]
    public zfcs_regulationRulesInvalidTypeDocument[] documents {
        get { return documentsField; }
        set { documentsField = value; }
    }

    [XmlArrayItem("printFormDocument", IsNullable = false)]
    public zfcs_regulationRulesInvalidTypePrintFormDocument[] printFormDocuments {
        get { return printFormDocumentsField; }
        set { printFormDocumentsField = value; }
    }

    public zfcs_regulationRulesInvalidTypeDiscussion discussion {
        get { return discussionField; }
        set { discussionField = value; }
    }

    public zfcs_regulationRulesInvalidTypeInvalidityInfo invalidityInfo {
        get { return invalidityInfoField; }
        set { invalidityInfoField = value; }
    }

    [XmlArrayItem("attachment", IsNullable = false)]
    public zfcs_attachmentType[] attachments {
        get { return attachmentsField; }
        set { attachmentsField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypePublishOrg : zfcs_organizationInfoType{
    private string ogrnField;
    private string addressField;
    private string phoneField;
    private string emailField;

    public string ogrn {
        get { return ogrnField; }
        set { ogrnField = value; }
    }

    public string address {
        get { return addressField; }
        set { addressField = value; }
    }

    public string phone {
        get { return phoneField; }
        set { phoneField = value; }
    }

    public string email {
        get { return emailField; }
        set { emailField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypeApprovedFrom{
    private object itemField;

    [XmlElement("publishOrg", typeof(zfcs_regulationRulesInvalidTypeApprovedFromPublishOrg))]
    [XmlElement("government", typeof(bool))]
    public object Item {
        get { return itemField; }
        set { itemField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypeApprovedFromPublishOrg : zfcs_organizationInfoType{
    private string ogrnField;
    private string addressField;
    private string phoneField;
    private string emailField;

    public string ogrn {
        get { return ogrnField; }
        set { ogrnField = value; }
    }

    public string address {
        get { return addressField; }
        set { addressField = value; }
    }

    public string phone {
        get { return phoneField; }
        set { phoneField = value; }
    }

    public string email {
        get { return emailField; }
        set { emailField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypeApproveFor{
    private bool centralField;
    private bool territorialField;
    private bool treasuryField;
    private bool budgetaryField;
    private bool unitaryField;
    private bool scientificField;
    private bool scientificFieldSpecified;
    private bool rosatomField;
    private bool rosatomFieldSpecified;
    private bool roskosmosField;
    private bool roskosmosFieldSpecified;

    public bool central {
        get { return centralField; }
        set { centralField = value; }
    }

    public bool territorial {
        get { return territorialField; }
        set { territorialField = value; }
    }

    public bool treasury {
        get { return treasuryField; }
        set { treasuryField = value; }
    }

    public bool budgetary {
        get { return budgetaryField; }
        set { budgetaryField = value; }
    }

    public bool unitary {
        get { return unitaryField; }
        set { unitaryField = value; }
    }

    public bool scientific {
        get { return scientificField; }
        set { scientificField = value; }
    }

    [XmlIgnore]
    public bool scientificSpecified {
        get { return scientificFieldSpecified; }
        set { scientificFieldSpecified = value; }
    }

    public bool Rosatom {
        get { return rosatomField; }
        set { rosatomField = value; }
    }

    [XmlIgnore]
    public bool RosatomSpecified {
        get { return rosatomFieldSpecified; }
        set { rosatomFieldSpecified = value; }
    }

    public bool Roskosmos {
        get { return roskosmosField; }
        set { roskosmosField = value; }
    }

    [XmlIgnore]
    public bool RoskosmosSpecified {
        get { return roskosmosFieldSpecified; }
        set { roskosmosFieldSpecified = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypeBaseDocument{
    private string nameField;
    private string numberField;
    private DateTime dateField;
    private bool dateFieldSpecified;
    private zfcs_regulationRulesBaseDocumentTypeEnum typeField;
    private bool typeFieldSpecified;

    public string name {
        get { return nameField; }
        set { nameField = value; }
    }

    public string number {
        get { return numberField; }
        set { numberField = value; }
    }

    public DateTime date {
        get { return dateField; }
        set { dateField = value; }
    }

    [XmlIgnore]
    public bool dateSpecified {
        get { return dateFieldSpecified; }
        set { dateFieldSpecified = value; }
    }

    public zfcs_regulationRulesBaseDocumentTypeEnum type {
        get { return typeField; }
        set { typeField = value; }
    }

    [XmlIgnore]
    public bool typeSpecified {
        get { return typeFieldSpecified; }
        set { typeFieldSpecified = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypeRegion : zfcs_OKTMORef{
    private zfcs_OKTMORef[] municipalitiesField;

    [XmlArrayItem("municipality", IsNullable = false)]
    public zfcs_OKTMORef[] municipalities {
        get { return municipalitiesField; }
        set { municipalitiesField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypeDocument : zfcs_attachmentType{
    private zfcs_regulationRulesDocumentsEnum typeField;
    private DateTime placingDateField;
    private bool placingDateFieldSpecified;
    private DateTime cangingDateField;
    private bool cangingDateFieldSpecified;

    public zfcs_regulationRulesDocumentsEnum type {
        get { return typeField; }
        set { typeField = value; }
    }

    public DateTime placingDate {
        get { return placingDateField; }
        set { placingDateField = value; }
    }

    [XmlIgnore]
    public bool placingDateSpecified {
        get { return placingDateFieldSpecified; }
        set { placingDateFieldSpecified = value; }
    }

    public DateTime cangingDate {
        get { return cangingDateField; }
        set { cangingDateField = value; }
    }

    [XmlIgnore]
    public bool cangingDateSpecified {
        get { return cangingDateFieldSpecified; }
        set { cangingDateFieldSpecified = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypePrintFormDocument{
    private zfcs_regulationRulesDocumentsEnum typeField;
    private DateTime placingDateField;
    private bool placingDateFieldSpecified;
    private DateTime changingDateField;
    private bool changingDateFieldSpecified;

    public zfcs_regulationRulesDocumentsEnum type {
        get { return typeField; }
        set { typeField = value; }
    }

    public DateTime placingDate {
        get { return placingDateField; }
        set { placingDateField = value; }
    }

    [XmlIgnore]
    public bool placingDateSpecified {
        get { return placingDateFieldSpecified; }
        set { placingDateFieldSpecified = value; }
    }

    public DateTime changingDate {
        get { return changingDateField; }
        set { changingDateField = value; }
    }

    [XmlIgnore]
    public bool changingDateSpecified {
        get { return changingDateFieldSpecified; }
        set { changingDateFieldSpecified = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypeDiscussion{
    private zfcs_regulationRulesInvalidTypeDiscussionTerm termField;
    private string postAddressField;
    private string eMailField;
    private zfcs_regulationRulesCouncilDecisionEnum decisionField;
    private bool decisionFieldSpecified;
    private string addInfoField;
    private DateTime protocolPublishDateField;
    private bool protocolPublishDateFieldSpecified;
    private bool termsDiscussionProtocolField;
    private bool termsDiscussionProtocolFieldSpecified;

    public zfcs_regulationRulesInvalidTypeDiscussionTerm term {
        get { return termField; }
        set { termField = value; }
    }

    public string postAddress {
        get { return postAddressField; }
        set { postAddressField = value; }
    }

    public string eMail {
        get { return eMailField; }
        set { eMailField = value; }
    }

    public zfcs_regulationRulesCouncilDecisionEnum decision {
        get { return decisionField; }
        set { decisionField = value; }
    }

    [XmlIgnore]
    public bool decisionSpecified {
        get { return decisionFieldSpecified; }
        set { decisionFieldSpecified = value; }
    }

    public string addInfo {
        get { return addInfoField; }
        set { addInfoField = value; }
    }

    public DateTime protocolPublishDate {
        get { return protocolPublishDateField; }
        set { protocolPublishDateField = value; }
    }

    [XmlIgnore]
    public bool protocolPublishDateSpecified {
        get { return protocolPublishDateFieldSpecified; }
        set { protocolPublishDateFieldSpecified = value; }
    }

    public bool termsDiscussionProtocol {
        get { return termsDiscussionProtocolField; }
        set { termsDiscussionProtocolField = value; }
    }

    [XmlIgnore]
    public bool termsDiscussionProtocolSpecified {
        get { return termsDiscussionProtocolFieldSpecified; }
        set { termsDiscussionProtocolFieldSpecified = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypeDiscussionTerm{
    private DateTime startDateField;
    private DateTime endDateField;

    public DateTime startDate {
        get { return startDateField; }
        set { startDateField = value; }
    }

    public DateTime endDate {
        get { return endDateField; }
        set { endDateField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_regulationRulesInvalidTypeInvalidityInfo{
    private DateTime dateField;
    private bool dateFieldSpecified;
    private string reasonField;

    public DateTime date {
        get { return dateField; }
        set { dateField = value; }
    }

    [XmlIgnore]
    public bool dateSpecified {
        get { return dateFieldSpecified; }
        set { dateFieldSpecified = value; }
    }

    public string reason {
        get { return reasonField; }
        set { reasonField = value; }
    }
}
