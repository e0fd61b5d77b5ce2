namespace TickerPlant_UI.TPDataWebService {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client of the data web service: the report windows' requests (a tagInfoFeedRequestStructure)
    /// go out through GetWELNORIXData / GetExcelData and come back as a compressed DataSet; the
    /// login reads the version-info times and the download pieces through it. Its URL comes from
    /// the setting TickerPlant_UI_TPDataWebService_WELNORIXDataWebServiceAPI; callers set Url from
    /// the "DataWebService" configuration value before each call.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WELNORIXDataWebServiceAPISoap", Namespace="http://tempuri.org/")]
    public partial class WELNORIXDataWebServiceAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetWELNORIXDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExcelDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLoginVersionInfoMaxTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDownloadDataOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WELNORIXDataWebServiceAPI() {
            this.Url = global::TickerPlant_UI.Properties.Settings.Default.TickerPlant_UI_TPDataWebService_WELNORIXDataWebServiceAPI;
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
        public event GetWELNORIXDataCompletedEventHandler GetWELNORIXDataCompleted;
        
        /// <remarks/>
        public event GetExcelDataCompletedEventHandler GetExcelDataCompleted;
        
        /// <remarks/>
        public event GetLoginVersionInfoMaxTimeCompletedEventHandler GetLoginVersionInfoMaxTimeCompleted;
        
        /// <remarks/>
        public event GetDownloadDataCompletedEventHandler GetDownloadDataCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWELNORIXData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public short GetWELNORIXData(tagInfoFeedRequestStructure l_stInfoFeedRequestStructure, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] f_btDataSetWELNORIXData) {
            object[] results = this.Invoke("GetWELNORIXData", new object[] {
                        l_stInfoFeedRequestStructure,
                        f_btDataSetWELNORIXData});
            f_btDataSetWELNORIXData = ((byte[])(results[1]));
            return ((short)(results[0]));
        }
        
        /// <remarks/>
        public void GetWELNORIXDataAsync(tagInfoFeedRequestStructure l_stInfoFeedRequestStructure, byte[] f_btDataSetWELNORIXData) {
            this.GetWELNORIXDataAsync(l_stInfoFeedRequestStructure, f_btDataSetWELNORIXData, null);
        }
        
        /// <remarks/>
        public void GetWELNORIXDataAsync(tagInfoFeedRequestStructure l_stInfoFeedRequestStructure, byte[] f_btDataSetWELNORIXData, object userState) {
            if ((this.GetWELNORIXDataOperationCompleted == null)) {
                this.GetWELNORIXDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWELNORIXDataOperationCompleted);
            }
            this.InvokeAsync("GetWELNORIXData", new object[] {
                        l_stInfoFeedRequestStructure,
                        f_btDataSetWELNORIXData}, this.GetWELNORIXDataOperationCompleted, userState);
        }
        
        private void OnGetWELNORIXDataOperationCompleted(object arg) {
            if ((this.GetWELNORIXDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWELNORIXDataCompleted(this, new GetWELNORIXDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExcelData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public short GetExcelData(tagInfoFeedRequestStructure l_stInfoFeedRequestStructure, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] f_btDataSetWELNORIXData) {
            object[] results = this.Invoke("GetExcelData", new object[] {
                        l_stInfoFeedRequestStructure,
                        f_btDataSetWELNORIXData});
            f_btDataSetWELNORIXData = ((byte[])(results[1]));
            return ((short)(results[0]));
        }
        
        /// <remarks/>
        public void GetExcelDataAsync(tagInfoFeedRequestStructure l_stInfoFeedRequestStructure, byte[] f_btDataSetWELNORIXData) {
            this.GetExcelDataAsync(l_stInfoFeedRequestStructure, f_btDataSetWELNORIXData, null);
        }
        
        /// <remarks/>
        public void GetExcelDataAsync(tagInfoFeedRequestStructure l_stInfoFeedRequestStructure, byte[] f_btDataSetWELNORIXData, object userState) {
            if ((this.GetExcelDataOperationCompleted == null)) {
                this.GetExcelDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExcelDataOperationCompleted);
            }
            this.InvokeAsync("GetExcelData", new object[] {
                        l_stInfoFeedRequestStructure,
                        f_btDataSetWELNORIXData}, this.GetExcelDataOperationCompleted, userState);
        }
        
        private void OnGetExcelDataOperationCompleted(object arg) {
            if ((this.GetExcelDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExcelDataCompleted(this, new GetExcelDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLoginVersionInfoMaxTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public short GetLoginVersionInfoMaxTime(ref int f_nLoginVersionInfoTime, ref int f_nVersionInfoTime) {
            object[] results = this.Invoke("GetLoginVersionInfoMaxTime", new object[] {
                        f_nLoginVersionInfoTime,
                        f_nVersionInfoTime});
            f_nLoginVersionInfoTime = ((int)(results[1]));
            f_nVersionInfoTime = ((int)(results[2]));
            return ((short)(results[0]));
        }
        
        /// <remarks/>
        public void GetLoginVersionInfoMaxTimeAsync(int f_nLoginVersionInfoTime, int f_nVersionInfoTime) {
            this.GetLoginVersionInfoMaxTimeAsync(f_nLoginVersionInfoTime, f_nVersionInfoTime, null);
        }
        
        /// <remarks/>
        public void GetLoginVersionInfoMaxTimeAsync(int f_nLoginVersionInfoTime, int f_nVersionInfoTime, object userState) {
            if ((this.GetLoginVersionInfoMaxTimeOperationCompleted == null)) {
                this.GetLoginVersionInfoMaxTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLoginVersionInfoMaxTimeOperationCompleted);
            }
            this.InvokeAsync("GetLoginVersionInfoMaxTime", new object[] {
                        f_nLoginVersionInfoTime,
                        f_nVersionInfoTime}, this.GetLoginVersionInfoMaxTimeOperationCompleted, userState);
        }
        
        private void OnGetLoginVersionInfoMaxTimeOperationCompleted(object arg) {
            if ((this.GetLoginVersionInfoMaxTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLoginVersionInfoMaxTimeCompleted(this, new GetLoginVersionInfoMaxTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
}
