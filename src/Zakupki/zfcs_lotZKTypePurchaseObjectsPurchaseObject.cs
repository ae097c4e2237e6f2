namespace Zakupki {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotZKTypePurchaseObjectsPurchaseObject {
        private object itemField;

        private string nameField;

        private zfcs_contractOKEIType oKEIField;

        private zfcs_lotZKTypePurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantitiesField;

        private string priceField;

        private zfcs_lotZKTypePurchaseObjectsPurchaseObjectQuantity quantityField;

        private string sumField;

        private bool isMedicalProductField;

        private bool isMedicalProductFieldSpecified;

        public zfcs_lotZKTypePurchaseObjectsPurchaseObject() {
            this.isMedicalProductField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_lotZKTypePurchaseObjectsPurchaseObjectKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_lotZKTypePurchaseObjectsPurchaseObjectOKPD2))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public zfcs_contractOKEIType OKEI {
            get {
                return this.oKEIField;
            }
            set {
                this.oKEIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("customerQuantity", IsNullable=false)]
        public zfcs_lotZKTypePurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities {
            get {
                return this.customerQuantitiesField;
            }
            set {
                this.customerQuantitiesField = value;
            }
        }
        
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public zfcs_lotZKTypePurchaseObjectsPurchaseObjectQuantity quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public string sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        public bool isMedicalProduct {
            get {
                return this.isMedicalProductField;
            }
            set {
                this.isMedicalProductField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMedicalProductSpecified {
            get {
                return this.isMedicalProductFieldSpecified;
            }
            set {
                this.isMedicalProductFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotZKTypePurchaseObjectsPurchaseObjectCustomerQuantity {
        private zfcs_organizationRef customerField;

        private decimal quantityField;

        public zfcs_organizationRef customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotZKTypePurchaseObjectsPurchaseObjectQuantity {
        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("undefined", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("value", typeof(decimal))]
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
