namespace Zakupki
{
    using System.Xml.Serialization;

    [XmlType(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_lotISType
    {
        
        private string lotNumberField;
        
        private string maxPriceField;
        
        private zfcs_currencyRef currencyField;
        
        private zfcs_OKPDRef[] itemsField;
        
        private zfcs_preferenseType[] preferensesField;
        
        private zfcs_requirementType[] requirementsField;
        
        private zfcs_restrictionType[] restrictionsField;
        
        private string addInfoField;

        private zfcs_publicDiscussionType publicDiscussionField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger")]
        public string lotNumber
        {
            get
            {
                return this.lotNumberField;
            }
            set
            {
                this.lotNumberField = value;
            }
        }

        public string maxPrice
        {
            get
            {
                return this.maxPriceField;
            }
            set
            {
                this.maxPriceField = value;
            }
        }

        public zfcs_currencyRef currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_lotISTypeOKPD2))]
        public zfcs_OKPDRef[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("preferense", IsNullable = false)]
        public zfcs_preferenseType[] preferenses
        {
            get
            {
                return this.preferensesField;
            }
            set
            {
                this.preferensesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("requirement", IsNullable = false)]
        public zfcs_requirementType[] requirements
        {
            get
            {
                return this.requirementsField;
            }
            set
            {
                this.requirementsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("restriction", IsNullable = false)]
        public zfcs_restrictionType[] restrictions
        {
            get
            {
                return this.restrictionsField;
            }
            set
            {
                this.restrictionsField = value;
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

        public zfcs_publicDiscussionType publicDiscussion
        {
            get
            {
                return this.publicDiscussionField;
            }
            set
            {
                this.publicDiscussionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class zfcs_lotISTypeOKPD2 : zfcs_OKPDRef
    {
    }
}
