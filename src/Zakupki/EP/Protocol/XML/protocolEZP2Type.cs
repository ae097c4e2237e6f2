namespace Zakupki.EP.Protocol.XML
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="protocolCommonInfoType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class protocolCommonInfoType1 {
        
        private string purchaseNumberField;
        
        private string docNumberField;
        
        private System.DateTime publishDTInEISField;
        
        private bool publishDTInEISFieldSpecified;
        
        private string hrefField;
        
        private string docNumberExternalField;
        
        private System.DateTime publishDTInETPField;
        
        private string placeField;
        
        private System.DateTime procedureDTField;
        
        private System.DateTime signDTField;
        
        private string hrefExternalField;
        
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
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
        
        public System.DateTime publishDTInEIS {
            get {
                return this.publishDTInEISField;
            }
            set {
                this.publishDTInEISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDTInEISSpecified {
            get {
                return this.publishDTInEISFieldSpecified;
            }
            set {
                this.publishDTInEISFieldSpecified = value;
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
        
        public string docNumberExternal {
            get {
                return this.docNumberExternalField;
            }
            set {
                this.docNumberExternalField = value;
            }
        }
        
        public System.DateTime publishDTInETP {
            get {
                return this.publishDTInETPField;
            }
            set {
                this.publishDTInETPField = value;
            }
        }
        
        public string place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }
        
        public System.DateTime procedureDT {
            get {
                return this.procedureDTField;
            }
            set {
                this.procedureDTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime signDT {
            get {
                return this.signDTField;
            }
            set {
                this.signDTField = value;
            }
        }
        
        public string hrefExternal {
            get {
                return this.hrefExternalField;
            }
            set {
                this.hrefExternalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="organizationType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class organizationType1 {
        
        private string regNumField;
        
        private string consRegistryNumField;
        
        private string fullNameField;
        
        private string shortNameField;
        
        private string postAddressField;
        
        private string factAddressField;
        
        private string iNNField;
        
        private string kPPField;
        
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }
        
        public string consRegistryNum {
            get {
                return this.consRegistryNumField;
            }
            set {
                this.consRegistryNumField = value;
            }
        }
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }
        
        public string factAddress {
            get {
                return this.factAddressField;
            }
            set {
                this.factAddressField = value;
            }
        }
        
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        public string KPP {
            get {
                return this.kPPField;
            }
            set {
                this.kPPField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="commissionType", Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class commissionType2 {
        
        private string commissionNameField;
        
        private commissionMemberType2[] commissionMembersField;
        
        private string addInfoField;
        
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("commissionMember", IsNullable=false)]
        public commissionMemberType2[] commissionMembers {
            get {
                return this.commissionMembersField;
            }
            set {
                this.commissionMembersField = value;
            }
        }
        
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="modificationType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class modificationType1 {
        
        private string infoField;
        
        private changeReasonType1 reasonInfoField;
        
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        public changeReasonType1 reasonInfo {
            get {
                return this.reasonInfoField;
            }
            set {
                this.reasonInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="changeReasonType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class changeReasonType1 {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("authorityPrescriptionInfo", typeof(authorityPrescriptionType1))]
        [System.Xml.Serialization.XmlElementAttribute("courtDecisionInfo", typeof(courtDecisionType1))]
        [System.Xml.Serialization.XmlElementAttribute("responsibleDecisionInfo", typeof(changeReasonTypeResponsibleDecisionInfo1))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="authorityPrescriptionType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class authorityPrescriptionType1 {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("externalPrescription", typeof(prescriptionType))]
        [System.Xml.Serialization.XmlElementAttribute("reestrPrescription", typeof(reestrPrescriptionType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class prescriptionType {
        
        private string authorityNameField;
        
        private authorityType authorityTypeField;
        
        private docPropertyType prescriptionPropertyField;
        
        public string authorityName {
            get {
                return this.authorityNameField;
            }
            set {
                this.authorityNameField = value;
            }
        }
        
        public authorityType authorityType {
            get {
                return this.authorityTypeField;
            }
            set {
                this.authorityTypeField = value;
            }
        }
        
        public docPropertyType prescriptionProperty {
            get {
                return this.prescriptionPropertyField;
            }
            set {
                this.prescriptionPropertyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class reestrPrescriptionType {
        
        private string checkResultNumberField;
        
        private string prescriptionNumberField;
        
        private string foundationField;
        
        private string authorityNameField;
        
        private System.DateTime docDateField;
        
        private bool docDateFieldSpecified;
        
        public string checkResultNumber {
            get {
                return this.checkResultNumberField;
            }
            set {
                this.checkResultNumberField = value;
            }
        }
        
        public string prescriptionNumber {
            get {
                return this.prescriptionNumberField;
            }
            set {
                this.prescriptionNumberField = value;
            }
        }
        
        public string foundation {
            get {
                return this.foundationField;
            }
            set {
                this.foundationField = value;
            }
        }
        
        public string authorityName {
            get {
                return this.authorityNameField;
            }
            set {
                this.authorityNameField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docDateSpecified {
            get {
                return this.docDateFieldSpecified;
            }
            set {
                this.docDateFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="courtDecisionType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class courtDecisionType1 {
        
        private string courtNameField;
        
        private docPropertyType decisionPropertyField;
        
        public string courtName {
            get {
                return this.courtNameField;
            }
            set {
                this.courtNameField = value;
            }
        }
        
        public docPropertyType decisionProperty {
            get {
                return this.decisionPropertyField;
            }
            set {
                this.decisionPropertyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class changeReasonTypeResponsibleDecisionInfo1 {
        
        private System.DateTime decisionDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime decisionDate {
            get {
                return this.decisionDateField;
            }
            set {
                this.decisionDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class protocolEZP2Type : protocolEZPType {
        
        private protocolEZP2TypeProtocolInfo protocolInfoField;
        
        public protocolEZP2TypeProtocolInfo protocolInfo {
            get {
                return this.protocolInfoField;
            }
            set {
                this.protocolInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class protocolEZP2TypeProtocolInfo {
        
        private protocolEZP2TypeProtocolInfoApplicationInfo[] applicationsInfoField;
        
        private abandonedReasonRef abandonedReasonField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("applicationInfo", IsNullable=false)]
        public protocolEZP2TypeProtocolInfoApplicationInfo[] applicationsInfo {
            get {
                return this.applicationsInfoField;
            }
            set {
                this.applicationsInfoField = value;
            }
        }
        
        public abandonedReasonRef abandonedReason {
            get {
                return this.abandonedReasonField;
            }
            set {
                this.abandonedReasonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class protocolEZP2TypeProtocolInfoApplicationInfo {
        
        private appCommonInfoType commonInfoField;
        
        private participantType1 appParticipantInfoField;
        
        private documentRequirementProtocolType[] documentRequirementsInfoField;
        
        private protocolEZP2TypeProtocolInfoApplicationInfoCorrespondenciesInfo correspondenciesInfoField;
        
        private protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfo admittedInfoField;
        
        public appCommonInfoType commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }
        
        public participantType1 appParticipantInfo {
            get {
                return this.appParticipantInfoField;
            }
            set {
                this.appParticipantInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("documentRequirementInfo", IsNullable=false)]
        public documentRequirementProtocolType[] documentRequirementsInfo {
            get {
                return this.documentRequirementsInfoField;
            }
            set {
                this.documentRequirementsInfoField = value;
            }
        }
        
        public protocolEZP2TypeProtocolInfoApplicationInfoCorrespondenciesInfo correspondenciesInfo {
            get {
                return this.correspondenciesInfoField;
            }
            set {
                this.correspondenciesInfoField = value;
            }
        }
        
        public protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfo admittedInfo {
            get {
                return this.admittedInfoField;
            }
            set {
                this.admittedInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="appCommonInfoType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class appCommonInfoType {
        
        private string appNumberField;
        
        private System.DateTime appDTField;
        
        private admissionResultsTypeAdmissionResultInfo[] admissionResultsInfoField;
        
        public string appNumber {
            get {
                return this.appNumberField;
            }
            set {
                this.appNumberField = value;
            }
        }
        
        public System.DateTime appDT {
            get {
                return this.appDTField;
            }
            set {
                this.appDTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("admissionResultInfo", IsNullable=false)]
        public admissionResultsTypeAdmissionResultInfo[] admissionResultsInfo {
            get {
                return this.admissionResultsInfoField;
            }
            set {
                this.admissionResultsInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class admissionResultsTypeAdmissionResultInfo {
        
        private commissionMemberType2 commissionMemberInfoField;
        
        private bool admittedField;
        
        public commissionMemberType2 commissionMemberInfo {
            get {
                return this.commissionMemberInfoField;
            }
            set {
                this.commissionMemberInfoField = value;
            }
        }
        
        public bool admitted {
            get {
                return this.admittedField;
            }
            set {
                this.admittedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="participantType", Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class participantType1 {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("individualPersonForeignStateInfo", typeof(participantTypeIndividualPersonForeignStateInfo))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRFInfo", typeof(participantTypeIndividualPersonRFInfo))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityForeignStateInfo", typeof(participantTypeLegalEntityForeignStateInfo))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityRFInfo", typeof(participantTypeLegalEntityRFInfo))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class participantTypeIndividualPersonForeignStateInfo {
        
        private personType nameInfoField;
        
        private personType nameLatInfoField;
        
        private string taxPayerCodeField;
        
        private participantTypeIndividualPersonForeignStateInfoRegisterInRFTaxBodiesInfo registerInRFTaxBodiesInfoField;
        
        private participantTypeIndividualPersonForeignStateInfoPlaceOfStayInRegCountryInfo placeOfStayInRegCountryInfoField;
        
        private participantTypeIndividualPersonForeignStateInfoPlaceOfStayInRFInfo placeOfStayInRFInfoField;
        
        public personType nameInfo {
            get {
                return this.nameInfoField;
            }
            set {
                this.nameInfoField = value;
            }
        }
        
        public personType nameLatInfo {
            get {
                return this.nameLatInfoField;
            }
            set {
                this.nameLatInfoField = value;
            }
        }
        
        public string taxPayerCode {
            get {
                return this.taxPayerCodeField;
            }
            set {
                this.taxPayerCodeField = value;
            }
        }
        
        public participantTypeIndividualPersonForeignStateInfoRegisterInRFTaxBodiesInfo registerInRFTaxBodiesInfo {
            get {
                return this.registerInRFTaxBodiesInfoField;
            }
            set {
                this.registerInRFTaxBodiesInfoField = value;
            }
        }
        
        public participantTypeIndividualPersonForeignStateInfoPlaceOfStayInRegCountryInfo placeOfStayInRegCountryInfo {
            get {
                return this.placeOfStayInRegCountryInfoField;
            }
            set {
                this.placeOfStayInRegCountryInfoField = value;
            }
        }
        
        public participantTypeIndividualPersonForeignStateInfoPlaceOfStayInRFInfo placeOfStayInRFInfo {
            get {
                return this.placeOfStayInRFInfoField;
            }
            set {
                this.placeOfStayInRFInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class participantTypeIndividualPersonForeignStateInfoRegisterInRFTaxBodiesInfo {
        
        private string iNNField;
        
        private System.DateTime registrationDateField;
        
        private bool registrationDateFieldSpecified;
        
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationDateSpecified {
            get {
                return this.registrationDateFieldSpecified;
            }
            set {
                this.registrationDateFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class participantTypeIndividualPersonForeignStateInfoPlaceOfStayInRegCountryInfo {
        
        private OKSMRef countryField;
        
        private string postAddressField;
        
        private string factAddressField;
        
        private string contactEMailField;
        
        private string contactPhoneField;
        
        public OKSMRef country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }
        
        public string factAddress {
            get {
                return this.factAddressField;
            }
            set {
                this.factAddressField = value;
            }
        }
        
        public string contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class participantTypeIndividualPersonForeignStateInfoPlaceOfStayInRFInfo {
        
        private string postAddressField;
        
        private string factAddressField;
        
        private string contactEMailField;
        
        private string contactPhoneField;
        
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }
        
        public string factAddress {
            get {
                return this.factAddressField;
            }
            set {
                this.factAddressField = value;
            }
        }
        
        public string contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class participantTypeIndividualPersonRFInfo {
        
        private personType nameInfoField;
        
        private string iNNField;
        
        private System.DateTime registrationDateField;
        
        private bool registrationDateFieldSpecified;
        
        private string postAddressField;
        
        private string factAddressField;
        
        private string contactEMailField;
        
        private string contactPhoneField;
        
        private bool isIPField;
        
        public personType nameInfo {
            get {
                return this.nameInfoField;
            }
            set {
                this.nameInfoField = value;
            }
        }
        
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationDateSpecified {
            get {
                return this.registrationDateFieldSpecified;
            }
            set {
                this.registrationDateFieldSpecified = value;
            }
        }
        
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }
        
        public string factAddress {
            get {
                return this.factAddressField;
            }
            set {
                this.factAddressField = value;
            }
        }
        
        public string contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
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
        
        public bool isIP {
            get {
                return this.isIPField;
            }
            set {
                this.isIPField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class participantTypeLegalEntityForeignStateInfo {
        
        private string fullNameField;
        
        private string shortNameField;
        
        private string firmNameField;
        
        private string fullNameLatField;
        
        private string taxPayerCodeField;
        
        private string ogrnField;
        
        private OKOPFRef legalFormField;
        
        private participantTypeLegalEntityForeignStateInfoRegisterInRFTaxBodiesInfo registerInRFTaxBodiesInfoField;
        
        private participantTypeLegalEntityForeignStateInfoPlaceOfStayInRegCountryInfo placeOfStayInRegCountryInfoField;
        
        private participantTypeLegalEntityForeignStateInfoPlaceOfStayInRFInfo placeOfStayInRFInfoField;
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        public string firmName {
            get {
                return this.firmNameField;
            }
            set {
                this.firmNameField = value;
            }
        }
        
        public string fullNameLat {
            get {
                return this.fullNameLatField;
            }
            set {
                this.fullNameLatField = value;
            }
        }
        
        public string taxPayerCode {
            get {
                return this.taxPayerCodeField;
            }
            set {
                this.taxPayerCodeField = value;
            }
        }
        
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }
        
        public OKOPFRef legalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
            }
        }
        
        public participantTypeLegalEntityForeignStateInfoRegisterInRFTaxBodiesInfo registerInRFTaxBodiesInfo {
            get {
                return this.registerInRFTaxBodiesInfoField;
            }
            set {
                this.registerInRFTaxBodiesInfoField = value;
            }
        }
        
        public participantTypeLegalEntityForeignStateInfoPlaceOfStayInRegCountryInfo placeOfStayInRegCountryInfo {
            get {
                return this.placeOfStayInRegCountryInfoField;
            }
            set {
                this.placeOfStayInRegCountryInfoField = value;
            }
        }
        
        public participantTypeLegalEntityForeignStateInfoPlaceOfStayInRFInfo placeOfStayInRFInfo {
            get {
                return this.placeOfStayInRFInfoField;
            }
            set {
                this.placeOfStayInRFInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OKOPFRef {
        
        private string codeField;
        
        private string singularNameField;
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string singularName {
            get {
                return this.singularNameField;
            }
            set {
                this.singularNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class participantTypeLegalEntityForeignStateInfoRegisterInRFTaxBodiesInfo {
        
        private string iNNField;
        
        private string kPPField;
        
        private System.DateTime registrationDateField;
        
        private bool registrationDateFieldSpecified;
        
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        public string KPP {
            get {
                return this.kPPField;
            }
            set {
                this.kPPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationDateSpecified {
            get {
                return this.registrationDateFieldSpecified;
            }
            set {
                this.registrationDateFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class participantTypeLegalEntityForeignStateInfoPlaceOfStayInRegCountryInfo {
        
        private OKSMRef countryField;
        
        private string orgPostAddressField;
        
        private string orgFactAddressField;
        
        private string contactEMailField;
        
        private string contactPhoneField;
        
        public OKSMRef country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string orgPostAddress {
            get {
                return this.orgPostAddressField;
            }
            set {
                this.orgPostAddressField = value;
            }
        }
        
        public string orgFactAddress {
            get {
                return this.orgFactAddressField;
            }
            set {
                this.orgFactAddressField = value;
            }
        }
        
        public string contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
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
    }
}
