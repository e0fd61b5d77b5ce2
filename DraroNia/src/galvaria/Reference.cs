namespace DraroNia.galvaria {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetDownloadDataCompletedEventHandler(object sender, GetDownloadDataCompletedEventArgs e);
}
