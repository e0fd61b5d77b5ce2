/*
 * Builds chart lookup keys for the rows of a grid's dataset, and handles the grid's heading label,
 * its context menu items and the window menu items. CreateChartKey walks the first table of
 * m_objDataSet row by row. It picks a branch by segment id, asks that segment's detail class to
 * build a '|'-separated key, and stores the key and a readable label in the Key and SeriesForChart
 * columns it adds. Expiry dates go into those keys as whole seconds counted from a base date. The
 * chart menu handler later reads a grid column named Key from the selected row, splits it on '|',
 * and turns its expiry field back into a date with the same base dates. It then raises the chart
 * event with the key and a label, and the time-and-sales item reads the same Key column. The
 * remaining handlers keep the heading text box, the label panel and the form's minimize and
 * maximize flags in step with user input.
 */
namespace TickerPlant_UI
{
    #region Using directives

    using System;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using TickerPlant_Common;
    using TickerPlant_Global;
    using FennoRel;

    using TickerPlant_ICE;
    using TickerPlant_ACE;
    using TickerPlant_BSE;
    using TickerPlant_NSE;
    using TickerPlant_NSEL;
    using TickerPlant_NMCE;
    using TickerPlant_CSE;
    using TickerPlant_ICEX;
    using TickerPlant_SMX;
    using TickerPlant_DGCX;
    using TickerPlant_GBOT;
    using TickerPlant_BFX;
    using TickerPlant_USE;
    using TickerPlant_BSECOM;
    using TickerPlant_BSEINX;
    using TickerPlant_NSECOM;
    
    using TickerPlant_COMEX;
    using TickerPlant_NYMEX;
    using TickerPlant_CBOT;
    using TickerPlant_CME;
    using TickerPlant_MCX;
    using TickerPlant_NCDEX;
    using TickerPlant_NCX;
    using TickerPlant_FIMMDA;
    using TickerPlant_SGX;
    using TickerPlant_GlobalIndices;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_LME;
    using TickerPlant_FBIL;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_MutualFund;
    using TickerPlant_Insurance;
    using TickerPlant_NorviNor;
    using TickerPlant_CMOTSNews;
    using TickerPlant_DowJonesNews;
    using TickerPlant_LIFFE;

    using TickerPlant_TPContributors;
    using TickerPlant_GeneralFeed;
    #endregion

    public partial class CFrmCommodityUnusualCrashers : frmUIBaseAsync
    {
        #region user methods
        /// <summary>
        /// Rebuilds the per-row chart keys in table 0 of m_objDataSet. For each row it reads
        /// whichever known columns are present and chooses a segment branch. It calls that
        /// segment's CreateKey, writes the result to the Key column and writes a built label to
        /// SeriesForChart. A CreateKey result of -1 returns at once, so the failing row and every
        /// row after it keep whatever Key they already held. Any exception is logged under this
        /// method's name and also ends the pass part-way through the rows.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                // strExch keeps its empty starting value throughout this method, so each exchange
                // test below is decided by the row's segment id alone.
                String strExch = "";
                // These locals are declared once, outside the row loop. Several of them, such as
                // nInstrumentType, nFtcode, strTradingType, nUnderlyingUniqueId, nInstId and
                // nSessionIndicator, are only assigned when their column exists. When a row lacks
                // such a column, the value read for an earlier row flows into this row's key.
                int nSegmentId = 0;
                int nInstrumentType = 0;
                String strSymbol = "";
                int nExpiryDate = 0;
                String strExpiry = "";
                String strOptionType = "";
                int nStrike = 0;
                int nFtcode = 0;
                int nUnderlyingUniqueId =0;
                int nInstId = 0;
                String strSymbolForChart = "";
                String strSeriesForChart = "";
                int nSessionIndicator = 0;
                // cTradeString is never changed here. Its 'N' is passed as the single byte 78 to
                // the NCDEX and NMCE key builders.
                char cTradeString = 'N';
                String strSymbolNTrade = "";
                String strTradingType = "";
                String strKey = "";
                String strCompanyName = "";
                int nScripCode = 0;

