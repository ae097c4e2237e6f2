using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.Xpo;
using DevExpress.Data;

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeName
    {

        private object[] itemsField;

        private ItemsChoiceType6[] itemsElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("editedCertificateNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("editedPackagingsInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("MNNNormName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("certificateNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("dosageInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameDosageInfo))]
        [System.Xml.Serialization.XmlElementAttribute("dosageNormName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("drugChangeInfo", typeof(drugChangeInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("drugCode", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("editedCertificateKeeperName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("editedDosageInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedDosageInfo))]
        [System.Xml.Serialization.XmlElementAttribute("editedManufacturerInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedManufacturerInfo))]
        [System.Xml.Serialization.XmlElementAttribute("editedMedicamentalFormInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedMedicamentalFormInfo))]
        [System.Xml.Serialization.XmlElementAttribute("certificateKeeperName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("editedTradeInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedTradeInfo))]
        [System.Xml.Serialization.XmlElementAttribute("guid", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("isEdited", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("manufacturerInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameManufacturerInfo))]
        [System.Xml.Serialization.XmlElementAttribute("medicamentalFormInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameMedicamentalFormInfo))]
        [System.Xml.Serialization.XmlElementAttribute("medicamentalFormNormName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("packagingsInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("positionTradeNameExternalCode", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("positionTradeNameUsingTextForm", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextForm))]
        [System.Xml.Serialization.XmlElementAttribute("sid", typeof(long))]
        [System.Xml.Serialization.XmlElementAttribute("tradeInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameTradeInfo))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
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

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType6[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameDosageInfo
    {

        private string dosageNameField;

        private zfcs_OKEIRef dosageOKEIField;

        private decimal dosageValueField;

        private string dosageGRLSValueField;

        private string dosageUserNameField;

        public string dosageName
        {
            get
            {
                return this.dosageNameField;
            }
            set
            {
                this.dosageNameField = value;
            }
        }

        public zfcs_OKEIRef dosageOKEI
        {
            get
            {
                return this.dosageOKEIField;
            }
            set
            {
                this.dosageOKEIField = value;
            }
        }

        public decimal dosageValue
        {
            get
            {
                return this.dosageValueField;
            }
            set
            {
                this.dosageValueField = value;
            }
        }

        public string dosageGRLSValue
        {
            get
            {
                return this.dosageGRLSValueField;
            }
            set
            {
                this.dosageGRLSValueField = value;
            }
        }

        public string dosageUserName
        {
            get
            {
                return this.dosageUserNameField;
            }
            set
            {
                this.dosageUserNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedDosageInfo
    {

        private string dosageNameField;

        private zfcs_OKEIRef dosageOKEIField;

        private decimal dosageValueField;

        private string dosageGRLSValueField;

        private string dosageUserNameField;

        public string dosageName
        {
            get
            {
                return this.dosageNameField;
            }
            set
            {
                this.dosageNameField = value;
            }
        }

        public zfcs_OKEIRef dosageOKEI
        {
            get
            {
                return this.dosageOKEIField;
            }
            set
            {
                this.dosageOKEIField = value;
            }
        }

        public decimal dosageValue
        {
            get
            {
                return this.dosageValueField;
            }
            set
            {
                this.dosageValueField = value;
            }
        }

        public string dosageGRLSValue
        {
            get
            {
                return this.dosageGRLSValueField;
            }
            set
            {
                this.dosageGRLSValueField = value;
            }
        }

        public string dosageUserName
        {
            get
            {
                return this.dosageUserNameField;
            }
            set
            {
                this.dosageUserNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedManufacturerInfo
    {

        private zfcs_OKSMRef manufacturerOKSMField;

        private string manufacturerNameField;

        public zfcs_OKSMRef manufacturerOKSM
        {
            get
            {
                return this.manufacturerOKSMField;
            }
            set
            {
                this.manufacturerOKSMField = value;
            }
        }

        public string manufacturerName
        {
            get
            {
                return this.manufacturerNameField;
            }
            set
            {
                this.manufacturerNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedMedicamentalFormInfo
    {

        private string medicamentalFormNameField;

        public string medicamentalFormName
        {
            get
            {
                return this.medicamentalFormNameField;
            }
            set
            {
                this.medicamentalFormNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfo
    {

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfoPackagingInfo packagingInfoField;

        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfoPackagingInfo packagingInfo
        {
            get
            {
                return this.packagingInfoField;
            }
            set
            {
                this.packagingInfoField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfoPackagingInfo
    {

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfoField;

        private decimal packaging1QuantityField;

        private int packaging2QuantityField;

        private decimal sumaryPackagingQuantityField;

        private bool sumaryPackagingQuantityFieldSpecified;

        private string completenessField;

        private decimal drugQuantityField;

        private bool drugQuantityFieldSpecified;

        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfo
        {
            get
            {
                return this.primaryPackagingInfoField;
            }
            set
            {
                this.primaryPackagingInfoField = value;
            }
        }

        public decimal packaging1Quantity
        {
            get
            {
                return this.packaging1QuantityField;
            }
            set
            {
                this.packaging1QuantityField = value;
            }
        }

        public int packaging2Quantity
        {
            get
            {
                return this.packaging2QuantityField;
            }
            set
            {
                this.packaging2QuantityField = value;
            }
        }

        public decimal sumaryPackagingQuantity
        {
            get
            {
                return this.sumaryPackagingQuantityField;
            }
            set
            {
                this.sumaryPackagingQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sumaryPackagingQuantitySpecified
        {
            get
            {
                return this.sumaryPackagingQuantityFieldSpecified;
            }
            set
            {
                this.sumaryPackagingQuantityFieldSpecified = value;
            }
        }

        public string completeness
        {
            get
            {
                return this.completenessField;
            }
            set
            {
                this.completenessField = value;
            }
        }

        public decimal drugQuantity
        {
            get
            {
                return this.drugQuantityField;
            }
            set
            {
                this.drugQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified
        {
            get
            {
                return this.drugQuantityFieldSpecified;
            }
            set
            {
                this.drugQuantityFieldSpecified = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfoPackagingInfoPrimaryPackagingInfo
    {

        private string primaryPackagingNameField;

        public string primaryPackagingName
        {
            get
            {
                return this.primaryPackagingNameField;
            }
            set
            {
                this.primaryPackagingNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedTradeInfo
    {

        private string tradeNameField;

        public string tradeName
        {
            get
            {
                return this.tradeNameField;
            }
            set
            {
                this.tradeNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameManufacturerInfo
    {

        private zfcs_OKSMRef manufacturerOKSMField;

        private string manufacturerNameField;

        public zfcs_OKSMRef manufacturerOKSM
        {
            get
            {
                return this.manufacturerOKSMField;
            }
            set
            {
                this.manufacturerOKSMField = value;
            }
        }

        public string manufacturerName
        {
            get
            {
                return this.manufacturerNameField;
            }
            set
            {
                this.manufacturerNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameMedicamentalFormInfo
    {

        private string medicamentalFormNameField;

        public string medicamentalFormName
        {
            get
            {
                return this.medicamentalFormNameField;
            }
            set
            {
                this.medicamentalFormNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfo
    {

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfoPackagingInfo packagingInfoField;

        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfoPackagingInfo packagingInfo
        {
            get
            {
                return this.packagingInfoField;
            }
            set
            {
                this.packagingInfoField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfoPackagingInfo
    {

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfoField;

        private decimal packaging1QuantityField;

        private bool packaging1QuantityFieldSpecified;

        private int packaging2QuantityField;

        private bool packaging2QuantityFieldSpecified;

        private decimal sumaryPackagingQuantityField;

        private bool sumaryPackagingQuantityFieldSpecified;

        private string completenessField;

        private decimal drugQuantityField;

        private bool drugQuantityFieldSpecified;

        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfo
        {
            get
            {
                return this.primaryPackagingInfoField;
            }
            set
            {
                this.primaryPackagingInfoField = value;
            }
        }

        public decimal packaging1Quantity
        {
            get
            {
                return this.packaging1QuantityField;
            }
            set
            {
                this.packaging1QuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool packaging1QuantitySpecified
        {
            get
            {
                return this.packaging1QuantityFieldSpecified;
            }
            set
            {
                this.packaging1QuantityFieldSpecified = value;
            }
        }

        public int packaging2Quantity
        {
            get
            {
                return this.packaging2QuantityField;
            }
            set
            {
                this.packaging2QuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool packaging2QuantitySpecified
        {
            get
            {
                return this.packaging2QuantityFieldSpecified;
            }
            set
            {
                this.packaging2QuantityFieldSpecified = value;
            }
        }

        public decimal sumaryPackagingQuantity
        {
            get
            {
                return this.sumaryPackagingQuantityField;
            }
            set
            {
                this.sumaryPackagingQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sumaryPackagingQuantitySpecified
        {
            get
            {
                return this.sumaryPackagingQuantityFieldSpecified;
            }
            set
            {
                this.sumaryPackagingQuantityFieldSpecified = value;
            }
        }

        public string completeness
        {
            get
            {
                return this.completenessField;
            }
            set
            {
                this.completenessField = value;
            }
        }

        public decimal drugQuantity
        {
            get
            {
                return this.drugQuantityField;
            }
            set
            {
                this.drugQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified
        {
            get
            {
                return this.drugQuantityFieldSpecified;
            }
            set
            {
                this.drugQuantityFieldSpecified = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfoPackagingInfoPrimaryPackagingInfo
    {

        private string primaryPackagingNameField;

        public string primaryPackagingName
        {
            get
            {
                return this.primaryPackagingNameField;
            }
            set
            {
                this.primaryPackagingNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextForm
    {

        private string guidField;

        private long sidField;

        private bool sidFieldSpecified;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormTradeInfo tradeInfoField;

        private string certificateNumberField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageFormInfo dosageFormInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageInfo dosageInfoField;

        private string certificateKeeperNameField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormManufacturerInfo manufacturerInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormPackagingInfo[] packagingsInfoField;

        private drugChangeInfoType drugChangeInfoField;

        private string mNNNormNameField;

        private string dosageNormNameField;

        private string medicamentalFormNormNameField;

        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        public long sid
        {
            get
            {
                return this.sidField;
            }
            set
            {
                this.sidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified
        {
            get
            {
                return this.sidFieldSpecified;
            }
            set
            {
                this.sidFieldSpecified = value;
            }
        }

        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormTradeInfo tradeInfo
        {
            get
            {
                return this.tradeInfoField;
            }
            set
            {
                this.tradeInfoField = value;
            }
        }

        public string certificateNumber
        {
            get
            {
                return this.certificateNumberField;
            }
            set
            {
                this.certificateNumberField = value;
            }
        }

        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageFormInfo dosageFormInfo
        {
            get
            {
                return this.dosageFormInfoField;
            }
            set
            {
                this.dosageFormInfoField = value;
            }
        }

        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageInfo dosageInfo
        {
            get
            {
                return this.dosageInfoField;
            }
            set
            {
                this.dosageInfoField = value;
            }
        }

        public string certificateKeeperName
        {
            get
            {
                return this.certificateKeeperNameField;
            }
            set
            {
                this.certificateKeeperNameField = value;
            }
        }

        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormManufacturerInfo manufacturerInfo
        {
            get
            {
                return this.manufacturerInfoField;
            }
            set
            {
                this.manufacturerInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("packagingInfo", IsNullable = false)]
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormPackagingInfo[] packagingsInfo
        {
            get
            {
                return this.packagingsInfoField;
            }
            set
            {
                this.packagingsInfoField = value;
            }
        }

        public drugChangeInfoType drugChangeInfo
        {
            get
            {
                return this.drugChangeInfoField;
            }
            set
            {
                this.drugChangeInfoField = value;
            }
        }

        public string MNNNormName
        {
            get
            {
                return this.mNNNormNameField;
            }
            set
            {
                this.mNNNormNameField = value;
            }
        }

        public string dosageNormName
        {
            get
            {
                return this.dosageNormNameField;
            }
            set
            {
                this.dosageNormNameField = value;
            }
        }

        public string medicamentalFormNormName
        {
            get
            {
                return this.medicamentalFormNormNameField;
            }
            set
            {
                this.medicamentalFormNormNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormTradeInfo
    {

        private string tradeNameField;

        public string tradeName
        {
            get
            {
                return this.tradeNameField;
            }
            set
            {
                this.tradeNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageFormInfo
    {

        private string dosageFormNameField;

        public string dosageFormName
        {
            get
            {
                return this.dosageFormNameField;
            }
            set
            {
                this.dosageFormNameField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageInfo
    {

        private string dosageNameField;

        private zfcs_OKEIRef dosageOKEIField;

        private decimal dosageValueField;

        public string dosageName
        {
            get
            {
                return this.dosageNameField;
            }
            set
            {
                this.dosageNameField = value;
            }
        }

        public zfcs_OKEIRef dosageOKEI
        {
            get
            {
                return this.dosageOKEIField;
            }
            set
            {
                this.dosageOKEIField = value;
            }
        }

        public decimal dosageValue
        {
            get
            {
                return this.dosageValueField;
            }
            set
            {
                this.dosageValueField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormManufacturerInfo
    {

        private zfcs_OKSMRef manufacturerOKSMField;

        private string manufacturerNameField;

        public zfcs_OKSMRef manufacturerOKSM
        {
            get
            {
                return this.manufacturerOKSMField;
            }
            set
            {
                this.manufacturerOKSMField = value;
            }
        }

        public string manufacturerName
        {
            get
            {
                return this.manufacturerNameField;
            }
            set
            {
                this.manufacturerNameField = value;
            }
        }
    }
