using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace Zakupki {

	[SerializableAttribute]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DesignerCategory("code")]
	public class zfcs_addInfoInvalidTypeContract {

		private System.String regNumField;
		private System.String numberField;
		private System.DateTime signDateField;
		private bool signDateFieldSpecified;

		private zfcs_organizationInfoType customerField;

		public System.String regNum {
			get { return regNumField; }
			set { regNumField = value; }
		}

		public System.String number {
			get { return numberField; }
			set { numberField = value; }
		}

		[XmlElementAttribute(DataType = "date")]
		public System.DateTime signDate {
			get { return signDateField; }
			set { signDateField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool signDateSpecified {
			get { return signDateFieldSpecified; }
			set { signDateFieldSpecified = value; }
		}

		public zfcs_organizationInfoType customer {
			get { return customerField; }
			set { customerField = value; }
		}
	}

	[SerializableAttribute]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_addInfoInvalidTypeContractNotPublished {

		private System.String numberField;
		private System.DateTime signDateField;
		private zfcs_organizationInfoType customerField;
		public System.String number {
			get { return numberField; }
			set { numberField = value; }
		}

		[XmlElementAttribute(DataType = "date")]
		public System.DateTime signDate {
			get { return signDateField; }
			set { signDateField = value; }
		}

		public zfcs_organizationInfoType customer {
			get { return customerField; }
			set { customerField = value; }
		}
	}

	[SerializableAttribute]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	public class zfcs_addInfoInvalidTypeContractor {

		private object itemField;

		[XmlElementAttribute("personForeignState", typeof(zfcs_addInfoInvalidTypeContractorPersonForeignState))]
		[XmlElementAttribute("organizationForeignState", typeof(zfcs_addInfoInvalidTypeContractorOrganizationForeignState))]
		[XmlElementAttribute("personRF", typeof(zfcs_addInfoInvalidTypeContractorPersonRF))]
		[XmlElementAttribute("organizationRF", typeof(zfcs_addInfoInvalidTypeContractorOrganizationRF))]
		public object Item {
			get { return itemField; }
			set { itemField = value; }
		}
	}

	[SerializableAttribute]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_addInfoInvalidTypeContractorOrganizationForeignState {

		private System.String fullNameField;

		private System.String firmNameField;

		private System.String innField;

		private string kppField;

		public System.String fullName {
			get { return fullNameField; }
			set { fullNameField = value; }
		}

		public System.String firmName {
			get { return firmNameField; }
			set { firmNameField = value; }
		}

		public System.String inn {
			get { return innField; }
			set { innField = value; }
		}

		public string kpp {
			get { return kppField; }
			set { kppField = value; }
		}
	}

	[SerializableAttribute]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	public class zfcs_addInfoInvalidTypeContractorOrganizationRF {

		private System.String fullNameField;

		private System.String firmNameField;

		private System.String innField;

		private string kppField;

		public System.String fullName {
			get { return fullNameField; }
			set { fullNameField = value; }
		}

		public System.String firmName {
			get { return firmNameField; }
			set { firmNameField = value; }
		}

		public System.String inn {
			get { return innField; }
			set { innField = value; }
		}

		public string kpp {
			get { return kppField; }
			set { kppField = value; }
		}
	}

	[SerializableAttribute]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_addInfoInvalidTypeContractorPersonForeignState {

		private zfcs_contactPersonType nameField;
		private System.String innField;
		public zfcs_contactPersonType name {
			get { return nameField; }
			set { nameField = value; }
		}

		public System.String inn {
			get { return innField; }
			set { innField = value; }
		}
	}

	[SerializableAttribute]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DesignerCategory("code")]
	public class zfcs_addInfoInvalidTypeContractorPersonRF {

		private zfcs_contactPersonType nameField;
		private System.String innField;
		public zfcs_contactPersonType name {
			get { return nameField; }
			set { nameField = value; }
		}

		public System.String inn {
			get { return innField; }
			set { innField = value; }
		}
	}

	[SerializableAttribute]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_addInfoInvalidTypePurchase {

		private System.String purchaseNumberField;
		private string lotNumberField;
		private System.String purchaseObjectInfoField;
		private zfcs_addInfoInvalidTypePurchasePlacingWay placingWayField;
		private zfcs_organizationInfoType customerField;
		public System.String purchaseNumber {
			get { return purchaseNumberField; }
			set { purchaseNumberField = value; }
		}

		[XmlElementAttribute(DataType = "integer")]
		public string lotNumber {
			get { return lotNumberField; }
			set { lotNumberField = value; }
		}

		public System.String purchaseObjectInfo {
			get { return purchaseObjectInfoField; }
			set { purchaseObjectInfoField = value; }
		}

		public zfcs_addInfoInvalidTypePurchasePlacingWay placingWay {
			get { return placingWayField; }
			set { placingWayField = value; }
		}

		public zfcs_organizationInfoType customer {
			get { return customerField; }
			set { customerField = value; }
		}
	}

	[SerializableAttribute]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	public class zfcs_addInfoInvalidTypePurchasePlacingWay {

		private string codeField;

		private System.String nameField;

		public string code {
			get { return codeField; }
			set { codeField = value; }
		}

		public System.String name {
			get { return nameField; }
			set { nameField = value; }
		}
	}
	[SerializableAttribute]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_auditResultType {

		private long idField;
		private bool idFieldSpecified;
		private System.String externalIdField;
		private System.String versionNumberField;
		private System.String registryNumField;
		private System.DateTime docPublishDateField;
		private bool docPublishDateFieldSpecified;
		private System.DateTime firstPublishDateField;
		private bool firstPublishDateFieldSpecified;
		private zfcs_organizationInfoType publishOrgField;
		private System.String hrefField;
		private zfcs_contractprintFormType printFormField;
		private zfcs_extPrintFormType extPrintFormField;
		private zfcs_auditResultTypeEnum typeField;
		private System.String nameField;
		private zfcs_auditResultTypeDocument documentField;
		private zfcs_auditResultTypePeriod periodField;
		private System.String addInfoField;
		private zfcs_auditResultTypeAction actionField;
		private zfcs_attachmentType[] attachmentsField;
		private System.String modificationReasonField;
		private schemeVersionType schemeVersionField;
		public long id {
			get { return idField; }
			set { idField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool idSpecified {
			get { return idFieldSpecified; }
			set { idFieldSpecified = value; }
		}

		public System.String externalId {
			get { return externalIdField; }
			set { externalIdField = value; }
		}

		public System.String versionNumber {
			get { return versionNumberField; }
			set { versionNumberField = value; }
		}

		public System.String registryNum {
			get { return registryNumField; }
			set { registryNumField = value; }
		}

		public System.DateTime docPublishDate {
			get { return docPublishDateField; }
			set { docPublishDateField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool docPublishDateSpecified {
			get { return docPublishDateFieldSpecified; }
			set { docPublishDateFieldSpecified = value; }
		}

		public System.DateTime firstPublishDate {
			get { return firstPublishDateField; }
			set { firstPublishDateField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool firstPublishDateSpecified {
			get { return firstPublishDateFieldSpecified; }
			set { firstPublishDateFieldSpecified = value; }
		}

		public zfcs_organizationInfoType publishOrg {
			get { return publishOrgField; }
			set { publishOrgField = value; }
		}

		public System.String href {
			get { return hrefField; }
			set { hrefField = value; }
		}

		public zfcs_contractprintFormType printForm {
			get { return printFormField; }
			set { printFormField = value; }
		}

		public zfcs_extPrintFormType extPrintForm {
			get { return extPrintFormField; }
			set { extPrintFormField = value; }
		}

		public zfcs_auditResultTypeEnum type {
			get { return typeField; }
			set { typeField = value; }
		}

		public System.String name {
			get { return nameField; }
			set { nameField = value; }
		}

		public zfcs_auditResultTypeDocument document {
			get { return documentField; }
			set { documentField = value; }
		}

		public zfcs_auditResultTypePeriod period {
			get { return periodField; }
			set { periodField = value; }
		}

		public System.String addInfo {
			get { return addInfoField; }
			set { addInfoField = value; }
		}

		public zfcs_auditResultTypeAction action {
			get { return actionField; }
			set { actionField = value; }
		}

		[XmlArrayItemAttribute("attachment", IsNullable = false)]
		public zfcs_attachmentType[] attachments {
			get { return attachmentsField; }
			set { attachmentsField = value; }
		}

		public System.String modificationReason {
			get { return modificationReasonField; }
			set { modificationReasonField = value; }
		}

		[XmlAttribute()]
		public schemeVersionType schemeVersion {
			get { return schemeVersionField; }
			set { schemeVersionField = value; }
		}
	}

	[SerializableAttribute]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_auditResultTypeDocument {

		private System.String typeField;

		private System.DateTime dateField;
		private bool dateFieldSpecified;

		private System.String numberField;

		public System.String type {
			get { return typeField; }
			set { typeField = value; }
		}

		public System.DateTime date {
			get { return dateField; }
			set { dateField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool dateSpecified {
			get { return dateFieldSpecified; }
			set { dateFieldSpecified = value; }
		}

		public System.String number {
			get { return numberField; }
			set { numberField = value; }
		}
	}

	[SerializableAttribute]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DesignerCategory("code")]
	public class zfcs_auditResultTypePeriod {

		private System.DateTime startField;
		private bool startFieldSpecified;

		private System.DateTime endField;
		private bool endFieldSpecified;

		public System.DateTime start {
			get { return startField; }
			set { startField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool startSpecified {
			get { return startFieldSpecified; }
			set { startFieldSpecified = value; }
		}

		public System.DateTime end {
			get { return endField; }
			set { endField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool endSpecified {
			get { return endFieldSpecified; }
			set { endFieldSpecified = value; }
		}
	}

	[SerializableAttribute]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_auditResultTypeAction {

		private zfcs_auditResultTypeActionAuditOrg auditOrgField;

		private zfcs_auditActionSubjectsRef[] subjectsField;

		private zfcs_auditResultTypeActionObject[] objectsField;

		private zfcs_auditResultTypeActionPeriod periodField;

		public zfcs_auditResultTypeActionAuditOrg auditOrg {
			get { return auditOrgField; }
			set { auditOrgField = value; }
		}

		[XmlArrayItemAttribute("subject", IsNullable = false)]
		public zfcs_auditActionSubjectsRef[] subjects {
			get { return subjectsField; }
			set { subjectsField = value; }
		}

		[XmlArrayItemAttribute("object", IsNullable = false)]
		public zfcs_auditResultTypeActionObject[] objects {
			get { return objectsField; }
			set { objectsField = value; }
		}

		public zfcs_auditResultTypeActionPeriod period {
			get { return periodField; }
			set { periodField = value; }
		}
	}

	[SerializableAttribute]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_auditResultTypeActionAuditOrg {

		private object itemField;

		[XmlElementAttribute("registered", typeof(zfcs_organizationInfoWithOgrnType))]
		[XmlElementAttribute("nonregistered", typeof(zfcs_auditResultTypeActionAuditOrgNonregistered))]
		public object Item {
			get { return itemField; }
			set { itemField = value; }
		}
	}

	[SerializableAttribute]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DesignerCategory("code")]
	public class zfcs_auditResultTypeActionAuditOrgNonregistered {

		private System.String fullNameField;
		private System.String oGRNField;
		private zfcs_OKTMORef oKTMOField;

		public System.String fullName {
			get { return fullNameField; }
			set { fullNameField = value; }
		}

		public System.String OGRN {
			get { return oGRNField; }
			set { oGRNField = value; }
		}

		public zfcs_OKTMORef OKTMO {
			get { return oKTMOField; }
			set { oKTMOField = value; }
		}
	}

	[SerializableAttribute]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_auditActionSubjectsRef {

		private long idField;

		private System.String nameField;
		public long id {
			get { return idField; }
			set { idField = value; }
		}

		public System.String name {
			get { return nameField; }
			set { nameField = value; }
		}
	}

	[SerializableAttribute]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_auditResultTypeActionObject {

		private object itemField;

		private string[] violationsField;

		[XmlElementAttribute("registered", typeof(zfcs_organizationInfoWithOgrnType))]
		[XmlElementAttribute("nonregistered", typeof(zfcs_auditResultTypeActionObjectNonregistered))]
		public object Item {
			get { return itemField; }
			set { itemField = value; }
		}

		[XmlArrayItemAttribute("violation", IsNullable = false)]
		public string[] violations {
			get { return violationsField; }
			set { violationsField = value; }
		}
	}

	[SerializableAttribute]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	public class zfcs_auditResultTypeActionObjectNonregistered {

		private System.String fullNameField;
		private System.String oGRNField;
		private zfcs_OKTMORef oktmoField;
		public System.String fullName {
			get { return fullNameField; }
			set { fullNameField = value; }
		}

		public System.String OGRN {
			get { return oGRNField; }
			set { oGRNField = value; }
		}

		public zfcs_OKTMORef oktmo {
			get { return oktmoField; }
			set { oktmoField = value; }
		}
	}

	[SerializableAttribute]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DebuggerStepThrough]
	public class zfcs_auditResultTypeActionPeriod {

		private System.DateTime startField;
		private bool startFieldSpecified;

		private System.DateTime endField;
		private bool endFieldSpecified;

		public System.DateTime start {
			get { return startField; }
			set { startField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool startSpecified {
			get { return startFieldSpecified; }
			set { startFieldSpecified = value; }
		}

		public System.DateTime end {
			get { return endField; }
			set { endField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool endSpecified {
			get { return endFieldSpecified; }
			set { endFieldSpecified = value; }
		}
	}
	[SerializableAttribute]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	public class zfcs_regulationRulesType {

		private long idField;
		private System.DateTime docPublishDateField;
		private bool docPublishDateFieldSpecified;

		private System.String registryNumField;

		private zfcs_regulationRulesTypePublishOrg publishOrgField;

		private zfcs_regulationRulesTypeEnum typeField;

		private System.String stateField;
		private bool termsControlField;
		private bool termsControlFieldSpecified;

		private zfcs_regulationRulesTypeApprovedFrom approvedFromField;

		private zfcs_regulationRulesTypeApproveFor approveForField;

		private zfcs_regulationRulesTypeBaseDocument baseDocumentField;

		private zfcs_regulationRulesTypeRegion[] regionsField;

		private System.String addInfoField;

		private zfcs_regulationRulesTypeDiscussion discussionField;

		private zfcs_regulationRulesTypeDocument[] documentsField;

		private zfcs_regulationRulesTypePrintFormDocument[] printFormDocumentsField;
		private zfcs_regulationRulesTypeModification modificationField;
		public long id {
			get { return idField; }
			set { idField = value; }
		}

		public System.DateTime docPublishDate {
			get { return docPublishDateField; }
			set { docPublishDateField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool docPublishDateSpecified {
			get { return docPublishDateFieldSpecified; }
			set { docPublishDateFieldSpecified = value; }
		}

		public System.String registryNum {
			get { return registryNumField; }
			set { registryNumField = value; }
		}

		public zfcs_regulationRulesTypePublishOrg publishOrg {
			get { return publishOrgField; }
			set { publishOrgField = value; }
		}

		public zfcs_regulationRulesTypeEnum type {
			get { return typeField; }
			set { typeField = value; }
		}

		public System.String state {
			get { return stateField; }
			set { stateField = value; }
		}

		public bool termsControl {
			get { return termsControlField; }
			set { termsControlField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool termsControlSpecified {
			get { return termsControlFieldSpecified; }
			set { termsControlFieldSpecified = value; }
		}

		public zfcs_regulationRulesTypeApprovedFrom approvedFrom {
			get { return approvedFromField; }
			set { approvedFromField = value; }
		}

		public zfcs_regulationRulesTypeApproveFor approveFor {
			get { return approveForField; }
			set { approveForField = value; }
		}

		public zfcs_regulationRulesTypeBaseDocument baseDocument {
			get { return baseDocumentField; }
			set { baseDocumentField = value; }
		}

		[XmlArrayItemAttribute("region", IsNullable = false)]
		public zfcs_regulationRulesTypeRegion[] regions {
			get { return regionsField; }
			set { regionsField = value; }
		}

		public System.String addInfo {
			get { return addInfoField; }
			set { addInfoField = value; }
		}

		public zfcs_regulationRulesTypeDiscussion discussion {
			get { return discussionField; }
			set { discussionField = value; }
		}

		[XmlArrayItemAttribute("document", IsNullable = false)]
		public zfcs_regulationRulesTypeDocument[] documents {
			get { return documentsField; }
			set { documentsField = value; }
		}

		[XmlArrayItemAttribute("printFormDocument", IsNullable = false)]
		public zfcs_regulationRulesTypePrintFormDocument[] printFormDocuments {
			get { return printFormDocumentsField; }
			set { printFormDocumentsField = value; }
		}

		public zfcs_regulationRulesTypeModification modification {
			get { return modificationField; }
			set { modificationField = value; }
		}
	}

	[SerializableAttribute]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "4.0.30319.1")]
	public class zfcs_regulationRulesTypePublishOrg : zfcs_organizationInfoType {

		private System.String ogrnField;
		private string addressField;
		private string phoneField;
		private string emailField;
		public System.String ogrn {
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

	[SerializableAttribute]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_regulationRulesTypeApprovedFrom {

		private object itemField;

		[XmlElementAttribute("government", typeof(bool))]
		[XmlElementAttribute("publishOrg", typeof(zfcs_regulationRulesTypeApprovedFromPublishOrg))]
		public object Item {
			get { return itemField; }
			set { itemField = value; }
		}
	}

	[SerializableAttribute]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	public class zfcs_regulationRulesTypeApprovedFromPublishOrg : zfcs_organizationInfoType {

		private System.String ogrnField;
		private string addressField;
		private string phoneField;
		private string emailField;
		public System.String ogrn {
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

	[SerializableAttribute]
	[XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class zfcs_regulationRulesTypeApproveFor {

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

		[XmlIgnoreAttribute()]
		public bool scientificSpecified {
			get { return scientificFieldSpecified; }
			set { scientificFieldSpecified = value; }
		}

		public bool Rosatom {
			get { return rosatomField; }
			set { rosatomField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool RosatomSpecified {
			get { return rosatomFieldSpecified; }
			set { rosatomFieldSpecified = value; }
		}

		public bool Roskosmos {
			get { return roskosmosField; }
			set { roskosmosField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool RoskosmosSpecified {
			get { return roskosmosFieldSpecified; }
			set { roskosmosFieldSpecified = value; }
		}
	}
}
