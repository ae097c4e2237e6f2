namespace Zakupki {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("fcsProtocolOK2", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOK2WithControl99NoticeComplianceType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOK2Type : zfcs_purchaseProtocolType {
        
        private zfcs_protocolOK2TypeProtocolLot[] protocolLotsField;
        
        private zfcs_foundationProtocolInfoType foundationProtocolField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLot", IsNullable=false)]
        public zfcs_protocolOK2TypeProtocolLot[] protocolLots {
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
    public partial class zfcs_protocolOK2TypeProtocolLot {
        
        private string lotNumberField;
        
        private zfcs_lotInfoType lotInfoField;
        
        private zfcs_contractMultiType contractMultiField;
        
        private zfcs_protocolOK2TypeProtocolLotApplication[] applicationsField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("application", IsNullable=false)]
        public zfcs_protocolOK2TypeProtocolLotApplication[] applications {
            get {
                return this.applicationsField;
            }
            set {
                this.applicationsField = value;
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
    public partial class zfcs_protocolOK2TypeProtocolLotApplication {
        
        private string journalNumberField;
        
        private System.DateTime appDateField;
        
        private zfcs_participantType[] appParticipantsField;
        
        private zfcs_admissionResultsAdmissionResult[] admissionResultsField;
        
        private zfcs_applicationAdmittedInfoType admittedInfoField;
        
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
        public zfcs_applicationAdmittedInfoType admittedInfo {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOK2WithControl99NoticeComplianceType : zfcs_protocolOK2Type {
        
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
