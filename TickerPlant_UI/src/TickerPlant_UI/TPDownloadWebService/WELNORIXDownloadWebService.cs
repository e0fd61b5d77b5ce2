namespace TickerPlant_UI.TPDownloadWebService {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client of the download web service: the terminal fetches the version, master and updater
    /// files through GetDownloadData, one chunk a call (the filter criteria name the file and the
    /// offset; f_nDownloadCompleted tells the last chunk). Its URL comes from the setting
    /// TickerPlant_UI_TPDownloadWebService_WELNORIXDownloadWebService; callers set Url from the
    /// "DownloadWebService" or "DownloadMastersWebService" configuration value.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WELNORIXDownloadWebServiceSoap", Namespace="http://tempuri.org/")]
    public partial class WELNORIXDownloadWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetDownloadDataOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WELNORIXDownloadWebService() {
            this.Url = global::TickerPlant_UI.Properties.Settings.Default.TickerPlant_UI_TPDownloadWebService_WELNORIXDownloadWebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        // The terminal's SendKeepAlive option applies to every web-service request, as in BriroDorNews.
        protected override System.Net.WebRequest GetWebRequest(Uri uri) {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)base.GetWebRequest(uri);
            if (CUIFunctions.m_bSendKeepAlive == false)
                request.KeepAlive = false;
            return request;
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
        public event GetDownloadDataCompletedEventHandler GetDownloadDataCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDownloadData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public short GetDownloadData([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] f_btFilterCriteria, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] f_btDataSetWELNORIXData, ref int f_nFileSize, ref short f_nDownloadCompleted) {
            object[] results = this.Invoke("GetDownloadData", new object[] {
                        f_btFilterCriteria,
                        f_btDataSetWELNORIXData,
                        f_nFileSize,
                        f_nDownloadCompleted});
            f_btDataSetWELNORIXData = ((byte[])(results[1]));
            f_nFileSize = ((int)(results[2]));
            f_nDownloadCompleted = ((short)(results[3]));
            return ((short)(results[0]));
        }
        
        /// <remarks/>
        public void GetDownloadDataAsync(byte[] f_btFilterCriteria, byte[] f_btDataSetWELNORIXData, int f_nFileSize, short f_nDownloadCompleted) {
            this.GetDownloadDataAsync(f_btFilterCriteria, f_btDataSetWELNORIXData, f_nFileSize, f_nDownloadCompleted, null);
        }
        
        /// <remarks/>
        public void GetDownloadDataAsync(byte[] f_btFilterCriteria, byte[] f_btDataSetWELNORIXData, int f_nFileSize, short f_nDownloadCompleted, object userState) {
            if ((this.GetDownloadDataOperationCompleted == null)) {
                this.GetDownloadDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDownloadDataOperationCompleted);
            }
            this.InvokeAsync("GetDownloadData", new object[] {
                        f_btFilterCriteria,
                        f_btDataSetWELNORIXData,
                        f_nFileSize,
                        f_nDownloadCompleted}, this.GetDownloadDataOperationCompleted, userState);
        }
        
        private void OnGetDownloadDataOperationCompleted(object arg) {
            if ((this.GetDownloadDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDownloadDataCompleted(this, new GetDownloadDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDownloadDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDownloadDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public short Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((short)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public byte[] f_btDataSetWELNORIXData {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public int f_nFileSize {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public short f_nDownloadCompleted {
            get {
                this.RaiseExceptionIfNecessary();
                return ((short)(this.results[3]));
            }
        }
    }
}
