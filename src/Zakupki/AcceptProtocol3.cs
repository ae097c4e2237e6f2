namespace Zakupki {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("fcsProtocolOKSingleApp", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKSingleAppWithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOKSingleAppType : zfcs_purchaseProtocolType {
        
        private zfcs_protocolOKSingleAppTypeProtocolLot[] protocolLotsField;
        
        private zfcs_foundationProtocolInfoType foundationProtocolField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLot", IsNullable=false)]
        public zfcs_protocolOKSingleAppTypeProtocolLot[] protocolLots {
            get {
                return this.protocolLotsField;
            }
            set {
                this.protocolLotsField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_foundationProtocolInfoType foundationProtocol {
            get {
                return this.foundationProtocolField;
            }
            set {
                this.foundationProtocolField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOKSingleAppTypeProtocolLot {
        
        private string lotNumberField;
        
        private zfcs_lotInfoType lotInfoField;
        
        private zfcs_contractMultiType contractMultiField;
        
        private zfcs_protocolOKSingleAppTypeProtocolLotApplication applicationField;
        
        private zfcs_abandonedReasonType abandonedReasonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string lotNumber {
            get {
                return this.lotNumberField;
            }
            set {
                this.lotNumberField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_lotInfoType lotInfo {
            get {
                return this.lotInfoField;
            }
            set {
                this.lotInfoField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_contractMultiType contractMulti {
            get {
                return this.contractMultiField;
            }
            set {
                this.contractMultiField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_protocolOKSingleAppTypeProtocolLotApplication application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_abandonedReasonType abandonedReason {
            get {
                return this.abandonedReasonField;
            }
            set {
                this.abandonedReasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOKSingleAppTypeProtocolLotApplication {
        
        private string journalNumberField;
        
        private System.DateTime appDateField;
        
        private zfcs_participantType[] appParticipantsField;
        
        private zfcs_admissionResultsAdmissionResult[] admissionResultsField;
        
        private zfcs_protocolOKSingleAppTypeProtocolLotApplicationAdmittedInfo admittedInfoField;
        
        private zfcs_applicationCorrespondence[] correspondenciesField;
        
        private double overallValueField;
        
        private bool overallValueFieldSpecified;
        
        private string offerPriceField;
        
        private string spelledOfferPriceField;
        
        private bool unconsideredField;
        
        private bool unconsideredFieldSpecified;
        
        private bool rightConcludeContractPriceField;
        
        private bool rightConcludeContractPriceFieldSpecified;
        
        /// <remarks/>
        public string journalNumber {
            get {
                return this.journalNumberField;
            }
            set {
                this.journalNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime appDate {
            get {
                return this.appDateField;
            }
            set {
                this.appDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("appParticipant", IsNullable=false)]
        public zfcs_participantType[] appParticipants {
            get {
                return this.appParticipantsField;
            }
            set {
                this.appParticipantsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("admissionResult", IsNullable=false)]
        public zfcs_admissionResultsAdmissionResult[] admissionResults {
            get {
                return this.admissionResultsField;
            }
            set {
                this.admissionResultsField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_protocolOKSingleAppTypeProtocolLotApplicationAdmittedInfo admittedInfo {
            get {
                return this.admittedInfoField;
            }
            set {
                this.admittedInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("correspondence", IsNullable=false)]
        public zfcs_applicationCorrespondence[] correspondencies {
            get {
                return this.correspondenciesField;
            }
            set {
                this.correspondenciesField = value;
            }
        }
        
        /// <remarks/>
        public double overallValue {
            get {
                return this.overallValueField;
            }
            set {
                this.overallValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallValueSpecified {
            get {
                return this.overallValueFieldSpecified;
            }
            set {
                this.overallValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string offerPrice {
            get {
                return this.offerPriceField;
            }
            set {
                this.offerPriceField = value;
            }
        }
        
        /// <remarks/>
        public string spelledOfferPrice {
            get {
                return this.spelledOfferPriceField;
            }
            set {
                this.spelledOfferPriceField = value;
            }
        }
        
        /// <remarks/>
        public bool unconsidered {
            get {
                return this.unconsideredField;
            }
            set {
                this.unconsideredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unconsideredSpecified {
            get {
                return this.unconsideredFieldSpecified;
            }
            set {
                this.unconsideredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool rightConcludeContractPrice {
            get {
                return this.rightConcludeContractPriceField;
            }
            set {
                this.rightConcludeContractPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rightConcludeContractPriceSpecified {
            get {
                return this.rightConcludeContractPriceFieldSpecified;
            }
            set {
                this.rightConcludeContractPriceFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOKSingleAppTypeProtocolLotApplicationAdmittedInfo {
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("admitted", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("appRejectedReason", typeof(zfcs_appRejectedReasonType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOKSingleAppWithControl99NoticeComplianceType : zfcs_protocolOKSingleAppType {
        
        private zfcs_control99NoticeComplianceForRMISType control99NoticeComplianceField;
        
        /// <remarks/>
        public zfcs_control99NoticeComplianceForRMISType control99NoticeCompliance {
            get {
                return this.control99NoticeComplianceField;
            }
            set {
                this.control99NoticeComplianceField = value;
            }
        }
    }
}
