using System.Xml.Serialization;

namespace zfcs.v01020000.PrintForms.SpecialComplaint {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_complaintCommonInfoPrintFormType {
        
        private System.DateTime createDateField;
        
        private bool createDateFieldSpecified;
        
        private zfcs_organizationInfoType createOrganizationField;
        
        private string createUserField;
        
        private System.DateTime editDateField;
        
        private bool editDateFieldSpecified;
        
        private zfcs_organizationInfoType editOrganizationField;
        
        private string editUserField;
        
        private System.DateTime publishDateField;
        
        private bool publishDateFieldSpecified;
        
        private zfcs_organizationInfoType publishOrganizationField;
        
        private string publishUserField;
        
        /// <remarks/>
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createDateSpecified {
            get {
                return this.createDateFieldSpecified;
            }
            set {
                this.createDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_organizationInfoType createOrganization {
            get {
                return this.createOrganizationField;
            }
            set {
                this.createOrganizationField = value;
            }
        }
        
        /// <remarks/>
        public string createUser {
            get {
                return this.createUserField;
            }
            set {
                this.createUserField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime editDate {
            get {
                return this.editDateField;
            }
            set {
                this.editDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool editDateSpecified {
            get {
                return this.editDateFieldSpecified;
            }
            set {
                this.editDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_organizationInfoType editOrganization {
            get {
                return this.editOrganizationField;
            }
            set {
                this.editOrganizationField = value;
            }
        }
        
        /// <remarks/>
        public string editUser {
            get {
                return this.editUserField;
            }
            set {
                this.editUserField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified {
            get {
                return this.publishDateFieldSpecified;
            }
            set {
                this.publishDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_organizationInfoType publishOrganization {
            get {
                return this.publishOrganizationField;
            }
            set {
                this.publishOrganizationField = value;
            }
        }
        
        /// <remarks/>
        public string publishUser {
            get {
                return this.publishUserField;
            }
            set {
                this.publishUserField = value;
            }
        }
    }
}
