using System;

namespace TickerPlant_UI
{
    /// <summary>
    /// Values the derivatives reports (021 BelbeNor) read from CUIConstants and that no file gave; their siblings
    /// (the most active calls, the all contracts window) write the same texts as literals.
    /// </summary>
    public partial class CUIConstants
    {
        // The most active puts window's list (the labels the main program's menu hands it as IndexName).
        public const string Derivative_NSE_AllContracts_Puts = "All Contracts Puts";
        public const string Derivative_NSE_NIFTY_50_Puts = "NIFTY 50 Puts";
        public const string Derivative_NSE_NIFTY_NEXT_50_Puts = "NIFTY NEXT 50 Puts";
        public const string Derivative_NSE_NIFTY_IT_Puts = "NIFTY IT Puts";
        public const string Derivative_NSE_NIFTY_BANK_Puts = "NIFTY BANK Puts";
        public const string Derivative_NSE_NIFTY_100_Puts = "NIFTY 100 Puts";
        public const string Derivative_NSE_NIFTY_MIDCAP_50_Puts = "NIFTY MIDCAP 50 Puts";
        public const string Derivative_NSE_Mini_NIFTY_Puts = "Mini NIFTY Puts";
        public const string Derivative_NSE_Stock_Puts = "Stock Puts";
        public const string Derivative_MCXSX_SX40_Puts = "SX40 Puts";
        public const string FrmCFrmMostActivePutsAllContracts = "CFrmMostActivePutsAllContracts";

        // Its title ("Derivatives  NSE <list>   LUT : <time> IST") and export heading pieces.
        public const string Derivative = "Derivatives ";
        public const string NSE = " NSE ";
        public const string MCXSX = " MCX-SX ";
        public const string LUT = "   LUT : ";
        public const string IST = " IST";
        public const string GREATER_GREATER = " >> ";
        public const string ExPIRY_DATE = " >> Expiry Date: ";
        public const string TICKER_MVT_TITLE = "Ticker MVT\u2122";
        public const string ENTER_HEADING_HERE = "Enter Heading Here";
        public const string Terminal_MarketWatch_Default_Tahoma = Terminal_MarketWatch_Default_FontName;
        public const string BLANK_STRING = "";

        // Expiry lists: every expiry ("ALL"), and the market statistics' near, next and far months.
        public const string FNO_ALL = "ALL";
        public const string TickerPlant_Filter_Index_Name_ALL = FNO_ALL;
        public const string TICKERPLANT_CATEGORY_FIELD_ID_ALL = FNO_ALL;
        public const string TICKER_MVT_MARKET_WATCH_EXPIRY_NEAR = "NEAR";
        public const string TICKER_MVT_MARKET_WATCH_EXPIRY_NEXT = "NEXT";
        public const string TICKER_MVT_MARKET_WATCH_EXPIRY_FAR = "FAR";

        // The option type of a future ("XX"), as a row carries it.
        public const string XX = "XX";
        public const string xx = "xx";
        public const string FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX = XX;
        public const string FT_FILTER_CRITERIA_INSTRUMENT_TYPE_xx = xx;

        // The log flag of their errors (the UI log, 3), and the put-call ratio's privileges: its segment's view
        // (NSE derivatives, instrument 2) and the export privilege the other windows check (19, 5).
        public enum MsgType { eERROR = 3 }
        public enum TickerPlantFunctions { EXCEL = 19 }
        public enum TickerPlantRights { DEPTH = 2, EXCEL = 5 }
    }
}
