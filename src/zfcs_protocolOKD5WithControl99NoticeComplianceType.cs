using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_protocolOKD5WithControl99NoticeComplianceType : zfcs_protocolOKD5Type {
    
    private zfcs_control99NoticeComplianceForRMISType control99NoticeComplianceField;
    
    public zfcs_control99NoticeComplianceForRMISType control99NoticeCompliance {
        get {
            return this.control99NoticeComplianceField;
        }
        set {
            this.control99NoticeComplianceField = value;
        }
    }
}
