/*
 * Callback signature taking user id and password bytes plus an integer connection id.
 */
namespace TickerPlant_RemoteChannel
{
    public delegate void ClientLogOnToTickerRemoteChannel(byte[] UserId, byte[] Password, int ConnectionID);

}
