using System;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015SingleCustomerType {
    
    private zfcs_contract2015SingleCustomerTypeReason reasonField;
    
    private zfcs_contract2015SingleCustomerTypeDocument documentField;
    
    private string reportBaseField;
    
    private string reportCodeField;
    
    private zfcs_contractattachmentType[] attachmentsField;
    
    public zfcs_contract2015SingleCustomerTypeReason reason {
        get {
            return this.reasonField;
        }
        set {
            this.reasonField = value;
        }
    }
    
    public zfcs_contract2015SingleCustomerTypeDocument document {
        get {
            return this.documentField;
        }
        set {
            this.documentField = value;
        }
    }
    
    public string reportBase {
        get {
            return this.reportBaseField;
        }
        set {
            this.reportBaseField = value;
        }
    }
    
    public string reportCode {
        get {
            return this.reportCodeField;
        }
        set {
            this.reportCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_contractattachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015SingleCustomerTypeReason {
    
    private string codeField;
    
    private string nameField;
    
    public string code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015SingleCustomerTypeDocument {
    
    private string codeField;
    
    private string nameField;
    
    public string code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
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
}
