/*
 * Builds per-row chart keys and chart labels for the commodity statistics form, and handles the
 * heading text box, grid mouse and key events, and the export of keys to a market watch.
 * CreateChartKey walks the first table of m_objDataSet. It picks an exchange from the exchange
 * combo's text and passes row fields to that exchange's CreateKey helper. The result goes into
 * added Key, SymbolForChart and SeriesForChart columns, and distinct keys are collected in
 * m_objKeyArrayList. The export menu handler sends that same list onward, so CreateChartKey must
 * have run over the current data before an export yields keys. The label handlers share m_strLabel
 * and m_bIsLabelVisible with the rest of the form, and the grid handlers route right clicks, left
 * drags and F6 to other members of the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_CCIL;
using ZedGraph;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;


using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_NMCE;






namespace TickerPlant_UI
{
    public partial class CFrmCommodityMarketStatistics : frmUIBaseAsync
    {
        #region Commodity Chart

        /// <summary>
        /// Rebuilds the Key, SymbolForChart and SeriesForChart values for every row of the first
        /// table and refills the export key list. Any exception, including a conversion failure on
        /// one row, stops the whole pass and is only logged, so rows after the failing one keep
        /// whatever helper values they already had.
        /// </summary>
        void CreateChartKey()
        {
            // Tables[0] is read below without further checks, so a data set with no tables ends
            // here, before the key lists are cleared, and the keys of the previous pass stay in
            // the export list.
            if (m_objDataSet.Tables.Count <= 0)
            {
                return;
            }
            try
            {
                // These working values are declared once, outside the row loop, so a value set for
                // one row stays for the next row unless that row's path assigns it again; for
                // example f_nInst_Type becomes 1 on the first FUTCOM row and remains 1 for later
                // rows.
                string strExchange = "";
                int f_nType = 0;
                int f_nInst_Type = 0;
                string f_strSymbol = "";
                string f_strInstrumentName = "";
                int f_nToken = 0;
                int f_nExpiry_Date = 0;
                int f_nStrike_Price = 0;
                string f_strOption_Type = "";
                string f_strSeries = "";
                string f_strExpiry_Date_ = "";
                int f_nInstrumentIdentifier = 0;
                int f_nIdetifierunderlying = 0;
                string f_MUniqueidentifier = "";
                int f_nMUniqueIdentifier = 0;

                // This 'N' is converted to a byte and passed to the NMCE and NCDEX key builders;
                // nothing in this method changes it.
                char f_nOptionTypeIUnderlying = 'N';
                string f_strKey = "";
                string f_strSymbolForChart = "";
                string f_strSeriesChart = "";

                // Both collections are cleared before the rows are read so keys from an earlier
                // load do not remain; m_objKeyArrayList is the list that the market watch export
                // sends.
                m_objArrayKeyCollection.Clear();
                m_objKeyArrayList.Clear();

                // With an empty first table only the else branch at the end runs, which resets the
                // symbol combo selection.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // The three helper columns are added once, as string columns; later calls find
                    // them present and overwrite their values row by row.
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
                    // Each row goes through the same steps: read the symbol and exchange type,
                    // read the fields shared by all exchanges, run the exchange branch that builds
                    // the key and series label, then clear zero-valued cells.
                    for (int nRowIndex = 0; nRowIndex < m_objDataSet.Tables[0].Rows.Count; nRowIndex++)
                    {
                        // SymbolForChart takes the contract code only when the cell is not DBNull;
                        // on a DBNull cell f_strSymbolForChart keeps the previous row's text and
                        // that text is used in this row's label.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SCONTRACT_CODE))
                        {
                            if (m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SCONTRACT_CODE] != System.DBNull.Value)
                            {
                                f_strSymbolForChart = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SCONTRACT_CODE]);
                                if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                                {
                                    m_objDataSet.Tables[0].Rows[nRowIndex]["SymbolForChart"] = f_strSymbolForChart;
                                }
                            }
                        }
                        // f_strSymbol is read even when the cell is DBNull, which Convert.ToString
                        // turns into an empty string.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SCONTRACT_CODE))
                        {
                            f_strSymbol = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SCONTRACT_CODE]);
                        }
                        // VarSymbol is copied from f_strSymbol just above, so this condition holds
                        // for every row and the exchange type is read from the combo each time.
                        string VarSymbol = f_strSymbol;
                        if (f_strSymbolForChart.Equals(VarSymbol) || f_strSymbol.Equals(VarSymbol))
                        {
                            // The exchange comes from the combo box text, not from the row, so
                            // every row in one pass gets the same f_nType. Text that matches none
                            // of these names leaves f_nType at its earlier value, 0 on the first
                            // row, and the row reaches the final else branch only if that value
                            // equals none of the types tested below.
                            strExchange = m_TPComboBoxExchange.Text;

                            if (strExchange == "MCX")
                            {
                                f_nType = (int)EnumTPILLMCXExchangeType.MCX_EXCHANGE_TYPE;
                            }
                            else if (strExchange == "NMCE")
                            {
                                f_nType = (int)EnumTPILLNMCEExchangeType.NMCE_EXCHANGE_TYPE;
                            }
                            else if (strExchange == "NCDEX")
                            {
                                f_nType = (int)EnumTPILLNCDEXExchangeType.NCDEX_EXCHANGE_TYPE;
                            }
                            else if (strExchange == "BSECOM")
                            {
                                f_nType = (int)EnumTPILLBSECOMExchangeType.BSECOM_EXCHANGE_TYPE;
                            }
                            else if (strExchange == "SMX")
                            {
                                f_nType = (int)EnumExchangeType.SMX_EXCHANGE_TYPE;
                            }
                            else if (strExchange == "LIFFE")
                            {
                                f_nType = (int)EnumTPILLLIFFEExchangeType.LIFFE_EXCHANGE_TYPE;
                            }
                            else if (strExchange == "ACE")
                            {
                                f_nType = (int)EnumTPILLACEExchangeType.ACE_EXCHANGE_TYPE;
                            }
                            else if (strExchange == "COMEX")
                            {
                                f_nType = (int)EnumTPILLCOMEXExchangeType.COMEX_EXCHANGE_TYPE;
                            }
                            else if (strExchange == "NYMEX")
                            {
                                f_nType = (int)EnumTPILLNYMEXExchangeType.NYMEX_EXCHANGE_TYPE;
                            }
                        }

                        // The token comes from the NFTCODE column, or from TPILCode when that
                        // column is absent. A DBNull value makes Convert.ToInt32 throw and ends
                        // the pass through the outer catch, and with neither column the previous
                        // row's token is kept.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            f_nToken = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_NFTCODE]);
                        }
                        else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                        {
                            f_nToken = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex]["TPILCode"]);
                        }


                        // For the underlying identifier, a DBNull cell keeps the previous row's
                        // value, while a missing column sets it to 0.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
                        {
                            if (m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING] != System.DBNull.Value)
                            {

                                f_nIdetifierunderlying = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);

                            }
                        }
                        else
                        {
                            f_nIdetifierunderlying = 0;
                        }

                        // SMX replaces the underlying identifier with the underlying unique
                        // identifier column. When sProductSymbol holds a value, SMX also takes its
                        // chart symbol from that column, overwriting the contract code written
                        // into SymbolForChart above.
                        if (f_nType == (int)EnumExchangeType.SMX_EXCHANGE_TYPE)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER))
                            {
                                if (m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER] != System.DBNull.Value)
                                {
                                    f_nIdetifierunderlying = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER]);
                                }
                            }
                            else
                            {
                                f_nIdetifierunderlying = 0;
                            }

                            // VarSymbol is again copied from f_strSymbol, so the product symbol
                            // step below runs for every SMX row.
                            VarSymbol = f_strSymbol;
                            if (f_strSymbol.Equals(VarSymbol))
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("sProductSymbol") && m_objDataSet.Tables[0].Rows[nRowIndex]["sProductSymbol"] != System.DBNull.Value)
                                {
                                    f_strSymbolForChart = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sProductSymbol"]);
                                    if (m_objDataSet.Tables[0].Columns.Contains("sProductSymbol"))
                                    {
                                        m_objDataSet.Tables[0].Rows[nRowIndex]["SymbolForChart"] = f_strSymbolForChart;
                                    }
                                }
                            }
                        }
                        // The strike price is scaled by 100 after conversion to int, so a strike
                        // of 2500 becomes 250000; a DBNull cell or a missing column gives 0.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                        {
                            if (System.Convert.IsDBNull(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                            {
                                f_nStrike_Price = 0;
                            }
                            else
                            {
                                f_nStrike_Price = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                f_nStrike_Price *= 100;
                            }
                        }
                        else
                        {
                            f_nStrike_Price = 0;
                        }


                        // An absent column, an empty cell or DBNull, which converts to an empty
                        // string, all give the option type "XX". Every key builder therefore
                        // receives a non-empty option type array.
                        if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                            {
                                f_strOption_Type = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sOptionType"]);
                                if (f_strOption_Type == "")
                                {
                                    f_strOption_Type = "XX";
                                }
                            }
                            else
                            {
                                f_strOption_Type = "XX";
                            }
                        }
                        else
                        {
                            f_strOption_Type = "XX";
                        }

                        // The expiry text is read here for every exchange and read again inside
                        // several branches; the text itself, not the seconds value, goes into the
                        // series label.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                        {
                            f_strExpiry_Date_ = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                        {
                            f_strInstrumentName = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SINSTRUMENT_NAME]);
                        }
                        // SeriesForChart first gets the raw series. The exchange branches below
                        // overwrite it with their own label, so the raw series stays only for rows
                        // that reach the final else branch.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSERIES))
                        {
                            f_strSeries = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SSERIES]);
                            if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = f_strSeries;
                            }
                        }
                        // Convert.ToInt32 on a DBNull instrument identifier throws and ends the
                        // pass; a missing column keeps the previous row's value.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER))
                        {
                            f_nInstrumentIdentifier = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER]);
                        }

                        // This is read with ToString, so a DBNull cell gives an empty string; of
                        // the key builders below, only ACE receives it.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_MUNIQUE_IDENTIFIER))
                        {
                            f_MUniqueidentifier = m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_MUNIQUE_IDENTIFIER].ToString();
                        }
                        // NMCE reads its instrument identifier from a differently named column and
                        // takes the underlying identifier from the unique identifier column,
                        // replacing the values read above; a missing unique identifier column sets
                        // it to 0.
                        if (f_nType == (int)EnumTPILLNMCEExchangeType.NMCE_EXCHANGE_TYPE)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NINSTRUMENT_IDENTIFIER))
                            {
                                f_nInstrumentIdentifier = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_NINSTRUMENT_IDENTIFIER]);

                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER))
                            {
                                if (m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER] != System.DBNull.Value)
                                {
                                    f_nIdetifierunderlying = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER]);
                                }
                            }
                            else
                            {
                                f_nIdetifierunderlying = 0;
                            }
                        }



                        // MCX keys use the token, underlying identifier, expiry seconds, scaled
                        // strike and option type. Instrument type becomes 1 only for FUTCOM; any
                        // other name leaves the value from an earlier row, or 0 if no row set it.
                        if (f_nType == (int)EnumTPILLMCXExchangeType.MCX_EXCHANGE_TYPE)
                        {
                            if (f_strInstrumentName == "FUTCOM")
                            {
                                f_nInst_Type = 1;
                            }
                            // MCX uses 0 seconds both when the expiry column is missing and when
                            // its text is empty.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                            {
                                f_strExpiry_Date_ = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_]);

                                // Expiry seconds are counted from the base built on the next line,
                                // which for MCX lies earlier than the base the other branches use.
                                // Convert.ToDateTime parses the text with the current culture, and
                                // the int cast drops fractional seconds, so an expiry exactly one
                                // day after the base gives 86400.
                                if (f_strExpiry_Date_ != null && f_strExpiry_Date_ != "")
                                {
                                    System.DateTime etTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
                                    System.DateTime expTime = System.Convert.ToDateTime(f_strExpiry_Date_);
                                    f_nExpiry_Date = (int)((expTime - etTime).TotalSeconds);
                                }
                                else
                                {
                                    f_nExpiry_Date = 0;
                                }
                            }


                            else
                            {
                                f_nExpiry_Date = 0;
                            }
                            // A return value of -1 from the key builder ends the whole method.
                            // Later rows get no key, and the symbol combo selection at the end is
                            // skipped.
                            if (-1 == CMCXFAOTouchlineDetail.CreateKey(f_nType,
                            f_nInst_Type,
                            f_nToken,
                            f_nIdetifierunderlying,
                            f_nExpiry_Date,
                            f_nStrike_Price,
                            Encoding.ASCII.GetBytes(f_strOption_Type),
                            ref f_strKey))
                            {
                                return;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                // The Key cell is written only after CreateKey succeeded; it holds
                                // whatever string the builder placed in f_strKey.
                                m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = f_strKey;
                            }
                            // The label is the exchange name, two spaces, the trimmed chart
                            // symbol, one space and the expiry text; with symbol " GOLD " and
                            // empty expiry text it becomes "MCX  GOLD ".
                            f_strSeriesChart = "MCX" + "  " + f_strSymbolForChart.Trim() + " " + f_strExpiry_Date_;
                            if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = f_strSeriesChart;
                            }
                            // Each key is added only once, so rows producing the same key give one
                            // entry in the export list; Contains scans the whole list for each
                            // row.
                            if (f_strKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(f_strKey))
                                {
                                    m_objKeyArrayList.Add(f_strKey);
                                }
                            }

                        }
                        else if (f_nType == (int)EnumTPILLACEExchangeType.ACE_EXCHANGE_TYPE)
                        {
                            // ACE always uses instrument type 1 and builds its key from the token,
                            // the unique identifier text and the chart symbol, both sent as ASCII
                            // bytes.
                            f_nInst_Type = 1;
                            // The expiry text comes from the standard expiry column or, failing
                            // that, from an ExpiryDate column; with neither column the seconds
                            // value is set to 0.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                            {
                                f_strExpiry_Date_ = m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_].ToString();

                                if (f_strExpiry_Date_ != null && f_strExpiry_Date_ != "")
                                {
                                    System.DateTime etTime = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
                                    System.DateTime expTime = System.Convert.ToDateTime(f_strExpiry_Date_);
                                    f_nExpiry_Date = (int)((expTime - etTime).TotalSeconds);
                                }
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                            {
                                f_strExpiry_Date_ = m_objDataSet.Tables[0].Rows[nRowIndex]["ExpiryDate"].ToString();

                                if (f_strExpiry_Date_ != null && f_strExpiry_Date_ != "")
                                {
                                    System.DateTime etTime = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
                                    System.DateTime expTime = System.Convert.ToDateTime(f_strExpiry_Date_);
                                    f_nExpiry_Date = (int)((expTime - etTime).TotalSeconds);

                                }
                            }
                            else
                            {
                                f_nExpiry_Date = 0;
                            }
                            // Encoding.ASCII turns any non-ASCII character into a question mark
                            // before the bytes reach the key builder, so such symbols can map to
                            // the same bytes.
                            if (-1 == CACEFAOTouchlineDetail.CreateKey(f_nType,
                            f_nInst_Type,
                            f_nToken,
                            Encoding.ASCII.GetBytes(f_MUniqueidentifier),
                            Encoding.ASCII.GetBytes(f_strSymbolForChart),
                            ref f_strKey))
                            {
                                // As in every branch, -1 from the builder abandons all remaining
                                // rows.
                                return;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = f_strKey;
                            }
                            f_strSeriesChart = "ACE" + "  " + f_strSymbolForChart.Trim() + " " + f_strExpiry_Date_;
                            if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = f_strSeriesChart;
                            }
                            if (f_strKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(f_strKey))
                                {
                                    m_objKeyArrayList.Add(f_strKey);
                                }
                            }

                        }
                        else if (f_nType == (int)EnumTPILLNMCEExchangeType.NMCE_EXCHANGE_TYPE)
                        {
                            // NMCE passes the most fields of any branch: token, instrument and
                            // underlying identifiers, chart symbol, expiry seconds, scaled strike,
                            // option type and the 'N' byte.
                            if (f_strInstrumentName == "FUTCOM")
                            {
                                f_nInst_Type = 1;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                            {
                                f_strExpiry_Date_ = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_]);

                                // f_nExpiry_Date is reset first so that empty expiry text gives 0
                                // rather than the previous row's seconds.
                                f_nExpiry_Date = 0;
                                if (f_strExpiry_Date_ != null && f_strExpiry_Date_ != "")
                                {
                                    System.DateTime etTime = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
                                    System.DateTime expTime = System.Convert.ToDateTime(f_strExpiry_Date_);
                                    f_nExpiry_Date = (int)((expTime - etTime).TotalSeconds);
                                }
                            }
                            else
                            {
                                f_nExpiry_Date = 0;
                            }
                            if (-1 == CNMCEFAOTouchlineDetail.CreateKey(f_nType,
                            f_nInst_Type,
                            f_nToken,
                            f_nInstrumentIdentifier,
                            f_nIdetifierunderlying,
                            Encoding.ASCII.GetBytes(f_strSymbolForChart),
                            f_nExpiry_Date,
                            f_nStrike_Price,
                            Encoding.ASCII.GetBytes(f_strOption_Type),
                            System.Convert.ToByte(f_nOptionTypeIUnderlying),
                            ref f_strKey))
                            {
                                return;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = f_strKey;
                            }
                            f_strSeriesChart = "NMCE" + "  " + f_strSymbolForChart.Trim() + " " + f_strExpiry_Date_;
                            if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = f_strSeriesChart;
                            }
                            if (f_strKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(f_strKey))
                                {
                                    m_objKeyArrayList.Add(f_strKey);
                                }
                            }


                        }
                        else if (f_nType == (int)EnumTPILLNCDEXExchangeType.NCDEX_EXCHANGE_TYPE)
                        {
                            // NCDEX forces instrument type 1 and the name FUTCOM whatever the row
                            // holds. It reads the expiry column without checking that it exists,
                            // so a missing column throws and ends the pass.
                            f_nInst_Type = 1;
                            f_strInstrumentName = "FUTCOM";
                            f_strExpiry_Date_ = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_]);

                            f_nExpiry_Date = 0;
                            if (f_strExpiry_Date_ != null && f_strExpiry_Date_ != "")
                            {
                                System.DateTime etTime = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
                                System.DateTime expTime = System.Convert.ToDateTime(f_strExpiry_Date_);
                                f_nExpiry_Date = (int)((expTime - etTime).TotalSeconds);

                            }

                            // The forced instrument name is passed with the chart symbol, so two
                            // NCDEX rows can differ in key only through token, expiry, strike,
                            // option type or symbol.
                            if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(f_nType,
                            f_nInst_Type,
                            f_nToken,
                            Encoding.ASCII.GetBytes(f_strInstrumentName),
                            f_nExpiry_Date,
                            f_nStrike_Price,
                            Encoding.ASCII.GetBytes(f_strOption_Type),
                            System.Convert.ToByte(f_nOptionTypeIUnderlying),
                            Encoding.ASCII.GetBytes(f_strSymbolForChart),
                            ref f_strKey))
                            {
                                return;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = f_strKey;
                            }

                            f_strSeriesChart = "NCDEX" + "  " + f_strSymbolForChart.Trim() + " " + f_strExpiry_Date_;
                            if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = f_strSeriesChart;
                            }
                            if (f_strKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(f_strKey))
                                {
                                    m_objKeyArrayList.Add(f_strKey);
                                }
                            }
                        }
                        else if (f_nType == (int)EnumTPILLBSECOMExchangeType.BSECOM_EXCHANGE_TYPE)
                        {
                            // BSECOM also forces type 1 and FUTCOM. The nScripCode cell is unboxed
                            // directly with an int cast, so the column must exist and hold a boxed
                            // Int32; any other type or DBNull throws and ends the pass.
                            f_nInst_Type = 1;
                            f_strInstrumentName = "FUTCOM";
                            f_strExpiry_Date_ = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                            f_nMUniqueIdentifier = (int)m_objDataSet.Tables[0].Rows[nRowIndex]["nScripCode"];
                            f_nExpiry_Date = 0;
                            if (f_strExpiry_Date_ != null && f_strExpiry_Date_ != "")
                            {
                                System.DateTime etTime = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);

                                System.DateTime expTime = System.Convert.ToDateTime(f_strExpiry_Date_);
                                f_nExpiry_Date = (int)((expTime - etTime).TotalSeconds);

                            }
                            // The scrip code goes to the builder as the unique identifier, next to
                            // the token, instrument name and chart symbol.
                            if (-1 == CBSECOMMarketPictureDetail.CreateKey(f_nType,
                            f_nInst_Type,
                            f_nToken,
                            f_nMUniqueIdentifier,
                            Encoding.ASCII.GetBytes(f_strInstrumentName),
                            Encoding.ASCII.GetBytes(f_strSymbolForChart),
                            f_nExpiry_Date,
                            f_nStrike_Price,
                            Encoding.ASCII.GetBytes(f_strOption_Type),
                            ref f_strKey))
                            {
                                return;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = f_strKey;
                            }
                            f_strSeriesChart = "BSECOM" + "  " + f_strSymbolForChart.Trim() + " " + f_strExpiry_Date_;
                            if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = f_strSeriesChart;
                            }
                            if (f_strKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(f_strKey))
                                {
                                    m_objKeyArrayList.Add(f_strKey);
                                }
                            }
                        }
                        else if (f_nType == (int)EnumTPILLCOMEXExchangeType.COMEX_EXCHANGE_TYPE)
                        {
                            // COMEX sets the instrument name FUTURE. When sSymbol holds a value,
                            // it replaces both f_strSymbol and the row's SymbolForChart with it,
                            // and the key then uses only type, instrument type, token and that
                            // symbol.
                            f_nInst_Type = 1;
                            f_strInstrumentName = "FUTURE";
                            // The expiry column is read without checking that it exists, so a
                            // missing column throws and ends the pass.
                            f_strExpiry_Date_ = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                            {
                                if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbol"] != System.DBNull.Value)
                                {
                                    f_strSymbol = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbol"]);
                                    if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                                    {
                                        m_objDataSet.Tables[0].Rows[nRowIndex]["SymbolForChart"] = f_strSymbol;
                                    }
                                }
                            }
                            if (f_strExpiry_Date_ != null && f_strExpiry_Date_ != "")
                            {
                                System.DateTime etTime = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
                                System.DateTime expTime = System.Convert.ToDateTime(f_strExpiry_Date_);
                                f_nExpiry_Date = (int)((expTime - etTime).TotalSeconds);

                            }

                            if (-1 == CCOMEXFAOTouchlineDetail.CreateKey(f_nType,
                            f_nInst_Type,
                            f_nToken,
                            Encoding.ASCII.GetBytes(f_strSymbol),
                            ref f_strKey))
                            {
                                return;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = f_strKey;
                            }
                            // The series label still uses f_strSymbolForChart, the contract code,
                            // not the sSymbol value written into SymbolForChart above.
                            f_strSeriesChart = "COMEX" + "  " + f_strSymbolForChart.Trim() + " " + f_strExpiry_Date_;
                            if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = f_strSeriesChart;
                            }
                            if (f_strKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(f_strKey))
                                {
                                    m_objKeyArrayList.Add(f_strKey);
                                }
                            }

                            // COMEX rows add their symbol code, untrimmed, to the symbol combo
                            // when it is not already listed. The combo is never cleared in this
                            // method, so entries from earlier calls remain.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSYMBOLCODE) && m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SSYMBOLCODE] != System.DBNull.Value)
                            {
                                if (!m_TPComboBoxSymbol.Items.Contains(System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SSYMBOLCODE])))
                                {
                                    m_TPComboBoxSymbol.Items.Add(System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SSYMBOLCODE]));
                                }
                            }


                        }
                        else if (f_nType == (int)EnumTPILLNYMEXExchangeType.NYMEX_EXCHANGE_TYPE)
                        {
                            // NYMEX follows the COMEX steps: FUTURE as the instrument name,
                            // sSymbol as both key symbol and chart symbol, and a key of type,
                            // instrument type, token and symbol.
                            f_nInst_Type = 1;
                            f_strInstrumentName = "FUTURE";

                            // As with COMEX, a missing expiry column throws here and ends the
                            // pass.
                            f_strExpiry_Date_ = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_]);

                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                            {
                                if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbol"] != System.DBNull.Value)
                                {
                                    f_strSymbol = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbol"]);
                                    if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                                    {
                                        m_objDataSet.Tables[0].Rows[nRowIndex]["SymbolForChart"] = f_strSymbol;
                                    }
                                }
                            }
                            if (f_strExpiry_Date_ != null && f_strExpiry_Date_ != "")
                            {
                                System.DateTime etTime = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
                                System.DateTime expTime = System.Convert.ToDateTime(f_strExpiry_Date_);
                                f_nExpiry_Date = (int)((expTime - etTime).TotalSeconds);

                            }

                            if (-1 == CNYMEXFAOTouchlineDetail.CreateKey(f_nType,
                            f_nInst_Type,
                            f_nToken,
                            Encoding.ASCII.GetBytes(f_strSymbol),
                            ref f_strKey))
                            {
                                return;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = f_strKey;
                            }
                            // The label uses the contract-code symbol, as in COMEX, even when
                            // sSymbol replaced SymbolForChart.
                            f_strSeriesChart = "NYMEX" + "  " + f_strSymbolForChart.Trim() + " " + f_strExpiry_Date_;
                            if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = f_strSeriesChart;
                            }
                            if (f_strKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(f_strKey))
                                {
                                    m_objKeyArrayList.Add(f_strKey);
                                }
                            }


                            // Only rows with a non-DBNull symbol code add an entry; codes that
                            // differ only in surrounding spaces end up as one entry here, while
                            // the COMEX branch lists them separately.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSYMBOLCODE) && m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SSYMBOLCODE] != System.DBNull.Value)
                            {
                                if (!m_TPComboBoxSymbol.Items.Contains(System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SSYMBOLCODE]).Trim()))
                                {
                                    // NYMEX adds the trimmed symbol code. The Contains check above
                                    // compares the trimmed text as well.
                                    m_TPComboBoxSymbol.Items.Add(System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SSYMBOLCODE]).Trim());
                                }
                            }


                        }
                        else if (f_nType == (int)EnumExchangeType.SMX_EXCHANGE_TYPE)
                        {
                            // SMX always uses type 1 and keys on the same fields as MCX: token,
                            // underlying identifier, expiry seconds, scaled strike and option
                            // type.
                            f_nInst_Type = 1;
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                            {
                                f_strExpiry_Date_ = System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                f_nExpiry_Date = 0;
                                if (f_strExpiry_Date_ != null && f_strExpiry_Date_ != "")
                                {
                                    System.DateTime etTime = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
                                    System.DateTime expTime = System.Convert.ToDateTime(f_strExpiry_Date_);
                                    f_nExpiry_Date = (int)((expTime - etTime).TotalSeconds);
                                }
                            }
                            else
                            {
                                f_nExpiry_Date = 0;
                            }


                            // The underlying identifier passed here is the unique identifier read
                            // earlier in this row. It is 0 when that column is missing, and the
                            // general underlying value when the cell is DBNull.
                            if (-1 == CSMXFAOTouchlineDetail.CreateKey(f_nType,
                             f_nInst_Type,
                             f_nToken,
                             f_nIdetifierunderlying,
                             f_nExpiry_Date,
                             f_nStrike_Price,
                             Encoding.ASCII.GetBytes(f_strOption_Type),
                             ref f_strKey))
                            {
                                return;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = f_strKey;
                            }

                            f_strSeriesChart = "SMX" + "  " + f_strSymbolForChart.Trim() + " " + f_strExpiry_Date_;
                            if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = f_strSeriesChart;
                            }
                            if (f_strKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(f_strKey))
                                {
                                    m_objKeyArrayList.Add(f_strKey);
                                }
                            }

                        }
                        else
                        {
                            // Rows of an exchange with no branch get no key and no exchange label;
                            // they only add their contract code to the symbol combo, and nothing
                            // is added to the export list.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SCONTRACT_CODE) && m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SCONTRACT_CODE] != System.DBNull.Value)
                            {
                                if (!m_TPComboBoxSymbol.Items.Contains(System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SCONTRACT_CODE])))
                                {
                                    m_TPComboBoxSymbol.Items.Add(System.Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex][TERMINAL_COLUMN_SCONTRACT_CODE]));
                                }
                            }

                        }
                        // After the row's key work, every cell whose value converts to decimal
                        // zero is set to DBNull, including a numeric zero and text such as "0".
                        // Cells that cannot convert, such as names, empty text or DBNull, throw
                        // inside the try and stay as they are.
                        for (int nColumnIndex = 0; nColumnIndex < m_objDataSet.Tables[0].Columns.Count; nColumnIndex++)
                        {
                            try
                            {
                                if (System.Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nRowIndex][nColumnIndex]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[nRowIndex][nColumnIndex] = System.DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    // Only the COMEX, NYMEX and fallback branches add combo items, so for the
                    // other exchanges the method ends here when no earlier call left items in the
                    // combo.
                    if (m_TPComboBoxSymbol.Items.Count == 0)
                    {
                        // no symbols
                        return;
                    }
                    else
                    {
                        // A remembered selection is restored when it is still listed; otherwise,
                        // or when none is remembered, the first item is chosen.
                        if (m_strSymbolSelected != "" && m_strSymbolSelected != null)
                        {
                            if (m_TPComboBoxSymbol.Items.Contains(m_strSymbolSelected))
                            {
                                m_TPComboBoxSymbol.Text = m_strSymbolSelected;
                            }
                            else
                            {
                                m_TPComboBoxSymbol.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            m_TPComboBoxSymbol.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    //Reset symbols
                    m_TPComboBoxSymbol.SelectedIndex = 0;
                }

            }
            catch (Exception objException)
            {
                // Errors are logged under the form and method name and not rethrown, so callers
                // see no failure, and values already written to earlier rows stay.
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "CreateChartKey()", objException.Message, LogType.APPLICATION_LOG);
            }
        }

        #region Label

        /// <summary>
        /// event function called when the text box got key down event.
        /// </summary>
        /// <param name="sender">The object caller</param>
        /// <param name="e">The list of parameters</param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return sends focus to the body panel; every other key first clears the
                // placeholder heading so the typed character replaces it.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    // The placeholder is compared untrimmed here, while the mouse handler trims
                    // before comparing; ToUpper leaves the already upper-case text unchanged.
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_TxtBoxLabel_KeyDown()", objException.Message, LogType.APPLICATION_LOG);
            }
        }

        /// <summary>
        ///  event function called when the text box got mouse down event.
        /// </summary>
        /// <param name="sender">The object caller</param>
        /// <param name="e">The list of parameters</param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking on the placeholder selects all of it so typing overwrites it. Any click
                // switches the box to menu colours, which the lost-focus handler replaces with the
                // workspace label colours.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_TxtBoxLabel_MouseDown()", objException.Message, LogType.APPLICATION_LOG);
            }

        }
        /// <summary>
        /// event function called when textbox text is changed.
        /// </summary>
        /// <param name="sender">The object caller</param>
        /// <param name="e">The list of parameters</param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // m_strLabel follows every edit, including the clearing of the placeholder, so it
                // holds an empty string right after the first key press on the placeholder.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_TxtBoxLabel_TextChanged()", objException.Message, LogType.APPLICATION_LOG);
            }
        }

        /// <summary>
        /// event function called when text box got lost focus event.
        /// </summary>
        /// <param name="sender">The object caller</param>
        /// <param name="e">The list of parameters</param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The colours come from the visual settings workspace object, undoing the menu
                // colours set on mouse down.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_TxtBoxLabel_LostFocus()", objException.Message, LogType.APPLICATION_LOG);
            }
        }

        /// <summary>
        /// function is called when label having the focus
        /// </summary>
        /// <param name="sender">The object caller</param>
        /// <param name="e">The list of parameters</param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The panel visibility and m_bIsLabelVisible are always set together to match the
                // menu check state.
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, LogType.APPLICATION_LOG);
            }
        }
        #endregion
        /// <summary>
        /// event function called when mouse got hold down
        /// </summary>
        /// <param name="sender">The object caller</param>
        /// <param name="e">The list of parameters</param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The context menu opening handler is called directly, with a null sender and null
                // event arguments, before the hit test.
                if (e.Button == MouseButtons.Right) // creates the context menu when user right click on the header control
                {
                    m_ContextMenuStrip_Opening(null, null);

                    // Hit testing uses the inner grid of the wrapper control. Header and
                    // empty-area hits give negative indices and are skipped, so only a real cell
                    // under the pointer is selected.
                    DataGridView.HitTestInfo hiTest = m_dgvGridView.m_dgvGridView.HitTest(e.X, e.Y);
                    if (hiTest.RowIndex >= 0 && hiTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView.m_dgvGridView[hiTest.ColumnIndex, hiTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_dgvGridView_MouseDown()", objException.Message, LogType.APPLICATION_LOG);
            }

        }

        /// <summary>
        /// event function is called when the mouse is moved on datagridview
        /// </summary>
        /// <param name="sender">The object caller</param>
        /// <param name="e">The list of parameters</param>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The bitwise test passes whenever the left button is among the pressed buttons,
                // so drags with another button also held are forwarded too.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left ) // If the mouse left button is pressed.
                {
                    m_DgvControl_MouseMove(sender, e);
                } // End of if
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_dgvGridView_MouseMove()", objException.Message, LogType.APPLICATION_LOG);
            }
        }

        /// <summary>
        /// function is called when a key is pressed having focus on datagridview.
        /// </summary>
        /// <param name="sender">The object caller</param>
        /// <param name="e">The list of parameters</param>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F6 runs the chart menu handler directly, passing the key event as its event
                // arguments; nothing happens when the menu item is null.
                if (e.KeyCode == Keys.F6 && m_ToolStripMenuItemChart != null) // Open the chart if the chart menu is enabled.
                {
                    m_ToolStripMenuItemChart_Click(sender, e);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_dgvGridView_KeyDown()", objException.Message, LogType.APPLICATION_LOG);
            }
        }
        /// <summary>
        /// Applies no filtering: it always returns the no-error code and leaves f_strFilter as
        /// passed in.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            return (short)CFilter.ERROR_CODE.NSE_NO_ERROR;
        }
        /// <summary>
        /// function creates an MarketWatch when menu got clicked.
        /// </summary>
        /// <param name="sender">The object caller</param>
        /// <param name="e">The list of parameters</param>

        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid exits before the keys are checked, even when the key list still
                // holds keys from an earlier pass.
                if (m_dgvGridView.m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                // The list filled by CreateChartKey is handed to the event as is; nothing is sent
                // when no key was built, as for exchanges handled only by the fallback branch.
                if (m_objKeyArrayList.Count > 0)
                {
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemExportToMarketWatch_Click()", objException.Message, LogType.APPLICATION_LOG);
            }
        }

        #endregion
    }
}