                // The collection is cleared before the empty checks. With no table or no rows, the
                // method leaves it empty and writes nothing else.
                m_objArrayKeyCollection.Clear();

                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The three helper columns are added only when missing, so repeated calls
                        // reuse them. Columns.Add with just a name creates string columns, which
                        // is why keys and labels are stored as text.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }

                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }

                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }

                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            // SymbolForChart starts as the raw scrip name for every row that has
                            // that column. The COMEX and NYMEX branches below write the same value
                            // again.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                            {
                                strSymbol = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SSCRIP_NAME].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbol;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("CompanyName"))
                            {
                                strCompanyName = m_objDataSet.Tables[0].Rows[i]["CompanyName"].ToString();
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                            {
                                // The cell goes through ToString before ToInt32. A DBNull cell
                                // becomes an empty string, ToInt32 throws FormatException, and the
                                // outer catch ends the whole pass.
                                nSegmentId = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID].ToString());

                                // MCX rows (segment 2) count expiry seconds from 1970-01-01, while
                                // the other segments count from 1980-01-01. The chart handler
                                // decodes MCX with 1970 and the others with 1980, so the two bases
                                // must stay paired. An expiry one day after the base gives 86400.
                                if (strExch == "MCX" || nSegmentId == 2)
                                {
                                    nSegmentId = 2;

                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                                    {
                                        strExpiry = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                        if ((strExpiry != null) && (strExpiry != ""))
                                        {
                                            DateTime BaseConversionDate = new DateTime(1970, 1, 1);
                                            // Convert.ToDateTime parses with the current culture,
                                            // so the expiry text must be in a form that culture
                                            // accepts. The cast to int drops any fraction of a
                                            // second.
                                            nExpiryDate = (int)(System.Convert.ToDateTime(strExpiry).Subtract(BaseConversionDate).TotalSeconds);
                                        }
                                    }
                                    else { nExpiryDate = 0; }


                                }

                                else if (strExch == "NSE" || nSegmentId == 4)
                                {
                                    nSegmentId = 4;
                                }

                                else if (strExch == "CBOT" || nSegmentId == 48)
                                {
                                    nSegmentId = 48;
                                }

                                else if (strExch == "NCDEX" || nSegmentId == 9)
                                {
                                    // NCDEX and BSECOM rows copy the scrip name into an sSymbol
                                    // column. That column must already exist in the table, or the
                                    // assignment throws and ends the pass.
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                    {
                                        strSymbol = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SSCRIP_NAME].ToString();
                                        m_objDataSet.Tables[0].Rows[i]["sSymbol"] = strSymbol;
                                    }
                                    nSegmentId = 9;
                                }
                                else if (strExch == "BSECOM" || nSegmentId == 69)
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                    {
                                        strSymbol = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SSCRIP_NAME].ToString();
                                        m_objDataSet.Tables[0].Rows[i]["sSymbol"] = strSymbol;
                                    }
                                    nSegmentId = 69;
                                    // The direct cast unboxes the cell, so nScripCode must hold an
                                    // Int32. DBNull or any other numeric type throws
                                    // InvalidCastException.
                                    nScripCode = (int)m_objDataSet.Tables[0].Rows[i]["nScripCode"];
                                }
                                else if (strExch == "COMEX" || nSegmentId == 5)
                                {
                                    nSegmentId = 5;

                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                    {
                                        strSymbol = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SSCRIP_NAME].ToString();
                                        m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbol;
                                    }
                                }
                                else if (strExch == "NYMEX" || nSegmentId == 8)
                                {
                                    nSegmentId = 8;

                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                    {
                                        strSymbol = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SSCRIP_NAME].ToString();
                                        m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbol;
                                    }
                                }
                                else if (strExch == "LME" || nSegmentId == 7)
                                {
                                    nSegmentId = 7;
                                }
                                else if (strExch == "NMCE" || nSegmentId == 15)
                                {
                                    // NMCE rows (segment 15) get their expiry from the 1980 base
                                    // here, and the NMCE key branch below computes it again the
                                    // same way, so both give the same seconds.
                                    nSegmentId = 15;

                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                                    {
                                        strExpiry = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                        if ((strExpiry != null) && (strExpiry != ""))
                                        {
                                            DateTime BaseConversionDate = new DateTime(1980, 1, 1);
                                            nExpiryDate = (int)(System.Convert.ToDateTime(strExpiry).Subtract(BaseConversionDate).TotalSeconds);
                                        }
                                    }
                                    else { nExpiryDate = 0; }


                                }
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                            {
                                nSegmentId = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID]);
                            }
                            // The row's instrument type is read here. Before building the key, the
                            // MCX and NMCE branches may replace it with 1 for FUTCOM rows, COMEX
                            // and NYMEX for FUTURE or OPTION rows, and NCDEX and BSECOM always do.
                            if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                            {
                                nInstrumentType = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                            }


                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                            {
                                // A DBNull strike is sent as 0, and so is a missing strike column
                                // below. Any value stored therefore reaches the key builders in
                                // hundredths.
                                if (System.Convert.IsDBNull(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                {
                                    nStrike = 0;
                                }
                                else
                                {
                                    // The strike is scaled by 100 before it is converted to an
                                    // int, so its fraction is kept. For example, a stored 4500.25
                                    // becomes 450025.
                                    nStrike = System.Convert.ToInt32(System.Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]) * 100);
                                }
                            }
                            else
                            {
                                nStrike = 0;
                            }

                            // The feed code falls back to a WELNORIXCode column when the NFTCODE
                            // column is absent. If neither column exists, the previous row's code
                            // is reused.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                nFtcode = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("WELNORIXCode"))
                            {
                                nFtcode = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["WELNORIXCode"]);
                            }

                            // The exchange symbol is reset to empty when its column is missing.
                            // The trading type just below is not reset, so it can carry over from
                            // an earlier row.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                            {
                                strSymbolNTrade = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL].ToString();
                            }
                            else
                            {
                                strSymbolNTrade = "";
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                            {
                                strTradingType = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();

                            }
              
                            // An empty or missing option type becomes "XX", so the key builders
                            // that take an option type never receive an empty byte array. The
                            // value is passed as ASCII bytes.
                            if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                            {
                                strOptionType = m_objDataSet.Tables[0].Rows[i]["sOptionType"].ToString();
                                if (strOptionType == "")
                                {
                                    strOptionType = "XX";
                                }

                            }
                            else
                            {
                                strOptionType = "XX";
                            }
                            // LME rows (segment 7) skip the underlying and instrument identifiers.
                            // Among the builders below, MCX uses nUnderlyingUniqueId, and NMCE
                            // uses nInstId along with its own underlying column.
                            if (nSegmentId != 7)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER))
                                {
                                    if (System.Convert.IsDBNull(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER]))
                                    {
                                        nUnderlyingUniqueId = 0;
                                    }
                                    else
                                    {
                                        nUnderlyingUniqueId = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER]);
                                    }
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NINSTRUMENT_IDENTIFIER))
                                {
                                    if (System.Convert.IsDBNull(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NINSTRUMENT_IDENTIFIER]))
                                    {
                                        nInstId = 0;
                                    }
                                    else
                                    {
                                        nInstId = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NINSTRUMENT_IDENTIFIER]);
                                    }

                                }
                            }
                            // SeriesForChart first holds the row's series. The key branches below
                            // overwrite it with a built label. The plain series remains only for
                            // segments with no key branch, LME rows whose instrument type is not 1
                            // to 3, and rows never reached because an earlier CreateKey returned
                            // -1.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                            {
                                strSeriesForChart = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SERIES].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeriesForChart;
                            }
               
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                            {
                                strSeriesForChart = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SERIES].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeriesForChart;
                            }


                            // Non-MCX segments take their expiry from 1980-01-01. If the column
                            // holds an empty string, nExpiryDate is 0.
                            if (nSegmentId != 2)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                                {
                                    strExpiry = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                    nExpiryDate = 0;
                                    if ((strExpiry != null) && (strExpiry != ""))
                                    {
                                        DateTime BaseConversionDate = new DateTime(1980, 1, 1);
                                        nExpiryDate = (int)(System.Convert.ToDateTime(strExpiry).Subtract(BaseConversionDate).TotalSeconds);
                                    }
                                }
                                else { nExpiryDate = 0; }
                            }

                            // For MCX, a FUTCOM trading type is mapped to instrument type 1. The
                            // expiry is then recomputed from the 1970 base, so the key carries the
                            // seconds that the chart handler later decodes with 1970.
                            if (nSegmentId == 2)
                            {
                                if (strTradingType == "FUTCOM")
                                {
                                    nInstrumentType = 1;
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                                {
                                    strExpiry = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                    if ((strExpiry != null) && (strExpiry != ""))
                                    {
                                        DateTime BaseConversionDate = new DateTime(1970, 1, 1);
                                        nExpiryDate = (int)(System.Convert.ToDateTime(strExpiry).Subtract(BaseConversionDate).TotalSeconds);
                                    }
                                }
                                else { nExpiryDate = 0; }

                                // Each CreateKey here returns -1 on failure and fills strKey by
                                // reference otherwise. Returning stops the loop for all remaining
                                // rows, not just this one.
                                if (-1 == CMCXFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFtcode, nUnderlyingUniqueId, nExpiryDate, nStrike, System.Text.Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                // The MCX label is "MCX", two spaces, the trimmed scrip name, a
                                // space, and the raw expiry text as read from the column. For
                                // scrip ABC with an empty expiry cell it is "MCX  ABC ".
                                strSymbolForChart = "MCX  " + strSymbol.Trim() + " " + strExpiry;
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSymbolForChart;

                            }
                            else if (nSegmentId == 9)
                            {

                                // NCDEX always uses instrument type 1. Its key builder also takes
                                // the trading type, the scrip name and the trade flag as bytes,
                                // together with the 1980-based expiry and the strike in
                                // hundredths.
                                nInstrumentType = 1;
                                if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFtcode, System.Text.Encoding.ASCII.GetBytes(strTradingType), nExpiryDate, nStrike, System.Text.Encoding.ASCII.GetBytes(strOptionType), System.Convert.ToByte(cTradeString), System.Text.Encoding.ASCII.GetBytes(strSymbol), ref strKey))
                             
                                {
                                    return;
                                }

                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                // The NCDEX label uses a single space after the exchange name,
                                // unlike the MCX and NMCE labels.
                                strSymbolForChart = "NCDEX " + strSymbol.Trim() + " " + strExpiry;
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSymbolForChart;
                            }

                            else if (nSegmentId == 69)
                            {

                                nInstrumentType = 1;
                                // The BSECOM key builder takes nScripCode, which was read in the
                                // BSECOM segment branch above, plus the trading type and scrip
                                // name as ASCII bytes.
                                if( -1 == CBSECOMMarketPictureDetail.CreateKey(nSegmentId, nInstrumentType, nFtcode, nScripCode, System.Text.Encoding.ASCII.GetBytes(strTradingType), System.Text.Encoding.ASCII.GetBytes(strSymbol), nExpiryDate, nStrike, System.Text.Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                {
                                    return;
                                }

                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                strSymbolForChart = "BSECOM " + strSymbol.Trim() + " " + strExpiry;
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSymbolForChart;
                            }
                            else if (nSegmentId == 5)
                            {

                                // A COMEX key is made only for FUTURE or OPTION rows in session 1
                                // or 2. Otherwise strKey is left empty for the row.
                                strKey = "";
                                if (strTradingType == "FUTURE" || strTradingType == "OPTION")
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSESSIONINDICATOR))
                                    {
                                        // The session indicator is read only for FUTURE or OPTION
                                        // rows. If its column is missing, the value from an
                                        // earlier row decides whether a key is built.
                                        nSessionIndicator = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSESSIONINDICATOR]);
                                    }
                                    nInstrumentType = 1;
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                    {
                                        strSymbolNTrade = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL].ToString();
                                    }
                                    if (nSessionIndicator == 2 || nSessionIndicator == 1)
                                    {
                                        if (-1 == CCOMEXFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFtcode, System.Text.Encoding.ASCII.GetBytes(strSymbolNTrade), ref strKey))
                                        {
                                            return;
                                        }
                                    }
                                }
                                // The Key cell is written for every COMEX row that reaches this
                                // line, and holds an empty string when no key was built. The chart
                                // handler would then fail to parse that row's segment id.
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;

                                string[] Key = strKey.Split('|');

                                string strTradestr = Key.Length > 3 ? Key[3].ToString() : "";
                                strTradestr = strTradestr.Substring(strTradestr.LastIndexOf(':') + 1).Replace("\\", " ");

                                // The label's last part is the trading type combo box's current
                                // text, not a value from the row. Every COMEX row gets the same
                                // suffix, for example "COMEX ABC RTH" when the combo shows RTH.
                                string strTradingType1 = m_TPTradingTypeComboBox.Text;

                                strSymbolForChart = "COMEX " + strSymbol.Trim() + " " + strTradingType1.Trim();
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSymbolForChart;

                            }
                            else if (nSegmentId == 8)
                            {
                                // NYMEX reads its session indicator from a different column
                                // constant than COMEX. It builds a key for any FUTURE or OPTION
                                // row, whatever the session value.
                                strKey = "";
                                if (strTradingType == "FUTURE" || strTradingType == "OPTION")
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                    {
                                        nSessionIndicator = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SESSIONINDICATOR]);
                                    }
                                    nInstrumentType = 1;
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                    {
                                        strSymbolNTrade = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL].ToString();
                                    }

                                        if (-1 == CNYMEXFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFtcode, System.Text.Encoding.ASCII.GetBytes(strSymbolNTrade), ref strKey))
                                        {
                                            return;
                                        }
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;

                                string[] Key = strKey.Split('|');

                                string strTradestr = Key.Length > 3 ? Key[3].ToString() : "";
                                strTradestr = strTradestr.Substring(strTradestr.LastIndexOf(':') + 1).Replace("\\", " ");

                                string strTradingType1 = m_TPTradingTypeComboBox.Text;

                                strSymbolForChart = "NYMEX " + strSymbol.Trim() + " " + strTradingType1.Trim();

                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSymbolForChart;

                            }
                            else if (nSegmentId == 7)
                            {
                                // LME keys and labels use the exchange symbol (m_strUnderlying)
                                // rather than the scrip name. The label is "LME " followed by that
                                // symbol.
                                String m_strUnderlying = "";
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                {
                                     strSymbol =  System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SSCRIP_NAME]);                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                {
                                    m_strUnderlying = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                                {
                                    String m_strInstrument = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                                {
                                    String m_strTradingType = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_STRADINGTYPE]);
                                }

                                // The instrument type picks the metal, plastic or steel key
                                // builder for 1, 2 or 3. Any other value builds no key and leaves
                                // this row's Key and SeriesForChart as they were.
                                switch (nInstrumentType)
                                {
                                    case 1:
                                        {
                                            if (-1 == CLMEMetalTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFtcode, System.Text.Encoding.ASCII.GetBytes(m_strUnderlying), ref strKey))
                                            {
                                                return;
                                            }
                                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                            strSymbolForChart = "LME " + m_strUnderlying;
                                            m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSymbolForChart;
                                        }
                                        break;
                                    case 2:
                                        {
                                            if (-1 == CLMEPlasticTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFtcode, System.Text.Encoding.ASCII.GetBytes(m_strUnderlying), ref strKey))
                                            {
                                                return;
                                            }
                                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                            strSymbolForChart = "LME " + m_strUnderlying;
                                            m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSymbolForChart;
                                        }
                                        break;
                                    case 3:
                                        {
                                            if (-1 == CLMESteelTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFtcode, System.Text.Encoding.ASCII.GetBytes(m_strUnderlying), ref strKey))
                                            {
                                                return;
                                            }
                                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                            strSymbolForChart = "LME " + m_strUnderlying;
                                            m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSymbolForChart;
                                        }
                                        break;
                                }
                            }
                            else if (nSegmentId == 15)
                            {

                                // NMCE maps FUTCOM to instrument type 1 like MCX, but encodes its
                                // expiry from 1980, which matches the NMCE case in the chart
                                // handler.
                                if (strTradingType == "FUTCOM")
                                {
                                    nInstrumentType = 1;
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                                {
                                    strExpiry = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                    if ((strExpiry != null) && (strExpiry != ""))
                                    {
                                        DateTime BaseConversionDate = new DateTime(1980, 1, 1);
                                        nExpiryDate = (int)(System.Convert.ToDateTime(strExpiry).Subtract(BaseConversionDate).TotalSeconds);
                                    }
                                }
                                else { nExpiryDate = 0; }
                                // NMCE takes its underlying id from its own column, replacing any
                                // value read from the general underlying column above. A DBNull
                                // cell gives 0.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
                                {
                                    if (System.Convert.IsDBNull(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]))
                                    {
                                        nUnderlyingUniqueId = 0;
                                    }
                                    else
                                    {
                                        nUnderlyingUniqueId = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                    }
                                }
                                // The NMCE key builder is the only one that receives nInstId. For
                                // segment 15 that value was read above from the instrument
                                // identifier column, or carried over from an earlier row if the
                                // column is absent.
                                if (-1 == CNMCEFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFtcode,nInstId, nUnderlyingUniqueId, System.Text.Encoding.ASCII.GetBytes(strSymbol), nExpiryDate, nStrike, System.Text.Encoding.ASCII.GetBytes(strOptionType), System.Convert.ToByte(cTradeString), ref strKey))
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                strSymbolForChart = "NMCE  " + strSymbol.Trim() + " " + strExpiry;
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSymbolForChart;

                            }
                        }
                    }
              
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged. The rows processed before the failure keep
                // their new keys, and later rows are left untouched.
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", e.Message, (short)CErrorType.Error);
            }
        }
        #endregion user methods

        #region userdefined events

        /// <summary>
        /// Restores the heading text box's colours from the workspace visual settings, undoing the
        /// system menu colours that the mouse-down handler applies while the heading is edited.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)CErrorType.Error);
            }
        }

        /// <summary>
        /// A click on the heading selects the whole placeholder so that typing replaces it, and
        /// switches the box to system menu colours to show it is being edited. The text is trimmed
        /// before the comparison. The constant is already upper case, so ToUpper leaves it
        /// unchanged.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Every text change is copied to m_strLabel, so that field always matches what the box
            // shows.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Enter moves focus to the body panel instead of reaching the box. Any other key clears
        /// the text first when it is exactly the placeholder, untrimmed here. Since KeyDown runs
        /// before the character is inserted, the typed key starts a fresh heading.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                m_PanelBody.Focus();
                return;
            }
            if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }
        }

        /// <summary>
        /// Keeps m_bIsLabelVisible equal to the label panel's visibility each time the menu item's
        /// check state changes, in either direction.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }


        /// <summary>
        /// Raises the chart event for the row of the first selected cell. The segment id in that
        /// row's key decides which fields are taken from the key and which cells supply the symbol.
        /// The label, however, is chosen by the exchange combo box.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid needs at least one row and more than three columns. Otherwise the
                // handler returns without raising anything.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }

                string strchartkey = "";
                string strsymbol = "";
                string m_strScripCode = "";
                string strExpiry = "";
                string strTradeString = "";
                string strTradingType = "";
                int nExpiary = 0;
                string m_strScriptype = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Only the row of the first selected cell is used. The grid's right-click
                    // handler selects the cell under the pointer, so the menu normally acts on
                    // that row.
                    int nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;

                    try
                    {
                        // A null or empty Key cell leaves strchartkey empty. Split then gives one
                        // empty field and ToInt32 throws. The inner catch logs this, and the
                        // method still goes on to raise the chart event with empty values.
                        if (m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value != null && Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value) != "")
                        {
                            strchartkey = Convert.ToString( m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value);
                        }
                        m_strScriptype = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["SeriesForChart"].Value);

                        string[] Key = strchartkey.Split('|');
                        int nexchId = 0;

                        // The switch expects field 0 of the key to be the segment id, using the
                        // same numbers as CreateChartKey's branches: 2 MCX, 5 COMEX, 7 LME, 8
                        // NYMEX, 9 NCDEX, 15 NMCE and 69 BSECOM.
                        nexchId = Convert.ToInt32(Key[0]);

                        switch (nexchId)
                        {
                            //Exch_Comex
                            case 5:

                                strsymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["SymbolForChart"].Value);

                                // Field 3 is cut to the text after its last ':', with backslashes
                                // turned into spaces. For example "A:B\C" becomes "B C". A key
                                // with fewer than four fields throws here and ends in the inner
                                // catch.
                                strTradeString = Key[3].ToString();
                                strTradeString = strTradeString.Substring(strTradeString.LastIndexOf(':') + 1).Replace("\\", " ");

                                strTradingType = m_TPTradingTypeComboBox.Text;

                                switch (strTradingType)
                                {
                                    case "ETH":
                                        strTradingType = "ETH";
                                        break;
                                    case "RTH":
                                        strTradingType = "RTH";
                                        break;
                                    default:
                                        break;
                                }

                                break;

                            //Exch_MCX
                            case 2:

                                strsymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["SymbolForChart"].Value);
                                // For MCX, field 4 holds expiry seconds from the 1970 base. They
                                // are added back to that base and written as day, short month name
                                // and year in upper case, so an offset of 86400 lands on the day
                                // after the base.
                                strExpiry = Key[4].ToString();

                                if ((strExpiry != "") || (strExpiry != null) || (strExpiry != "0"))
                                {

                                    nExpiary = Convert.ToInt32(strExpiry);

                                    // The base literal reads as the first of January whether the
                                    // current culture puts the day or the month first, so this
                                    // parse does not depend on that order.
                                    DateTime BaseConversionDate = Convert.ToDateTime("01/01/1970");
                                    BaseConversionDate = BaseConversionDate.AddSeconds(nExpiary);

                                    strExpiry = BaseConversionDate.Date.ToString("ddMMMyyyy").ToUpper();

                                }

                                break;
                            case 9:
                                strsymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["SymbolForChart"].Value);
                                // NCDEX reads its expiry seconds from field 4 but adds them to the
                                // 1980 base, matching CreateChartKey's encoding for non-MCX
                                // segments.
                                strExpiry = Key[4].ToString();

                                if ((strExpiry != "") || (strExpiry != null) || (strExpiry != "0"))
                                {

                                    nExpiary = Convert.ToInt32(strExpiry);

                                    DateTime BaseConversionDate = Convert.ToDateTime("01/01/1980");
                                    BaseConversionDate = BaseConversionDate.AddSeconds(nExpiary);

                                    strExpiry = BaseConversionDate.Date.ToString("ddMMMyyyy").ToUpper();

                                }

                                break;
                            case 69:
                                strsymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["SymbolForChart"].Value);
                                // BSECOM and NMCE keep their expiry in field 6 rather than field
                                // 4, so the index must match the field layout of their key
                                // builders.
                                strExpiry = Key[6].ToString();

                                if ((strExpiry != "") || (strExpiry != null) || (strExpiry != "0"))
                                {

                                    nExpiary = Convert.ToInt32(strExpiry);

                                    DateTime BaseConversionDate = Convert.ToDateTime("01/01/1980");
                                    BaseConversionDate = BaseConversionDate.AddSeconds(nExpiary);

                                    strExpiry = BaseConversionDate.Date.ToString("ddMMMyyyy").ToUpper();

                                }

                                break;
                            // Segments 4, 3 and 6 leave symbol, expiry and trade string empty, so
                            // any label built for them below has only its fixed prefix.
                            case 4:

                                break;
                            //Exch_Lme
                            case 7:
                                 // For LME the symbol comes from the scrip-name cell, and field 3
                                 // is kept whole, without the ':' cut that COMEX and NYMEX apply.
                                 strsymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Value);
                                strTradeString = Key[3].ToString();
                                break;

                            //Exch_Nymex
                            case 8:

                                strsymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Value);
                                strTradeString = Key[3].ToString();
                                strTradeString = strTradeString.Substring(strTradeString.LastIndexOf(':') + 1).Replace("\\", " ");

                                strTradingType = m_TPTradingTypeComboBox.Text;

                                switch (strTradingType)
                                {
                                    case "ETH":
                                        strTradingType = "ETH";
                                        break;
                                    case "RTH":
                                        strTradingType = "RTH";
                                        break;
                                    default:
                                        break;
                                }

                                break;
                                                        //Exch_Nmce
                            case 15:

                                strsymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["SymbolForChart"].Value);
                                strExpiry = Key[6].ToString();

                                if ((strExpiry != "") || (strExpiry != null) || (strExpiry != "0"))
                                {

                                    nExpiary = Convert.ToInt32(strExpiry);

                                    DateTime BaseConversionDate = Convert.ToDateTime("01/01/1980");
                                    BaseConversionDate = BaseConversionDate.AddSeconds(nExpiary);

                                    strExpiry = BaseConversionDate.Date.ToString("ddMMMyyyy").ToUpper();

                                }

                                break;
                            case 3:
                                break;
                            case 6:
                                break;
                        }

                    }
                    catch (Exception ex)
                    {
                        
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)CErrorType.Error);
                    }
                }

                // The label depends on the exchange combo box, not on the key's segment id. An
                // exchange not listed here leaves m_strScripCode empty. LME reuses the row's
                // SeriesForChart text as CreateChartKey built it.
                switch (m_TPExchangeComboBox.Text)
                {
                    case "MCX":
                        m_strScripCode = "MCX  " + strsymbol.Trim() + " " + strExpiry;

                        break;
                    case "COMEX":

                        m_strScripCode = "COMEX  " + strsymbol.Trim() + " " + strTradingType;
                        break;
                    case "NYMEX":
                        m_strScripCode = "NYMEX  " + strsymbol.Trim() + " " + strTradingType;
                        break;
                    case "NCDEX":
                        m_strScripCode = "NCDEX " + strsymbol.Trim() + " " + strExpiry;
                        break;
                    case "BSECOM":
                        m_strScripCode = "BSECOM " + strsymbol.Trim() + " " + strExpiry;
                        break;
                    case "LME":
                        m_strScripCode = m_strScriptype;
                        break;
                        case "NMCE":
                        m_strScripCode = "NMCE  " + strsymbol.Trim() + " " + strExpiry;
                        break;
                }

                // The chart request carries the form's message type and view type along with the
                // key and label. It is raised even when either of them is empty.
                fireApplychartevent(m_nMsgType, m_strViewType, strchartkey, m_strScripCode);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)CErrorType.Error);
            }
        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right click first runs the context menu's opening handler directly, with
                    // null arguments. It then selects the cell under the pointer, so the chart and
                    // time-and-sales items read that row.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    // A header hit returns -1 and is ignored, and so is a row-header click
                    // (column -1).
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)CErrorType.Error);
            }
        }


        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Left-button drags are passed to the shared mouse-move handler. The bit test also
            // matches when other buttons are held down together with the left one.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }


        /// <summary>
        /// Sends the selected row's Key to the time-and-sales view with a segment id of 0, which
        /// nothing here changes. A grid without a Key column, or an empty key, returns without
        /// action. Any exception is dropped without logging.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                int nSegmentID = 0;
                String strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value);
                    }

                }

                if (strKey == "" || strKey == null)
                {
                    return;
                }

                AttachTimeAndSalesEvent(strKey, nSegmentID);
            }
            catch (Exception)
            {
            }
        }


        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The new width is stored at the column's display position, so m_objColumnAttr is
                // indexed by display order rather than by column index. An index outside the list
                // is logged at information level instead of as an error.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)CErrorType.Information);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimizing sets m_bMinimize and clears m_bMaximize, so after this call the two flags
            // are never both true.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
                m_bMinimize = true;
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // m_bMaximize is cleared before it is tested, so each click takes the maximize path:
            // it clears the minimize flag, marks the form maximized and calls Maximise on it.
            m_bMaximize = false;

            if (!m_bMaximize)
            {
                if (m_bMinimize)
                    m_bMinimize = false;
                m_bMaximize = true;
                this.Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        #endregion userdefinedEvents Methods
    }
}
