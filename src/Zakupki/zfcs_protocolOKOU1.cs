namespace Zakupki {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlRootAttribute("fcsProtocolOKOU1", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    public partial class zfcs_protocolOKOU1Type : zfcs_purchaseProtocolType {
        
        private zfcs_protocolOKOU1TypeProtocolLot[] protocolLotsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLot", IsNullable=false)]
        public zfcs_protocolOKOU1TypeProtocolLot[] protocolLots {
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
    public partial class zfcs_protocolOKOU1TypeProtocolLot {
        
        private string lotNumberField;
        
        private zfcs_lotInfoType lotInfoField;
        
        private zfcs_documentRequirementType[] documentRequirementsField;
        
        private zfcs_criterionType[] criteriaField;
        
        private zfcs_protocolOKOU1TypeProtocolLotApplication[] applicationsField;
        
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
        public zfcs_protocolOKOU1TypeProtocolLotApplication[] applications {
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
    public partial class zfcs_protocolOKOU1TypeProtocolLotApplication {
        
        private string journalNumberField;
        
        private System.DateTime appDateField;
        
        private zfcs_participantType[] appParticipantsField;
        
        private zfcs_protocolOKOU1TypeProtocolLotApplicationDocumentCompliance[] documentCompliancesField;
        
        private zfcs_protocolOKOU1TypeProtocolLotApplicationContractCondition[] contractConditionsField;
        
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
        public zfcs_protocolOKOU1TypeProtocolLotApplicationDocumentCompliance[] documentCompliances {
            get {
                return this.documentCompliancesField;
            }
            set {
                this.documentCompliancesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("contractCondition", IsNullable=false)]
        public zfcs_protocolOKOU1TypeProtocolLotApplicationContractCondition[] contractConditions {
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
    public partial class zfcs_protocolOKOU1TypeProtocolLotApplicationDocumentCompliance : zfcs_documentRequirementType {
        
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
    public partial class zfcs_protocolOKOU1TypeProtocolLotApplicationContractCondition {
        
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
        [System.Xml.Serialization.XmlElementAttribute("indicatorOffers", typeof(zfcs_protocolOKOU1TypeProtocolLotApplicationContractConditionIndicatorOffers))]
        [System.Xml.Serialization.XmlElementAttribute("offer", typeof(decimal))]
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
    public partial class zfcs_protocolOKOU1TypeProtocolLotApplicationContractConditionIndicatorOffers {
        
        private zfcs_protocolOKOU1TypeProtocolLotApplicationContractConditionIndicatorOffersIndicatorOffer[] indicatorOfferField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("indicatorOffer")]
        public zfcs_protocolOKOU1TypeProtocolLotApplicationContractConditionIndicatorOffersIndicatorOffer[] indicatorOffer {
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
    public partial class zfcs_protocolOKOU1TypeProtocolLotApplicationContractConditionIndicatorOffersIndicatorOffer {
        
        private long indicatorCodeField;
        
        private decimal offerField;
        
        private bool offerFieldSpecified;
        
        private string addInfoField;
        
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
    }
}
