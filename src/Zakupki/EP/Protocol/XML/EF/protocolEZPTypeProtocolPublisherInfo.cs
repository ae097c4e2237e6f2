namespace Zakupki.EP.Protocol.XML.EF
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class protocolEZPTypeProtocolPublisherInfo {
        
        private organizationType1 publisherOrgField;
        
        private responsibleRoleEPType publisherRoleField;

        public organizationType1 publisherOrg {
            get {
                return this.publisherOrgField;
            }
            set {
                this.publisherOrgField = value;
            }
        }
        
        public responsibleRoleEPType publisherRole {
            get {
                return this.publisherRoleField;
            }
            set {
                this.publisherRoleField = value;
            }
        }
    }
}
