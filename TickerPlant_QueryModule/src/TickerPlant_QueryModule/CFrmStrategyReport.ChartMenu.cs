/*
 * Opens a chart for the instrument in the selected row of the strategy report grid, carrying the
 * strategy's indicator settings along with it. It reads the row's pipe-separated key and chart
 * symbol, takes a token field from the key and treats it as seconds after a base date to get an
 * expiry, and builds a display symbol in a format that depends on the segment. It then resolves
 * each strategy condition named in m_strConditionDesc to a table in m_DataSetReportConditionNames.
 * From the first row of each table it builds a dictionary of study inputs, and collects these
 * dictionaries under the keys "c0", "c1" and so on. The collection goes to the
 * m_eventChartParameter handler before the base class fires the chart event. m_isStrategy is true
 * during that call, and m_eventisStrategy is raised just before it and again after it is cleared.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;


using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NSE;
using TickerPlant_TPContributors;
using FennoRel;
using TickerPlant_MCX;
#endregion

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyReport : frmUIBaseAsync
    {

        #region m_ToolStripMenuItemChart_Click
        // function which fires to get chart for selected instrument
        private void m_ToolStripMenuItemChart_Click(object sender, System.EventArgs e)
        {
            // The whole body is guarded so that a missing grid column, a key with too few fields
            // or a non-numeric cell value ends up in the log at the bottom instead of escaping the
            // menu click.
            try
            {
                // The click does nothing unless the grid has at least one row and more than four
                // columns.
                if ((((m_dgvGridView.RowCount > 0) && (m_dgvGridView.ColumnCount > 4))))
                {
                    // Every text part starts empty and the token starts at zero. A segment whose
                    // case below sets no token therefore gets the base date itself as its expiry.
                    string sExchangeForChart = "";
                    string sKey = "";
                    string sSymbol = "";
                    string strSeries = "";
                    string sOtherSymbol = "";
                    string sSeriesForChart = "";
                    int iToken = 0;

                    // The click also does nothing when no cell is selected. Otherwise the row
                    // comes from the first entry in SelectedCells, so with a multi-cell selection
                    // that entry decides which instrument is charted.
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int SelectRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                        // A null Key cell leaves sKey empty. Splitting an empty key gives a single
                        // empty field, and converting that field to an integer throws, which sends
                        // control to the catch block.
                        if (m_dgvGridView.Rows[SelectRowIndex].Cells["Key"].Value != null)
                        {
                            sKey = Convert.ToString(m_dgvGridView.Rows[SelectRowIndex].Cells["Key"].Value);
                        }

                        // SymbolForChart supplies the name part of the display symbol. If the cell
                        // is null, the name part is empty and the symbol is just the exchange and
                        // the date or series with spaces between them.
                        if (m_dgvGridView.Rows[SelectRowIndex].Cells["SymbolForChart"].Value != null)
                        {
                            sSymbol = Convert.ToString(m_dgvGridView.Rows[SelectRowIndex].Cells["SymbolForChart"].Value);
                        }
                        string sValue = sKey;
                        // The key is split on '|'. Field 0 is the segment id and field 1 is the
                        // exchange or scrip id; both are converted to integers, so the key needs
                        // at least two numeric leading fields.
                        string[] sTempArr = sValue.Split(new Char[] { '|' });
                        int iSegmentId = Convert.ToInt32(sTempArr[0]);
                        int iEx = Convert.ToInt32(sTempArr[1]);
                        // This first switch only decides where the token is read from. MCXSX
                        // equities read field 5. NSE_CUR, NCDEX and MCXCOMM read field 4. NSE
                        // reads field 4 only for its equities exchange id. Every other combination
                        // keeps a token of 0.
                        switch (iSegmentId)
                        {
                            case (int)DATABASESEGMENTID.MCXSX:
                                {
                                    if (iEx == (int)DATABASESEGMENTSCRIP.MCXSX_EQUITIES_EXCHANGE)
                                    {
                                        // An MCXSX equities key must have at least six fields
                                        // here, or the index throws and the click is abandoned
                                        // through the catch block.
                                        iToken = Convert.ToInt32(sTempArr[5]);
                                    }
                                    break;
                                }
                            case (int)DATABASESEGMENTID.NSE_CUR:
                            case (int)DATABASESEGMENTID.NCDEX:
                            case (int)DATABASESEGMENTID.MCXCOMM:
                                {
                                    // These three segments read field 4 without checking the
                                    // exchange id, so any key in these segments must have at least
                                    // five fields.
                                    iToken = Convert.ToInt32(sTempArr[4]);
                                    break;
                                }
                            case (int)DATABASESEGMENTID.NSE:
                                {
                                    if (iEx == (int)DATABASESEGMENTSCRIP.NSE_EQUITIES_EXCHANGE)
                                    {
                                        iToken = Convert.ToInt32(sTempArr[4]);
                                    }
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                        // The token is treated as a count of seconds after 01/01/1980. For
                        // example, a token of 86400 gives 02/01/1980 and a token of 0 leaves the
                        // base date unchanged. The date part is then formatted and upper-cased.
                        System.DateTime maturity = Convert.ToDateTime("01/01/1980");
                        maturity = maturity.AddSeconds(iToken);
                        string expdate = maturity.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_1).ToUpper();
                        sSeriesForChart = Convert.ToString(m_dgvGridView.Rows[SelectRowIndex].Cells["SeriesForChart"].Value);
                        // This second switch builds sOtherSymbol, the text passed to the chart
                        // event. Most segments use the form "exchange symbol expiry", and the
                        // currency scrips use "exchange symbol series". A segment with no case
                        // here leaves sOtherSymbol empty.
                        switch (iSegmentId)
                        {
                            #region NSE CUR
                            case (int)DATABASESEGMENTID.NSE_CUR:
                                {
                                    sExchangeForChart = "NSE-CUR";
                                    // NSE currency reuses the 1980-based date but formats it with
                                    // the second format. For example, a symbol cell of " ABC "
                                    // gives "NSE-CUR ABC " followed by that date, because Trim
                                    // removes the padding first.
                                    expdate = maturity.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                    sOtherSymbol = sExchangeForChart + " " + sSymbol.Trim() + " " + expdate;
                                    break;
                                }
                            #endregion
                            #region MCXSX
                            case (int)DATABASESEGMENTID.MCXSX:
                                {
                                    switch (iEx)
                                    {
                                        case (int)DATABASESEGMENTSCRIP.MCXSX_EQUITIES_EXCHANGE:
                                            {
                                                sExchangeForChart = TICKERPLANT_EXCHANGE_MCXSX_EQUITY;
                                                // MCXSX equities counts the same token from
                                                // 01/01/1970 instead of 1980, so the resulting date
                                                // is exactly ten calendar years earlier than the one
                                                // computed above. For example, a token of 86400
                                                // gives 02/01/1970.
                                                maturity = Convert.ToDateTime("01/01/1970");
                                                maturity = maturity.AddSeconds(iToken);
                                                expdate = maturity.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                                sOtherSymbol = sExchangeForChart + " " + sSymbol.Trim() + " " + expdate;
                                                break;
                                            }
                                        case (int)DATABASESEGMENTSCRIP.MCXSX_CUR_EXCHANGE:
                                            {
                                                // MCX-SX currency puts the series cell in place of a
                                                // date. The first switch gave this exchange id no
                                                // token, so no date would have been meaningful
                                                // anyway.
                                                strSeries = Convert.ToString(m_dgvGridView.Rows[SelectRowIndex].Cells["SeriesForChart"].Value);
                                                sOtherSymbol = "MCX-SX " + sSymbol.Trim() + " " + strSeries;
                                                break;
                                            }
                                    }
                                    break;
                                }
                            #endregion
                            #region BSE
                            case (int)DATABASESEGMENTID.BSE:
                                {
                                    // BSE builds its symbol from the sDescription cell instead of
                                    // SymbolForChart and the token. The grid must have an
                                    // sDescription column, or this line throws.
                                    sOtherSymbol = "BSE " + Convert.ToString(m_dgvGridView.Rows[SelectRowIndex].Cells["sDescription"].Value);
                                    break;
                                }
                            #endregion
                            #region NSE
                            case (int)DATABASESEGMENTID.NSE:
                                {
                                    switch (iEx)
                                    {
                                        case (int)DATABASESEGMENTSCRIP.NSE_EQUITIES_EXCHANGE:
                                            {
                                                // NSE equities keeps the 1980-based maturity
                                                // computed above and only reformats it with the
                                                // second format.
                                                expdate = maturity.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                                sExchangeForChart = TICKERPLANT_EXCHANGE_NSE_EQUITY;
                                                sOtherSymbol = sExchangeForChart + " " + sSymbol.Trim() + " " + expdate;
                                                break;
                                            }
                                        case (int)DATABASESEGMENTSCRIP.NSE_CUR_SCRIP:
                                            {
                                                // NSE currency scrips get no token from the first
                                                // switch, so like MCX-SX currency they show the
                                                // series instead of a date.
                                                strSeries = Convert.ToString(m_dgvGridView.Rows[SelectRowIndex].Cells["SeriesForChart"].Value);
                                                sOtherSymbol = "NSE " + sSymbol.Trim() + " " + strSeries;
                                                break;
                                            }
                                    }
                                    break;
                                }
                            #endregion
                            #region NCDEX
                            case (int)DATABASESEGMENTID.NCDEX:
                                {
                                    sExchangeForChart = "NCDEX";
                                    // NCDEX, like NSE currency, counts its token from 1980 and
                                    // uses the second format.
                                    expdate = maturity.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                    sOtherSymbol = sExchangeForChart + " " + sSymbol.Trim() + " " + expdate;
                                    break;
                                }
                            #endregion
                            #region MCX
                            case (int)DATABASESEGMENTID.MCXCOMM:
                                {
                                    sExchangeForChart = TICKERPLANT_EXCHANGE_MCX_FUTURE;
                                    // MCX commodity futures use the same 1970 base as MCXSX
                                    // equities. The token read from field 4 becomes, for example,
                                    // 02/01/1970 for 86400 seconds.
                                    maturity = Convert.ToDateTime("01/01/1970");
                                    maturity = maturity.AddSeconds(iToken);
                                    expdate = maturity.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                    sOtherSymbol = sExchangeForChart + " " + sSymbol.Trim() + " " + expdate;
                                    break;
                                }
                            #endregion
                            #region FOREX
                            case (int)DATABASESEGMENTID.FX:
                                {
                                    // FOREX has no token in the first switch, so its symbol is
                                    // only the exchange and the trimmed name, with no date or
                                    // series.
                                    sExchangeForChart = "FOREX";
                                    sOtherSymbol = sExchangeForChart + " " + sSymbol.Trim();
                                    break;
                                }
                            #endregion
                            default:
                                break;
                        }

                        #region Condition to find study lib
                        System.Collections.Generic.Dictionary<string, string> htStudyInput;
                        htStudyInput = null;
                        // Each condition adds one inner dictionary of study inputs to this outer
                        // map. The outer map is the object handed to m_eventChartParameter.
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> htOtherChartInputs = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
                        string conditionName = "";
                        string strMA = "";
                        string strindicator = "";
                        string strontheFly = "";
                        string strDatafreq = "";
                        string strPeriod = "";
                        string compareValue = "";
                        int movingAvg;
                        bool ohlc = false;
                        bool isHa = false;
                        int subindicatorpos = 0;
                        // The shared previous data-frequency rank is set to 0 here. The conversion
                        // near the end of the method turns whatever rank it holds at that point
                        // into m_strChartDataFreq.
                        CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ = 0;
                        string[] conditionarry = null;
                        // A compound description is split on spaces, and whole AND and OR tokens
                        // are skipped. Each remaining token is stripped of brackets and matched
                        // against the Condition column of the added-conditions table to find its
                        // description.
                        if (m_strConditionDesc.Contains(" AND ") || m_strConditionDesc.Contains(" OR "))
                        {
                            // The array is sized to the full token count, AND and OR tokens
                            // included, so it usually has spare slots. Slots that get no match
                            // stay null and are still visited by the loop below. For example, "C1
                            // AND (C2)" gives three slots, with descriptions in the first two and
                            // null in the third.
                            string strsplit = m_strConditionDesc;
                            string[] delimiters = new string[] { " " };
                            string[] Arrconditionarry = strsplit.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                            conditionarry = new string[Arrconditionarry.Length];

                            int count = 0;
                            string resemb = "";
                            foreach (string s in Arrconditionarry)
                            {
                                // Trim removes spaces and parentheses only at the ends of a token,
                                // so "((C1)" becomes "C1", while a parenthesis inside the token
                                // would stay.
                                resemb = s.Trim(new char[] { ' ', ')', '(' });
                                if (resemb == "AND" || resemb == "OR")
                                    continue;
                                for (int i = 0; i < m_DataTableReportAddCondition.Rows.Count; i++)
                                {
                                    if (m_DataTableReportAddCondition.Rows[i]["Condition"].ToString() == resemb)
                                    {
                                        // Every matching row adds a description, so a condition
                                        // name that appears in two rows of the table fills two
                                        // slots.
                                        conditionarry[count++] = m_DataTableReportAddCondition.Rows[i]["Condition Description"].ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For a single condition, the description is the text between the
                            // first and the second colon. For example, "C1: Price above MA" gives
                            // "Price above MA". Without a colon, slot 0 stays null.
                            conditionarry = new string[1];
                            if (m_strConditionDesc.Contains(":"))
                            {
                                conditionarry[0] = m_strConditionDesc.Split(':')[1].Trim();
                            }
                            conditionName = m_strConditionDesc;
                        }

                        for (int i = 0; i < conditionarry.Length; i++)
                        {
                            // Each condition gets a new dictionary. The text, frequency and flag
                            // variables, however, are declared outside the loop, so a condition
                            // with no matching table inherits the values read for the previous
                            // one.
                            htStudyInput = new System.Collections.Generic.Dictionary<string, string>();
                            conditionName = conditionarry[i];
                            // Only a condition whose description names a table in the data set has
                            // its columns read. Without a table, the dictionary still receives the
                            // helper's output and the TSP, KSP and SSB defaults.
                            if (m_DataSetReportConditionNames.Tables[conditionName] != null)
                            {
                                // The period is taken from PERIOD alone, else from
                                // "PERIODX:PERIODY", else from "PERIODX2:PERIODY2". For example,
                                // PERIODX 9 with PERIODY 26 gives "9:26", and PERIODX 9 alone
                                // gives "9:". A table with PERIODX never reaches the second-pair
                                // branch.
                                if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIOD"))
                                {
                                    strPeriod = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIOD"].ToString();
                                }
                                else if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIODX"))
                                {
                                    strPeriod = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString() + ":";
                                    if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIODY"))
                                    {
                                        strPeriod = strPeriod + m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY"].ToString();
                                    }
                                }
                                else if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIODX2"))
                                {
                                    // This branch replaces strPeriod with the second period pair.
                                    strPeriod = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX2"].ToString() + ":";
                                    if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIODY2"))
                                    {
                                        strPeriod = strPeriod + m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY2"].ToString();
                                    }
                                }

                                // DATADURATION must exist and be numeric.
                                // GetFrequencyFromCondition maps it to the text passed to the
                                // helper as its frequency argument.
                                strMA = GetFrequencyFromCondition(Convert.ToInt32(m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["DATADURATION"]));
                                // The study type is STUDYTYPE, else "STUDYTYPEX:STUDYTYPEY", else
                                // STUDYTYPEX alone, so one of these column forms must exist. The
                                // colon-joined form is split again further down and each part is
                                // parsed as an integer chart type.
                                if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("STUDYTYPE"))
                                {
                                    strindicator = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["STUDYTYPE"].ToString();
                                }
                                else if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("STUDYTYPEY"))
                                {
                                    strindicator = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["STUDYTYPEX"].ToString() + ":" + m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["STUDYTYPEY"].ToString();
                                }
                                else
                                {
                                    strindicator = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["STUDYTYPEX"].ToString();
                                }
                                // The field type is chosen in this order: SWINGFIELDTYPE,
                                // FIELDTYPE, "FIELDTYPEX:FIELDTYPEY", and FIELDTYPEX alone. If
                                // none of these columns exists, the value from the previous
                                // condition is kept.
                                if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("SWINGFIELDTYPE"))
                                {
                                    strontheFly = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["SWINGFIELDTYPE"].ToString();
                                }
                                else if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("FIELDTYPE"))
                                {
                                    strontheFly = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["FIELDTYPE"].ToString();
                                }
                                else if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("FIELDTYPEY"))
                                {
                                    strontheFly = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["FIELDTYPEX"].ToString() + ":" + m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["FIELDTYPEY"].ToString();
                                }
                                else if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("FIELDTYPEX"))
                                {
                                    strontheFly = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["FIELDTYPEX"].ToString();
                                }

                                // ohlc is cleared for each condition found and set only when that
                                // condition has an OHLC column.
                                ohlc = false;
                                if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("OHLC"))
                                {
                                    ohlc = true;
                                }
                                // The HA key is added only when the column holds "1". It is stored
                                // as "True", because that is what bool.ToString returns.
                                if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("HA"))
                                {
                                    if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["HA"].ToString() == "1")
                                    {
                                        isHa = true;
                                        htStudyInput.Add("HA", isHa.ToString());
                                    }
                                }
                                // CONDITIONTYPE is passed to the helper as the compare value. The
                                // same column also drives the NO_MOVAVG choices in the column loop
                                // below.
                                compareValue = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"].ToString();
                            }
                            // The helper receives the dictionary by reference along with the
                            // collected settings. The later lines use Add for TSP, KSP, SSB and
                            // many column keys, and Dictionary.Add throws if a key is already
                            // present, so those keys must not already be set by this point.
                            CQueryModuleFunctions.getChartBacktestInput(ref htStudyInput, strindicator, strMA, strPeriod, strontheFly, compareValue, ohlc, strDatafreq);
                            string TENKAN_SEN = "";
                            // The defaults are 9 for TSP, 26 for KSP and 52 for SSB. The Ichimoku
                            // cases below replace them from the period columns, but only when a
                            // column holds something other than "1".
                            htStudyInput.Add("TSP", "9");
                            htStudyInput.Add("KSP", "26");
                            htStudyInput.Add("SSB", "52");
                            // TSPKSPCount counts the Ichimoku parts met so far in the study type.
                            // The first such part reads PERIODX and a later one reads PERIODY. For
                            // example, a study type "a:b" where both parts are Ichimoku types
                            // reads PERIODX for a and PERIODY for b.
                            int TSPKSPCount = 0;
                            if (!string.IsNullOrEmpty(strindicator))
                            {
                                // Each colon-separated part is converted with Convert.ToInt32, so
                                // any part that is not an integer aborts the whole click through
                                // the catch block.
                                string[] aArr = (strindicator).Split(':');

                                foreach (string str in aArr)
                                {
                                    switch (Convert.ToInt32(str))
                                    {
                                        case (int)CComBoBoxEnums.InstantChart.INSTANTCHART_TYPE.TENKANSEN:
                                            TENKAN_SEN = "TENKAN_SEN";
                                            TSPKSPCount++;
                                            // Tenkan periods are taken from the table only when it
                                            // has none of the three field-type columns, since
                                            // otherwise the condition compares against a price
                                            // field. For example, PERIODX "12" makes TSP "12",
                                            // while "1" keeps the default 9.
                                            if (!m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("FIELDTYPEX") && !m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("FIELDTYPEY") && !m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("FIELDTYPE"))
                                            {
                                                if (TSPKSPCount == 1)
                                                {
                                                    if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString() != "1")
                                                        htStudyInput["TSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString();
                                                }
                                                else
                                                {
                                                    if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY"].ToString() != "1")
                                                        htStudyInput["TSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY"].ToString();
                                                }

                                                // When PERIODY2 is present and is not "1", it also
                                                // sets KSP, so a Tenkan condition can carry a second
                                                // period for the other line.
                                                if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIODY2") && m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY2"].ToString() != "1")
                                                    htStudyInput["KSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY2"].ToString();
                                            }
                                            break;
                                        case (int)CComBoBoxEnums.InstantChart.INSTANTCHART_TYPE.KIJUNSEN:
                                            TENKAN_SEN = "KIJUN_SEN";
                                            TSPKSPCount++;
                                            // Kijun writes KSP from PERIODX if it is the first
                                            // Ichimoku part, or from PERIODY if it is a later one,
                                            // and skips the value "1".
                                            if (TSPKSPCount == 1)
                                            {
                                                if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString() != "1")
                                                    htStudyInput["KSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString();
                                            }
                                            else
                                            {
                                                if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY"].ToString() != "1")
                                                    htStudyInput["KSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY"].ToString();
                                            }
                                            // If TSP and KSP end up equal, TSP goes back to 9. For
                                            // example, if Tenkan set TSP to "20" and Kijun then
                                            // set KSP to "20", TSP becomes "9".
                                            if (htStudyInput["TSP"] == htStudyInput["KSP"])
                                                htStudyInput["TSP"] = 9.ToString();
                                            break;
                                        case (int)CComBoBoxEnums.InstantChart.INSTANTCHART_TYPE.SENKOUSPANA:
                                            TENKAN_SEN = "SENKOU_SPAN_A";
                                            TSPKSPCount++;
                                            // Senkou Span A takes TSP from PERIODX or PERIODY
                                            // depending on its position. It then takes KSP from
                                            // PERIODY2, and falls back to PERIODX2 only when
                                            // PERIODY2 is missing or is "1".
                                            if (TSPKSPCount == 1)
                                            {
                                                if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString() != "1")
                                                    htStudyInput["TSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString();
                                            }
                                            else
                                            {
                                                if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY"].ToString() != "1")
                                                    htStudyInput["TSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY"].ToString();
                                            }

                                            if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIODY2") && m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY2"].ToString() != "1")
                                                htStudyInput["KSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY2"].ToString();
                                            else if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIODX2") && m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX2"].ToString() != "1")
                                                htStudyInput["KSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX2"].ToString();
                                            break;
                                        case (int)CComBoBoxEnums.InstantChart.INSTANTCHART_TYPE.SENKOUSPANB:
                                            TENKAN_SEN = "SENKOU_SPAN_B";
                                            TSPKSPCount++;
                                            // Senkou Span B fills KSP from the second period pair
                                            // first. It then writes SSB from PERIODX or PERIODY
                                            // depending on its position, and leaves the default 52
                                            // when the value is "1".
                                            if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIODY2") && m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY2"].ToString() != "1")
                                                htStudyInput["KSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY2"].ToString();
                                            else if (m_DataSetReportConditionNames.Tables[conditionName].Columns.Contains("PERIODX2") && m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX2"].ToString() != "1")
                                                htStudyInput["KSP"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX2"].ToString();
                                            if (TSPKSPCount == 1)
                                            {
                                                if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString() != "1" && m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString() != "1")
                                                    htStudyInput["SSB"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODX"].ToString();
                                            }
                                            else
                                            {
                                                if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY"].ToString() != "1")
                                                    htStudyInput["SSB"] = m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["PERIODY"].ToString();
                                            }
                                            break;
                                    }
                                }
                            }

                            movingAvg = 0;
                            if (m_DataSetReportConditionNames != null && m_DataSetReportConditionNames.Tables.Count > 0 && m_DataSetReportConditionNames.Tables[conditionName] != null)
                            {
                                // The guard checks that the set has tables and that this
                                // condition's table exists.
                                for (int k = 0; k < m_DataSetReportConditionNames.Tables[conditionName].Columns.Count; k++)
                                {
                                    // Each recognised column copies its row-0 value into the
                                    // dictionary under a key. Keys written with Add must be unique
                                    // within one condition's dictionary, while indexer writes such
                                    // as IndicatorName1, IsIndicator and NO_OF_INDICATOR overwrite
                                    // any earlier value.
                                    switch (m_DataSetReportConditionNames.Tables[conditionName].Columns[k].ColumnName)
                                    {
                                        case "MULTIPLIER":
                                            htStudyInput.Add("MULTIPLIER", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "SWINGPERCENT":
                                            htStudyInput.Add("SWINGPERCENT", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "STDDEVPERIOD":
                                            htStudyInput.Add("STDDEVPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "FORMULATYPE":
                                            string strFormulaType = m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString();
                                            if (strFormulaType != "")
                                            {
                                                // The formula type is stored one lower than the
                                                // column holds: for example, "3" is stored as "2".
                                                // An empty cell adds no FORMULATYPE key.
                                                int formulaType = Convert.ToInt32(strFormulaType) - 1;
                                                htStudyInput.Add("FORMULATYPE", formulaType.ToString());
                                            }
                                            break;
                                        case "ALLIGATORX":
                                            htStudyInput.Add("ALLIGATORX", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "ALLIGATORY":
                                            htStudyInput.Add("ALLIGATORY", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "MINACC":
                                            htStudyInput.Add("MINACC", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "MAXACC":
                                            htStudyInput.Add("MAXACC", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "ACCSTEP":
                                            htStudyInput.Add("ACCSTEP", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "ADXPERIOD":
                                            htStudyInput.Add("ADXPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            // An ADX period also clears IndicatorName1, so that
                                            // any moving-average name set earlier for this
                                            // condition is blanked.
                                            htStudyInput["IndicatorName1"] = "";
                                            break;
                                        case "ADXVALUE":
                                            htStudyInput.Add("ADXVALUE", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "ATRPERIOD":
                                            htStudyInput.Add("ATRPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "RSIPERIOD":
                                            htStudyInput.Add("RSIPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            // For RSI, condition types 3–6, 17 and 18 give
                                            // NO_MOVAVG "0". Types 1, 2 and 7–16 give "1" and name
                                            // the moving average. Any other value adds no
                                            // NO_MOVAVG key at all.
                                            switch (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"].ToString())
                                            {
                                                case "3":
                                                case "4":
                                                case "5":
                                                case "6":
                                                case "17":
                                                case "18":
                                                    htStudyInput.Add("NO_MOVAVG", "0");
                                                    break;
                                                case "1":
                                                case "2":
                                                case "7":
                                                case "8":
                                                case "9":
                                                case "10":
                                                case "11":
                                                case "12":
                                                case "13":
                                                case "14":
                                                case "15":
                                                case "16":
                                                    htStudyInput.Add("NO_MOVAVG", "1");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                            }
                                            break;
                                        case "CCIPERIOD":
                                            htStudyInput.Add("CCIPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            // The CCI sub-indicator position is the period minus
                                            // one: a CCIPERIOD of 14 gives "13". The column must
                                            // be numeric for this conversion to succeed.
                                            subindicatorpos = Convert.ToInt32(m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k]) - 1;

                                            // For CCI, condition types 1 and 2 give NO_MOVAVG "2"
                                            // with a moving average. Types 3–5, 9 and 10 give "0".
                                            // Types 6–8 give "1" with a moving average.
                                            switch (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"].ToString())
                                            {
                                                case "1":
                                                case "2":
                                                    htStudyInput.Add("NO_MOVAVG", "2");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                                case "3":
                                                case "4":
                                                case "5":
                                                case "9":
                                                case "10":
                                                    htStudyInput.Add("NO_MOVAVG", "0");
                                                    break;
                                                case "6":
                                                case "7":
                                                case "8":
                                                    htStudyInput.Add("NO_MOVAVG", "1");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                            }
                                            // true.ToString() stores "True" with a capital letter,
                                            // while the MOVAVGX case stores the lowercase text
                                            // "true".
                                            htStudyInput["IsIndicator"] = true.ToString();
                                            htStudyInput.Add("SUB_INDICATOR_POS", subindicatorpos.ToString());
                                            break;
                                        case "OIPERIODX":
                                            htStudyInput.Add("OIPERIODX", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());

                                            // For open interest, condition types 1 and 2 give "2",
                                            // types 3–5 give "0", and types 6 and 7 give "1". A
                                            // moving average is named only for types 1, 2, 6 and
                                            // 7.
                                            switch (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"].ToString())
                                            {
                                                case "1":
                                                case "2":
                                                    htStudyInput.Add("NO_MOVAVG", "2");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                                case "3":
                                                case "4":
                                                case "5":
                                                    htStudyInput.Add("NO_MOVAVG", "0");
                                                    break;
                                                case "6":
                                                case "7":
                                                    htStudyInput.Add("NO_MOVAVG", "1");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                            }
                                            htStudyInput["IsIndicator"] = true.ToString();
                                            break;
                                        case "OIPERIODY":
                                            htStudyInput.Add("OIPERIODY", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "MOVAVGX":
                                            // MOVAVGX follows the same rule as CCI, storing its
                                            // value minus one as SUB_INDICATOR_POS: for example, 5
                                            // gives "4". Its value must be numeric.
                                            subindicatorpos = Convert.ToInt32(m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k]) - 1;
                                            htStudyInput.Add("SUB_INDICATOR_POS", subindicatorpos.ToString());
                                            htStudyInput["IsIndicator"] = "true";
                                            break;
                                        case "WILLIAMSPERIOD":
                                            htStudyInput.Add("WILLIAMSPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            // A Williams condition also copies OVERBOUGHTSOLD as
                                            // VALUE, so a table with WILLIAMSPERIOD must also
                                            // contain that column.
                                            htStudyInput.Add("VALUE", m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["OVERBOUGHTSOLD"].ToString());

                                            switch (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"].ToString())
                                            {
                                                case "3":
                                                case "4":
                                                case "5":
                                                case "6":
                                                case "9":
                                                case "10":
                                                    htStudyInput.Add("NO_MOVAVG", "0");
                                                    break;
                                                case "1":
                                                case "2":
                                                case "7":
                                                case "8":
                                                    htStudyInput.Add("NO_MOVAVG", "1");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                            }
                                            break;
                                        case "TRIXPERIOD":
                                            htStudyInput.Add("TRIXPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());

                                            // TRIX sets EXPONENTIAL_SIGNAL instead of NO_MOVAVG.
                                            // Condition types 3, 4, 7 and 8 give "0", types 1, 2,
                                            // 5 and 6 give "1", and any other type adds nothing.
                                            switch (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"].ToString())
                                            {
                                                case "3":
                                                case "4":
                                                case "7":
                                                case "8":
                                                    htStudyInput.Add("EXPONENTIAL_SIGNAL", "0");
                                                    break;
                                                case "1":
                                                case "2":
                                                case "5":
                                                case "6":
                                                    htStudyInput.Add("EXPONENTIAL_SIGNAL", "1");
                                                    break;
                                            }
                                            break;
                                        case "AROONPERIOD":
                                            htStudyInput.Add("AROONPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            // Aroon sets NO_MOVAVG, "0" for types 3–6 and "1" for
                                            // types 1 and 2, but it never names a moving average
                                            // in IndicatorName1.
                                            switch (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"].ToString())
                                            {
                                                case "3":
                                                case "4":
                                                case "5":
                                                case "6":
                                                    htStudyInput.Add("NO_MOVAVG", "0");
                                                    break;
                                                case "1":
                                                case "2":
                                                    htStudyInput.Add("NO_MOVAVG", "1");
                                                    break;
                                            }
                                            break;
                                        case "LONGPERIOD":
                                            htStudyInput.Add("LONGPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "SHORTPERIOD":
                                            // The short period is read by column name rather than
                                            // by index k. This reads the same cell, because the
                                            // case only matches when column k is SHORTPERIOD.
                                            htStudyInput.Add("SHORTPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["SHORTPERIOD"].ToString());
                                            break;
                                        case "SIGNALPERIOD":
                                            // A signal period of "0" is stored as "1", and any
                                            // other value is copied unchanged: "0" becomes "1",
                                            // while "9" stays "9".
                                            if (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["SIGNALPERIOD"].ToString() == "0")
                                            {
                                                htStudyInput.Add("SIGNALPERIOD", "1");
                                            }
                                            else
                                            {
                                                htStudyInput.Add("SIGNALPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["SIGNALPERIOD"].ToString());
                                            }
                                            break;
                                        case "STOCHASTICPERIOD":
                                            htStudyInput.Add("STOCHASTICPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "SMOOTHPERIOD":
                                            htStudyInput.Add("SMOOTHPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "VOLPERIODX":
                                            htStudyInput.Add("VOLPERIODX", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            // For volume, condition types 5–7 and 10–15 give "0",
                                            // types 8 and 9 give "1", and types 3 and 4 give "2".
                                            // The last two groups also name a moving average.
                                            switch (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"].ToString())
                                            {
                                                case "5":
                                                case "6":
                                                case "7":
                                                case "10":
                                                case "11":
                                                case "12":
                                                case "13":
                                                case "14":
                                                case "15":
                                                    htStudyInput.Add("NO_MOVAVG", "0");
                                                    break;
                                                case "8":
                                                case "9":
                                                    htStudyInput.Add("NO_MOVAVG", "1");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                                case "4":
                                                case "3":
                                                    htStudyInput.Add("NO_MOVAVG", "2");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                            }
                                            break;
                                        case "VOLPERIODY":
                                            htStudyInput.Add("VOLPERIODY", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            break;
                                        case "ROCPERIOD":
                                            htStudyInput.Add("ROCPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());

                                            // For ROC, types 7–10 and 18 give "0" and clear the
                                            // indicator name. Every other value, including an
                                            // empty cell, falls to the default branch and gives
                                            // "1" with a moving average.
                                            switch (m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"].ToString())
                                            {
                                                case "7":
                                                case "8":
                                                case "9":
                                                case "10":
                                                case "18":
                                                    htStudyInput.Add("NO_MOVAVG", "0");
                                                    htStudyInput["IndicatorName1"] = "";
                                                    break;
                                                default:
                                                    htStudyInput.Add("NO_MOVAVG", "1");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                            }
                                            break;
                                        case "OHLC":
                                            // An OHLC column sets NO_OF_INDICATOR to "1" with the
                                            // indexer, separately from the ohlc flag already
                                            // passed to the helper.
                                            htStudyInput["NO_OF_INDICATOR"] = @"1";
                                            break;
                                        case "CMFPERIOD":
                                            htStudyInput.Add("CMFPERIOD", m_DataSetReportConditionNames.Tables[conditionName].Rows[0][k].ToString());
                                            // CMF converts CONDITIONTYPE to an integer rather than
                                            // comparing text, so this column must hold a number.
                                            // Types 3, 4, 7 and 8 give "0", and any other number
                                            // gives "1".
                                            switch (Convert.ToInt32(m_DataSetReportConditionNames.Tables[conditionName].Rows[0]["CONDITIONTYPE"]))
                                            {
                                                case 3:
                                                case 4:
                                                case 7:
                                                case 8:
                                                    htStudyInput.Add("NO_MOVAVG", "0");
                                                    htStudyInput["IndicatorName1"] = "";
                                                    break;
                                                default:
                                                    htStudyInput.Add("NO_MOVAVG", "1");
                                                    htStudyInput["IndicatorName1"] = "MovingAverage";
                                                    break;
                                            }
                                            break;
                                    }
                                }
                            }
                            // The key is "c" followed by the slot index, so three slots give c0,
                            // c1 and c2. Slots with no table are added too.
                            htOtherChartInputs.Add("c" + i, htStudyInput);
                        }
                        // The strategy flag stays true only across the chart event below and is
                        // cleared straight after it.
                        m_isStrategy = true;
                        String strDataFreq = "";
                        // This converts the stored rank to a data-frequency string and writes the
                        // result into m_strChartDataFreq through the ref parameter.
                        CQueryModuleFunctions.getDataFreqFromRank(CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ, ref m_strChartDataFreq);
                        #endregion

                        // create instrumentchart thru eventcall back

                        if (m_eventChartParameter != null)
                            m_eventChartParameter(this, htOtherChartInputs);
                        // Listeners are notified while m_isStrategy is true, after the parameter
                        // handler already holds the study inputs and before the base class fires
                        // the chart event.
                        if (m_eventisStrategy != null)
                            m_eventisStrategy(this);
                        // The chart request carries the message type, the view type, the raw grid
                        // key and the display symbol built above.
                        base.fireApplychartevent(m_nMsgType, m_strViewType, sKey, sOtherSymbol);
                        m_isStrategy = false;
                        // The notification is raised a second time once the flag is false, so
                        // listeners can leave strategy mode.
                        if (m_eventisStrategy != null)
                            m_eventisStrategy(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is logged under this form's name and the method name as an internal
                // exception, and no chart is opened.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)CErrorLog.APPLICATION_ERROR.INTERNAL_EXCEPTION);
            }
        }
        #endregion

       
    }
}
