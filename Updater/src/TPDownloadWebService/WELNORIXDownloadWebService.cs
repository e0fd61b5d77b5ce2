// The updater's client of the download web service (the terminal's is TickerPlant_UI.TPDownloadWebService's): the
// synchronous GetDownloadData the updater calls.
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Updater.TPDownloadWebService
{
    [WebServiceBinding(Name = "WELNORIXDownloadWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class WELNORIXDownloadWebService : SoapHttpClientProtocol
    {
        // f_btFilterCriteria "0=KIND|1=FILE|2=OFFSET" (CCommonConstants.DownloadMsgCode); the answer is one chunk of FILE
        // from OFFSET, the whole file's size, and f_nDownloadCompleted 1 on the last chunk; -1 when it fails.
        [SoapDocumentMethod("http://tempuri.org/GetDownloadData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public short GetDownloadData([XmlElement(DataType = "base64Binary")] byte[] f_btFilterCriteria, [XmlElement(DataType = "base64Binary")] ref byte[] f_btDataSetWELNORIXData, ref int f_nFileSize, ref short f_nDownloadCompleted)
        {
            object[] results = this.Invoke("GetDownloadData", new object[] { f_btFilterCriteria, f_btDataSetWELNORIXData, f_nFileSize, f_nDownloadCompleted });
            f_btDataSetWELNORIXData = (byte[])results[1];
            f_nFileSize = (int)results[2];
            f_nDownloadCompleted = (short)results[3];
            return (short)results[0];
        }
    }

    // Named by the completed-event delegate (TPEventHandlers.cs); the updater downloads synchronously, so nothing raises it.
    public class GetDownloadDataCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetDownloadDataCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }
}
