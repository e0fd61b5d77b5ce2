/*
 * Callback signature passing response structure and data bytes with an error code and message
 * bytes.
 */
namespace TickerPlant_FeedPlugIn
{
    public delegate void TickerPlugInResponse(byte[] ResponseStructure, byte[] ResponseData, int ErrorCode, byte[] ErrorMessage);
}
