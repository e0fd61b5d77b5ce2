/*
 * Rebuilds the strategy report grid from the main query result on the UI thread, and handles the
 * field-selection, column-profile and appearance menus. CallBackOnMainThread waits until all
 * relation results are in, then walks each row of m_objDataSetMain. For each row it derives a
 * display name and a key by segment and instrument, scales prices, and inserts a formatted row at
 * the top of m_objDataSetBkp. That backup set drives paging, FillGridViewFromDataSet and the
 * caption, and the select-fields handler rebinds it after a column change. The column-profile
 * handlers read the grid's live layout through FillColumnProfile before showing or saving it,
 * while appearance settings go straight onto the grid and label and are saved only on request.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;


namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        #region Call Back Methods

        /// <summary>
        /// Call back on Main Thread
        /// </summary>

        public override void CallBackOnMainThread()
        {
            #region Decalaring Variabel
            // These locals are declared once, outside the row loop, so a value a branch does not
            // assign keeps whatever the previous row left. For example, strTempValue is not set by
            // the futures branches, and strKey carries over for segment or instrument pairs that
            // fall to a default case.
            double dbLTPValue = 0, dbMovAvgValue = 0, dbPrevCloseValue = 0, dbPrevVolumeValue = 0, dbPercentNetChangeValue = 0, dbPercentMovAvgValue = 0;
            string strTempValue = "", strSymbol = "";
            int nContractExpiryDt = 0;
            string strKey = "", strSeries = "", strDispName = "";
            int nFTCode = 0, nIdentifierOftheUnderLying = 0, nMsgTimeStamp = 0, nTemp = 0;
            int nStrikePrice = 0;
            // nOptionType is never assigned in this method, so every key builder and the
            // contract-type column receive 0.
            int nOptionType = 0;
            long Volume = 0;
            string strPark2Value = "";
            int nLTPValue = 0;
            string strScriptName = "", strFutureType = "", strExpirydate = "", strExpiryDateCash = "";
            #endregion



            #region For Relation Methods

            // In relation mode the refresh goes ahead only once m_nCurrentRelationCount has
            // reached m_nTotalRelationCount. With a total of 3, a call at count 2 returns without
            // touching the grid or the counter, and a call at count 3 merges values through
            // FillValuesInDataSet and continues.
            if (m_bIsRelationApplied)
            {
                if (m_nCurrentRelationCount < m_nTotalRelationCount)
                {
                    return;
                }
                else
                {
                    FillValuesInDataSet();
                }
            }
            // The counter is reset only when a refresh actually proceeds, so the next round of
            // relation results counts from zero; this line is also reached when relations are off.
            m_nCurrentRelationCount = 0;
            #endregion

            #region RefreshGrid
            // The running newest timestamp and both update-time strings start empty, so an empty
            // title string later means no row reached the fill step in this pass.
            this.m_nMsgTimeStamp = 0;
            m_strLastUpdateTime = "";
            m_strLastUpdateTimeTitle = "";

            // The backup table is rebuilt from scratch on every pass; it is the only source for
            // the grid, paging and later column reapplies.
            m_objDataSetBkp.Tables[0].Rows.Clear();
            // Column visibility follows the display flags before rows are built, and hidden
            // metrics are written as DBNull further down.
            m_dgvGridView.Columns[TERMINAL_COLUMN_MOV_AVG].Visible = m_bIsMovAvgDisplayed;
            m_dgvGridView.Columns["nPrevTradedVolume"].Visible = m_bIsPrevVolumeDisplayed;
            m_dgvGridView.Columns["nPercentMovAvg"].Visible = m_bIsPercentMovAvgDisplayed;
            try
            {
                // A null main set, or one with no tables, skips the loop and leaves an empty
                // backup, which is still bound below as a single page.
                if (m_objDataSetMain != null)
                {
                    if (m_objDataSetMain.Tables.Count > 0)
                    {
                        for (int nIndex = 0; nIndex < m_objDataSetMain.Tables[0].Rows.Count; nIndex++)
                        {
                            // Each source row must hold the columns its branch reads;
                            // Convert.ToInt32 on a DBNull cell throws InvalidCastException, which
                            // lands in the catch and stops the pass with only the rows built so
                            // far.
                            DataRow objDataRow = m_objDataSetMain.Tables[0].Rows[nIndex];
                            DataRow objRowNew = m_objDataSetBkp.Tables[0].NewRow();

                            // m_nSegmentId and m_nInstrumentId are fields overwritten per row, so
                            // after the loop they hold the last processed row's values; the
                            // price-scaling tests below read them for the current row.
                            m_nSegmentId = Convert.ToInt32(objDataRow["nSegmentId"]);
                            objRowNew["nSegmentId"] = m_nSegmentId;
                            m_nInstrumentId = Convert.ToInt32(objDataRow["nInstrumentType"]);
                            objRowNew["nInstrumentType"] = m_nInstrumentId;
                            // Only the listed segment and instrument pairs set a display name and
                            // key; any other pair reaches the fill step with the previous row's
                            // name and key.
                            switch (m_nSegmentId)
                            {
                                case (int)eSEGMENTID.NSE_FnO:
                                    {
                                        switch (m_nInstrumentId)
                                        {
                                            case (int)eFAOINSTRUMENT.NSE_FUTIDX:

                                                {
                                                    strSymbol = "";
                                                    strSeries = "";
                                                    nMsgTimeStamp = Convert.ToInt32(objDataRow["nMsgTimeStamp"]);
                                                    nFTCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                    strSymbol = Convert.ToString(objDataRow["sSymbol"]);
                                                    strSeries = Convert.ToString(objDataRow["sSeries"]);
                                                    // With screener report type 0 the script code is
                                                    // forced to "0", and the nScripCode column is then
                                                    // never written, because that write below runs only
                                                    // for a non-zero report type.
                                                    if (0 == m_nScreenerReportType)
                                                    {
                                                        strTempValue = "0";
                                                    }
                                                    else
                                                    {
                                                        strTempValue = Convert.ToString(objDataRow["nScripCode"]);
                                                    }
                                                    // Convert.ToString turns a DBNull cell into an empty
                                                    // string, so rows lacking a symbol or series are
                                                    // skipped before any key is built.
                                                    if (strSymbol == "" || strSeries == "")
                                                    {
                                                        continue;
                                                    }

                                                    // Only the first character of cMarketType goes into
                                                    // the key as a byte; an empty market type throws
                                                    // IndexOutOfRangeException and ends the pass through
                                                    // the catch.
                                                    strPark2Value = Convert.ToString(objDataRow["cMarketType"]);
                                                    Volume = Convert.ToInt64(objDataRow["Volume"]);
                                                    nLTPValue = Convert.ToInt32(objDataRow["nLTP"]);
                                                    strDispName = strSymbol + " " + strSeries;
                                                    // The key written into strKey fills the row's Key
                                                    // column and is what the portfolio filter below
                                                    // matches against.
                                                    CNSEEQTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nFTCode, System.Text.Encoding.ASCII.GetBytes(strSeries), Convert.ToByte(strPark2Value[0]), ref strKey);
                                                }
                                                break;

                                            // Stock futures read sInstrument as the future-type
                                            // bytes for the key and take their expiry from
                                            // nExpiryDate.
                                            case (int)eFAOINSTRUMENT.NSE_FUTSTK:
                                                {
                                                    strSymbol = "";
                                                    strFutureType = "";
                                                    nMsgTimeStamp = Convert.ToInt32(objDataRow["nMsgTimeStamp"]);
                                                    nFTCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                    strSymbol = Convert.ToString(objDataRow["sSymbol"]);
                                                    strFutureType = Convert.ToString(objDataRow["sInstrument"]);
                                                    nContractExpiryDt = Convert.ToInt32(objDataRow["nExpiryDate"]);
                                                    strExpirydate = Convert.ToString(objDataRow["sExpiryDateValue"]);
                                                    // A fixed "XX" is passed as the cash-expiry bytes,
                                                    // and the strike price is 0 for these futures rows.
                                                    strExpiryDateCash = "XX";
                                                    nStrikePrice = 0;
                                                    if (strSymbol == "")
                                                    {
                                                        continue;
                                                    }
                                                    Volume = Convert.ToInt64(objDataRow["Volume"]);
                                                    nLTPValue = Convert.ToInt32(objDataRow["nLTP"]);
                                                    // The instrument combo's text picks the display
                                                    // name: "FUT Continuous" gives symbol, expiry text
                                                    // and " Continuous " with a trailing space, and any
                                                    // other text gives symbol and expiry only.
                                                    if (m_TPComboBoxInstrument.Text == "FUT Continuous")
                                                    {
                                                        strDispName = strSymbol.Trim() + " " + strExpirydate + " Continuous ";
                                                    }
                                                    else
                                                    {
                                                        strDispName = strSymbol.Trim() + " " + strExpirydate;
                                                    }
                                                    // For futures the expiry text takes the place of the
                                                    // series, so the SeriesForChart column carries the
                                                    // expiry.
                                                    strSeries = strExpirydate;
                                                    // A key-builder result of -1 drops the row from the
                                                    // report entirely.
                                                    if (CNSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nFTCode, System.Text.Encoding.ASCII.GetBytes(strFutureType), nContractExpiryDt, nOptionType, System.Text.Encoding.ASCII.GetBytes(strExpiryDateCash), ref strKey) == -1)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    break;


                                case (int)eSEGMENTID.BSECM:
                                    {
                                        switch (m_nInstrumentId)
                                        {
                                            // BSE rows use sScripId as the symbol and GroupName as
                                            // the series, and both must be non-empty for the row
                                            // to be kept.
                                            case (int)eBSEINSTRUMENT.THINLY_TRADED_SCRIPS:
                                                {
                                                    strSymbol = "";
                                                    strScriptName = "";
                                                    nMsgTimeStamp = Convert.ToInt32(objDataRow["nMsgTimeStamp"]);
                                                    nFTCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                    strSymbol = Convert.ToString(objDataRow["sScripId"]);
                                                    Volume = Convert.ToInt64(objDataRow["Volume"]);
                                                    if (0 == m_nScreenerReportType)
                                                    {
                                                        strTempValue = "0";
                                                    }
                                                    else
                                                    {
                                                        strTempValue = Convert.ToString(objDataRow["nScripCode"]);
                                                    }
                                                    strScriptName = Convert.ToString(objDataRow["GroupName"]);
                                                    if (strSymbol == "" || strScriptName == "")
                                                    {
                                                        continue;
                                                    }
                                                    strSeries = strScriptName;
                                                    nLTPValue = Convert.ToInt32(objDataRow["nLTP"]);
                                                    strDispName = strSymbol.Trim() + " " + strScriptName.Trim();
                                                    // This key is built from segment, instrument and
                                                    // nFTCode alone.
                                                    CBSEEQMarketPictureInfo.CreateKey(m_nSegmentId, m_nInstrumentId, nFTCode, ref strKey);
                                                }
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    break;


                                case (int)eSEGMENTID.MCX_FO:
                                    {
                                        switch (m_nInstrumentId)
                                        {
                                            case (int)eFAOINSTRUMENT.MCX_FUTIDX:
                                                {
                                                    strSymbol = "";
                                                    strFutureType = "";
                                                    nMsgTimeStamp = Convert.ToInt32(objDataRow["nMsgTimeStamp"]);
                                                    nFTCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                    strSymbol = Convert.ToString(objDataRow["sSymbol"]);
                                                    // The underlying identifier is read only when its
                                                    // column exists; otherwise an earlier row's value,
                                                    // or 0 on the first row, goes into the key.
                                                    // Table.Rows[nIndex] is the same row as objDataRow.
                                                    if (objDataRow.Table.Columns.Contains("nIdentifierOfTheUnderLying"))
                                                    {
                                                        nIdentifierOftheUnderLying = Convert.ToInt32(objDataRow.Table.Rows[nIndex]["nIdentifierOfTheUnderLying"]);
                                                    }
                                                    // MCX futures take their expiry from
                                                    // nMCXContractExpiry rather than nExpiryDate.
                                                    nContractExpiryDt = Convert.ToInt32(objDataRow["nMCXContractExpiry"]);
                                                    strExpirydate = Convert.ToString(objDataRow["sExpiryDateValue"]);
                                                    strExpiryDateCash = "XX";
                                                    nStrikePrice = 0;
                                                    if (strSymbol == "")
                                                    {
                                                        continue;
                                                    }
                                                    Volume = Convert.ToInt64(objDataRow["Volume"]);
                                                    nLTPValue = Convert.ToInt32(objDataRow["nLTP"]);

                                                    if (m_TPComboBoxInstrument.Text == "FUT Continuous")
                                                    {
                                                        strDispName = strSymbol.Trim() + " " + strExpirydate + " Continuous ";
                                                    }
                                                    else
                                                    {
                                                        strDispName = strSymbol.Trim() + " " + strExpirydate;
                                                    }
                                                    strSeries = strExpirydate;
                                                    if (CMCXFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nFTCode, nIdentifierOftheUnderLying, nContractExpiryDt, nOptionType, System.Text.Encoding.ASCII.GetBytes(strExpiryDateCash), ref strKey) == -1)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    break;


                                case (int)eSEGMENTID.MCX_SX_EQ:
                                    {
                                        switch (m_nInstrumentId)
                                        {
                                            // This branch reads symbol and series and checks them
                                            // the same way as the NSE index-futures branch.
                                            case (int)eFAOINSTRUMENT.MCXCD_FUTIDX:
                                                {
                                                    strSymbol = "";
                                                    strSeries = "";
                                                    nMsgTimeStamp = Convert.ToInt32(objDataRow["nMsgTimeStamp"]);
                                                    nFTCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                    strSymbol = Convert.ToString(objDataRow["sSymbol"]);
                                                    strSeries = Convert.ToString(objDataRow["sSeries"]);
                                                    if (0 == m_nScreenerReportType)
                                                    {
                                                        strTempValue = "0";
                                                    }
                                                    else
                                                    {
                                                        strTempValue = Convert.ToString(objDataRow["nScripCode"]);
                                                    }

                                                    if (strSymbol == "" || strSeries == "")
                                                    {
                                                        continue;
                                                    }


                                                    Volume = Convert.ToInt64(objDataRow["Volume"]);
                                                    nLTPValue = Convert.ToInt32(objDataRow["nLTP"]);
                                                    strDispName = strSymbol + " " + strSeries;
                                                    // The depth series argument is fixed to EQ whatever
                                                    // the row's sSeries, which is passed separately as
                                                    // bytes.
                                                    CMCXSEEQTouchlineInfo.CreateKey(m_nSegmentId, m_nInstrumentId, nFTCode, System.Text.Encoding.ASCII.GetBytes(strSeries), (short)eDEPTH_SERIES.EQ, ref strKey);
                                                }
                                                break;


                                            case (int)eFAOINSTRUMENT.MCXCD_FUTSTK:
                                                {
                                                    strSymbol = "";
                                                    strFutureType = "";
                                                    nMsgTimeStamp = Convert.ToInt32(objDataRow["nMsgTimeStamp"]);
                                                    nFTCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                    strSymbol = Convert.ToString(objDataRow["sSymbol"]);
                                                    // Same optional-column rule as the MCX futures
                                                    // branch, but the identifier comes from
                                                    // nUnderlyingUniqueIdentifier.
                                                    if (objDataRow.Table.Columns.Contains("nUnderlyingUniqueIdentifier"))
                                                    {
                                                        nIdentifierOftheUnderLying = Convert.ToInt32(objDataRow.Table.Rows[nIndex]["nUnderlyingUniqueIdentifier"]);
                                                    }
                                                    nContractExpiryDt = Convert.ToInt32(objDataRow["nExpiryDate"]);
                                                    strExpirydate = Convert.ToString(objDataRow["sExpiryDateValue"]);
                                                    strExpiryDateCash = "XX";
                                                    nStrikePrice = 0;
                                                    if (strSymbol == "")
                                                    {
                                                        continue;
                                                    }
                                                    Volume = Convert.ToInt64(objDataRow["Volume"]);
                                                    nLTPValue = Convert.ToInt32(objDataRow["nLTP"]);


                                                    if (m_TPComboBoxInstrument.Text == "FUT Continuous")
                                                    {
                                                        strDispName = strSymbol.Trim() + " " + strExpirydate + " Continuous ";
                                                    }
                                                    else
                                                    {
                                                        strDispName = strSymbol.Trim() + " " + strExpirydate;
                                                    }
                                                    strSeries = strExpirydate;
                                                    // This builder takes the cash-expiry bytes before
                                                    // the expiry date, an argument order different from
                                                    // the other futures builders.
                                                    if (CMCXSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nFTCode, nIdentifierOftheUnderLying, System.Text.Encoding.ASCII.GetBytes(strExpiryDateCash), nContractExpiryDt, nOptionType, ref strKey) == -1)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                break;

                                            default:
                                                break;

                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }

                            // With the portfolio filter on and an empty key collection, the method
                            // binds whatever the backup holds so far and returns at once, skipping
                            // paging and caption updates, though the finally block still runs.
                            // With keys present, rows whose key is not in the collection are
                            // dropped.
                            if (m_bIsPortfolioApplied)
                            {
                                if (m_objProfileKeyCollection.Count == 0)
                                {
                                    FillGridViewFromDataSet(m_objDataSetBkp);
                                    return;
                                }
                                else if (!m_objProfileKeyCollection.ContainsKey(strKey))
                                {
                                    continue;
                                }
                            }
                            #region Fill DataRow
                            // nTemp becomes the larger of this row's stamp and the running
                            // maximum, which is stored back. Rows stamped 500, 300 and 700 give
                            // title stamps of 500, 500 and 700, while each row's own time stays
                            // 500, 300 and 700.
                            nTemp = nMsgTimeStamp;

                            if (nTemp < this.m_nMsgTimeStamp)
                            {
                                nTemp = this.m_nMsgTimeStamp;
                            }
                            else
                            {
                                this.m_nMsgTimeStamp = nTemp;
                            }

                            // ConvertToDateTime yields a string that Convert.ToDateTime parses
                            // back using the current culture; the result is shifted by
                            // TICKERPLANT_TIME_ZONE_OFFSET seconds and reformatted. If the string
                            // does not parse, the pass ends in the catch.
                            m_strLastUpdateTime = ConvertToDateTime(nMsgTimeStamp);
                            m_strLastUpdateTimeTitle = ConvertToDateTime(nTemp);

                            m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_7);

                            m_strLastUpdateTimeTitle = Convert.ToDateTime(m_strLastUpdateTimeTitle).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_7);

                            // Each row's time comes from its own stamp, not from the running
                            // maximum used for the title.
                            objRowNew["dtDateTime"] = m_strLastUpdateTime;
                            objRowNew["sDescription"] = strDispName;
                            objRowNew["nLTP"] = nLTPValue;

                            // Each metric writes a formatted string to its own column and the
                            // number to a companion column; a zero value becomes DBNull in the
                            // string column and 0 in the companion.
                            if (nLTPValue == 0)
                            {
                                objRowNew["nLTP"] = System.DBNull.Value;
                                objRowNew[TERMINAL_COLUMN_LTP_NAME] = 0;
                            }
                            else
                            {
                                // Segment 34 with instrument 1 or 2, and segments 35 and 17, are
                                // divided by 10000 and formatted with
                                // TERMINAL_QUERY_MODULE_PRECISION_FOUR, so a raw 1234500 becomes
                                // 123.45. All other segments divide by
                                // TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED and use
                                // PRECISION_TWO. The same test recurs for moving average and
                                // previous close.
                                if ((34 == m_nSegmentId && (2 == m_nInstrumentId || 1 == m_nInstrumentId)) || 35 == m_nSegmentId || 17 == m_nSegmentId)
                                {
                                    dbLTPValue = Convert.ToDouble(objDataRow["nLTP"]) / 10000;
                                    objRowNew["nLTP"] = dbLTPValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_FOUR);
                                    objRowNew[TERMINAL_COLUMN_LTP_NAME] = dbLTPValue;

                                }
                                else
                                {
                                    dbLTPValue = Convert.ToDouble(objDataRow["nLTP"]) / TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED;
                                    objRowNew["nLTP"] = dbLTPValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    objRowNew[TERMINAL_COLUMN_LTP_NAME] = dbLTPValue;
                                }
                            }

                            //MovAvg Code Start
                            if (m_bIsMovAvgDisplayed)
                            {
                                // The moving-average column is read from the source row only when
                                // that metric is displayed, so it must exist then.
                                dbMovAvgValue = Convert.ToDouble(objDataRow[TERMINAL_COLUMN_MOV_AVG]);
                                if (dbMovAvgValue == 0)
                                {
                                    objRowNew[TERMINAL_COLUMN_MOV_AVG] = System.DBNull.Value;
                                    objRowNew[TERMINAL_COLUMN_MOVAVG_NAME] = 0;
                                }
                                else
                                {
                                    if ((34 == m_nSegmentId && (2 == m_nInstrumentId || 1 == m_nInstrumentId)) || 35 == m_nSegmentId || 17 == m_nSegmentId)
                                    {
                                        // With m_bIsPriceFiltered set, the moving average is
                                        // scaled like the LTP. Without it, the string column shows
                                        // Convert.ToInt32 of the raw value, which rounds half to
                                        // even, and the companion gets the unscaled raw number.
                                        if (m_bIsPriceFiltered)
                                        {
                                            dbMovAvgValue = Convert.ToDouble(objDataRow[TERMINAL_COLUMN_MOV_AVG]) / 10000;
                                            objRowNew[TERMINAL_COLUMN_MOV_AVG] = dbMovAvgValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_FOUR);
                                            objRowNew[TERMINAL_COLUMN_MOVAVG_NAME] = dbMovAvgValue;

                                        }
                                        else
                                        {
                                            objRowNew[TERMINAL_COLUMN_MOV_AVG] = Convert.ToInt32(dbMovAvgValue).ToString();
                                            objRowNew[TERMINAL_COLUMN_MOVAVG_NAME] = dbMovAvgValue;

                                        }
                                    }
                                    else
                                    {
                                        if (m_bIsPriceFiltered)
                                        {
                                            dbMovAvgValue = Convert.ToDouble(objDataRow[TERMINAL_COLUMN_MOV_AVG]) / TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED;
                                            objRowNew[TERMINAL_COLUMN_MOV_AVG] = dbMovAvgValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                            objRowNew[TERMINAL_COLUMN_MOVAVG_NAME] = dbMovAvgValue;

                                        }
                                        else
                                        {
                                            objRowNew[TERMINAL_COLUMN_MOV_AVG] = Convert.ToInt32(dbMovAvgValue).ToString();
                                            objRowNew[TERMINAL_COLUMN_MOVAVG_NAME] = dbMovAvgValue;
                                        }
                                    }
                                }
                            }
                            else
                            {

                                // Hidden metrics are still written as DBNull and 0, so every row
                                // has the same shape whatever the display flags.
                                objRowNew[TERMINAL_COLUMN_MOV_AVG] = System.DBNull.Value;
                                objRowNew[TERMINAL_COLUMN_MOVAVG_NAME] = 0;
                            }
                            //MovAvgCode End



                            //PrevClose Code Start
                            if (m_bIsPrevCloseDisplayed)
                            {
                                dbPrevCloseValue = Convert.ToDouble(objDataRow["nPrevClose"]);
                                if (dbPrevCloseValue == 0)
                                {
                                    objRowNew["nPrevClose"] = System.DBNull.Value;
                                    objRowNew[TERMINAL_COLUMN_PREV_CLOSE_NAME] = 0;
                                }
                                else
                                {
                                    if ((34 == m_nSegmentId && (2 == m_nInstrumentId || 1 == m_nInstrumentId)) || 35 == m_nSegmentId || 17 == m_nSegmentId)
                                    {
                                        dbPrevCloseValue = Convert.ToDouble(objDataRow["nPrevClose"]) / 10000;
                                        objRowNew["nPrevClose"] = dbPrevCloseValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_FOUR);
                                        objRowNew[TERMINAL_COLUMN_PREV_CLOSE_NAME] = dbPrevCloseValue;

                                    }
                                    else
                                    {
                                        dbPrevCloseValue = Convert.ToDouble(objDataRow["nPrevClose"]) / TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED;
                                        objRowNew["nPrevClose"] = dbPrevCloseValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                        objRowNew[TERMINAL_COLUMN_PREV_CLOSE_NAME] = dbPrevCloseValue;
                                    }
                                }
                            }
                            else
                            {
                                objRowNew["nPrevClose"] = System.DBNull.Value;
                                objRowNew[TERMINAL_COLUMN_PREV_CLOSE_NAME] = 0;
                            }
                            //PrevClose Code End

                            //PrevVolume Code Start
                            if (m_bIsPrevVolumeDisplayed)
                            {
                                dbPrevVolumeValue = Convert.ToDouble(objDataRow["nPrevTradedVolume"]);
                                if (dbPrevVolumeValue == 0)
                                {
                                    objRowNew["nPrevTradedVolume"] = System.DBNull.Value;
                                    objRowNew[TERMINAL_COLUMN_PREV_VOL_NAME] = 0;
                                }
                                else
                                {
                                    // Previous traded volume is shown unscaled, with the number
                                    // also kept as-is in its companion.
                                    objRowNew["nPrevTradedVolume"] = dbPrevVolumeValue.ToString();
                                    objRowNew[TERMINAL_COLUMN_PREV_VOL_NAME] = dbPrevVolumeValue;
                                }
                            }
                            else
                            {
                                objRowNew["nPrevTradedVolume"] = System.DBNull.Value;
                                objRowNew[TERMINAL_COLUMN_PREV_VOL_NAME] = 0;
                            }
                            //PrevVolume Code End

                            //Percent Net Change Code Start
                            if (m_bIsPercentNetChangeDisplayed)
                            {
                                dbPercentNetChangeValue = Convert.ToDouble(objDataRow["nPercentChange"]);
                                if (dbPercentNetChangeValue == 0)
                                {
                                    objRowNew["nPercentChange"] = System.DBNull.Value;
                                    objRowNew[TERMINAL_COLUMN_PERCENT_NET_CHANGE_NAME] = 0;
                                }
                                else
                                {
                                    objRowNew["nPercentChange"] = dbPercentNetChangeValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    // The companion holds the PRECISION_TWO string parsed back to
                                    // a double, so it carries the same rounded number the user
                                    // sees.
                                    objRowNew[TERMINAL_COLUMN_PERCENT_NET_CHANGE_NAME] = Convert.ToDouble(dbPercentNetChangeValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO));
                                }
                            }
                            else
                            {
                                objRowNew["nPercentChange"] = System.DBNull.Value;
                                objRowNew[TERMINAL_COLUMN_PERCENT_NET_CHANGE_NAME] = 0;
                            }
                            //Percent Net Change Code End

                            //Percent MovAvg Code Start
                            if (m_bIsPercentMovAvgDisplayed)
                            {
                                dbPercentMovAvgValue = Convert.ToDouble(objDataRow["nPercentMovAvg"]);
                                if (dbPercentMovAvgValue == 0)
                                {
                                    objRowNew["nPercentMovAvg"] = System.DBNull.Value;
                                    objRowNew[TERMINAL_COLUMN_PERCENT_MOV_AVG_NAME] = 0;
                                }
                                else
                                {
                                    objRowNew["nPercentMovAvg"] = dbPercentMovAvgValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    // Same rounding-through-formatting as for percent net change,
                                    // so sorting and display agree.
                                    objRowNew[TERMINAL_COLUMN_PERCENT_MOV_AVG_NAME] = Convert.ToDouble(dbPercentMovAvgValue.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO));
                                }
                            }
                            else
                            {
                                objRowNew["nPercentMovAvg"] = System.DBNull.Value;
                                objRowNew[TERMINAL_COLUMN_PERCENT_MOV_AVG_NAME] = 0;
                            }
                            //Percent MovAvgCode End

                            if (Volume == 0)
                            {
                                objRowNew["Volume"] = System.DBNull.Value;
                                objRowNew[TERMINAL_COLUMN_VOLUME_NAME] = 0;
                            }
                            else
                            {
                                // Volume is copied unscaled to both columns; zero shows blank.
                                objRowNew["Volume"] = Volume;
                                objRowNew[TERMINAL_COLUMN_VOLUME_NAME] = Volume;
                            }

                            // nScripCode is written only for non-zero screener report types, and a
                            // value of "0" shows blank.
                            if (0 != m_nScreenerReportType)
                            {
                                if (strTempValue == "0")
                                {
                                    objRowNew["nScripCode"] = System.DBNull.Value;
                                }
                                else
                                {
                                    objRowNew["nScripCode"] = strTempValue.ToString();
                                }
                            }                                                       

                            objRowNew["Key"] = strKey;
                            objRowNew["SymbolForChart"] = strSymbol;
                            // The strike price is 0 from the futures branches, and the other
                            // branches leave it at whatever an earlier row set.
                            objRowNew[TERMINAL_COLUMN_CONTRACT_TYPE] = nOptionType;
                            objRowNew[TERMINAL_COLUMN_STRIKE_PRICE] = nStrikePrice;
                            objRowNew["SeriesForChart"] = strSeries;

                            // Inserting at index 0 reverses the order, so the last source row that
                            // passes all checks ends up first in the backup table.
                            m_objDataSetBkp.Tables[0].Rows.InsertAt(objRowNew, 0);
                            #endregion
                        }
                    }
                }


                // Above 100 rows the page count is the ceiling of the row count divided by
                // TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED; 100 rows or fewer give a single
                // page. The view then resets to page 1 and updates the counter and buttons before
                // binding.
                int nCount = m_objDataSetBkp.Tables[0].Rows.Count;
                if (nCount > 100)
                {
                    TotalPage = Convert.ToInt32(Math.Ceiling((double)(nCount) / TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED));
                }
                else
                {
                    TotalPage = 1;
                }

                CurrentPage = 1;
                ChangeCounterInfo();
                EnableDisableButton();

                FillGridViewFromDataSet(m_objDataSetBkp);

                //To remove the row 0 bigger size
                if (m_dgvGridView.Rows.Count > 0)
                {
                    // Only when rows exist, cell [0,0] is made current and then deselected, so the
                    // freshly bound grid shows no highlighted first cell; setting CurrentCell on
                    // an empty grid would fail.
                    m_dgvGridView.CurrentCell = m_dgvGridView[0, 0];
                    m_dgvGridView.Rows[0].Cells[0].Selected = false;
                }


                // The caption changes only while the title is visible, but Tag below receives the
                // same text regardless: the report title, plus QUERY_MODULE_LUT and the newest
                // update time when any row was filled.
                if (IsTitleVisible)
                {
                    if (m_strLastUpdateTimeTitle != "")
                    {
                        // Both offset branches build the same text, because the offset was already
                        // added when the time string was built.
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                        {
                            Text = m_strReportTitle + QUERY_MODULE_LUT + m_strLastUpdateTimeTitle;
                        }
                        else
                        {

                            Text = m_strReportTitle + QUERY_MODULE_LUT + m_strLastUpdateTimeTitle;
                        }
                    }
                    else
                    {
                        Text = m_strReportTitle;
                    }

                }

                if (m_strLastUpdateTimeTitle != "")
                {
                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                    {
                        Tag = m_strReportTitle + QUERY_MODULE_LUT + m_strLastUpdateTimeTitle;
                    }
                    else
                    {

                        Tag = m_strReportTitle + QUERY_MODULE_LUT + m_strLastUpdateTimeTitle;
                    }
                }
                else
                {
                    Tag = m_strReportTitle;
                }
            }
            catch (Exception ex)
            {
                // On any failure the error is logged and the grid is bound to whatever rows the
                // backup held at that moment.
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)eERROR.STRATEGY_TRACKER);

                FillGridViewFromDataSet(m_objDataSetBkp);
            }
            finally
            {
                // m_bIsProcessCompleted is set on every exit from the try, including the portfolio
                // early return and the catch path, but not on the relation early return at the
                // top.
                m_bIsProcessCompleted = true;
            }
            #endregion
        }


        #endregion


        #region Menu events

        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                // The live grid layout is captured first, so the dialog opens with the columns as
                // they are now, next to the default profile for this form's Name.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();

                //For prev column profile for the fields
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;

                CUIColumnInfo objColumnInfoStrategy = new CUIColumnInfo();

                ReturnDefaultProfile(ref objColumnInfoStrategy, Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoStrategy, m_objColumnInfo);
                // A new dialog is built on each click, so the apply handler is attached to that
                // instance alone; it can fire while the modal dialog is still open.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // After the modal dialog closes it is disposed and column visibility is applied
                // again, whether or not the user applied anything.
                m_objFrmUISelectFields.Dispose();

                SetDataGridViewColumnsVisibility();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", exp.Message, (short)eERROR.STRATEGY_TRACKER);
            }

        }

        private void saveColumnProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The live layout is saved, not the last applied profile, under this form's Name.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();

                //For prev column profile for the fields
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;

                WriteXmlUISettings(Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Strategy Tracker", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "saveColumnProfileToolStripMenuItem_Click()", exp.Message, (short)eERROR.STRATEGY_TRACKER);
            }

        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is unbound first, the chosen profile and visibility are applied, and
                // only then is it rebound from the backup set, so no rows are rebuilt from the
                // main set.
                m_dgvGridView.DataSource =null;
                m_objColumnInfo = f_objColumnInfo;

                UpdateColumnProfileInGridView(m_objColumnInfo);
                SetDataGridViewColumnsVisibility();

                FillGridViewFromDataSet(m_objDataSetBkp);

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", e.Message, (short)eERROR.STRATEGY_TRACKER);
            }
        }

        /// <summary>
        /// To set appearence 
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // The even color fills normal rows and the empty grid background, the odd color
                // fills alternating rows, and both row styles share one text color.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

                //Grid Lines
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;


                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // Cells and headers each receive their own Font built from the same name, size and
                // style.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // The panel height is matched only after the label font is set, because the text
                // box height follows its font.
                m_TextBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TextBoxLabel.Height;

                // The settings become the workspace copy and the settings window is closed; they
                // are written to XML under the form Name only when f_bSave is true.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception e)
            {
                // Failures are only logged, and any settings applied before the failure stay on
                // the grid.
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", e.Message, (short)eERROR.STRATEGY_TRACKER);
            }
        }

        #endregion


    }
}
