using TCOpt.XML.Zakupki;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
public partial class control99ContractProjectExtractTypeChangeInfo
{
    private bool itemField;

    private ItemChoiceType60 itemElementNameField;

    [System.Xml.Serialization.XmlElementAttribute("notAccepted", typeof(bool))]
    [System.Xml.Serialization.XmlElementAttribute("partlyAccepted", typeof(bool))]
    [System.Xml.Serialization.XmlElementAttribute("totallyAccepted", typeof(bool))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public bool Item
    {
        get
        {
            return this.itemField;
        }
        set
        {
            this.itemField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType60 ItemElementName
    {
        get
        {
            return this.itemElementNameField;
        }
        set
        {
            this.itemElementNameField = value;
        }
    }
}
