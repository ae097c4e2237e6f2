namespace Zakupki {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("fcsProtocolOK1", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOK1Type : zfcs_purchaseProtocolType {
        
        private zfcs_protocolOK1TypeProtocolLot[] protocolLotsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLot", IsNullable=false)]
        public zfcs_protocolOK1TypeProtocolLot[] protocolLots {
            get {
                return this.protocolLotsField;
            }
            set {
                this.protocolLotsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOK1TypeProtocolLot {
        
        private string lotNumberField;
        
        private zfcs_lotInfoType lotInfoField;
        
        private zfcs_documentRequirementType[] documentRequirementsField;
        
        private zfcs_criterionType[] criteriaField;
        
        private zfcs_protocolOK1TypeProtocolLotApplication[] applicationsField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("documentRequirement", IsNullable=false)]
        public zfcs_documentRequirementType[] documentRequirements {
            get {
                return this.documentRequirementsField;
            }
            set {
                this.documentRequirementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("criterion", IsNullable=false)]
        public zfcs_criterionType[] criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("application", IsNullable=false)]
        public zfcs_protocolOK1TypeProtocolLotApplication[] applications {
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
    public partial class zfcs_protocolOK1TypeProtocolLotApplication {
        
        private string journalNumberField;
        
        private System.DateTime appDateField;
        
        private zfcs_participantType[] appParticipantsField;
        
        private zfcs_protocolOK1TypeProtocolLotApplicationDocumentCompliance[] documentCompliancesField;
        
        private zfcs_protocolOK1TypeProtocolLotApplicationContractCondition[] contractConditionsField;
        
        private zfcs_applicationCorrespondence[] correspondenciesField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("documentCompliance", IsNullable=false)]
        public zfcs_protocolOK1TypeProtocolLotApplicationDocumentCompliance[] documentCompliances {
            get {
                return this.documentCompliancesField;
            }
            set {
                this.documentCompliancesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("contractCondition", IsNullable=false)]
        public zfcs_protocolOK1TypeProtocolLotApplicationContractCondition[] contractConditions {
            get {
                return this.contractConditionsField;
            }
            set {
                this.contractConditionsField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOK1TypeProtocolLotApplicationDocumentCompliance : zfcs_documentRequirementType {
        
        private zfcs_documentComplianceEnum complianceField;
        
        private string otherInfoField;
        
        /// <remarks/>
        public zfcs_documentComplianceEnum compliance {
            get {
                return this.complianceField;
            }
            set {
                this.complianceField = value;
            }
        }
        
        /// <remarks/>
        public string otherInfo {
            get {
                return this.otherInfoField;
            }
            set {
                this.otherInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOK1TypeProtocolLotApplicationContractCondition {
        
        private zfcs_criterionCodeEnum criterionCodeField;
        
        private object[] itemsField;
        
        /// <remarks/>
        public zfcs_criterionCodeEnum criterionCode {
            get {
                return this.criterionCodeField;
            }
            set {
                this.criterionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addInfo", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("indicatorOffers", typeof(zfcs_protocolOK1TypeProtocolLotApplicationContractConditionIndicatorOffers))]
        [System.Xml.Serialization.XmlElementAttribute("offer", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("rightConcludeContractPrice", typeof(bool))]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOK1TypeProtocolLotApplicationContractConditionIndicatorOffers {
        
        private zfcs_protocolOK1TypeProtocolLotApplicationContractConditionIndicatorOffersIndicatorOffer[] indicatorOfferField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("indicatorOffer")]
        public zfcs_protocolOK1TypeProtocolLotApplicationContractConditionIndicatorOffersIndicatorOffer[] indicatorOffer {
            get {
                return this.indicatorOfferField;
            }
            set {
                this.indicatorOfferField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOK1TypeProtocolLotApplicationContractConditionIndicatorOffersIndicatorOffer {
        
        private long indicatorCodeField;
        
        private decimal offerField;
        
        private bool offerFieldSpecified;
        
        private string addInfoField;
        
        private bool rightConcludeContractPriceField;
        
        private bool rightConcludeContractPriceFieldSpecified;
        
        /// <remarks/>
        public long indicatorCode {
            get {
                return this.indicatorCodeField;
            }
            set {
                this.indicatorCodeField = value;
            }
        }
        
        /// <remarks/>
        public decimal offer {
            get {
                return this.offerField;
            }
            set {
                this.offerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offerSpecified {
            get {
                return this.offerFieldSpecified;
            }
            set {
                this.offerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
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
    public partial class zfcs_deviationFactFoundation {
        
        private string codeField;
        
        private string nameField;
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
