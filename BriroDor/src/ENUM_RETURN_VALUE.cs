// Only the main program names this enum (as TickerPlant_Common.ENUM_RETURN_VALUE); it stands here in that namespace.
namespace TickerPlant_Common
{
    /// <summary>
    /// The two results of the stores' methods (0 on success, -1 on failure), which the quick-watch code compares
    /// with their short results.
    /// </summary>
    public enum ENUM_RETURN_VALUE
    {
        FAILURE = -1,
        SUCCESS = 0
    }
}
