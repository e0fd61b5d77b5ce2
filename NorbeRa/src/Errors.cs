namespace NorbeRa
{
    /// <summary>
    /// Result codes of CTPContributorsDataInfo's methods: 0 for success, as in the rest of the data layer.
    /// </summary>
    public enum Errors
    {
        SUCCESS = 0
    }
}
