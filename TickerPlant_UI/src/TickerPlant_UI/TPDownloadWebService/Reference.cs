namespace TickerPlant_UI.TPDownloadWebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetDownloadDataCompletedEventHandler(object sender, GetDownloadDataCompletedEventArgs e);
}
