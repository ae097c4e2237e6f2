using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.SpecialComplaint {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_applicantNewType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("individualPerson", typeof(zfcs_applicantNewTypeIndividualPerson))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntity", typeof(zfcs_applicantNewTypeLegalEntity))]
        [System.Xml.Serialization.XmlElementAttribute("individualBusinessman", typeof(zfcs_applicantNewTypeIndividualBusinessman))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
