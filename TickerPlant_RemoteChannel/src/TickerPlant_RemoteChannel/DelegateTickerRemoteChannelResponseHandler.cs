/*
 * Serializable, COM-visible callback with the same parameters as the plug-in response delegate,
 * yet a distinct type.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_RemoteChannel
{
    [Serializable]
    [ComVisible(true)]
    public delegate void DelegateTickerRemoteChannelResponseHandler(byte[] ResponseStructure, byte[] ResponseData, int ErrorCode, byte[] ErrorMessage);
}
