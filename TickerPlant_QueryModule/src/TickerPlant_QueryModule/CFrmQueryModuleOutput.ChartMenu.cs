/*
 * Handles the Chart menu item on the query output grid. It turns the selected row into a chart
 * title and a per-condition parameter map, then passes them to the chart through events. The row's
 * pipe-separated key gives the exchange code and transaction type, and for some exchanges a
 * seconds count that is added to a base date to give a date for the title. The row's strategy name
 * is matched by position in m_objStrategyExpHash, and that position indexes m_objDataSetStrategy.
 * The row's expression-change name is split into condition table names, and the first row of each
 * table is read into its own dictionary. The events then fire in a fixed order around
 * m_isStrategy, and the static QUERY_MODULE_PREVIOUS_DATAFREQ is reset to 0 before and after.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using FennoRel;
using TickerPlant_TPContributors;
using TickerPlant_NCX;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        #region Events
        /// <summary>
        /// Click handler for the chart menu item. It reads only the row of the first selected cell
        /// and does nothing when the grid is empty, has four or fewer columns, or has no selection.
        /// Every exception inside is caught and logged, so a bad row never reaches the caller. An
        /// exception also stops the handler wherever it happens, so any events after that point are
        /// not raised.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Guard against an empty grid and against a grid with too few columns. In either
                // case the handler returns without raising any event and without touching
                // m_isStrategy or the static data frequency.
                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount > 4)
                {
                    // These start empty, so any exchange or transaction type that the title switch
                    // below does not match leaves strTitle as "". Such a row still goes to the
                    // chart with an empty title.
                    string strExchange = "";
                    string strScript = "";
                    string strSymbol = "";
                    string strSeries = "";
                    string strTitle = "";
                    // Seconds offset added to a base date to make the date used in titles. It
                    // stays 0 for BSE, NCX and any unmatched code, and then the date is the base
                    // date itself.
                    int lCount = 0;

                    // With several cells selected, only SelectedCells[0] decides the row. That
                    // cell is not always the first one the user clicked.
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        // Row index of the selected cell. All later cell reads on the grid use
                        // this index, including the reads that go through the bound DataRowView.
                        int sInt = m_dgvGridView.SelectedCells[0].RowIndex;
                        // A null Key cell leaves strScript as "". That empty key then fails when
                        // it is split and converted below, so the catch logs it and no chart event
                        // fires.
                        if (m_dgvGridView.Rows[sInt].Cells["Key"].Value != null)
                        {
                            strScript = Convert.ToString(m_dgvGridView.Rows[sInt].Cells["Key"].Value);
                        }

                        // A null SymbolForChart cell leaves strSymbol as "". Titles then carry
                        // only the exchange prefix and any date, for example "NCDEX  <date>" with
                        // a double space.
                        if (m_dgvGridView.Rows[sInt].Cells["SymbolForChart"].Value != null)
                        {
                            strSymbol = Convert.ToString(m_dgvGridView.Rows[sInt].Cells["SymbolForChart"].Value);
                        }

                        string sScript = strScript;
                        // Splits the key on the pipe character. Part 0 must parse as the exchange
                        // code and part 1 as the transaction type. Convert.ToInt32 throws
                        // FormatException on an empty or non-numeric part, and a key with a single
                        // part throws IndexOutOfRangeException at part 1.
                        string[] strScriptParts = sScript.Split(TERMINAL_CHAR_PIPE);
                        int iExch = Convert.ToInt32(strScriptParts[0]);
                        int iExchTranType = Convert.ToInt32(strScriptParts[1]);

                        // Picks which key part holds the seconds count. It is part 4 for NSE
                        // equities, MCX, NCDEX and code 35, and part 5 for MCX-SX types other than
                        // currencies. A key that is too short for the part it needs throws and is
                        // logged.
                        switch (iExch)
                        {
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_NSE:
                                // Only NSE equities read a seconds count. Other NSE transaction
                                // types keep lCount at 0.
                                if (iExchTranType == CQueryModuleConstants.QUERY_MODULE_NSE_EXCHANGE_TRANSACTION_TYPE_EQUITIES)
                                    lCount = Convert.ToInt32(strScriptParts[4]);
                                break;
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_BSE:
                                break;
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_MCX:
                                lCount = Convert.ToInt32(strScriptParts[4]);
                                break;
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_NCDEX:
                                lCount = Convert.ToInt32(strScriptParts[4]);
                                break;
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_MCXSX:
                                // MCX-SX currencies keep lCount at 0. Metals, energy and any other
                                // MCX-SX type read part 5, so their keys need at least six parts.
                                if (iExchTranType != CQueryModuleConstants.QUERY_MODULE_MCXSX_EXCHANGE_TRANSACTION_TYPE_CURRENCIES)
                                    lCount = Convert.ToInt32(strScriptParts[5]);
                                break;
                            // Exchange code 35 is matched as a literal, not a named constant. It
                            // reads part 4 like MCX and NCDEX and later gets the "NSE-CUR" title.
                            case 35:
                                lCount = Convert.ToInt32(strScriptParts[4]);
                                break;

                        }

                        // Base date for every exchange except MCX and the MCX-SX metals and energy
                        // types, which rebuild the date from 1970 below. The string gives January
                        // 1 whether the current culture reads it day-first or month-first.
                        DateTime oDate = Convert.ToDateTime("01/01/1980");
                        // Adds lCount seconds to the base. For example, lCount 86400 gives 02 Jan
                        // 1980, and lCount 0 leaves 01 Jan 1980.
                        oDate = oDate.AddSeconds(lCount);
                        // Default date text in FORMAT_1, upper-cased. Several exchange branches
                        // below overwrite it with FORMAT_2.
                        string strEdate = oDate.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_1).ToUpper();
                        // Convert.ToString turns a null or DBNull cell into "", so a missing
                        // series only shortens the title and does not throw.
                        strSeries = Convert.ToString(m_dgvGridView.Rows[sInt].Cells["SeriesForChart"].Value);
                        // Builds the title for each exchange. It also re-formats strEdate where
                        // that exchange puts the date in its title.
                        switch (iExch)
                        {
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_BSE:
                                // The BSE title uses the sDescription cell and ignores the symbol
                                // and the date.
                                strTitle = "BSE " + Convert.ToString(m_dgvGridView.Rows[sInt].Cells["sDescription"].Value);
                                break;
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_NSE:
                                // NSE transaction types other than equities and commodities leave
                                // strTitle as "".
                                switch (iExchTranType)
                                {
                                    case CQueryModuleConstants.QUERY_MODULE_NSE_EXCHANGE_TRANSACTION_TYPE_EQUITIES:
                                        strEdate = oDate.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                        strExchange = "NSE";
                                        // For example, symbol "  ABC " and series "EQ" give "NSE
                                        // ABC EQ". Only the symbol is trimmed.
                                        strTitle = strExchange + " " + strSymbol.Trim() + " " + strSeries;
                                        break;
                                    case CQueryModuleConstants.QUERY_MODULE_NSE_EXCHANGE_TRANSACTION_TYPE_COMMODITIES:
                                        // Reads the same SeriesForChart cell again, so the NSE
                                        // commodity title has the same shape as the equities
                                        // title.
                                        strSeries = Convert.ToString(m_dgvGridView.Rows[sInt].Cells["SeriesForChart"].Value);
                                        strTitle = "NSE " + strSymbol.Trim() + " " + strSeries;
                                        break;
                                }
                                break;
                            case 35:
                                strExchange = "NSE-CUR";
                                strEdate = oDate.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                // The date formatted just above is part of this title: "NSE-CUR
                                // <symbol> <date>".
                                strTitle = strExchange + " " + strSymbol.Trim() + " " + strEdate;
                                break;
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_NCDEX:
                                strExchange = "NCDEX";
                                // The NCDEX title carries the date from the 1980 base: "NCDEX
                                // <symbol> <date>".
                                strEdate = oDate.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                strTitle = strExchange + " " + strSymbol.Trim() + " " + strEdate;
                                break;
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_MCX:
                                strExchange = TICKERPLANT_EXCHANGE_MCX;
                                // MCX counts seconds from 1970 instead of 1980. The same lCount
                                // therefore lands ten years earlier; for example, 86400 seconds
                                // gives 02 Jan 1970 here but 02 Jan 1980 for NCDEX.
                                oDate = Convert.ToDateTime("01/01/1970");
                                oDate = oDate.AddSeconds(lCount);
                                strEdate = oDate.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                // The MCX title is the series cell alone. The strEdate computed
                                // above is not part of it.
                                strTitle = strSeries;
                                break;
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_MCXSX:
                                switch (iExchTranType)
                                {
                                    // Metals and energy share one branch. It uses the 1970 base
                                    // like MCX and gives "MCX-SX <symbol> <date>".
                                    case CQueryModuleConstants.QUERY_MODULE_MCXSX_EXCHANGE_TRANSACTION_TYPE_METALS:
                                    case CQueryModuleConstants.QUERY_MODULE_MCXSX_EXCHANGE_TRANSACTION_TYPE_ENERGY:
                                        strExchange = "MCX-SX";
                                        oDate = Convert.ToDateTime("01/01/1970");
                                        oDate = oDate.AddSeconds(lCount);
                                        strEdate = oDate.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                        strTitle = strExchange + " " + strSymbol.Trim() + " " + strEdate;
                                        break;
                                    // MCX-SX currencies use only the series cell as the title.
                                    // Their lCount is 0 anyway.
                                    case CQueryModuleConstants.QUERY_MODULE_MCXSX_EXCHANGE_TRANSACTION_TYPE_CURRENCIES:
                                        strSeries = Convert.ToString(m_dgvGridView.Rows[sInt].Cells["SeriesForChart"].Value);
                                        strTitle = strSeries;
                                        break;

                                }
                                break;
                            case CQueryModuleConstants.QUERY_MODULE_EXCHANGE_CODE_NCX:
                                // The NCX code gets the "FOREX" prefix and no date, because lCount
                                // stays 0 for it.
                                strExchange = "FOREX";
                                strTitle = strExchange + " " + strSymbol.Trim();
                                break;
                        }

                        // Parameter dictionary for one condition table. It is replaced with a new
                        // one on each pass of the condition loop, so no keys leak between tables.
                        Dictionary<string, string> expressionMapping = null;
                        // An empty exp_map is still sent to m_eventChartParameter when the row's
                        // strategy is not found.
                        Dictionary<string, Dictionary<string, string>> exp_map = new Dictionary<string, Dictionary<string, string>>();

                        // These strategy values are declared outside the condition loop. A table
                        // that lacks a column keeps the value read from the previous table, or ""
                        // on the first pass. ISOHLC and isHAexist never go back to false within
                        // one click.
                        string strTimePeriod = "";
                        string strMovingAveragePeriod = "";
                        string strStudyType = "";
                        string strFieldType = "";
                        string strOffset = "";
                        string strConditionType = "";
                        string strTableName = "";
                        string strStrategyName = "";
                        bool ISOHLC = false;
                        bool isHAexist = false;

                        // Position of the matching strategy in m_objStrategyExpHash. It stays -1
                        // when the strategy is not found, and then the whole strategy block is
                        // skipped.
                        int index = -1;
                        int tableNameIndex = 0;
                        // The static data-frequency rank is cleared before the condition tables
                        // are read. After the tables it is turned into m_strChartDataFreq, and it
                        // is cleared again once the chart events have fired.
                        CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ = 0;

                        // These read from the DataTable row bound to the selected grid row, so
                        // sorting or filtering the grid view does not change which row is read.
                        string strtableName1 = ((DataRowView)m_dgvGridView.Rows[sInt].DataBoundItem).Row[TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME].ToString();
                        // Stores the row's strategy name in the form field. It is read from the
                        // bound DataRow by column name, like the expression-change name above.
                        m_strStrategy = ((DataRowView)m_dgvGridView.Rows[sInt].DataBoundItem).Row["sStrategy"].ToString();
                        int strategyIndex = -1;
                        // Finds the strategy by counting entries while enumerating the dictionary.
                        // That count is used as the index into m_objDataSetStrategy, so the
                        // DataSet list must be in the same order in which m_objStrategyExpHash
                        // enumerates.
                        foreach (DictionaryEntry entry in m_objStrategyExpHash)
                        {
                            strategyIndex++;
                            // Only the row's strategy name is trimmed. The key is compared as
                            // stored, with an exact, case-sensitive string match.
                            if (m_strStrategy.Trim() == entry.Key.ToString())
                            {
                                index = strategyIndex;
                                break;
                            }
                        }

                        // When no strategy matches, exp_map stays empty and m_isStrategy is not
                        // set to true here. The events below still fire, and the chart is applied
                        // with the title built above.
                        if (index != -1)
                        {
                            //for getting table name
                            for (int j = 0; j < m_objDataSetStrategy[index].Tables.Count; j++)
                            {

                                // Scans the strategy's tables for one whose expression-change name
                                // equals the row's. It records that table's position in
                                // tableNameIndex and stops at the first match.
                                if (m_objDataSetStrategy[index].Tables[j].Columns.Contains(TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME))
                                {
                                    // Reads the first row of the table. A table with this column
                                    // but no rows throws IndexOutOfRangeException, which the catch
                                    // logs.
                                    strStrategyName = m_objDataSetStrategy[index].Tables[j].Rows[0][TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME].ToString();
                                    if (strtableName1 == strStrategyName)
                                    {
                                        tableNameIndex = j;
                                        break;
                                    }
                                }
                            }

                            string[] stringSeparators = null;

                            // "OR" is checked first, so a name that holds both "OR" and "AND" is
                            // split on "OR" only. The replace is case-sensitive and also matches
                            // "OR" inside a table name. For example, "RSI1 AND MACD2" splits into
                            // "RSI1 " and " MACD2".
                            if (strtableName1.Contains("OR"))
                            {
                                string temp = strtableName1.Replace("OR", "|");
                                stringSeparators = temp.Split(TERMINAL_CHAR_PIPE);
                            }
                            else
                            {
                                string temp = strtableName1.Replace("AND", "|");
                                stringSeparators = temp.Split(TERMINAL_CHAR_PIPE);
                            }


                            // One pass per condition segment. Each pass fills its own dictionary
                            // and stores it in exp_map under the segment text.
                            for (int l = 0; l < stringSeparators.Length; l++)
                            {

                                expressionMapping = new Dictionary<string, string>();
                                // The segment is trimmed for the table lookup. exp_map is keyed by
                                // the untrimmed segment.
                                strTableName = stringSeparators[l].Trim();
                                // DataTableCollection returns null for an unknown name. A segment
                                // with no table skips these reads, but the Ichimoku and column
                                // loops below still use the table, so it ends in an exception that
                                // the catch logs.
                                if (m_objDataSetStrategy[index].Tables[strTableName] != null)
                                {
                                    // Period text chosen in order: PERIOD, then PERIODX with an
                                    // optional PERIODY, then PERIODX2 with an optional PERIODY2.
                                    // For example, PERIODX 9 and PERIODY 26 give "9:26", and
                                    // PERIODX 9 alone gives "9:".
                                    if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("PERIOD"))
                                    {
                                        strMovingAveragePeriod = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIOD"].ToString();
                                    }
                                    else if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("PERIODX"))
                                    {
                                        strMovingAveragePeriod = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX"].ToString() + ":";
                                        if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("PERIODY"))
                                            strMovingAveragePeriod += m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY"].ToString();
                                    }
                                    else if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("PERIODX2"))
                                    {
                                        // This assigns like the other branches, so no value from an
                                        // earlier condition table carries over in front of it.
                                        strMovingAveragePeriod = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX2"].ToString() + ":";
                                        if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("PERIODY2"))
                                            strMovingAveragePeriod += m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY2"].ToString();
                                    }

                                    // DATADURATION must exist and convert to an int.
                                    // GetFrequencyFromCondition turns it into the time period
                                    // passed to the chart input below.
                                    strTimePeriod = GetFrequencyFromCondition(Convert.ToInt32(m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["DATADURATION"]));

                                    // Study type chosen in order: STUDYTYPE, then
                                    // "STUDYTYPEX:STUDYTYPEY" when STUDYTYPEY exists, else
                                    // STUDYTYPEX alone. That last branch throws ArgumentException
                                    // if the table has no STUDYTYPEX column. For example, X 5 and
                                    // Y 7 give "5:7".
                                    if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("STUDYTYPE"))
                                    {
                                        strStudyType = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["STUDYTYPE"].ToString();
                                    }
                                    else if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("STUDYTYPEY"))
                                    {
                                        strStudyType = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["STUDYTYPEX"].ToString() + ":" + m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["STUDYTYPEY"].ToString();
                                    }
                                    else
                                    {
                                        strStudyType = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["STUDYTYPEX"].ToString();
                                    }

                                    // Field type chosen in order: SWINGFIELDTYPE, FIELDTYPE,
                                    // "FIELDTYPEX:FIELDTYPEY", FIELDTYPEX. When none of these
                                    // columns exist, the previous table's value carries over.
                                    if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("SWINGFIELDTYPE"))
                                    {
                                        strFieldType = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["SWINGFIELDTYPE"].ToString();
                                    }
                                    else if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("FIELDTYPE"))
                                    {
                                        strFieldType = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["FIELDTYPE"].ToString();
                                    }
                                    else if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("FIELDTYPEY"))
                                    {
                                        strFieldType = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["FIELDTYPEX"].ToString() + ":" + m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["FIELDTYPEY"].ToString();
                                    }
                                    else if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("FIELDTYPEX"))
                                    {
                                        strFieldType = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["FIELDTYPEX"].ToString();
                                    }

                                    // Only the presence of an OHLC column counts, whatever value
                                    // it holds. The flag stays true for every later table in this
                                    // click.
                                    if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("OHLC"))
                                    {
                                        ISOHLC = true;
                                    }
                                    // The offset is read only when STUDYTYPEX is 1, 2 or 3. For
                                    // other study types strOffset keeps its earlier value.
                                    if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("STUDYTYPEX"))
                                    {
                                        if (Convert.ToInt32(m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["STUDYTYPEX"]) == 1 || Convert.ToInt32(m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["STUDYTYPEX"]) == 3 || Convert.ToInt32(m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["STUDYTYPEX"]) == 2)
                                        {
                                            if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("OFFSET"))
                                            {
                                                // This branch is entered when the table has an
                                                // OFFSET column, and it reads that column.
                                                strOffset = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["OFFSET"].ToString();
                                            }
                                            else if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("OFFSET2"))
                                            {
                                                strOffset = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["OFFSET1"].ToString() + ":" + m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["OFFSET2"].ToString();
                                            }
                                            else if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("OFFSET1"))
                                            {
                                                strOffset = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["OFFSET1"].ToString();
                                            }
                                            else
                                            {
                                                strOffset = "";
                                            }
                                        }
                                    }
                                    // CONDITIONTYPE is required. The RSI, CCI, OI, Williams, TRIX,
                                    // Aroon, volume, ROC, overbought/oversold and CMF cases below
                                    // also read it.
                                    strConditionType = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["CONDITIONTYPE"].ToString();
                                }


                                // The dictionary is passed by ref, so this call fills it, or may
                                // replace it, from the values gathered above. The Add calls that
                                // follow throw ArgumentException if this call has already put the
                                // same key.
                                CQueryModuleFunctions.getChartBacktestInput(ref expressionMapping, strStudyType, strTimePeriod, strMovingAveragePeriod, strFieldType, strConditionType, ISOHLC, strOffset);

                                string indicatorName = "";
                                // Defaults for TSP, KSP and SSB. The Ichimoku cases below
                                // overwrite them from the table's periods, and a period of "1"
                                // keeps the default.
                                expressionMapping.Add("TSP", "9");
                                expressionMapping.Add("KSP", "26");
                                expressionMapping.Add("SSB", "52");

                                int count = 0;
                                // Each colon-separated study code must parse as an int, or
                                // FormatException is logged. count goes up only on the Ichimoku
                                // cases, so it gives the position among matched Ichimoku codes,
                                // not among all codes.
                                foreach (string lStrTemp in strStudyType.Split(TERMINAL_CHAR_COLON))
                                {
                                    int constIndicatorValue = Convert.ToInt32(lStrTemp);
                                    switch (constIndicatorValue)
                                    {
                                        case CQueryModuleConstants.QUERY_MODULE_ICHIMOKO_INDICATOR_CODE_TENKAN_SEN:
                                            indicatorName = "TENKAN_SEN";
                                            count++;
                                            // The first matched Ichimoku code takes its period
                                            // from PERIODX and any later one from PERIODY. For
                                            // example, "TENKAN:KIJUN" sets TSP from PERIODX and
                                            // KSP from PERIODY.
                                            if (count == 1)
                                            {
                                                if (m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX"].ToString() != "1")
                                                    expressionMapping["TSP"] = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX"].ToString();
                                            }
                                            else
                                            {
                                                if (m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY"].ToString() != "1")
                                                    expressionMapping["TSP"] = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY"].ToString();
                                            }
                                            break;
                                        case CQueryModuleConstants.QUERY_MODULE_ICHIMOKO_INDICATOR_CODE_KIJUN_SEN:
                                            indicatorName = "KIJUN_SEN";
                                            count++;
                                            // KIJUN_SEN in second place reads PERIODY, and in
                                            // first place reads PERIODX. This mirrors the
                                            // TENKAN_SEN case above.
                                            if (count == 2)
                                            {
                                                if (m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY"].ToString() != "1")
                                                    expressionMapping["KSP"] = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY"].ToString();
                                            }
                                            else
                                            {
                                                if (m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX"].ToString() != "1")
                                                    expressionMapping["KSP"] = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX"].ToString();
                                            }
                                            break;
                                        case CQueryModuleConstants.QUERY_MODULE_ICHIMOKO_INDICATOR_CODE_SENKOU_SPAN_A:
                                            indicatorName = "SENKOU_SPAN_A";
                                            count++;
                                            // SENKOU_SPAN_A writes to the KSP key. It prefers
                                            // PERIODY2 over PERIODX2, skips a value of "1", and
                                            // checks that each column exists before reading it.
                                            if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("PERIODY2") && m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY2"].ToString() != "1")
                                            {
                                                expressionMapping["KSP"] = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY2"].ToString();
                                            }
                                            else if (m_objDataSetStrategy[index].Tables[strTableName].Columns.Contains("PERIODX2") && m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX2"].ToString() != "1")
                                            {
                                                expressionMapping["KSP"] = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX2"].ToString();
                                            }
                                            break;
                                        case CQueryModuleConstants.QUERY_MODULE_ICHIMOKO_INDICATOR_CODE_SENKOU_SPAN_B:
                                            indicatorName = "SENKOU_SPAN_B";
                                            count++;
                                            // Like TENKAN_SEN, SENKOU_SPAN_B reads PERIODX in
                                            // first place and PERIODY otherwise, and stores the
                                            // result under SSB.
                                            if (count == 1)
                                            {
                                                if (m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX"].ToString() != "1" && m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX"].ToString() != "1")
                                                    expressionMapping["SSB"] = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODX"].ToString();
                                            }
                                            else
                                            {
                                                if (m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY"].ToString() != "1")
                                                    expressionMapping["SSB"] = m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["PERIODY"].ToString();
                                            }
                                            break;
                                    }
                                }

                                // Sub-indicator position. The CCIPERIOD and MOVAVGX columns set it
                                // one below their stored value.
                                int sub_indicator_pos = 0;
                                // Columns are handled in the table's column order. Because
                                // IndicatorName1 is assigned with the indexer, a later column
                                // overwrites an earlier one. Two columns that both Add the same
                                // key, such as NO_MOVAVG from RSIPERIOD and HVPERIOD, throw
                                // ArgumentException.
                                for (int i = 0; i < m_objDataSetStrategy[index].Tables[strTableName].Columns.Count; i++)
                                {
                                    switch (m_objDataSetStrategy[index].Tables[strTableName].Columns[i].ColumnName.ToString())
                                    {
                                        case TERMINAL_COLUMN_NAME_HA:
                                            // HA is added only when the cell is exactly "1", and
                                            // it is stored as "True". isHAexist stays true for
                                            // later tables, but only this table's map gets the
                                            // key.
                                            if (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_HA].ToString() == "1")
                                            {
                                                isHAexist = true;
                                                expressionMapping.Add("HA", isHAexist.ToString());
                                            }
                                            break;
                                        case "MULTIPLIER":
                                            expressionMapping.Add("MULTIPLIER", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case "SWINGPERCENT":
                                            expressionMapping.Add("SWINGPERCENT", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case "STDDEVPERIOD":
                                            expressionMapping.Add("STDDEVPERIOD", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_FORMULATYPE:
                                            {
                                                // An empty FORMULATYPE cell adds no key. Otherwise
                                                // the value is stored one lower, so "3" becomes "2";
                                                // a non-numeric value throws FormatException.
                                                string sVal = m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString();
                                                if (sVal != "")
                                                {
                                                    int iVal = Convert.ToInt32(sVal) - 1;
                                                    expressionMapping.Add("FORMULATYPE", iVal.ToString());
                                                }
                                            }
                                            break;
                                        case TERMINAL_COLUMN_NAME_ALLIGATORX:
                                            expressionMapping.Add("ALLIGATORX", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // An ALLIGATORX column turns Tickscan and Tickscan1
                                            // from "1" to "0" when those keys are already in the
                                            // map. Other values of these keys are left as they
                                            // are.
                                            if (expressionMapping.ContainsKey("Tickscan"))
                                                if (expressionMapping["Tickscan"] == "1")
                                                    expressionMapping["Tickscan"] = "0";
                                            if (expressionMapping.ContainsKey("Tickscan1"))
                                                if (expressionMapping["Tickscan1"] == "1")
                                                    expressionMapping["Tickscan1"] = "0";
                                            break;
                                        case TERMINAL_COLUMN_NAME_ALLIGATORY:
                                            expressionMapping.Add("ALLIGATORY", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_MINACC:
                                            expressionMapping.Add("MINACC", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_MAXACC:
                                            expressionMapping.Add("MAXACC", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_ACCSTEP:
                                            expressionMapping.Add("ACCSTEP", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_ADXPERIOD:
                                            expressionMapping.Add("ADXPERIOD", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // ADX clears IndicatorName1, so no moving-average name
                                            // goes with this table unless a later column sets one.
                                            expressionMapping["IndicatorName1"] = "";
                                            break;
                                        case TERMINAL_COLUMN_NAME_ADXVALUE:
                                            expressionMapping.Add("ADXVALUE", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_ATRPERIOD:
                                            expressionMapping.Add("ATRPERIOD", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_RSIPERIOD:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_RSIPERIOD, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());

                                            // The condition type is compared as a string against
                                            // the TERMINAL_NUMBER constants. The THREE to SIX,
                                            // SEVENTEEN and EIGHTEEN cases add NO_MOVAVG as zero.
                                            // The ONE, TWO and SEVEN to SIXTEEN cases add it as
                                            // one with a moving-average name. Any other type adds
                                            // neither key.
                                            switch (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE].ToString())
                                            {
                                                case TERMINAL_NUMBER_THREE:
                                                case TERMINAL_NUMBER_FOUR:
                                                case TERMINAL_NUMBER_FIVE:
                                                case TERMINAL_NUMBER_SIX:
                                                case TERMINAL_NUMBER_SEVENTEEN:
                                                case TERMINAL_NUMBER_EIGHTEEN:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ZERO);
                                                    break;
                                                case TERMINAL_NUMBER_ONE:
                                                case TERMINAL_NUMBER_TWO:
                                                case TERMINAL_NUMBER_SEVEN:
                                                case TERMINAL_NUMBER_EIGHT:
                                                case TERMINAL_NUMBER_NINE:
                                                case TERMINAL_NUMBER_TEN:
                                                case TERMINAL_NUMBER_ELEVEN:
                                                case TERMINAL_NUMBER_TWELVE:
                                                case TERMINAL_NUMBER_THIRTEEN:
                                                case TERMINAL_NUMBER_FOURTEEN:
                                                case TERMINAL_NUMBER_FIFTEEN:
                                                case TERMINAL_NUMBER_SIXTEEN:
                                                        expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ONE);
                                                        expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;
                                                    break;
                                            }
                                            break;
                                        case TERMINAL_COLUMN_NAME_CCIPERIOD:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_CCIPERIOD, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // For example, a stored CCI period of 20 gives
                                            // position 19. A non-numeric cell throws
                                            // FormatException here.
                                            sub_indicator_pos = (Convert.ToInt32(m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i]) - 1);
                                            switch (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE].ToString())
                                            {
                                                case TERMINAL_NUMBER_ONE:
                                                case TERMINAL_NUMBER_TWO://Overbought/Oversold
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_TWO);
                                                    expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;
                                                    break;
                                                case TERMINAL_NUMBER_THREE:
                                                case TERMINAL_NUMBER_FOUR:
                                                case TERMINAL_NUMBER_FIVE:

                                                case TERMINAL_NUMBER_NINE:
                                                case TERMINAL_NUMBER_TEN:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ZERO);
                                                    break;
                                                case TERMINAL_NUMBER_SIX:
                                                case TERMINAL_NUMBER_SEVEN:
                                                case TERMINAL_NUMBER_EIGHT://CCI Above/Below
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ONE);
                                                    expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;
                                                    break;
                                            }
                                            // IsIndicator is stored as "True" from
                                            // bool.ToString(). The MOVAVGX case stores "true" in
                                            // lower case.
                                            expressionMapping["IsIndicator"] = true.ToString();
                                            // Added only if missing. MOVAVGX uses Add for the same
                                            // key, so when the CCIPERIOD column comes before
                                            // MOVAVGX the later Add throws. In the reverse order
                                            // the MOVAVGX value is kept.
                                            if (!expressionMapping.ContainsKey("SUB_INDICATOR_POS"))
                                                expressionMapping.Add("SUB_INDICATOR_POS", sub_indicator_pos.ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_OIPERIODX:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_OIPERIODX, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // The OI mapping: ONE and TWO add NO_MOVAVG as TWO,
                                            // THREE to FIVE add zero, and SIX and SEVEN add one.
                                            // Only the TWO and one outcomes set the moving-average
                                            // name.
                                            switch (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE].ToString())
                                            {
                                                case TERMINAL_NUMBER_ONE:
                                                case TERMINAL_NUMBER_TWO:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_TWO);
                                                    expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;
                                                    break;
                                                case TERMINAL_NUMBER_THREE:
                                                case TERMINAL_NUMBER_FOUR:
                                                case TERMINAL_NUMBER_FIVE:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ZERO);
                                                    break;
                                                case TERMINAL_NUMBER_SIX:
                                                case TERMINAL_NUMBER_SEVEN://OI% Above/Below
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ONE);
                                                    expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;
                                                    break;
                                            }
                                            expressionMapping["IsIndicator"] = true.ToString();
                                            break;
                                        case TERMINAL_COLUMN_NAME_OIPERIODY:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_OIPERIODY, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_MOVAVGX:
                                            // For example, a MOVAVGX value of 2 gives
                                            // SUB_INDICATOR_POS "1". IsIndicator is set in lower
                                            // case here.
                                            sub_indicator_pos = (Convert.ToInt32(m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i]) - 1);
                                            expressionMapping.Add("SUB_INDICATOR_POS", sub_indicator_pos.ToString());
                                            expressionMapping["IsIndicator"] = "true";
                                            break;
                                        case TERMINAL_COLUMN_NAME_WILLIAMSPERIOD:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_WILLIAMSPERIOD, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // Williams also requires the OVERBOUGHTSOLD column,
                                            // stored under VALUE. A table without that column
                                            // throws ArgumentException.
                                            expressionMapping.Add("VALUE", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_OVERBOUGHTSOLD].ToString());
                                            switch (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE].ToString())
                                            {
                                                case TERMINAL_NUMBER_THREE://Overbought/Oversold
                                                case TERMINAL_NUMBER_FOUR:
                                                case TERMINAL_NUMBER_FIVE:
                                                case TERMINAL_NUMBER_SIX:
                                                case TERMINAL_NUMBER_NINE:
                                                case TERMINAL_NUMBER_TEN:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ZERO);
                                                    break;
                                                case TERMINAL_NUMBER_ONE:
                                                case TERMINAL_NUMBER_TWO:
                                                case TERMINAL_NUMBER_SEVEN:
                                                case TERMINAL_NUMBER_EIGHT:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ONE);
                                                    expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;
                                                    break;
                                            }
                                            break;
                                        case TERMINAL_COLUMN_NAME_TRIXPERIOD:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_TRIXPERIOD, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // TRIX sets EXPONENTIAL_SIGNAL instead of NO_MOVAVG.
                                            // THREE, FOUR, SEVEN and EIGHT give zero, ONE, TWO,
                                            // FIVE and SIX give one, and other types add nothing.
                                            switch (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE].ToString())
                                            {
                                                case TERMINAL_NUMBER_THREE://TRIX Bullish/Bearish
                                                case TERMINAL_NUMBER_FOUR:
                                                case TERMINAL_NUMBER_SEVEN:
                                                case TERMINAL_NUMBER_EIGHT:
                                                    expressionMapping.Add("EXPONENTIAL_SIGNAL", TERMINAL_NUMBER_ZERO);
                                                    break;
                                                case TERMINAL_NUMBER_ONE:
                                                case TERMINAL_NUMBER_TWO://TRIX Signal
                                                case TERMINAL_NUMBER_FIVE:
                                                case TERMINAL_NUMBER_SIX:
                                                    expressionMapping.Add("EXPONENTIAL_SIGNAL", TERMINAL_NUMBER_ONE);
                                                    break;
                                            }
                                            break;
                                        case TERMINAL_COLUMN_NAME_AROONPERIOD:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_AROONPERIOD, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // Aroon sets NO_MOVAVG but never IndicatorName1, so
                                            // any name set by an earlier column of this table is
                                            // kept.
                                            switch (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE].ToString())
                                            {
                                                case TERMINAL_NUMBER_THREE:
                                                case TERMINAL_NUMBER_FOUR:
                                                case TERMINAL_NUMBER_FIVE:
                                                case TERMINAL_NUMBER_SIX:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ZERO);
                                                    break;
                                                case TERMINAL_NUMBER_ONE:
                                                case TERMINAL_NUMBER_TWO:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ONE);
                                                    break;
                                            }
                                            break;
                                        case "LONGPERIOD":
                                            expressionMapping.Add("LONGPERIOD", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case "SHORTPERIOD":
                                            // Reads SHORTPERIOD by name rather than by column
                                            // position. Both point to the same cell.
                                            expressionMapping.Add("SHORTPERIOD", m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["SHORTPERIOD"].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_SIGNALPERIOD:
                                            // A signal period of "0" is stored as the ONE
                                            // constant, so the chart never receives a zero signal
                                            // period from this column.
                                            if (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_SIGNALPERIOD].ToString() == "0")
                                            {
                                                expressionMapping.Add(TERMINAL_COLUMN_NAME_SIGNALPERIOD, TERMINAL_NUMBER_ONE);
                                            }
                                            else
                                            {
                                                expressionMapping.Add(TERMINAL_COLUMN_NAME_SIGNALPERIOD, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_SIGNALPERIOD].ToString());
                                            }
                                            break;
                                        case "STOCHASTICPERIOD":
                                            expressionMapping.Add("STOCHASTICPERIOD", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_SMOOTHPERIOD:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_SMOOTHPERIOD, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_VOLPERIODX:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_VOLPERIODX, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // Volume: the THREE and FOUR cases add NO_MOVAVG as
                                            // TWO, EIGHT and NINE add one, and both of these set
                                            // the moving-average name. FIVE to SEVEN and TEN to
                                            // FIFTEEN add zero.
                                            switch (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE].ToString())
                                            {
                                                case TERMINAL_NUMBER_FIVE:
                                                case TERMINAL_NUMBER_SIX:
                                                case TERMINAL_NUMBER_SEVEN:
                                                case TERMINAL_NUMBER_TEN:
                                                case TERMINAL_NUMBER_ELEVEN:
                                                case TERMINAL_NUMBER_TWELVE:
                                                case TERMINAL_NUMBER_THIRTEEN:
                                                case TERMINAL_NUMBER_FOURTEEN:
                                                case TERMINAL_NUMBER_FIFTEEN:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ZERO);
                                                    break;
                                                case TERMINAL_NUMBER_EIGHT://Volume Avg. Crossover
                                                case TERMINAL_NUMBER_NINE:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ONE);
                                                    expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;
                                                    break;
                                                case TERMINAL_NUMBER_THREE://Volume Avg. Above/Below
                                                case TERMINAL_NUMBER_FOUR:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_TWO);
                                                    expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;
                                                    break;
                                            }
                                            break;
                                        case TERMINAL_COLUMN_NAME_VOLPERIODY:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_VOLPERIODY, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            break;
                                        case TERMINAL_COLUMN_NAME_ROCPERIOD:
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_ROCPERIOD, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // ROC: only SEVEN to TEN and EIGHTEEN give zero and
                                            // clear the name. The default branch covers every
                                            // other condition type, including unknown ones, so ROC
                                            // always adds NO_MOVAVG.
                                            switch (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE].ToString())
                                            {
                                                case TERMINAL_NUMBER_SEVEN:
                                                case TERMINAL_NUMBER_EIGHT://ROC & ROCMA Crossover
                                                case TERMINAL_NUMBER_NINE:
                                                case TERMINAL_NUMBER_TEN:
                                                case TERMINAL_NUMBER_EIGHTEEN:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ZERO);
                                                    expressionMapping["IndicatorName1"] = "";
                                                    break;

                                                default://ROC above/belowZero
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ONE);
                                                    expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;

                                                    break;
                                            }
                                            break;
                                        case "OHLC":
                                            // An OHLC column sets NO_OF_INDICATOR through the
                                            // indexer. It overwrites any value put there earlier
                                            // and does not throw on a duplicate.
                                            expressionMapping["NO_OF_INDICATOR"] = TERMINAL_NUMBER_ONE;
                                            break;
                                        case TERMINAL_COLUMN_NAME_OVERBOUGHTSOLD:
                                            // The same cell goes under the OVERSOLD key for even
                                            // condition types and under the OVERBOUGHT key for odd
                                            // ones in the listed set. Other types add neither key.
                                            switch (m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE].ToString())
                                            {
                                                case TERMINAL_NUMBER_FOUR://RSI Oversold
                                                case TERMINAL_NUMBER_SIX:
                                                case TERMINAL_NUMBER_EIGHT:
                                                case TERMINAL_NUMBER_TEN:
                                                case TERMINAL_NUMBER_FOURTEEN:
                                                case TERMINAL_NUMBER_SIXTEEN:
                                                    expressionMapping.Add(TERMINAL_COLUMN_NAME_OVERSOLD, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_OVERBOUGHTSOLD].ToString());
                                                    break;
                                                case TERMINAL_NUMBER_THREE://RSI Overbought
                                                case TERMINAL_NUMBER_FIVE:
                                                case TERMINAL_NUMBER_SEVEN:
                                                case TERMINAL_NUMBER_NINE:
                                                case TERMINAL_NUMBER_THIRTEEN:
                                                case TERMINAL_NUMBER_FIFTEEN:
                                                    expressionMapping.Add(TERMINAL_COLUMN_NAME_OVERBOUGHT, m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_OVERBOUGHTSOLD].ToString());
                                                    break;
                                            }
                                            break;
                                        case "CMFPERIOD":
                                            expressionMapping.Add("CMFPERIOD", m_objDataSetStrategy[index].Tables[strTableName].Rows[0][i].ToString());
                                            // Unlike the cases above, the condition type is
                                            // converted to an int here, so a non-numeric
                                            // CONDITIONTYPE throws FormatException. For example, 3
                                            // gives zero with no name, and 1 falls to the default
                                            // moving average.
                                            switch (Convert.ToInt32(m_objDataSetStrategy[index].Tables[strTableName].Rows[0][TERMINAL_COLUMN_NAME_CONDITIONTYPE]))
                                            {
                                                case 3://CMF Above/Below 
                                                case 4:
                                                case 7:
                                                case 8:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ZERO);
                                                    expressionMapping["IndicatorName1"] = "";

                                                    break;
                                                default:
                                                    expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ONE);
                                                    expressionMapping["IndicatorName1"] = TERMINAL_NAME_MOVING_AVERAGE;

                                                    break;
                                            }
                                            break;
                                        case "HVPERIOD":
                                            expressionMapping.Add("HVPERIOD", m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["HVPERIOD"].ToString());
                                            // HV always adds NO_MOVAVG as one. It throws if
                                            // another column in the same table has already added
                                            // that key.
                                            expressionMapping.Add(TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG, TERMINAL_NUMBER_ONE);
                                            break;
                                        case "HVANNUALIZATIONFACTOR":
                                            // The annualization factor is stored under the
                                            // ANNUALFACTOR key, not under its column name.
                                            expressionMapping.Add(TERMINAL_COLUMN_NAME_ANNUALFACTOR, m_objDataSetStrategy[index].Tables[strTableName].Rows[0]["HVANNUALIZATIONFACTOR"].ToString());
                                            break;

                                    }

                                }
                                // Keyed by the untrimmed segment. For example, "A AND A AND A"
                                // gives "A ", " A " and " A", and the repeated " A " makes Add
                                // throw, so no events fire.
                                exp_map.Add(stringSeparators[l], expressionMapping);
                            }
                            // Set only when the strategy was found and every condition table was
                            // read without error. The m_eventisStrategy call below sees it as
                            // true.
                            m_isStrategy = true;
                            // Turns the static rank, cleared at the start of this block, into the
                            // chart's data frequency string. The result is written to
                            // m_strChartDataFreq through ref.
                            CQueryModuleFunctions.getDataFreqFromRank(CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ, ref m_strChartDataFreq);

                        }
                        // Subscribers get the parameter map before the chart is applied, so it is
                        // in place when fireApplychartevent runs.
                        if (m_eventChartParameter != null)
                        {
                            m_eventChartParameter(this, exp_map);
                        }
                        // First strategy-state notice. It reports m_isStrategy as set above,
                        // before the chart is applied.
                        if (m_eventisStrategy != null)
                        {
                            m_eventisStrategy(this);
                        }

                        // Applies the chart with the raw row key and the built title, using the
                        // form's message type and view type.
                        fireApplychartevent(m_nMsgType, m_strViewType, strScript, strTitle);
                        // Clearing the flag and raising the event again tells listeners that the
                        // strategy chart has been applied. If fireApplychartevent throws, this
                        // step is skipped and m_isStrategy stays true.
                        m_isStrategy = false;
                        if (m_eventisStrategy != null)
                        {
                            m_eventisStrategy(this);
                        }

                        // Clears the static rank so the next click starts from 0. An exception
                        // earlier in the handler skips this reset.
                        CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ = 0;
                    }
                }
            }
            catch (Exception err)
            {
                // Logs only the message text, with the form name, the method name and the code 47.
                // The user sees no error and no chart is drawn for the failing step.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", err.Message, 47);

            }
        }
        #endregion
    }
}
