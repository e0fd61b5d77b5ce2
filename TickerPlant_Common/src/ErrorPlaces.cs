namespace TickerPlant_Common
{
    /// <summary>
    /// Place of a failure handed (as short) to CErrorLog.WriteLog: the ECOIND master look-ups
    /// (eGetECOINDMasterData) write to the ECOIND log (flag 43).
    /// </summary>
    public enum ErrorPlaces
    {
        eGetECOINDMasterData = 43
    }
}
