/*
 * Callback signature taking user and session id bytes, a connection id and request structure
 * bytes.
 */
namespace TickerPlant_RemoteChannel
{
    public delegate void ClientTickerRemoteChannelData(byte[] UserId, byte[] UserSessionId, int ConnectionID, byte[] RequestStructure);

}
