/*
 * Builds the grid column layout for one debt and money-market rates profile, chosen by its display
 * name. Unless CheckWorkSpaceLoad is true, a switch fills m_objColumnInfo slot by slot: internal
 * name, numeric column id, header text, alignment and width. It also records each slot index in a
 * matching m_objColumnPos field and stores the final column count. The grid's columns are then
 * cleared and rebuilt from that many slots, each bound to a data field of the same internal name,
 * and any column named "Key" is hidden. Every path returns 0, including a caught exception.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        /// <summary>
        /// Rebuilds m_dgvGridView's columns for the profile named by f_strIndexName and returns 0
        /// whether or not the work succeeded, so callers cannot use the result to detect failure.
        /// The grid is cleared before it is rebuilt, so a call that throws midway can leave it
        /// partly built.
        /// </summary>
        public short UpdateFIMMDDAColumnProfile(string f_strIndexName)
        {
            try
            {
                // Runs as the next free slot in m_objColumnAttr; after the last column of a case
                // it equals the number of columns that case defines.
                int nColumn;
                // When this is true the switch is skipped and nothing is written to
                // m_objColumnInfo, so the grid below is rebuilt from whatever slots and count it
                // already holds.
                if (!CheckWorkSpaceLoad)
                {
                    // Matching is exact and case-sensitive, so a caller's name must agree
                    // character for character, commas and spaces included. There is no default
                    // branch: an unknown name leaves m_objColumnInfo unchanged and the grid is
                    // rebuilt from its previous contents.
                    switch (f_strIndexName)
                    {
                        // The four traded-spreads sources share one 13-column layout; only the
                        // FIMMDA variant is singled out later when headers are built.
                        case "Corporate Bonds Traded, Spreads(FIMMDA)":
                        case "Corporate Bonds Traded, Spreads(BSE)":
                        case "Corporate Bonds Traded, Spreads(PI)":
                        case "Corporate Bonds Traded, Spreads(NSE)":
                            {
                                nColumn = 0;
                                // Each column follows the same sequence: set the internal name,
                                // the column id, the header text and the alignment, record the
                                // slot in its m_objColumnPos field, set the width, then advance
                                // nColumn. Names are stored as ASCII bytes and read back with
                                // ASCII.GetString, so any non-ASCII character would come back as
                                // '?'. Keep new names ASCII, because the name is also the grid
                                // column key and the bound field name.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sDescription"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1041;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Descr.");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                // m_objColumnPos fields not assigned by the case being run keep
                                // the value an earlier call left. For example,
                                // TERMINAL_COLUMN_DEALT_DATE still holds 1 after a switch from
                                // this layout to "Corp Bonds Benchmark".
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nColumn;
                                // The widths in this layout add up to 1340 pixels: 420 + 90 + 50 +
                                // 90 + 80 + 60 + 80 + 130 + 90 + 45 + 60 + 85 + 60.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 420;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("DealtDate"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1861;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("DealtDate");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DEALT_DATE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 90;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nCouponRate"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1230;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Coupon");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NCOUPANRATE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 50;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nMaturityPeriod"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1235;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Maturity");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NMATURITYPERIOD = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 90;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sRatingCode"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1414;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Rating");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SRATINGCODE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;
                                nColumn++;


                                // The yield, spread, value, trade-count and price columns take
                                // consecutive ids from 1481 to 1486 and fill slots 5 to 10.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nWeightedAvgYield"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1481;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("W.A.Yield");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NWEIGHTED_AVG_YIELD = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 60;
                                nColumn++;

                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nGSecBaseYield"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1482;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("G-Sec.B.Yield");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NGSEC_BASE_YIELD = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;
                                nColumn++;

                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nSpreadOverGSec"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1483;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SpreadOverG-Sec(bps)");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSPRED_OVER_GSEC = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 130;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nCumValue"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1484;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Cum.Value(Mln)");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NCUM_VALUE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 90;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nNoOfTrades"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1485;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Trades");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NNO_OF_TRADES = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 45;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nWeightedAveragePrice"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1486;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("W.A.Price");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NWEIGHTED_AVG_PRICE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 60;
                                nColumn++;
                                // The same internal name can carry different ids and position
                                // fields in different layouts. Here sISIN is 1487 and goes to
                                // TERMINAL_COLUMN_SISIN, while the CD/CP layout uses 1697 and
                                // TERMINAL_COLUMN_FIMMDA_ISIN.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sISIN"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1487;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ISIN");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SISIN = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 85;
                                nColumn++;

                                // sTenor is the thirteenth and last column of this layout, slot
                                // 12, and the only one whose header is overridden when the grid is
                                // built for the FIMMDA variant.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sTenor"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1217;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("MaturityYr");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_STENOR = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 60;
                                nColumn++;
                                // nColumn is 13 here, and that count is the loop bound when the
                                // grid is built. Stale entries in higher slots from a longer
                                // earlier layout are never read.
                                m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumn;
                                break;
                            }
                        // This profile defines no columns. The grid-building step below is also
                        // skipped for this name, so the grid ends up with no columns at all after
                        // the clear.
                        case "Corp Bonds Average Traded Spreads":
                            {
                                break;
                            }
                        // The benchmark layout puts tenor and ISIN first and uses seven columns
                        // whose widths add up to 820 pixels: 80 + 100 + 300 + 60 + 80 + 80 + 120.
                        case "Corp Bonds Benchmark":
                            {
                               
                                nColumn = 0;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sTenor"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1217;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("MaturityYr");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_STENOR = nColumn;
                                // The same sTenor column is 80 wide here, against 60 in the
                                // traded-spreads layout; widths are set per layout, not shared.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sISIN"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1487;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ISIN");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SISIN = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 100;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sDescription"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1041;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Descr.");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 300;
                                nColumn++;
                                // nLTP is the only price column in this layout, and this is the
                                // only case that assigns TERMINAL_COLUMN_N_LTP.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nLTP"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1194;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("LTP");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N_LTP = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 60;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nCouponRate"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1230;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Coupon");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NCOUPANRATE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sRatingCode"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1414;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Rating");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SRATINGCODE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;
                                nColumn++;

                                // Sector closes the benchmark layout at slot 6, so the count
                                // stored next is 7.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sSector"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1458;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Sector");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 120;
                                nColumn++;
                                // m_objColumnAttr needs at least 13 slots to hold the longest
                                // layout above; this case writes only slots 0 to 6.
                                m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumn;
                                break;
                            }
                        // CD and CP dealt levels share one ten-column layout. Its ids run
                        // consecutively from 1697 to 1705, and its positions go to the
                        // FIMMDA-prefixed fields rather than the ones used by the bond layouts.
                        case "CD Dealt Level":
                        case "CP Dealt Level":
                            {
                                nColumn = 0;
                                // Slot 0 here is ISIN, whereas the traded-spreads layout puts ISIN
                                // at slot 11, so code that reads a column should go through the
                                // position fields rather than fixed indexes.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sISIN"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1697;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ISIN");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_ISIN = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 85;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("sISINDescription"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1698;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Description");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_ISIN_DESCRIPTION = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 300;
                                nColumn++;
                                // Residual days to maturity takes slot 2 and the 130-pixel width,
                                // the widest column here after the 300-pixel description.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nResidualDaysToMaturity"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1699;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ResidualDaysToMaturity");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_RESIDUAL_DAY_TO_MATURITY = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 130;
                                nColumn++;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nWeightedAvgPrice"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1700;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("WeightedAvgPrice");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_WEIGHTED_AVG_PRICE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 100;
                                nColumn++;


                              

                                // Column 4 of this layout. Its header ends with a percent sign, as
                                // the last-traded yield header does.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nWeightedAvgYield"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1701;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("WeightedAvgYield%");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_WEIGHTED_AVG_YIELD = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 115;
                                nColumn++;

                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nNoOfTrades"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1702;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("NoOfTrades");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_NO_OF_TRADES = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 70;
                                nColumn++;

                                // The header text "TradeValue(Crs)" is taken straight from
                                // m_btDisplayName for this profile, since only the benchmark and
                                // FIMMDA traded layouts get header overrides.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nTradeValue"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1703;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("TradeValue(Crs)");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_TRADE_VALUE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 90;
                                nColumn++;

                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1704;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("LastTradedPrice");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_LAST_TRADED_PRICE = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 90;
                                nColumn++;

                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = (System.Text.Encoding.ASCII.GetBytes("nLastTradeYield"));
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1705;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("LastTradedYield%");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_LAST_TRADE_YIELD = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 110;
                                nColumn++;

                                // "Key" is defined with width 0, and it is the name the visibility
                                // check after the build looks for. The widths in this layout add
                                // up to 1090 pixels with Key contributing nothing.
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1272;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nColumn;
                                m_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 0;
                                nColumn++;

                                // nColumn is 10 here, counting the hidden Key column, so Key is
                                // created as a real grid column and can carry bound data.
                                m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumn;
                                break;
                            }
                    }
                }
                // Clearing first means columns from a previously shown profile do not linger
                // alongside the new ones. It also makes the positional index used for SortMode
                // below match the slot index.
                m_dgvGridView.Columns.Clear();
                // For "Corp Bonds Average Traded Spreads" the grid is left empty, because its case
                // above defines no columns.
                if (f_strIndexName != "Corp Bonds Average Traded Spreads")
                {
                    // Turning auto-generation off keeps a bound data source from adding a column
                    // for every field it exposes; only the columns created here appear.
                    m_dgvGridView.AutoGenerateColumns = false;
                    // Builds one grid column per configured slot, from 0 to m_nNoOfSelectedColumns
                    // minus 1. The count is 13, 7 or 10 when set by the switch above, or whatever
                    // was stored earlier when the switch was skipped.
                    for (int nLoop = 0; nLoop < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nLoop++)
                    {
                        // Only the FIMMDA traded variant is named here. The BSE, PI and NSE
                        // variants fall to the general branch and use the stored header text for
                        // every column.
                        if (f_strIndexName == "Corp Bonds Benchmark" || f_strIndexName == "Corporate Bonds Traded, Spreads(FIMMDA)")
                        {
                            // For these two profiles the sTenor header is fixed to "MaturityYr"
                            // whatever display name the slot holds. This matters when the slots
                            // came from an earlier load rather than from the switch.
                            if (System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btName) == "sTenor")
                            {
                                m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btName),
                                                       "MaturityYr");
                            }
                            else
                            {
                                m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btName),
                                                      System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btDisplayName));
                            }
                        }
                        else
                        {
                            // The grid column's Name is the internal name and its header is the
                            // display name, so later lookups by name use the internal name, for
                            // example "nCouponRate" rather than "Coupon".
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btName),
                                                       System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btDisplayName));
                        }

                        // Binding DataPropertyName to the internal name means the data source must
                        // expose a field with exactly that name, or the column stays empty.
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btName);
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btName)].Width = m_objColumnInfo.m_objColumnAttr[nLoop].m_nWidth;
                        // Cell and header alignment both come from the slot, so a header sits on
                        // the same side as its values.
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btName)].DefaultCellStyle.Alignment = m_objColumnInfo.m_objColumnAttr[nLoop].m_Alignment;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nLoop].m_btName)].HeaderCell.Style.Alignment = m_objColumnInfo.m_objColumnAttr[nLoop].m_Alignment;

                        // Because the grid was cleared and columns are added in slot order, the
                        // column at position nLoop is the one just created for slot nLoop.
                        if (m_bIsSortingAllowed == false) m_dgvGridView.Columns[nLoop].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // Only the CD/CP layout above defines Key, but the check runs for every profile,
                // so a Key column from any source is hidden. Checking Contains first avoids
                // touching a column that is not there.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                return 0; ;
            }
            catch (Exception)
            {
                // Any exception from the column setup or the grid calls ends up here and gives the
                // same 0 as success. The grid and m_objColumnInfo may then hold only the columns
                // processed before the failure.
                return 0;
            }
        }
    }
}
