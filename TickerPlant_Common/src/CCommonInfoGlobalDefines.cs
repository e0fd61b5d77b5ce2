namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids of the F&amp;O segments the option chain routes by: NCX 35 (TickerPlant_NCX's enuSegmentIndex),
    /// MCX 2 (the segment TickerPlant_MCX's F&amp;O scrips carry).
    /// </summary>
    public static class CCommonInfoGlobalDefines
    {
        public const int NCX_FO_SEGMENT = 35;
        public const int MCX_FO_SEGMENT = 2;
    }
}
