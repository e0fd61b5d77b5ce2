namespace Utility
{
    /// <summary>
    /// Creator of NSE corporate bond messages that CTickerPlantNSECORPBOND holds. Its callers
    /// name only the type (they store and hand back the reference), so it has no members yet.
    /// </summary>
    public class CTickerPlantNSEMessageCreator
    {
    }
}
