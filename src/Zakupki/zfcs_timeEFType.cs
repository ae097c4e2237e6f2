namespace Zakupki
{
    using System.Xml.Serialization;

    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_timeEFType
    {
        
        private string purchaseNumberField;
        
        private string docNumberField;
        
        private System.DateTime auctionTimeField;
        
        private int notificationModificationNumberField;
        
        private bool notificationModificationNumberFieldSpecified;
        
        private schemeVersionType schemeVersionField;
        
        public string purchaseNumber
        {
            get
            {
                return this.purchaseNumberField;
            }
            set
            {
                this.purchaseNumberField = value;
            }
        }
        
        public string docNumber
        {
            get
            {
                return this.docNumberField;
            }
            set
            {
                this.docNumberField = value;
            }
        }
        
        public System.DateTime auctionTime
        {
            get
            {
                return this.auctionTimeField;
            }
            set
            {
                this.auctionTimeField = value;
            }
        }
        
        public int notificationModificationNumber
        {
            get
            {
                return this.notificationModificationNumberField;
            }
            set
            {
                this.notificationModificationNumberField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool notificationModificationNumberSpecified
        {
            get
            {
                return this.notificationModificationNumberFieldSpecified;
            }
            set
            {
                this.notificationModificationNumberFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public schemeVersionType schemeVersion
        {
            get
            {
                return this.schemeVersionField;
            }
            set
            {
                this.schemeVersionField = value;
            }
        }
    }
}
