namespace TickerPlant_UI.TPNTTerminalNews {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetWELNORIXNewsDataCompletedEventHandler(object sender, GetWELNORIXNewsDataCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetWELNORIXNewsAttachmentCompletedEventHandler(object sender, GetWELNORIXNewsAttachmentCompletedEventArgs e);
}
