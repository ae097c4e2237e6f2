[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="AldatixServiceDownloadSoap", Namespace="http://vendor.example/")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
public class AldatixServiceDownload : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private AldatixAuth aldatixAuthValueField;
    
    private System.Threading.SendOrPostCallback GetLinkToUpdateOperationCompleted;
    
    public AldatixServiceDownload() {
        this.Url = "http://localhost:1627/ServiceDownload.asmx";
    }
    
    public AldatixServiceDownload(string url) {
        this.Url = url;
    }
    
    public AldatixAuth AldatixAuthValue {
        get {
            return this.aldatixAuthValueField;
        }
        set {
            this.aldatixAuthValueField = value;
        }
    }
    
    public event GetLinkToUpdateCompletedEventHandler GetLinkToUpdateCompleted;
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/GetLinkToUpdate", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("AldatixAuthValue")]
    public object[] GetLinkToUpdate(int iVar) {
        object[] results = this.Invoke("GetLinkToUpdate", new object[] {
                    iVar});
        return ((object[])(results[0]));
    }
    
    public System.IAsyncResult BeginGetLinkToUpdate(int iVar, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetLinkToUpdate", new object[] {
                    iVar}, callback, asyncState);
    }
    
    public object[] EndGetLinkToUpdate(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((object[])(results[0]));
    }
    
    public void GetLinkToUpdateAsync(int iVar) {
        this.GetLinkToUpdateAsync(iVar, null);
    }
    
    public void GetLinkToUpdateAsync(int iVar, object userState) {
        if ((this.GetLinkToUpdateOperationCompleted == null)) {
            this.GetLinkToUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinkToUpdateOperationCompleted);
        }
        this.InvokeAsync("GetLinkToUpdate", new object[] {
                    iVar}, this.GetLinkToUpdateOperationCompleted, userState);
    }
    
    private void OnGetLinkToUpdateOperationCompleted(object arg) {
        if ((this.GetLinkToUpdateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetLinkToUpdateCompleted(this, new GetLinkToUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://vendor.example/", IsNullable=false)]
public class AldatixAuth : System.Web.Services.Protocols.SoapHeader {
    private string userField;
    
    private string passwordField;

    private string somestringField;

    private System.Xml.XmlAttribute[] anyAttrField;
    
    public string user {
        get {
            return this.userField;
        }
        set {
            this.userField = value;
        }
    }
    
    public string password {
        get {
            return this.passwordField;
        }
        set {
            this.passwordField = value;
        }
    }

    public string somestring {
        get {
            return this.somestringField;
        }
        set {
            this.somestringField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAnyAttributeAttribute()]
    public System.Xml.XmlAttribute[] AnyAttr {
        get {
            return this.anyAttrField;
        }
        set {
            this.anyAttrField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetLinkToUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetLinkToUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public object[] Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((object[])(this.results[0]));
        }
    }
}
