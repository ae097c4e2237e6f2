namespace Zakupki {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlRootAttribute("fcsProtocolOKD5", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_protocolOKD5WithControl99NoticeComplianceType))]
    public partial class zfcs_protocolOKD5Type : zfcs_purchaseProtocolType {
        
        private zfcs_protocolOKD5TypeProtocolLot[] protocolLotsField;
        
        private zfcs_foundationProtocolInfoType foundationProtocolField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLot", IsNullable=false)]
        public zfcs_protocolOKD5TypeProtocolLot[] protocolLots {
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
}
