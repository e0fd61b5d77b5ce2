/*
 * Holds fixed values for the list-view grid: a column-name width and column limit, codes for
 * numeric versus alphanumeric and market versus normal trend columns, and the default font and row
 * height.
 */
namespace TickerPlant_UI
{
    public class CListViewConstants
    {
        public const int TICKERPLANT_MAX_COLNAME_WIDTH      =   25;
        public const int TICKERPLANT_MAX_COLUMNS            =   210;
        public const int TICKERPLANT_NUMERIC_COLUMN         =   0;
        public const int TICKERPLANT_ALPHANUMERIC_COLUMN    =   1;
        
        public const string TICKERPLANT_DEFAULT_FONT_FAMILY =   "Tahoma";
        public const float TICKERPLANT_DEFAULT_FONT_SIZE    =   8.25F;
        public const int TICKERPLANT_DEFAULT_ROW_HEIGHT     =   14;

        public const int TP_MARKET_TREND_COLUMN             =   0;
        public const int TP_NORMAL_TREND_COLUMN             =   1;
    }
}
