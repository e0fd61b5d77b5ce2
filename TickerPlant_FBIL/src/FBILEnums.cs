namespace TickerPlant_FBIL
{
    /// <summary>
    /// Segment id of FBIL records; the same 67 that CTickerPlantFBILTouchline.GetSegmentId
    /// returns and the scrip master rows carry.
    /// </summary>
    public enum ENUM_SEGMENTS
    {
        FBIL = 67,
    }

    /// <summary>
    /// Instrument type of FBIL benchmark records (CFBILConstants.InfoFeedFBILInstrumentTypes).
    /// </summary>
    public enum ENUM_INSTRUMENTS
    {
        FBIL = 1,
    }

    /// <summary>
    /// Log flag passed to CErrorLog.WriteLog; the FBIL files log under 55 from every layer.
    /// </summary>
    public enum ENUM_ERROR_LAYER
    {
        DAL_LAYER = 55,
        CONTROL_LAYER = 55,
    }
}
