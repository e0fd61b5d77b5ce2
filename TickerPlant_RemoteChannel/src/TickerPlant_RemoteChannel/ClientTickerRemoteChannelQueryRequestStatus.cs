/*
 * Same parameter list as the data callback, but a separate delegate type, so handlers can't be
 * assigned between the two without wrapping.
 */
namespace TickerPlant_RemoteChannel
{
    public delegate void ClientTickerRemoteChannelQueryRequestStatus(byte[] UserId, byte[] UserSessionId, int ConnectionID, byte[] RequestStructure);

}
