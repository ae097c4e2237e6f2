namespace Zakupki {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotZKTypePurchaseObjectsPurchaseObjectKTRU : zfcs_KTRURef {
        private zfcs_lotZKTypePurchaseObjectsPurchaseObjectKTRUCharacteristics characteristicsField;

        public zfcs_lotZKTypePurchaseObjectsPurchaseObjectKTRUCharacteristics characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotZKTypePurchaseObjectsPurchaseObjectKTRUCharacteristics {
        private zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfoField;

        private zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextFormField;

        private string addCharacteristicInfoReasonField;

        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingReferenceInfo")]
        public zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfo {
            get {
                return this.characteristicsUsingReferenceInfoField;
            }
            set {
                this.characteristicsUsingReferenceInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingTextForm")]
        public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextForm {
            get {
                return this.characteristicsUsingTextFormField;
            }
            set {
                this.characteristicsUsingTextFormField = value;
            }
        }
        
        public string addCharacteristicInfoReason {
            get {
                return this.addCharacteristicInfoReasonField;
            }
            set {
                this.addCharacteristicInfoReasonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotZKTypePurchaseObjectsPurchaseObjectOKPD2 : zfcs_OKPDRef {
        private zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsField;

        private string addCharacteristicsField;

        [System.Xml.Serialization.XmlArrayItemAttribute("characteristicsUsingTextForm", IsNullable=false)]
        public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }
        
        public string addCharacteristics {
            get {
                return this.addCharacteristicsField;
            }
            set {
                this.addCharacteristicsField = value;
            }
        }
    }
}
