/*
 * Callback signature delivering session id bytes, an integer error code and error message bytes.
 */
using System.Security.Cryptography;

namespace TickerPlant_FeedPlugIn
{
    public delegate void TickerPlugInLogOnResponse(byte[] UserSessionId, int ErrorCode, byte[] ErrorMessage);
}
