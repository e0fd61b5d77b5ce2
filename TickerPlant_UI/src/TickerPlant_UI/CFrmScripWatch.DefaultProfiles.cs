/*
 * Two private builders fill a caller-supplied CUIColumnInfo with a fixed default column layout for
 * the scrip watch grid: one for a tick-by-tick view, one for a market-movement view. Each works
 * the same way. A running index walks m_objColumnAttr from slot 0, and each slot gets an ASCII
 * internal name, a numeric column id, an ASCII display header, an alignment and a width. The slot
 * index is also written into the matching m_objColumnPos field, so later code can find a column by
 * its role rather than by its order. Each builder finishes by storing how many slots it filled.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices; // Dll Import

// Windows
using Microsoft.Win32;




// For UIHashing...


namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {        
        // Default ColumnInfo
        private short ReturnTickWatchDefaultProfile(ref CUIColumnInfo f_objColumnInfo)
        {
            // nCount is both the slot being written and, at the end, the number of columns filled.
            // Every block uses it and then increments it, so reordering blocks reorders the grid
            // and updates m_objColumnPos along with it. m_objColumnAttr must already hold at least
            // ten entries, because ten slots (0 to 9) are written and indexing past the end
            // throws.
            int nCount = 0;

            // Names go through Encoding.ASCII, so any non-ASCII character in a name or header
            // constant becomes '?'. The stored arrays carry no terminating zero byte.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("dtDateTime");
            // Column ids are fixed numbers shared across profiles. This id and the ids for Volume,
            // OI and ATP appear unchanged in the market-movement builder below.
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1345;
            // The date-time column is the only left-aligned one and the widest (150), and it comes
            // first in both profiles.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_DATETIME);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Recording the slot here lets other code locate the date-time column by field rather
            // than by assuming slot 0.
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 150;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyQty");
            // The bid and ask columns are laid out symmetrically around LTP. The order is bid qty
            // (slot 1), bid price (2), LTP (3), ask price (4) and ask qty (5).
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1198; // nBestBuyQty
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BIDQTY);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_BID_QTY = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyPrice");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1199;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BIDPRICE);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_BID_PRICE = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nLTP");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1194;
            // The LTP display header is a literal here, while the bid and ask headers come from
            // TERMINAL_COLUMN_DISPLAY_NAME_* constants.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("LTP");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N_LTP = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 60;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellPrice");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1201;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_ASKPRICE);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_ASK_PRICE = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellQty");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1200;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_ASKQTY);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_ASK_QTY = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            // TickVolume (slot 6) and Volume (slot 7) are separate columns with separate ids and
            // separate position fields.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("TickVolume");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1736;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("TickVolume");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_TICKVOLUME = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Volume");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1027;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Volume");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_VOLUME = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 60;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nOpenInterest");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1053;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("OI");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPEN_INTEREST = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 60;
            ++nCount;

            // The ATP internal name comes from the constant TERMINAL_COLUMN_FOREX_ATP. The same
            // identifier is also used as the m_objColumnPos field a few lines below.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_FOREX_ATP);
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1509;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_ATP);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_ATP = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 60;
            ++nCount;

            // After ten blocks nCount is 10, so ten columns are marked selected. The default
            // widths add up to 150+80+80+60+80+80+80+60+60+60 = 790. Entries past slot 9 and any
            // m_objColumnPos fields for columns not in this profile are not written here, so they
            // keep their earlier values.
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCount;

            // This builder always returns 0; no path returns anything else.
            return 0;
        }

        // Default ColumnInfo
        private short ReturnMarketMovementDefaultProfile(ref CUIColumnInfo f_objColumnInfo)
        {
            // The slot-filling pattern is the same as in the tick profile, and ten slots are
            // written again, so m_objColumnAttr needs at least ten entries. The columns here are
            // date-time, OHLC, Volume, OI, bid, ask and ATP.
            int nCount = 0;

            // The first slot repeats the tick profile's date-time column exactly: same id, header,
            // left alignment and 150 width.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("dtDateTime");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1345;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_DATETIME);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 150;
            ++nCount;

            // Open (slot 1) and Close (slot 4) take their internal names from constants. High and
            // Low use literal names.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NOPENING_PRICE);
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1087;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Open");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPENING_PRICE = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nHighPrice");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1021;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("High");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NHIGH_PRICE = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nLowPrice");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1022;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Low");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLOW_PRICE = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            // The four OHLC columns occupy slots 1 to 4, each right-aligned at width 80.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NCLOSING_PRICE);
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1073;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Close");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NCLOSING_PRICE = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Volume");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1027;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Volume");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_VOLUME = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 60;
            ++nCount;

            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nOpenInterest");
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1053;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("OI");
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPEN_INTEREST = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 60;
            ++nCount;


            // The bid column here uses TERMINAL_COLUMN_NBID_RATE and id 1192, unlike the 1199 used
            // in the tick profile. It still records its slot in TERMINAL_COLUMN_FOREX_BID_PRICE,
            // so role-based lookups find bid price at slot 7 in this profile and at slot 2 in the
            // tick profile.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NBID_RATE);
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1192;
            // The display header is the same BIDPRICE constant the tick profile uses, so both
            // grids show the same heading over columns with different ids.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BIDPRICE);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_BID_PRICE = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            // Likewise, the ask column uses TERMINAL_COLUMN_NASK_RATE and id 1193 but records its
            // slot in TERMINAL_COLUMN_FOREX_ASK_PRICE, here slot 8.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NASK_RATE);
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1193; // nBestSellPrice
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_ASKPRICE);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_ASK_PRICE = nCount;
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;


            // ATP keeps id 1509 as in the tick profile.
            f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_FOREX_ATP);
            f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1509;
            f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_ATP);
            f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_ATP = nCount;
            // ATP is 80 wide here but 60 in the tick profile.
            f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
            ++nCount;

            // nCount is 10 here as well. The default widths add up to
            // 150+80+80+80+80+60+60+80+80+80 = 830. Position fields used only by the tick profile,
            // such as LTP, TickVolume and the bid and ask quantities, are not written.
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCount;            

            // Like the tick builder, this one returns 0 on every path.
            return 0;
        }
    }
}
