namespace Zakupki
{
    using System.Xml.Serialization;

    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_notificationModification111Type
    {
        private int modificationNumberField;

        private string infoField;

        private string addInfoField;

        private zfcs_purchaseChangeType reasonField;

        public int modificationNumber
        {
            get
            {
                return this.modificationNumberField;
            }
            set
            {
                this.modificationNumberField = value;
            }
        }

        public string info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        public string addInfo
        {
            get
            {
                return this.addInfoField;
            }
            set
            {
                this.addInfoField = value;
            }
        }

        public zfcs_purchaseChangeType reason
        {
            get
            {
                return this.reasonField;
            }
            set
            {
                this.reasonField = value;
            }
        }
    }
}
