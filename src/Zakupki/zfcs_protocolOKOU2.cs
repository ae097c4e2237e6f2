namespace Zakupki {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlRootAttribute("fcsProtocolOKOU2", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    public partial class zfcs_protocolOKOU2Type : zfcs_purchaseProtocolType {
        
        private zfcs_protocolOKOU2TypeProtocolLot[] protocolLotsField;
        
        private zfcs_foundationProtocolInfoType foundationProtocolField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLot", IsNullable=false)]
        public zfcs_protocolOKOU2TypeProtocolLot[] protocolLots {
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
    public partial class zfcs_protocolOKOU2TypeProtocolLotApplication {
        
        private string journalNumberField;
        
        private System.DateTime appDateField;
        
        private zfcs_participantType[] appParticipantsField;
        
        private string priceField;
        
        private bool admittedInfoField;
        
        private string explanationField;
        
        private zfcs_applicationCorrespondence[] correspondenciesField;
        
        private bool unconsideredField;
        
        private bool unconsideredFieldSpecified;
        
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
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public bool admittedInfo {
            get {
                return this.admittedInfoField;
            }
            set {
                this.admittedInfoField = value;
            }
        }
        
        /// <remarks/>
        public string explanation {
            get {
                return this.explanationField;
            }
            set {
                this.explanationField = value;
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
    }
}
