namespace Zkaupki.GOZ
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class notificationPOTypeLotsLotCustomerRequirement {
    private long sidField;
    
    private bool sidFieldSpecified;
    
    private organizationRef customerField;
    
    private string financeSourceField;
    
    private string additionalInfoField;
    
    public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
    
    public organizationRef customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
    
    public string financeSource {
            get {
                return this.financeSourceField;
            }
            set {
                this.financeSourceField = value;
            }
        }
    
    public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
    }
}
