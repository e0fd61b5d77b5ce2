namespace TickerPlant_UI.Properties {
    
    
    /// <summary>
    /// The web-service URLs that the proxies of TPDataWebService, TPDownloadWebService and
    /// TPNTTerminalNews start with. The callers then set each proxy's Url from the configuration
    /// values DataWebService, DownloadWebService / DownloadMastersWebService and NewsServiceURL.
    /// The defaults point at this machine (127.0.0.1); an application config file may override them.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/DataWebService/WELNORIXDataWebServiceAPI.asmx")]
        public string TickerPlant_UI_TPDataWebService_WELNORIXDataWebServiceAPI {
            get {
                return ((string)(this["TickerPlant_UI_TPDataWebService_WELNORIXDataWebServiceAPI"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/DownloadWebService/WELNORIXDownloadWebService.asmx")]
        public string TickerPlant_UI_TPDownloadWebService_WELNORIXDownloadWebService {
            get {
                return ((string)(this["TickerPlant_UI_TPDownloadWebService_WELNORIXDownloadWebService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/NewsService/BriroDorNews.asmx")]
        public string TickerPlant_UI_TPNTTerminalNews_BriroDorNews {
            get {
                return ((string)(this["TickerPlant_UI_TPNTTerminalNews_BriroDorNews"]));
            }
        }
    }
}
