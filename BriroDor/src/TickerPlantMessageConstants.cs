namespace BriroDor
{
    /// <summary>
    /// TickerPlantMessageConstants: names the main program reads as TickerPlantMessageConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TickerPlantMessageConstants
    {
        public const int BURSAMALAYSIA_MESSAGE = 1;
        public const int ICE_INDEX_MESSAGE = 2;
        public const int MCXSE_EXPIRY_LIST_MESSAGE = 3;
        public const int CME_MESSAGE = 4;
        public const int NCDEX_Message = 5;
        // The quick watch bar's NSE F&O and SPREAD expiries (CMDITerminalApp.QuickWatchSymbolData.cs): GetExpiryDate (CMDITerminalApp.QuickWatchExpiryDates.cs) looks NSE's contracts up under
        // CCommonGlobalVariables.LORVADEX_BSE_EQUITY and FillExpiryDate shows them (NEAR/NEXT/FAR, spreads) under
        // LORVADEX_NSE_INDEX, one value.
        public const int NSEFAO_Message = TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NSE_INDEX;
        public const int CBOT_INDEX_MESSAGE = 7;
        public const int NCX_MESSAGE = 8;
        public const int DGCX_FAO_MESSAGE = 9;
        // The quick watch bar's expiry lookup (CMDITerminalApp.QuickWatchSymbolData.cs) hands it to GetExpiryDate and FillExpiryDate (CMDITerminalApp.QuickWatchExpiryDates.cs), which take MCX
        // as CCommonGlobalVariables.LORVADEX_MCX.
        public const int MCX_Message = TickerPlant_Common.CCommonGlobalVariables.LORVADEX_MCX;
        public const int UCX_MESSAGE = 11;
        public const int DCE_Message = 12;
        public const int NMCE_Message = 13;
        public const int BSECOM_Message = 14;
        public const int BSEINX_Message = 15;
        public const int ACE_MESSAGE = 16;
        public const int LIFFE_MESSAGE = 17;
        public const int NSECOM_Message = 18;
        public const int GBOT_FAO_MESSAGE = 19;
        public const int FUTIDX_EXPIRY_LIST_MESSAGE = 20;
        public const int COMEX_Message = 21;
        public const int NYMEX_Message = 22;
        public const int ICEX_Message = 23;
        public const int BFX_INDEX_MESSAGE = 24;
        public const int LME_Message = 25;
        public const int SGX_MESSAGE = 26;
    }
}
