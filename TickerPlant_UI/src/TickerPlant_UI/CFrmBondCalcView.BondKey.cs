namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView
    {
        // Positions of the '|' separated parts of a row's "KeyForIndex", in the order the calculate handler
        // (CFrmBondCalcView.InputAndOutputParameters.cs) appends them and CFrmBondCalculator's calculation thread reads them.
        private enum COLUMN_INDEX_BONDKEY
        {
            COLUMN_SECURITY_TYPE = 0,
            COLUMN_CALCULATION_TYPE = 1,
            COLUMN_DAYCONVENTION_TYPE = 2,
            COLUMN_YTM_LTP = 3,
            COLUMN_REDEMPTION = 4,
            COLUMN_FREQUENCY = 5,
            COLUMN_COUPONRATE = 6,
            COLUMN_FACEVALUE = 7,
            COLUMN_ISSUEDATE = 8,
            COLUMN_SETTLEMENTDATE = 9,
            COLUMN_REDEMPTIONDATE = 10,
            COLUMN_LAST_IP_DATE = 11,
            COLUMN_NEXT_IP_DATE = 12,
            COLUMN_ISIN = 13,
            COLUMN_PRICE_YIELD = 14,
            COLUMN_FIRSTCOUPONDATE = 15,
            COLUMN_MATURITYDATE = 16,
            COLUMN_FIRSTSETTLEMENTDATE = 17,
            COLUMN_PRICEORYTM = 18,
            COLUMN_TPNT_CODE = 19,
            COLUMN_STEPDATE = 20,
            COLUMN_STEPRATE = 21,
            COLUMN_OPTION_TYPE = 22,
            COLUMN_EXCHANGE_NAME = 23
        }

        // Action handed with the keys whose broadcast the main program stops (SendEventDelBCastRequestEvnt).
        // No file gives the number.
        private enum ACTION_TYPE
        {
            ACTION_DELETE = 1
        }
    }
}
