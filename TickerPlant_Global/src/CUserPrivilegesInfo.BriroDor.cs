namespace TickerPlant_Global
{
    /// <summary>
    /// The privilege names the main program (046) reads on CUserPrivilegesInfo. A segment's privilege is the feed's
    /// segment id (ENUM_TICKERPLANT_SEGMENT_ID: Bursa Malaysia 50, COMEX 5, NYMEX 8); FALSE is IsUserPrivilegesAllowed's
    /// "not allowed" (0). The category/privilege pairs of CMDITerminalApp.IndicesBCastRequestsBSEMCX.cs and the query-module feature have no numbers in any
    /// file: chosen distinct (equity 1, commodity 2; the privileges 1 to 5).
    /// </summary>
    public partial class CUserPrivilegesInfo
    {
        public const short FALSE = 0;
        public enum EUserPrivileges { ENUM_EXCHANGE_BURSAMALAYSIA = 50 }
        public enum eUserPrivilegesSegment { COMEX_FAO = 5, NYMEX_FAO = 8 }
        public enum EnumFeatures { QRY_VOLUME = 1 }
        public const int USER_CATEGORY_EQUITY = 1;
        public const int USER_CATEGORY_COMMODITY = 2;
        public const int USER_PRIVILEGES_EQUITY_BSE = 1;
        public const int USER_PRIVILEGES_EQUITY_INDICES_BSE = 2;
        public const int USER_PRIVILEGES_COMM_INDEX_MCXSE = 3;
        public const int USER_PRIVILEGES_COMM_DERIVATIVE_MCX = 4;
        public const int USER_PRIVILEGES_COMM_CASH_MCX = 5;
    }
}
