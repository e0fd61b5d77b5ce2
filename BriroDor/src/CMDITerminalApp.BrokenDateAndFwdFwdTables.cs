/*
 * Builds two empty DataTable schemas, one for broken-date forward quotes and one for
 * forward-forward quotes, with a fresh table on each call.
 */
using System.Data;
using System.Windows.Forms;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Each call returns a new table with no rows, and columns added by name alone default to
        /// string type, so rates are held as text.
        /// </summary>
        private DataTable GetBrokenDateDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Date");
            dt.Columns.Add("Days");
            dt.Columns.Add("SPOT_RATE_BID");
            dt.Columns.Add("SPOT_RATE_ASK");
            dt.Columns.Add("SWAP_POINT_BID");
            dt.Columns.Add("SWAP_POINT_ASK");
            dt.Columns.Add("FORWARD_RATE_BID");
            dt.Columns.Add("FORWARD_RATE_ASK");
            return dt;
        }

        /// <summary>
        /// The columns form two legs, suffixed 1 and 2, then the combined FF values and spot, and
        /// all of them are string-typed.
        /// </summary>
        private DataTable GetFwdFwdDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Symbol1");
            dt.Columns.Add("Date1");
            dt.Columns.Add("FF1Bid");
            dt.Columns.Add("FF1Ask");
            dt.Columns.Add("FF1OutrightBid");
            dt.Columns.Add("FF1OutrightAsk");
            dt.Columns.Add("Symbol2");
            dt.Columns.Add("Date2");
            dt.Columns.Add("FF2Bid");
            dt.Columns.Add("FF2Ask");
            dt.Columns.Add("FF2OutrightBid");
            dt.Columns.Add("FF2OutrightAsk");
            dt.Columns.Add("Days");
            dt.Columns.Add("FFBid");
            dt.Columns.Add("FFAsk");
            dt.Columns.Add("FFOutrightBid");
            dt.Columns.Add("FFOutrightAsk");
            dt.Columns.Add("SpotBid");
            dt.Columns.Add("SpotAsk");
            return dt;
        }
    }
}
