/*
 * Serializable, COM-visible callback carrying session id bytes, a connection id, an error code and
 * message bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_RemoteChannel
{
    [Serializable]
    [ComVisible(true)]
    public delegate void DelegateTickerRemoteChannelLogOnResponseHandler(byte[] UserSessionId, int ConnectionID, int ErrorCode, byte[] ErrorMessage);
}
