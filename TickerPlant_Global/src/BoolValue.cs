namespace TickerPlant_Global
{
    /// <summary>
    /// Answers of the contract, contributor and sector stores' IsKeyExist.
    /// </summary>
    public enum BoolValue
    {
        BOOL_NO = 0,
        BOOL_YES = 1
    }
}
