/*
 * Builds a chart key and chart labels for each row of a commodity quote table, and manages the
 * grid's column profile and the form's window toggles. CreateChartKey walks every row of the first
 * table of m_objDataSet and picks a segment from the row's Segment text or its numeric segment
 * column. It hands the row's fields to that exchange's CreateKey and writes the results into the
 * Key, SymbolForChart and SeriesForChart columns that it adds to the same table. The
 * column-profile methods read the grid into a CUIColumnInfo, let the user edit it in a modal
 * select-fields dialog or save it, and then rebuild the grid's columns from it, adding open gap,
 * open, high and low columns when they are absent. After a rebuild, the apply handler binds the
 * same table again and hides the three chart helper columns, so CreateChartKey's output and the
 * column profile share m_objDataSet and m_objColumnInfo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;
using System.Web.Services.Protocols;
using TickerPlant_UI;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityTrends : frmUIBaseAsync
    {
        /// <summary>
        /// Fills Key, SymbolForChart and SeriesForChart for each row of table 0, then turns
        /// placeholder option types and zero-valued cells into DBNull. If any exchange key builder
        /// returns -1, the method returns at once without logging. Rows after that one get no key
        /// and are not zero-blanked, while earlier rows keep what was written to them. Any other
        /// exception, such as expiry text that cannot be parsed or a failed cast, goes to the outer
        /// catch, which logs it and also ends the pass.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                // These working values are declared once, outside the row loop. Every row has the
                // same columns, so a value whose column is missing keeps its initial value unless
                // a branch below assigns it. A value a branch assigns, such as nInstrumentType = 1
                // or strSymbol from sSymbol, then carries into the rows that follow.
                string strSegmentID = "";
                int nsegment = 0;
                int nInstrumentType = 0;
                string strScripName = "";
                int nFTCode = 0;
                int nIndexCode = 0;
                string strExpiryDate = "";
                int nsExpiryDate = 0;
                int nStrikePrice = 0;
                int nRowCount = 0;
                int nsScripCode = 0;
                string strOptionType = "";

                string strKey = "";
                char cInstrumentType = 'N';

                string strSymbol = "";
                string strSeriesForChart = "";
                string strCompanyShortName = "";
                string strCompanyName = "";
                string strTradingType = "";
                string strExchangeSymbol = "";

                m_objArrayKeyCollection.Clear();
                nRowCount = m_dgvGridView.RowCount;
                // An empty table is left untouched. The helper columns are added only when rows
                // exist, and the Contains checks stop a repeated pass from adding them a second
                // time.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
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

                    for (int nCtr = 0; nCtr < m_objDataSet.Tables[0].Rows.Count; nCtr++)
                    {
                        // SymbolForChart copies Symbol before any segment branch replaces
                        // strSymbol with the sSymbol text, so it keeps the row's own Symbol value.
                        if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                        {
                            strSymbol = (string)m_objDataSet.Tables[0].Rows[nCtr]["Symbol"].ToString();
                            m_objDataSet.Tables[0].Rows[nCtr]["SymbolForChart"] = strSymbol;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("CompanyName"))
                        {
                            strCompanyName = m_objDataSet.Tables[0].Rows[nCtr]["CompanyName"].ToString();
                        }

                        string strCompareString = strSymbol;
                        if ((strSymbol.Equals(strCompareString)) || (strCompanyName.Equals(strCompareString)))
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("Segment"))
                            {
                                strSegmentID = m_objDataSet.Tables[0].Rows[nCtr]["Segment"].ToString();
                                nsegment = 0;
                                // nsegment is reset for each row that has a Segment column, so
                                // only this row's Segment text selects a branch here. The
                                // branches are tested in order, so the first match wins.
                                if ((strSegmentID == "MCX") || (nsegment == 2))
                                {
                                    nsegment = 2;

                                    // For MCX, the expiry becomes whole seconds since the base
                                    // date built on the next line. The int cast drops any
                                    // fraction, so a time exactly one day after the base gives
                                    // 86400. Empty expiry text leaves nsExpiryDate at the value
                                    // from an earlier row.
                                    if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                    {
                                        strExpiryDate = m_objDataSet.Tables[0].Rows[nCtr]["ExpiryDate"].ToString();
                                        if (strExpiryDate != null && strExpiryDate != "")
                                        {
                                            DateTime OriginalDate = new DateTime(1970, 1, 1);
                                            nsExpiryDate = (int)(Convert.ToDateTime(strExpiryDate).Subtract(OriginalDate)).TotalSeconds;
                                        }
                                    }
                                    else
                                        nsExpiryDate = 0;

                                }
                                else if ((strSegmentID == "NSE") || (nsegment == 4))
                                {
                                    nsegment = 4;
                                }//NCDEX
                                else if ((strSegmentID == "NCDEX") || (nsegment == 9))
                                {
                                    // For NCDEX, BSECOM, COMEX and NYMEX, strSymbol is replaced by
                                    // the row's sSymbol text, which the key builder and the series
                                    // label below then use instead of Symbol.
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                    {
                                        strSymbol = m_objDataSet.Tables[0].Rows[nCtr]["sSymbol"].ToString();
                                        m_objDataSet.Tables[0].Rows[nCtr]["sSymbol"] = strSymbol;
                                    }
                                    nsegment = 9;
                                }//BSECOM
                                else if ((strSegmentID == "BSECOM") || (nsegment == 69))
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                    {
                                        strSymbol = m_objDataSet.Tables[0].Rows[nCtr]["sSymbol"].ToString();
                                        m_objDataSet.Tables[0].Rows[nCtr]["sSymbol"] = strSymbol;
                                    }
                                    nsegment = 69;
                                    // This needs an nScripCode column holding a boxed Int32. If
                                    // the column is missing or holds another type, the cast throws
                                    // and the outer catch ends the pass for every remaining row.
                                    nsScripCode = (Int32)m_objDataSet.Tables[0].Rows[nCtr]["nScripCode"];
                                }//COMEX
                                else if ((strSegmentID == "COMEX") || (nsegment == 5))
                                {
                                    nsegment = 5;
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                    {
                                        strSymbol = m_objDataSet.Tables[0].Rows[nCtr]["sSymbol"].ToString();
                                        m_objDataSet.Tables[0].Rows[nCtr]["sSymbol"] = strSymbol;
                                    }

                                }
                                 //NYMEX
                                else if ((strSegmentID == "NYMEX") || (nsegment == 8))
                                {
                                    nsegment = 8;
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                    {
                                        strSymbol = m_objDataSet.Tables[0].Rows[nCtr]["sSymbol"].ToString();
                                        m_objDataSet.Tables[0].Rows[nCtr]["sSymbol"] = strSymbol;
                                    }
                                }
                                else if ((strSegmentID == "LME") || (nsegment == 7)) //LME
                                {
                                    nsegment = 7;
                                }
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                            {
                                // A DBNull strike is read as 0, and this includes a stored 0 that
                                // the zero-blanking step at the end of this loop has already
                                // turned into DBNull. Convert.ToInt32 on a decimal rounds half to
                                // even, so a strike of 12.345 becomes 1234.5 and then 1234.
                                if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                {
                                    nStrikePrice = 0;
                                }
                                else
                                {
                                    // The strike is scaled by 100 before it is converted to an
                                    // int. For example, 250 becomes 25000.
                                    nStrikePrice = Convert.ToInt32(Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_NSTRIKE_PRICE]) * 100);
                                }
                            }
                            else
                            {
                                nStrikePrice = 0;
                            }

                            // The FT code comes from the first of the three columns that exists,
                            // in the order tested. If none of them exists, nFTCode keeps its
                            // earlier value, which is 0 at the start.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FTCODE))
                            {
                                nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_FTCODE]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_NFTCODE]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("WELNORIXCode"))
                            {
                                nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nCtr]["WELNORIXCode"]);
                            }


                            // When the numeric segment column exists, it overrides the number
                            // chosen from the Segment text above, and this number alone selects
                            // the key builder below. For example, Segment text MCX with a numeric
                            // value of 9 goes to the NCDEX builder.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                            {
                                nsegment = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_NSEGMENTID]);
                            }

                            // The instrument type read here is what the MCX and LME builders
                            // receive, unless a segment branch below sets it to 1.
                            if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                            {
                                nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nCtr]["nInstrumentType"]);
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                            {
                                strExchangeSymbol = m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_SEXCHANGE_SYMBOL].ToString();
                            }
                            else
                                strExchangeSymbol = "";

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                            {
                                // The instrument name is compared with FUTCOM and FAO below, and
                                // it is passed as ASCII bytes to the NCDEX and BSECOM builders.
                                strScripName = m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                            }


                            //------------------------------------------------------
                            // sOPTION TYPE

                            if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                            {
                                bool bIsOptType = m_objDataSet.Tables[0].Columns.Contains("sOptionType");
                                // An empty option type, or a table with no sOptionType column, is
                                // passed to the key builders as the placeholder XX. The step after
                                // the segment block turns a stored XX back into DBNull.
                                strOptionType = m_objDataSet.Tables[0].Rows[nCtr]["sOptionType"].ToString();

                                if (strOptionType == "")
                                {
                                    strOptionType = "XX";
                                }
                            }
                            else
                            {
                                strOptionType = "XX";
                            }

                            //-----------------------------------------------------


                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_IDENTIFIER_OF_UNDERLYING))
                            {
                                // Of the key builders called below, only the MCX builder takes the
                                // underlying identifier.
                                nIndexCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_IDENTIFIER_OF_UNDERLYING]);
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER))
                            {
                                int nInstrumentIdentifier = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER]);
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                            {
                                // SeriesForChart starts as the series text. Each segment branch
                                // below writes its own label over it, so only rows that reach no
                                // key branch keep this value.
                                strCompanyShortName = m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_SERIES].ToString();
                                m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strCompanyShortName;
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                            {
                                strCompanyShortName = m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_SERIES].ToString();
                                m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strCompanyShortName;
                            }

                            // Expiry is worked out again here from the final segment number. Rows
                            // that are not MCX count seconds from a later base date than MCX rows,
                            // and they reset to 0 first, so empty expiry text gives 0 rather than
                            // an earlier row's value. MCX rows keep the earlier base date, and
                            // empty text keeps the previous value.
                            if (nsegment != 2)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    strExpiryDate = m_objDataSet.Tables[0].Rows[nCtr]["ExpiryDate"].ToString();
                                    nsExpiryDate = 0;
                                    if (strExpiryDate != null && strExpiryDate != "")
                                    {
                                        DateTime OriginalDate = new DateTime(1980, 1, 1);
                                        nsExpiryDate = (int)(Convert.ToDateTime(strExpiryDate).Subtract(OriginalDate)).TotalSeconds;
                                    }
                                }
                                else
                                    nsExpiryDate = 0;
                            }
                            else
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    strExpiryDate = m_objDataSet.Tables[0].Rows[nCtr]["ExpiryDate"].ToString();
                                    if (strExpiryDate != null && strExpiryDate != "")
                                    {
                                        DateTime OriginalDate = new DateTime(1970, 1, 1);
                                        nsExpiryDate = (int)(Convert.ToDateTime(strExpiryDate).Subtract(OriginalDate)).TotalSeconds;
                                    }
                                }
                                else
                                    nsExpiryDate = 0;
                            }

                            cInstrumentType = 'N';
                            // Each segment branch builds the key, writes it to Key and writes a
                            // label to SeriesForChart. Segment 4, and any number without a branch,
                            // gets no key here and keeps the series text set above.
                            // cInstrumentType is reset to N for every row before the branches run.
                            if (nsegment == 2)
                            {
                                // An MCX row named FUTCOM is keyed with instrument type 1. Any
                                // other name keeps the type from the nInstrumentType column or
                                // from an earlier row.
                                if (strScripName == "FUTCOM")
                                {

                                    nInstrumentType = 1;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    strExpiryDate = m_objDataSet.Tables[0].Rows[nCtr]["ExpiryDate"].ToString();
                                    if (strExpiryDate != null && strExpiryDate != "")
                                    {
                                        DateTime OriginalDate = new DateTime(1970, 1, 1);
                                        nsExpiryDate = (int)(Convert.ToDateTime(strExpiryDate).Subtract(OriginalDate)).TotalSeconds;
                                    }
                                }
                                else
                                    nsExpiryDate = 0;

                                // The MCX builder takes the numeric fields, the expiry seconds,
                                // the strike scaled by 100 and the ASCII bytes of the option type.
                                // A result of -1 ends the whole pass.
                                if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nsegment, nInstrumentType, nFTCode,
                                                                                nIndexCode, nsExpiryDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[nCtr]["Key"] = strKey;
                                // For example, symbol " GOLD " with expiry text E gives "MCX  GOLD
                                // E". There are two spaces after MCX, and the expiry is the raw
                                // text, not the seconds value.
                                strSeriesForChart = "MCX  " + strSymbol.Trim() + " " + strExpiryDate;
                                m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strSeriesForChart;
                            }
                            else if (nsegment == 9)
                            {
                                // NCDEX keys always use instrument type 1 and the byte of N as the
                                // instrument-type character. They also take the instrument name
                                // and symbol as ASCII bytes.
                                nInstrumentType = 1;

                                if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nsegment, nInstrumentType, nFTCode,
                                                                                 Encoding.ASCII.GetBytes(strScripName), nsExpiryDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), Convert.ToByte(cInstrumentType), Encoding.ASCII.GetBytes(strSymbol), ref strKey))
                                {
                                    return;
                                }

                                m_objDataSet.Tables[0].Rows[nCtr]["Key"] = strKey;
                                strSeriesForChart = "NCDEX " + strSymbol.Trim() + " " + strExpiryDate;
                                m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strSeriesForChart;

                            }
                            else if (nsegment == 69)
                            {
                                nInstrumentType = 1;

                                // The BSECOM builder is the only one that takes the scrip code
                                // read from nScripCode, together with the instrument name and the
                                // symbol bytes.
                                if (-1 == TickerPlant_BSECOM.CBSECOMMarketPictureDetail.CreateKey(nsegment, nInstrumentType, nFTCode, nsScripCode,
                                                                                 Encoding.ASCII.GetBytes(strScripName), Encoding.ASCII.GetBytes(strSymbol), nsExpiryDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                {
                                    return;
                                }

                                m_objDataSet.Tables[0].Rows[nCtr]["Key"] = strKey;
                                strSeriesForChart = "BSECOM " + strSymbol.Trim() + " " + strExpiryDate;
                                m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strSeriesForChart;
                            }
                            else if (nsegment == 5)
                            {
                                strKey = "";
                                // Only rows whose instrument name is FAO can build a key. For
                                // those rows, the exchange symbol is taken again from the Symbol
                                // column, which is the text passed to the builder as bytes.
                                if (strScripName == "FAO")
                                {
                                    // The session indicator defaults to 0 when its column is
                                    // absent. That leaves the key empty, because only values 1 and
                                    // 2 call the builder.
                                    int nSessionIndicator = 0;
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                    {
                                        nSessionIndicator = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_SESSIONINDICATOR]);
                                    }
                                    nInstrumentType = 1;
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {
                                        strExchangeSymbol = m_objDataSet.Tables[0].Rows[nCtr]["Symbol"].ToString();
                                    }

                                    if ((nSessionIndicator == 2) || (nSessionIndicator == 1))
                                    {

                                        if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(nsegment, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(strExchangeSymbol),
                                                                                       ref strKey))
                                        {
                                            return;
                                        }
                                    }
                                }
                                // A new key is built only for FAO rows whose session indicator is
                                // 1 or 2. Otherwise strKey is empty, and an empty key is written here.
                                m_objDataSet.Tables[0].Rows[nCtr]["Key"] = strKey;
                                // The label's expiry part is the fourth '|' field of the key, cut
                                // after its last ':' with each backslash turned into a space. For
                                // example, a fourth field X:AB\CD gives AB CD. With an empty key,
                                // Split returns one element, strExpTemp is empty, LastIndexOf
                                // returns -1 and Substring(0) keeps it empty, so the label is
                                // still built.
                                string[] strText = strKey.Split('|');
                                string strExpTemp = (strText.Length > 3) ? strText[3].ToString() : "";
                                strExpTemp = strExpTemp.Substring(strExpTemp.LastIndexOf(':') + 1).Replace("\\", " ");
                                // The label ends with whatever the trading-type combo box shows at
                                // the time of this pass, not a value from the row.
                                string strTradingTypeComboBox = m_TPcomboBoxTradingTypePanelTrading.Text;
                                strSeriesForChart = "NYMEX " + strSymbol.Trim() + " " + strExpTemp.Trim() + " " + strTradingTypeComboBox.Trim();
                                m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strSeriesForChart;
                            }
                            else if (nsegment == 8)
                            {
                                strKey = "";
                                // This follows the same rule as the segment 5 branch. Only FAO
                                // rows with session indicator 1 or 2 get a key from the NYMEX
                                // builder, and every other row here gets an empty Key.
                                if (strScripName == "FAO")
                                {
                                    int nSessionIndicator = 0;
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                    {
                                        nSessionIndicator = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_SESSIONINDICATOR]);
                                    }
                                    nInstrumentType = 1;
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {
                                        strExchangeSymbol = m_objDataSet.Tables[0].Rows[nCtr]["Symbol"].ToString();
                                    }

                                    if ((nSessionIndicator == 2) || (nSessionIndicator == 1))
                                    {
                                        if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(nsegment, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(strExchangeSymbol),
                                                                                       ref strKey))
                                        {
                                            return;
                                        }
                                    }
                                }
                                m_objDataSet.Tables[0].Rows[nCtr]["Key"] = strKey;
                                // The parsing is the same as above: the fourth '|' field, cut
                                // after its last ':', with backslashes turned into spaces. It is
                                // empty when the key has fewer than four fields.
                                string[] strText = strKey.Split('|');
                                string strExpTemp = (strText.Length > 3) ? strText[3].ToString() : "";
                                strExpTemp = strExpTemp.Substring(strExpTemp.LastIndexOf(':') + 1).Replace("\\", " ");
                                string strTradingTypeComboBox = m_TPcomboBoxTradingTypePanelTrading.Text;
                                strSeriesForChart = "NYMEX " + strSymbol.Trim() + " " + strExpTemp.Trim() + " " + strTradingTypeComboBox.Trim();
                                m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strSeriesForChart;
                            }
                            else if (nsegment == 7)
                            {

                                // The description starts empty on each LME row, so when its column
                                // is absent the metal and steel labels read just "LME ". The name
                                // and instrument variables are replaced from the LME columns, and
                                // these values carry into later rows.
                                string strDescription = "";
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                {
                                    strCompanyName = Convert.ToString(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_SSCRIP_NAME]);
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                                {
                                    strDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION]);
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                                {
                                    strScripName = Convert.ToString(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_SINSTRUMENT]);
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                                {
                                    strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[nCtr][TERMINAL_COLUMN_STRADINGTYPE]);
                                }
                                // Instrument types 1, 2 and 3 choose the metal, plastic and steel
                                // key builders, each keyed by the exchange symbol bytes. Any other
                                // value matches no case, so Key is not written for that row, and
                                // SeriesForChart keeps the series text.
                                switch (nInstrumentType)
                                {
                                    case 1:
                                        {
                                            //Metal Futures

                                            if (-1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(nsegment, nInstrumentType, nFTCode,
                                                                                 Encoding.ASCII.GetBytes(strExchangeSymbol), ref strKey))
                                            {
                                                return;
                                            }
                                            m_objDataSet.Tables[0].Rows[nCtr]["Key"] = strKey;

                                            strSeriesForChart = "LME " + strDescription;
                                            m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strSeriesForChart;
                                            break;
                                        }
                                    case 2:
                                        {
                                            //Plastic Futures

                                            if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(nsegment, nInstrumentType, nFTCode,
                                                                                          Encoding.ASCII.GetBytes(strExchangeSymbol), ref strKey))
                                            {
                                                return;
                                            }
                                            m_objDataSet.Tables[0].Rows[nCtr]["Key"] = strKey;

                                            // Unlike the metal and steel labels, which use the
                                            // description, the plastic label is built from the
                                            // trimmed symbol followed by the exchange symbol.
                                            strSeriesForChart = "LME " + strSymbol.Trim() + " " + strExchangeSymbol;
                                            m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strSeriesForChart;
                                            break;
                                        }
                                    case 3:
                                        {
                                            //Steel Futures

                                            if (-1 == TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey(nsegment, nInstrumentType, nFTCode,
                                                                                 Encoding.ASCII.GetBytes(strExchangeSymbol), ref strKey))
                                            {
                                                return;
                                            }
                                            m_objDataSet.Tables[0].Rows[nCtr]["Key"] = strKey;

                                            strSeriesForChart = strSeriesForChart = "LME " + strDescription;
                                            m_objDataSet.Tables[0].Rows[nCtr]["SeriesForChart"] = strSeriesForChart;
                                            break;
                                        }
                                }

                            }
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                        {
                            // This runs for every row after its key is built, so the XX
                            // placeholder reaches the key builders but is stored back as DBNull,
                            // in upper or lower case, and the grid shows an empty option type.
                            if ((Convert.ToString(m_objDataSet.Tables[0].Rows[nCtr]["sOptionType"]) == "XX") || (Convert.ToString(m_objDataSet.Tables[0].Rows[nCtr]["sOptionType"]) == "xx"))
                            {
                                m_objDataSet.Tables[0].Rows[nCtr]["sOptionType"] = DBNull.Value;
                            }
                        }
                        // Blank out every column of the row that holds a zero value
                        for (Int32 nCnt = 0; nCnt < m_objDataSet.Tables[0].Columns.Count; nCnt++)
                        {
                            try
                            {
                                // A cell that Convert.ToDecimal cannot read, such as DBNull or
                                // non-numeric text, throws, and the empty catch skips it. Numeric
                                // text also counts, so a string value of 0.00 is cleared too,
                                // while text keys and labels are left as they are.
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nCtr][nCnt]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[nCtr][nCnt] = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged under the method name. The row loop does not resume, so
                // later rows stay as they were.
                CErrorLog.WriteLog(this.m_strFormName, "CreateChartKey()", ex.Message, eLogLevel.LOG_HIGH);
            }
        }

        /// <summary>
        /// Stops m_objTimer when the form closes.
        /// </summary>
        public void CFrmCommodityTrends_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objTimer.Stop();

        }

        /// <summary>
        /// Checking the item detaches the form from its MDI parent and floats it. Unchecking it
        /// moves the form back to the location saved when it was floated.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The location is stored before the form leaves its MDI parent, so the uncheck
                // branch has a position to restore. m_bIsFloatWindow records the current mode.
                m_pointFormLocation = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_pointFormLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            // The title is shown from Tag's text, so Tag must be set. ToString on a null Tag
            // throws, and this handler has no catch.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Size is reset to m_sizeForm after either branch, so the stored size is applied again
            // whenever the title bar is shown or hidden.
            Size = m_sizeForm;
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            // m_bIsHeaderVisible always matches the header panel's visibility after this handler
            // runs.
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// Rebuilds the grid's columns from the given profile, then adds open gap, open, high and
        /// low when the profile lacks them, and records those additions in m_objColumnInfo. Any
        /// exception, such as the attribute array having no room for an extra column, is logged and
        /// ends the rebuild early.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is cleared first, so the columns are numbered from 0 in profile order,
                // and index i in the loop below refers to the column added in that iteration.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;  // restricting grid to auto generate new columns from data source
                int i = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;

                for (i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // Add the Column Headers
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    // Each entry's ASCII name is both the grid column name and its
                    // DataPropertyName, so the column binds to the DataTable column of that name
                    // once DataSource is set. The width and alignments come from the same entry.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;


                    // This is used to set the Alingment for the Cell values.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // This is used to set the Alingment for the Column Header.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // Disable Sorting for all the Columns if m_bIsSortingAllowed false
                    if (!m_bIsSortingAllowed)
                    {
                        // Columns[i] is the column just added, because the grid was emptied above
                        // and columns are added in order.
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }//end if
                }//end for

                // if Open gap percent is not present then add the Col and also add the Srorting
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                {
                    // After the loop, i equals the selected count, so each missing fixed column is
                    // recorded at the next free slot of m_objColumnAttr, and i then advances.
                    // These writes go to m_objColumnInfo, which is the same object as
                    // f_objColumnInfo when the apply handler calls this method, because that
                    // handler assigns it first.
                    m_objColumnInfo.m_objColumnAttr[i].m_btName =
                    Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NOPEN_GAP); ;

                    m_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1181;

                    m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName =
                        Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP); ;

                    m_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;

                    // The profile's position table records index i for the open gap column.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPEN_GAP = i;

                    m_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;

                    i++;

                    // Add the Column Headers
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_NOPEN_GAP, TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].DataPropertyName = TERMINAL_COLUMN_NOPEN_GAP;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Width = 80;

                    // This is used to set the Alingment for the Cell values.
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // This is used to set the Alingment for the Column Header.
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // Disable Sorting for all the Columns if m_bIsSortingAllowed false
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }//end if
                }

                // Open, high and low go through the same steps: record the attributes at slot i,
                // store the position, advance i, add the grid column with width 80 and right
                // alignment, and block sorting when m_bIsSortingAllowed is false.
                if (!m_dgvGridView.Columns.Contains("OpenPrice"))
                {
                    m_objColumnInfo.m_objColumnAttr[i].m_btName =
                        Encoding.ASCII.GetBytes("OpenPrice");

                    m_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1017;

                    m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName =
                        Encoding.ASCII.GetBytes("Open"); ;

                    m_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;

                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPEN_PRICE = i;

                    m_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;

                    i++;

                    m_dgvGridView.Columns.Add("OpenPrice", "Open");
                    m_dgvGridView.Columns["OpenPrice"].DataPropertyName = "OpenPrice";
                    m_dgvGridView.Columns["OpenPrice"].Width = 80;

                    // This is used to set the Alingment for the Cell values.
                    m_dgvGridView.Columns["OpenPrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // This is used to set the Alingment for the Column Header.
                    m_dgvGridView.Columns["OpenPrice"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // Disable Sorting for all the Columns if m_bIsSortingAllowed false
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns["OpenPrice"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                if (!m_dgvGridView.Columns.Contains("nHighPrice"))
                {
                    m_objColumnInfo.m_objColumnAttr[i].m_btName =
                        Encoding.ASCII.GetBytes("nHighPrice");

                    m_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1021;

                    m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName =
                        Encoding.ASCII.GetBytes("High"); ;

                    m_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;

                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_HIGH_PRICE = i;

                    m_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;

                    i++;

                    m_dgvGridView.Columns.Add("nHighPrice", "High");
                    m_dgvGridView.Columns["nHighPrice"].DataPropertyName = "nHighPrice";
                    m_dgvGridView.Columns["nHighPrice"].Width = 80;

                    // This is used to set the Alingment for the Cell values.
                    m_dgvGridView.Columns["nHighPrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // This is used to set the Alingment for the Column Header.
                    m_dgvGridView.Columns["nHighPrice"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // Disable Sorting for all the Columns if m_bIsSortingAllowed false
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns["nHighPrice"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                if (!m_dgvGridView.Columns.Contains("nLowPrice"))
                {
                    m_objColumnInfo.m_objColumnAttr[i].m_btName =
                        Encoding.ASCII.GetBytes("nLowPrice");

                    m_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1022;

                    m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName =
                        Encoding.ASCII.GetBytes("Low"); ;

                    m_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;

                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_LOW_PRICE = i;

                    m_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;

                    i++;

                    m_dgvGridView.Columns.Add("nLowPrice", "Low");
                    m_dgvGridView.Columns["nLowPrice"].DataPropertyName = "nLowPrice";
                    m_dgvGridView.Columns["nLowPrice"].Width = 80;

                    // This is used to set the Alingment for the Cell values.
                    m_dgvGridView.Columns["nLowPrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // This is used to set the Alingment for the Column Header.
                    m_dgvGridView.Columns["nLowPrice"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // Disable Sorting for all the Columns if m_bIsSortingAllowed false
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns["nLowPrice"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // The selected count now includes the added columns. For example, five selected
                // columns with none of the four fixed columns present put them at slots 5, 6, 7
                // and 8, and the count becomes 9. A later call finds them in the profile and does
                // not add them again.
                m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = i;
            }
            catch (Exception ex)
            {
                // The error is logged under the method name. Columns added before the failure stay
                // in the grid, and the selected count is not updated.
                CErrorLog.WriteLog(this.m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, eLogLevel.LOG_HIGH);
            }
        }

        /// <summary>
        /// Opens the select-fields dialog from the grid's current columns, with the default profile
        /// for this form as the alternative.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            CUIColumnInfo UpdatedColumnInfo = new CUIColumnInfo();

            // The profile is filled from m_dgvGridView as it is now, so the dialog starts from the
            // columns currently on screen rather than from the last saved profile.
            FillColumnProfile(m_dgvGridView, ref UpdatedColumnInfo);

            // Copy the updated columns into the Current ColumInfo for Smooth Transistion into Select Fields
            m_objColumnInfo = UpdatedColumnInfo;

            // Need a default Profile to load up the columns the current or default is given.

            CUIColumnInfo DefaultColumnInfo = new CUIColumnInfo();
            // The default profile is looked up by this form's Name, which is also the key the save
            // handler writes under.
            ReturnDefaultProfile(ref DefaultColumnInfo, this.Name);

            // A new dialog is created on each click, and its apply event is subscribed before
            // ShowDialog, so the apply handler can run while the modal dialog is open. The dialog
            // is disposed once it closes.
            m_objFrmUISelectFields = new CFrmUISelectFields(DefaultColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields +=
                new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Captures the grid's current columns into m_objColumnInfo and writes them to the XML
        /// settings under this form's Name, then tells the user with a top-most message box.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            CUIColumnInfo UpdatedColumnInfo = new CUIColumnInfo();

            FillColumnProfile(m_dgvGridView, ref UpdatedColumnInfo);

            // Copy the updated columns into the Current ColumInfo for Smooth Transistion into Select Fields
            m_objColumnInfo = UpdatedColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Applies the profile chosen in the dialog. It stores the profile, rebuilds the grid
        /// columns, binds table 0 again and then hides the chart helper columns.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_objColumnInfo = f_objColumnInfo;

            // The columns are rebuilt before DataSource is set. Because auto-generation is turned
            // off there, binding the table adds no extra columns.
            UpdateColumnProfileInGridView(m_objColumnInfo);

            if (m_objDataSet != null)
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    // SetZeroToBlank runs only after binding, and only when a DataSet with at
                    // least one table exists.
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    SetZeroToBlank();
                }
            }

            // Key, SymbolForChart and SeriesForChart are the helper columns CreateChartKey adds.
            // They appear in the grid only if the profile lists them, and they are hidden when
            // present.
            if (m_dgvGridView.Columns.Contains("Key"))
            {
                m_dgvGridView.Columns["Key"].Visible = false;
            }

            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }

            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
            {
                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }
        }
    }
}
