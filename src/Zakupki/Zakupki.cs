    namespace Zakupki {
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationOKOUTypeLot : zfcs_lotOKType {
                
                private bool noPublicDiscussionField;
                
                private bool noPublicDiscussionFieldSpecified;
                
                private bool mustPublicDiscussionField;
                
                private bool mustPublicDiscussionFieldSpecified;
                public bool noPublicDiscussion {
                    get {
                        return this.noPublicDiscussionField;
                    }
                    set {
                        this.noPublicDiscussionField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool noPublicDiscussionSpecified {
                    get {
                        return this.noPublicDiscussionFieldSpecified;
                    }
                    set {
                        this.noPublicDiscussionFieldSpecified = value;
                    }
                }
                public bool mustPublicDiscussion {
                    get {
                        return this.mustPublicDiscussionField;
                    }
                    set {
                        this.mustPublicDiscussionField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool mustPublicDiscussionSpecified {
                    get {
                        return this.mustPublicDiscussionFieldSpecified;
                    }
                    set {
                        this.mustPublicDiscussionFieldSpecified = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationOKOUWithControl99NoticeComplianceType : zfcs_notificationOKOUType {
                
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
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlRootAttribute("fcsNotificationOKD", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
            [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKDWithControl99NoticeComplianceType))]
            [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationOKDType : zfcs_purchaseNotificationType {
                
                private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;
                
                private zfcs_purchaseProcedureOKDType procedureInfoField;
                
                private zfcs_notificationOKDTypeLot[] lotsField;
                
                private zfcs_attachmentType[] attachmentsField;
                
                private zfcs_notificationModificationType modificationField;
                public zfcs_releasePurchaseDocumentationType purchaseDocumentation {
                    get {
                        return this.purchaseDocumentationField;
                    }
                    set {
                        this.purchaseDocumentationField = value;
                    }
                }
                public zfcs_purchaseProcedureOKDType procedureInfo {
                    get {
                        return this.procedureInfoField;
                    }
                    set {
                        this.procedureInfoField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
                public zfcs_notificationOKDTypeLot[] lots {
                    get {
                        return this.lotsField;
                    }
                    set {
                        this.lotsField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
                public zfcs_attachmentType[] attachments {
                    get {
                        return this.attachmentsField;
                    }
                    set {
                        this.attachmentsField = value;
                    }
                }
                public zfcs_notificationModificationType modification {
                    get {
                        return this.modificationField;
                    }
                    set {
                        this.modificationField = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationOKDTypeLot : zfcs_lotOKType {
                
                private bool noPublicDiscussionField;
                
                private bool noPublicDiscussionFieldSpecified;
                
                private bool mustPublicDiscussionField;
                
                private bool mustPublicDiscussionFieldSpecified;
                public bool noPublicDiscussion {
                    get {
                        return this.noPublicDiscussionField;
                    }
                    set {
                        this.noPublicDiscussionField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool noPublicDiscussionSpecified {
                    get {
                        return this.noPublicDiscussionFieldSpecified;
                    }
                    set {
                        this.noPublicDiscussionFieldSpecified = value;
                    }
                }
                public bool mustPublicDiscussion {
                    get {
                        return this.mustPublicDiscussionField;
                    }
                    set {
                        this.mustPublicDiscussionField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool mustPublicDiscussionSpecified {
                    get {
                        return this.mustPublicDiscussionFieldSpecified;
                    }
                    set {
                        this.mustPublicDiscussionFieldSpecified = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationOKDWithControl99NoticeComplianceType : zfcs_notificationOKDType {
                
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
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
            [System.Xml.Serialization.XmlRootAttribute("fcsNotificationLotChange", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
            public class zfcs_notificationLotChangeType : zfcs_purchaseNotificationType {
                
                private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;
                
                private object itemField;
                
                private ItemChoiceType29 itemElementNameField;
                
                private zfcs_notificationLotChangeTypeLot lotField;
                
                private zfcs_attachmentType[] attachmentsField;
                
                private zfcs_notificationModificationType modificationField;
                public zfcs_releasePurchaseDocumentationType purchaseDocumentation {
                    get {
                        return this.purchaseDocumentationField;
                    }
                    set {
                        this.purchaseDocumentationField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlElementAttribute("procedureOKDInfo", typeof(zfcs_purchaseProcedureOKDType))]
                [System.Xml.Serialization.XmlElementAttribute("procedureOKInfo", typeof(zfcs_purchaseProcedureOKType))]
                [System.Xml.Serialization.XmlElementAttribute("procedureOKOUInfo", typeof(zfcs_purchaseProcedureOKOUType))]
                [System.Xml.Serialization.XmlElementAttribute("procedureZakAInfo", typeof(zfcs_purchaseProcedureZakAType))]
                [System.Xml.Serialization.XmlElementAttribute("procedureZakKDInfo", typeof(zfcs_purchaseProcedureOKDType))]
                [System.Xml.Serialization.XmlElementAttribute("procedureZakKInfo", typeof(zfcs_purchaseProcedureOKType))]
                [System.Xml.Serialization.XmlElementAttribute("procedureZakKOUInfo", typeof(zfcs_purchaseProcedureOKOUType))]
                [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
                public object Item {
                    get {
                        return this.itemField;
                    }
                    set {
                        this.itemField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public ItemChoiceType29 ItemElementName {
                    get {
                        return this.itemElementNameField;
                    }
                    set {
                        this.itemElementNameField = value;
                    }
                }
                public zfcs_notificationLotChangeTypeLot lot {
                    get {
                        return this.lotField;
                    }
                    set {
                        this.lotField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
                public zfcs_attachmentType[] attachments {
                    get {
                        return this.attachmentsField;
                    }
                    set {
                        this.attachmentsField = value;
                    }
                }
                public zfcs_notificationModificationType modification {
                    get {
                        return this.modificationField;
                    }
                    set {
                        this.modificationField = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationLotChangeTypeLot : zfcs_lotOKType {
                
                private bool noPublicDiscussionField;
                
                private bool noPublicDiscussionFieldSpecified;
                
                private bool mustPublicDiscussionField;
                
                private bool mustPublicDiscussionFieldSpecified;
                public bool noPublicDiscussion {
                    get {
                        return this.noPublicDiscussionField;
                    }
                    set {
                        this.noPublicDiscussionField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool noPublicDiscussionSpecified {
                    get {
                        return this.noPublicDiscussionFieldSpecified;
                    }
                    set {
                        this.noPublicDiscussionFieldSpecified = value;
                    }
                }
                public bool mustPublicDiscussion {
                    get {
                        return this.mustPublicDiscussionField;
                    }
                    set {
                        this.mustPublicDiscussionField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool mustPublicDiscussionSpecified {
                    get {
                        return this.mustPublicDiscussionFieldSpecified;
                    }
                    set {
                        this.mustPublicDiscussionFieldSpecified = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
            [System.Xml.Serialization.XmlRootAttribute("fcsNotificationEF", Namespace="http://zakupki.gov.ru/oos/extegration/1", IsNullable=false)]
            [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationEFWithControl99NoticeComplianceType))]
            public class zfcs_notificationEFType : zfcs_purchaseNotificationType {
                
                private zfcs_ETPType eTPField;
                
                private zfcs_notificationEFTypeProcedureInfo procedureInfoField;
                
                private zfcs_notificationEFTypeLot lotField;
                
                private zfcs_attachmentType[] notificationAttachmentsField;
                
                private zfcs_attachmentType[] attachmentsField;
                
                private zfcs_notificationModificationType modificationField;
                
                private zfcs_documentationEAType documentationField;
                
                private zfcs_attachmentType[] projectDocumentationField;
                public zfcs_ETPType ETP {
                    get {
                        return this.eTPField;
                    }
                    set {
                        this.eTPField = value;
                    }
                }
                public zfcs_notificationEFTypeProcedureInfo procedureInfo {
                    get {
                        return this.procedureInfoField;
                    }
                    set {
                        this.procedureInfoField = value;
                    }
                }
                public zfcs_notificationEFTypeLot lot {
                    get {
                        return this.lotField;
                    }
                    set {
                        this.lotField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
                public zfcs_attachmentType[] notificationAttachments {
                    get {
                        return this.notificationAttachmentsField;
                    }
                    set {
                        this.notificationAttachmentsField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
                public zfcs_attachmentType[] attachments {
                    get {
                        return this.attachmentsField;
                    }
                    set {
                        this.attachmentsField = value;
                    }
                }
                public zfcs_notificationModificationType modification {
                    get {
                        return this.modificationField;
                    }
                    set {
                        this.modificationField = value;
                    }
                }
                public zfcs_documentationEAType documentation {
                    get {
                        return this.documentationField;
                    }
                    set {
                        this.documentationField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
                public zfcs_attachmentType[] projectDocumentation {
                    get {
                        return this.projectDocumentationField;
                    }
                    set {
                        this.projectDocumentationField = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationEFTypeProcedureInfo {
                
                private zfcs_purchaseProcedureCollectingType collectingField;
                
                private zfcs_notificationEFTypeProcedureInfoScoring scoringField;
                
                private zfcs_notificationEFTypeProcedureInfoBidding biddingField;
                public zfcs_purchaseProcedureCollectingType collecting {
                    get {
                        return this.collectingField;
                    }
                    set {
                        this.collectingField = value;
                    }
                }
                public zfcs_notificationEFTypeProcedureInfoScoring scoring {
                    get {
                        return this.scoringField;
                    }
                    set {
                        this.scoringField = value;
                    }
                }
                public zfcs_notificationEFTypeProcedureInfoBidding bidding {
                    get {
                        return this.biddingField;
                    }
                    set {
                        this.biddingField = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationEFTypeProcedureInfoScoring {
                
                private System.DateTime dateField;
                public System.DateTime date {
                    get {
                        return this.dateField;
                    }
                    set {
                        this.dateField = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationEFTypeProcedureInfoBidding {
                
                private System.DateTime dateField;
                
                private string addInfoField;
                public System.DateTime date {
                    get {
                        return this.dateField;
                    }
                    set {
                        this.dateField = value;
                    }
                }
                public string addInfo {
                    get {
                        return this.addInfoField;
                    }
                    set {
                        this.addInfoField = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationEFTypeLot {
                
                private string maxPriceField;
                
                private string priceFormulaField;
                
                private string standardContractNumberField;
                
                private zfcs_currencyRef currencyField;
                
                private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
                
                private string financeSourceField;
                
                private bool interbudgetaryTransferField;
                
                private bool interbudgetaryTransferFieldSpecified;
                
                private bool quantityUndefinedField;
                
                private bool isContractPriceFormulaField;
                
                private bool isContractPriceFormulaFieldSpecified;
                
                private zfcs_notificationEFTypeLotCustomerRequirement[] customerRequirementsField;
                
                private object itemField;
                
                private zfcs_preferenseType[] preferensesField;
                
                private zfcs_requirementWithAddReqsType[] requirementsField;
                
                private zfcs_restrictionType[] restrictionsField;
                
                private string restrictInfoField;
                
                private string restrictForeignsInfoField;
                
                private string addInfoField;
                
                private bool noPublicDiscussionField;
                
                private bool noPublicDiscussionFieldSpecified;
                
                private zfcs_notificationEFTypeLotPublicDiscussion publicDiscussionField;
                
                private bool mustPublicDiscussionField;
                
                private bool mustPublicDiscussionFieldSpecified;
                public string maxPrice {
                    get {
                        return this.maxPriceField;
                    }
                    set {
                        this.maxPriceField = value;
                    }
                }
                public string priceFormula {
                    get {
                        return this.priceFormulaField;
                    }
                    set {
                        this.priceFormulaField = value;
                    }
                }
                public string standardContractNumber {
                    get {
                        return this.standardContractNumberField;
                    }
                    set {
                        this.standardContractNumberField = value;
                    }
                }
                public zfcs_currencyRef currency {
                    get {
                        return this.currencyField;
                    }
                    set {
                        this.currencyField = value;
                    }
                }
                public purchaseIsMaxPriceCurrencyType isMaxPriceCurrency {
                    get {
                        return this.isMaxPriceCurrencyField;
                    }
                    set {
                        this.isMaxPriceCurrencyField = value;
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
                public bool interbudgetaryTransfer {
                    get {
                        return this.interbudgetaryTransferField;
                    }
                    set {
                        this.interbudgetaryTransferField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool interbudgetaryTransferSpecified {
                    get {
                        return this.interbudgetaryTransferFieldSpecified;
                    }
                    set {
                        this.interbudgetaryTransferFieldSpecified = value;
                    }
                }
                public bool quantityUndefined {
                    get {
                        return this.quantityUndefinedField;
                    }
                    set {
                        this.quantityUndefinedField = value;
                    }
                }
                public bool isContractPriceFormula {
                    get {
                        return this.isContractPriceFormulaField;
                    }
                    set {
                        this.isContractPriceFormulaField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool isContractPriceFormulaSpecified {
                    get {
                        return this.isContractPriceFormulaFieldSpecified;
                    }
                    set {
                        this.isContractPriceFormulaFieldSpecified = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
                public zfcs_notificationEFTypeLotCustomerRequirement[] customerRequirements {
                    get {
                        return this.customerRequirementsField;
                    }
                    set {
                        this.customerRequirementsField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_purchaseDrugPurchaseObjectsInfoType))]
                [System.Xml.Serialization.XmlElementAttribute("purchaseObjects", typeof(zfcs_notificationEFTypeLotPurchaseObjects))]
                public object Item {
                    get {
                        return this.itemField;
                    }
                    set {
                        this.itemField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("preferense", IsNullable=false)]
                public zfcs_preferenseType[] preferenses {
                    get {
                        return this.preferensesField;
                    }
                    set {
                        this.preferensesField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("requirement", IsNullable=false)]
                public zfcs_requirementWithAddReqsType[] requirements {
                    get {
                        return this.requirementsField;
                    }
                    set {
                        this.requirementsField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("restriction", IsNullable=false)]
                public zfcs_restrictionType[] restrictions {
                    get {
                        return this.restrictionsField;
                    }
                    set {
                        this.restrictionsField = value;
                    }
                }
                public string restrictInfo {
                    get {
                        return this.restrictInfoField;
                    }
                    set {
                        this.restrictInfoField = value;
                    }
                }
                public string restrictForeignsInfo {
                    get {
                        return this.restrictForeignsInfoField;
                    }
                    set {
                        this.restrictForeignsInfoField = value;
                    }
                }
                public string addInfo {
                    get {
                        return this.addInfoField;
                    }
                    set {
                        this.addInfoField = value;
                    }
                }
                public bool noPublicDiscussion {
                    get {
                        return this.noPublicDiscussionField;
                    }
                    set {
                        this.noPublicDiscussionField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool noPublicDiscussionSpecified {
                    get {
                        return this.noPublicDiscussionFieldSpecified;
                    }
                    set {
                        this.noPublicDiscussionFieldSpecified = value;
                    }
                }
                public zfcs_notificationEFTypeLotPublicDiscussion publicDiscussion {
                    get {
                        return this.publicDiscussionField;
                    }
                    set {
                        this.publicDiscussionField = value;
                    }
                }
                public bool mustPublicDiscussion {
                    get {
                        return this.mustPublicDiscussionField;
                    }
                    set {
                        this.mustPublicDiscussionField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool mustPublicDiscussionSpecified {
                    get {
                        return this.mustPublicDiscussionFieldSpecified;
                    }
                    set {
                        this.mustPublicDiscussionFieldSpecified = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationEFTypeLotCustomerRequirement {
                
                private zfcs_organizationRef customerField;
                
                private string maxPriceField;
                
                private string maxPriceCurrencyField;
                
                private bool mustPublicDiscussionField;
                
                private bool mustPublicDiscussionFieldSpecified;
                
                private publicDiscussionInfoType publicDiscussionInfoField;
                
                private zfcs_notificationEFTypeLotCustomerRequirementAdvancePaymentSum advancePaymentSumField;
                
                private object itemField;
                
                private string deliveryTermField;
                
                private zfcs_paymentInfoType applicationGuaranteeField;
                
                private zfcs_contractGuaranteePaymentInfoType contractGuaranteeField;
                
                private zfcs_attachmentType[] unableProvideContractGuaranteeDocsField;
                
                private paymentGuaranteeInfoType provisionWarrantyField;
                
                private string purchaseCodeField;
                
                private zfcs_notificationEFTypeLotCustomerRequirementIKZInfo iKZInfoField;
                
                private object item1Field;
                
                private zfcs_notificationEFTypeLotCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlanField;
                
                private zfcs_budgetFinancingsType budgetFinancingsField;
                
                private zfcs_nonbudgetFinancingsType nonbudgetFinancingsField;
                
                private zfcs_purchaseBOInfoType bOInfoField;
                
                private string purchaseObjectDescriptionField;
                
                private bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;
                
                private string contractPriceFormulaField;
                public zfcs_organizationRef customer {
                    get {
                        return this.customerField;
                    }
                    set {
                        this.customerField = value;
                    }
                }
                public string maxPrice {
                    get {
                        return this.maxPriceField;
                    }
                    set {
                        this.maxPriceField = value;
                    }
                }
                public string maxPriceCurrency {
                    get {
                        return this.maxPriceCurrencyField;
                    }
                    set {
                        this.maxPriceCurrencyField = value;
                    }
                }
                public bool mustPublicDiscussion {
                    get {
                        return this.mustPublicDiscussionField;
                    }
                    set {
                        this.mustPublicDiscussionField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool mustPublicDiscussionSpecified {
                    get {
                        return this.mustPublicDiscussionFieldSpecified;
                    }
                    set {
                        this.mustPublicDiscussionFieldSpecified = value;
                    }
                }
                public publicDiscussionInfoType publicDiscussionInfo {
                    get {
                        return this.publicDiscussionInfoField;
                    }
                    set {
                        this.publicDiscussionInfoField = value;
                    }
                }
                public zfcs_notificationEFTypeLotCustomerRequirementAdvancePaymentSum advancePaymentSum {
                    get {
                        return this.advancePaymentSumField;
                    }
                    set {
                        this.advancePaymentSumField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlElementAttribute("deliveryPlace", typeof(string))]
                [System.Xml.Serialization.XmlElementAttribute("kladrPlaces", typeof(zfcs_kladrPlacesType))]
                public object Item {
                    get {
                        return this.itemField;
                    }
                    set {
                        this.itemField = value;
                    }
                }
                public string deliveryTerm {
                    get {
                        return this.deliveryTermField;
                    }
                    set {
                        this.deliveryTermField = value;
                    }
                }
                public zfcs_paymentInfoType applicationGuarantee {
                    get {
                        return this.applicationGuaranteeField;
                    }
                    set {
                        this.applicationGuaranteeField = value;
                    }
                }
                public zfcs_contractGuaranteePaymentInfoType contractGuarantee {
                    get {
                        return this.contractGuaranteeField;
                    }
                    set {
                        this.contractGuaranteeField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
                public zfcs_attachmentType[] unableProvideContractGuaranteeDocs {
                    get {
                        return this.unableProvideContractGuaranteeDocsField;
                    }
                    set {
                        this.unableProvideContractGuaranteeDocsField = value;
                    }
                }
                public paymentGuaranteeInfoType provisionWarranty {
                    get {
                        return this.provisionWarrantyField;
                    }
                    set {
                        this.provisionWarrantyField = value;
                    }
                }
                public string purchaseCode {
                    get {
                        return this.purchaseCodeField;
                    }
                    set {
                        this.purchaseCodeField = value;
                    }
                }
                public zfcs_notificationEFTypeLotCustomerRequirementIKZInfo IKZInfo {
                    get {
                        return this.iKZInfoField;
                    }
                    set {
                        this.iKZInfoField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
                [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_tendePlanInfoType))]
                public object Item1 {
                    get {
                        return this.item1Field;
                    }
                    set {
                        this.item1Field = value;
                    }
                }
                public zfcs_notificationEFTypeLotCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlan {
                    get {
                        return this.contractExecutionPaymentPlanField;
                    }
                    set {
                        this.contractExecutionPaymentPlanField = value;
                    }
                }
                public zfcs_budgetFinancingsType budgetFinancings {
                    get {
                        return this.budgetFinancingsField;
                    }
                    set {
                        this.budgetFinancingsField = value;
                    }
                }
                public zfcs_nonbudgetFinancingsType nonbudgetFinancings {
                    get {
                        return this.nonbudgetFinancingsField;
                    }
                    set {
                        this.nonbudgetFinancingsField = value;
                    }
                }
                public zfcs_purchaseBOInfoType BOInfo {
                    get {
                        return this.bOInfoField;
                    }
                    set {
                        this.bOInfoField = value;
                    }
                }
                public string purchaseObjectDescription {
                    get {
                        return this.purchaseObjectDescriptionField;
                    }
                    set {
                        this.purchaseObjectDescriptionField = value;
                    }
                }
                public bankSupportContractRequiredInfoType bankSupportContractRequiredInfo {
                    get {
                        return this.bankSupportContractRequiredInfoField;
                    }
                    set {
                        this.bankSupportContractRequiredInfoField = value;
                    }
                }
                public string contractPriceFormula {
                    get {
                        return this.contractPriceFormulaField;
                    }
                    set {
                        this.contractPriceFormulaField = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationEFTypeLotCustomerRequirementAdvancePaymentSum {
                
                private double sumInPercentsField;
                public double sumInPercents {
                    get {
                        return this.sumInPercentsField;
                    }
                    set {
                        this.sumInPercentsField = value;
                    }
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
            public class zfcs_notificationEFTypeLotCustomerRequirementIKZInfo {
                
                private int publishYearField;
                
                private bool publishYearFieldSpecified;
                
                private tenderPlan2020OKPD2RefType oKPD2InfoField;
                
                private tenderPlan2020KVRRefType kVRInfoField;
                
                private string customerCodeField;
                
                private string purchaseNumberField;
                
                private string purchaseOrderNumberField;
                public int publishYear {
                    get {
                        return this.publishYearField;
                    }
                    set {
                        this.publishYearField = value;
                    }
                }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool publishYearSpecified {
                    get {
                        return this.publishYearFieldSpecified;
                    }
                    set {
                        this.publishYearFieldSpecified = value;
                    }
                }
                public tenderPlan2020OKPD2RefType OKPD2Info {
                    get {
                        return this.oKPD2InfoField;
                    }
                    set {
                        this.oKPD2InfoField = value;
                    }
                }
                public tenderPlan2020KVRRefType KVRInfo {
                    get {
                        return this.kVRInfoField;
                    }
                    set {
                        this.kVRInfoField = value;
                    }
                }
                public string customerCode {
                    get {
                        return this.customerCodeField;
                    }
                    set {
                        this.customerCodeField = value;
                    }
                }
                public string purchaseNumber {
                    get {
                        return this.purchaseNumberField;
                    }
                    set {
                        this.purchaseNumberField = value;
                    }
                }
                public string purchaseOrderNumber {
                    get {
                        return this.purchaseOrderNumberField;
                    }
                    set {
                        this.purchaseOrderNumberField = value;
                    }
                }
            }
    }
