namespace TickerPlant_UI.TPNTTerminalNews {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BriroDorNewsSoap", Namespace="BriroDorNews")]
    public class BriroDorNews : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetTPILNewsDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetTPILNewsAttachmentOperationCompleted;

        bool useDefaultCredentialsSetExplicitly;
        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            System.Net.HttpWebRequest request =
            (System.Net.HttpWebRequest)base.GetWebRequest(uri);

            if (CUIFunctions.m_bSendKeepAlive == false)
                request.KeepAlive = false;
            return request;
        }

        public BriroDorNews() {
            this.Url = global::TickerPlant_UI.Properties.Settings.Default.TickerPlant_UI_TPNTTerminalNews_BriroDorNews;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetWELNORIXNewsDataCompletedEventHandler GetTPILNewsDataCompleted;
        
        /// <remarks/>
        public event GetWELNORIXNewsAttachmentCompletedEventHandler GetTPILNewsAttachmentCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("BriroDorNews/GetTPILNewsData", RequestNamespace="BriroDorNews", ResponseNamespace="BriroDorNews", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public short GetTPILNewsData(tagInfofeedNewsRequest l_stInfofeedNewsRequest, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] f_btDataSetTPILNewsData) {
            object[] results = this.Invoke("GetTPILNewsData", new object[] {
                        l_stInfofeedNewsRequest,
                        f_btDataSetTPILNewsData});
            f_btDataSetTPILNewsData = ((byte[])(results[1]));
            return ((short)(results[0]));
        }
        
        /// <remarks/>
        public void GetTPILNewsDataAsync(tagInfofeedNewsRequest l_stInfofeedNewsRequest, byte[] f_btDataSetTPILNewsData) {
            this.GetTPILNewsDataAsync(l_stInfofeedNewsRequest, f_btDataSetTPILNewsData, null);
        }

        /// <remarks/>
        public void GetTPILNewsDataAsync(tagInfofeedNewsRequest l_stInfofeedNewsRequest, byte[] f_btDataSetTPILNewsData, object userState) {
            if ((this.GetTPILNewsDataOperationCompleted == null)) {
                this.GetTPILNewsDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTPILNewsDataOperationCompleted);
            }
            this.InvokeAsync("GetTPILNewsData", new object[] {
                        l_stInfofeedNewsRequest,
                        f_btDataSetTPILNewsData}, this.GetTPILNewsDataOperationCompleted, userState);
        }
        
        private void OnGetTPILNewsDataOperationCompleted(object arg) {
            if ((this.GetTPILNewsDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTPILNewsDataCompleted(this, new GetWELNORIXNewsDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("BriroDorNews/GetTPILNewsAttachment", RequestNamespace="BriroDorNews", ResponseNamespace="BriroDorNews", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public short GetTPILNewsAttachment(tagInfofeedNewsRequest l_stInfofeedNewsRequest, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] f_btDataSetTPILData) {
            object[] results = this.Invoke("GetTPILNewsAttachment", new object[] {
                        l_stInfofeedNewsRequest,
                        f_btDataSetTPILData});
            f_btDataSetTPILData = ((byte[])(results[1]));
            return ((short)(results[0]));
        }
        
        /// <remarks/>
        public void GetTPILNewsAttachmentAsync(tagInfofeedNewsRequest l_stInfofeedNewsRequest, byte[] f_btDataSetTPILData) {
            this.GetTPILNewsAttachmentAsync(l_stInfofeedNewsRequest, f_btDataSetTPILData, null);
        }
        
        /// <remarks/>
        public void GetTPILNewsAttachmentAsync(tagInfofeedNewsRequest l_stInfofeedNewsRequest, byte[] f_btDataSetTPILData, object userState) {
            if ((this.GetTPILNewsAttachmentOperationCompleted == null)) {
                this.GetTPILNewsAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTPILNewsAttachmentOperationCompleted);
            }
            this.InvokeAsync("GetTPILNewsAttachment", new object[] {
                        l_stInfofeedNewsRequest,
                        f_btDataSetTPILData}, this.GetTPILNewsAttachmentOperationCompleted, userState);
        }
        
        private void OnGetTPILNewsAttachmentOperationCompleted(object arg) {
            if ((this.GetTPILNewsAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTPILNewsAttachmentCompleted(this, new GetWELNORIXNewsAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if ((url == null) || (url == string.Empty))
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if ((wsUri.Port >= 1024) && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))
            {
                return true;
            }
            return false;
        }
    }
}
