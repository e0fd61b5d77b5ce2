/*
 * Defines the handler signature for the GetDownloadData completed event: a sender object plus
 * GetDownloadDataCompletedEventArgs.
 */
using System.Web.Services.Protocols;

namespace Updater.TPDownloadWebService
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void GetDownloadDataCompletedEventHandler(object sender, GetDownloadDataCompletedEventArgs e);    
 
}
