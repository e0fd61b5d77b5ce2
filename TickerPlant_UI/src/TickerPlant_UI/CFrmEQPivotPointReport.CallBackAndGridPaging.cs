/*
 * Rebuilds the pivot-point report from the raw rows in m_objDataSet into the display table in
 * m_objDataSetBkp, then shows that table in the grid one 100-row page at a time.
 * CallBackOnMainThread clears and refills the display table, recomputes TotalPage and CurrentPage,
 * and calls ChangeCounterInfo, EnableDisableButton and FillGridViewFromDataSet in that order. The
 * paging buttons then move CurrentPage and repeat the same three calls against the display table.
 * ColorGrid sets the pivot-column colours after each refill or sort. The remaining handlers cover
 * type-ahead search on the description column, mouse actions, column-layout tracking and
 * conversions between seconds since 1 January 1980 and dates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_NSE;
using FennoRel;
using TickerPlant_MCX_SE;
using System.Threading;

namespace TickerPlant_UI
{
    public partial class CFrmEQPivotPointReport : frmUIBaseAsync
    {
        /// <summary>
        /// Identifies the newest type-ahead timer. Each key press puts a fresh object here and
        /// passes it to the timer as state, so ResetGridSearchValue can ignore a callback from any
        /// older timer.
        /// </summary>
        private object m_objGridSearchToken;

        /// <summary>
        /// Runs on the UI thread after new data arrives. It rebuilds the display table from
        /// scratch, so rows from the previous run never survive, and each kept source row is
        /// inserted at index 0. For example, source rows A, B, C become C, B, A in the display
        /// table. A failure outside the per-row try blocks stops the loop, leaves the rows already
        /// built in place and keeps the previous paging values.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // These locals are reused across loop iterations. Each case block clears the ones it
            // relies on before reading the row, so values from an earlier row do not leak into the
            // next.
            string strKey = ""; string strSymbol = ""; string strSeries = ""; string strDisplayGroup = ""; string strDescription = ""; string strEngineCode = "";
            short nMarketType = 0; int nToken = 0;
            int nScripCode = 0;
            int temp1 = 0;
            int temp2 = 0; int i = 0; int nTotalRowCounter = 0;
            double Res;
            double ResTemp;
            double TotalRes;
            double Sup;
            double SupTemp;
            double TotalSup;
            double Pivot;
            string nNSEToken;
            string volume = "";
            // The timestamp and update text start empty so that the title and Tag show the bare
            // report title when no row is kept.
            m_nMsgTimeStamp = 0;
            m_strLastUpdateTime = "";
            // The display table is cleared before any early return. An empty portfolio or an early
            // exception therefore shows only the rows built in this run.
            m_objDataSetBkp.Tables[0].Rows.Clear();
            try
            {
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    // In this loop, continue inside a switch case moves on to the next source row.
                    // It never just leaves the switch.
                    for (i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        DataRow objDR = m_objDataSet.Tables[0].Rows[i];
                        DataRow objDRBkp = m_objDataSetBkp.Tables[0].NewRow();
                        // The segment and instrument ids are stored in fields rather than locals,
                        // so after the loop they hold the values of the last row that was read.
                        m_nSegmentId = Convert.ToInt32(objDR[TERMINAL_COLUMN_NSEGMENTID]);
                        m_nInstrumentId = Convert.ToInt32(objDR["nInstrumentType"]);
                        // Only NSEFO/NSEFUTSTK, BSECM/BSEEQUITY and MCXSX/MCXSX_EQ_FUT rows set
                        // strKey and strSymbol. Any other segment or instrument is skipped.
                        switch (m_nSegmentId)
                        {
                            #region NSE
                            case (int)CCommonConstants.TICKERPLANT_EXCHANGE_SEGMENT.NSEFO:
                                switch (m_nInstrumentId)
                                {
                                    case (int)CCommonConstants.TICKERPLANT_INSTRUMENT_TYPE.NSEFUTSTK:
                                        {
                                            // A conversion failure in this block skips the row.
                                            try
                                            {
                                                strSymbol = ""; strSeries = ""; nScripCode = 0;
                                                // The token is read before the symbol check, so a
                                                // non-numeric token throws and skips the row through
                                                // the catch below.
                                                nToken = Convert.ToInt32(objDR[TERMINAL_COLUMN_NFTCODE]);
                                                strSymbol = Convert.ToString(objDR["sSymbol"]);
                                                strSeries = Convert.ToString(objDR[TERMINAL_COLUMN_SSERIES]);

                                                // nScripCode is assigned only when the column is
                                                // non-empty. Otherwise it stays 0, and the S&P/volume
                                                // test below depends on that value.
                                                if (Convert.ToString(objDR["nScripCode"]) != "")
                                                {
                                                    nScripCode = Convert.ToInt32(objDR["nScripCode"]);
                                                }

                                                if (strSymbol.Trim() == "" || strSeries.Trim() == "")
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    if (Convert.ToString(objDR["Volume"]) == "")
                                                    {
                                                        volume = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        volume = Convert.ToString(objDR["Volume"]);
                                                    }
                                                    strEngineCode = Convert.ToString(objDR[TERMINAL_COLUMN_CMARKETTYPE]);

                                                    // With no volume the description is the bare symbol,
                                                    // for example "ABC". With a volume it is symbol plus
                                                    // series, for example "ABC XY".
                                                    if (string.IsNullOrEmpty(volume))
                                                        strDescription = strSymbol;
                                                    else
                                                        strDescription = strSymbol + " " + strSeries;

                                                    // The first character of the market-type text is
                                                    // passed as the engine byte. An empty value throws
                                                    // here and the catch below skips the row.
                                                    CNSEEQTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nToken, Encoding.ASCII.GetBytes(strSeries), Convert.ToByte(strEngineCode[0]), ref strKey);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                continue;
                                            }
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                                break;
                            #endregion

                            #region BSE
                            case (int)CCommonConstants.TICKERPLANT_EXCHANGE_SEGMENT.BSECM:
                                switch (m_nInstrumentId)
                                {
                                    case (int)CCommonConstants.TICKERPLANT_INSTRUMENT_TYPE.BSEEQUITY:
                                        {
                                            try
                                            {
                                                // The BSE row has no series column. Its blank checks
                                                // cover only the symbol, and the group name may be
                                                // empty.
                                                strSymbol = ""; strDisplayGroup = ""; nScripCode = 0;
                                                nToken = Convert.ToInt32(objDR[TERMINAL_COLUMN_NFTCODE]);
                                                strSymbol = Convert.ToString(objDR["sSymbol"]);
                                                if (Convert.ToString(objDR["nScripCode"]) != "")
                                                {
                                                    nScripCode = Convert.ToInt32(objDR["nScripCode"]);
                                                }
                                                strDisplayGroup = Convert.ToString(objDR[TERMINAL_COLUMN_GROUP_NAME]);

                                                if (strSymbol.Trim() == "")
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    if (Convert.ToString(objDR["Volume"]) == "")
                                                    {
                                                        volume = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        volume = Convert.ToString(objDR["Volume"]);
                                                    }
                                                    // strSeries is built from the scrip code and group,
                                                    // for example 500 and "A" give "500 A". It feeds
                                                    // SeriesForChart for BSE rows.
                                                    strSeries = nScripCode + " " + strDisplayGroup;
                                                    strDescription = strSymbol.Trim() + " " + strDisplayGroup.Trim();

                                                    CBSEEQMarketPictureInfo.CreateKey(m_nSegmentId, m_nInstrumentId, nToken, ref strKey);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                continue;
                                            }
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                                break;
                            #endregion

                            #region MCX_SX  EQ_FUT
                            case (int)CCommonConstants.TICKERPLANT_EXCHANGE_SEGMENT.MCXSX:
                                switch (m_nInstrumentId)
                                {
                                    case (int)CCommonConstants.TICKERPLANT_INSTRUMENT_TYPE.MCXSX_EQ_FUT:
                                        {
                                            // This branch has no try block, so a conversion
                                            // failure here ends the whole rebuild through the
                                            // outer catch. Because volume and nScripCode are
                                            // forced to "" and 0, every row from this branch takes
                                            // the bare-symbol description below.
                                            strSymbol = ""; strSeries = ""; nScripCode = 0; volume = "";
                                            nToken = Convert.ToInt32(objDR[TERMINAL_COLUMN_NFTCODE]);
                                            strSymbol = Convert.ToString(objDR["sSymbol"]);
                                            strSeries = Convert.ToString(objDR[TERMINAL_COLUMN_SSERIES]);
                                            if (strSymbol.Trim() == "" || strSeries.Trim() == "")
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                // The market type is read as a short and then
                                                // narrowed to a byte. A value outside 0 to 255
                                                // throws OverflowException, which goes to the outer
                                                // catch.
                                                nMarketType = Convert.ToInt16(objDR[TERMINAL_COLUMN_CMARKETTYPE]);
                                                strDescription = strSymbol + " " + strSeries;
                                                CMCXSEEQTouchlineInfo.CreateKey(m_nSegmentId, m_nInstrumentId, nToken, Encoding.ASCII.GetBytes(strSeries), (short)Convert.ToByte(nMarketType), ref strKey);
                                            }
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                                break;
                            #endregion
                            default:
                                continue;
                        }

                        // When a portfolio filter is active, only rows whose key is in the profile
                        // collection are kept. With an empty collection, the first row that
                        // reaches this test returns while the display table is still empty, so the
                        // grid is shown blank and the paging, counter, title and Tag are left as
                        // they were.
                        if (m_bIsPortfolioApplied)
                        {
                            if (m_objProfileKeyCollection.Count == 0)
                            {
                                FillGridViewFromDataSet(m_objDataSetBkp);
                                return;
                            }
                            else if (m_objProfileKeyCollection.ContainsKey(strKey))
                            {

                            }
                            else
                            {
                                continue;
                            }
                        }

                        // The timestamp comes from the first cell of the second table. It is read
                        // again for every kept row. m_nMsgTimeStamp keeps the largest value seen,
                        // while the update text is built from temp1 as read.
                        temp1 = (int)(m_objDataSet.Tables[1].Rows[0][0]);
                        temp2 = temp1;


                        if (temp2 < m_nMsgTimeStamp)
                            temp2 = m_nMsgTimeStamp;
                        else
                            m_nMsgTimeStamp = temp2;

                        // ConvertToDateTime turns seconds since 1 January 1980 into text. The next
                        // line parses that text, shifts it by the time-zone offset in seconds and
                        // keeps only the date, for example "05-March-2021".
                        m_strLastUpdateTime = ConvertToDateTime(temp1);

                        m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy");

                        // A description containing "S&P", or a row with no scrip code and no
                        // volume, shows only the symbol and sets m_nMsgType to 2. m_nMsgType is
                        // overwritten for every row, so it ends up reflecting the last kept row.
                        if (strDescription.Contains("S&P") || (nScripCode == 0 && string.IsNullOrEmpty(volume)))
                        {
                            objDRBkp["sDescription"] = strSymbol;
                            m_nMsgType = 2;
                        }
                        else
                        {
                            if (m_TPComboBoxPeriod.Text == "Weekly")
                            {
                                // In Weekly mode a zero or empty volume also falls back to the bare
                                // symbol. A non-numeric volume throws and ends the whole rebuild
                                // through the outer catch.
                                if (string.IsNullOrEmpty(volume) || Convert.ToInt32(volume) == 0)
                                {
                                    objDRBkp["sDescription"] = strSymbol;
                                    m_nMsgType = 2;
                                }
                                else
                                {
                                    objDRBkp["sDescription"] = strDescription;
                                    m_nMsgType = 1;
                                }
                            }
                            else
                            {
                                objDRBkp["sDescription"] = strDescription;
                                m_nMsgType = 1;
                            }
                        }
                        // The key written here is the one built by the segment's CreateKey.
                        // MouseMove later shortens it in the grid for rows with no volume.
                        objDRBkp["Key"] = strKey;
                        objDRBkp["LastTradedPrice"] = objDR["LastTradedPrice"];
                        objDRBkp["OpenPrice"] = objDR["OpenPrice"];
                        objDRBkp["HighPrice"] = objDR["HighPrice"];
                        objDRBkp["LowPrice"] = objDR["LowPrice"];
                        objDRBkp[TERMINAL_COLUMN_CLOSE_PRICE] = objDR[TERMINAL_COLUMN_CLOSE_PRICE];
                        objDRBkp["Volume"] = objDR["Volume"];
                        objDRBkp[TERMINAL_COLUMN_PREVIOUS_HIGH] = objDR[TERMINAL_COLUMN_PREVIOUS_HIGH];
                        objDRBkp[TERMINAL_COLUMN_PREVIOUS_LOW] = objDR[TERMINAL_COLUMN_PREVIOUS_LOW];
                        objDRBkp[TERMINAL_COLUMN_PREVIOUS_CLOSE] = objDR[TERMINAL_COLUMN_PREVIOUS_CLOSE];
                        objDRBkp[TERMINAL_COLUMN_PREVIOUS_VOLUME] = objDR[TERMINAL_COLUMN_PREVIOUS_VOLUME];
                        objDRBkp["PercentChange"] = objDR["PercentChange"];
                        Res = Convert.ToDouble(objDR["R1"]);
                        ResTemp = Convert.ToDouble(objDR["R2"]);
                        TotalRes = Convert.ToDouble(objDR["R3"]);
                        Pivot = Convert.ToDouble(objDR["PP"]);
                        Sup = Convert.ToDouble(objDR["S1"]);
                        SupTemp = Convert.ToDouble(objDR["S2"]);
                        TotalSup = Convert.ToDouble(objDR["S3"]);
                        nNSEToken = Convert.ToString(objDR["nScripCode"]);

                        #region _handlingFor_NaNvalues

                        // A level of exactly zero is stored as DBNull, so the grid shows an empty
                        // cell instead of 0.00. Any other value is stored as text in the
                        // two-decimal format.
                        if (Res == 0)
                        {
                            objDRBkp["R1"] = DBNull.Value;
                        }
                        else
                        {
                            objDRBkp["R1"] = Res.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                        }
                        if (ResTemp == 0)
                        {
                            objDRBkp["R2"] = DBNull.Value;
                        }
                        else
                        {
                            objDRBkp["R2"] = ResTemp.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                        }
                        if (TotalRes == 0)
                        {
                            objDRBkp["R3"] = DBNull.Value;
                        }
                        else
                        {
                            objDRBkp["R3"] = TotalRes.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                        }
                        if (Pivot == 0)
                        {
                            objDRBkp["PP"] = DBNull.Value;
                        }
                        else
                        {
                            objDRBkp["PP"] = Pivot.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                        }
                        if (Sup == 0)
                        {
                            objDRBkp["S1"] = DBNull.Value;
                        }
                        else
                        {
                            objDRBkp["S1"] = Sup.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                        }
                        if (SupTemp == 0)
                        {
                            objDRBkp["S2"] = DBNull.Value;
                        }
                        else
                        {
                            objDRBkp["S2"] = SupTemp.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                        }
                        if (TotalSup == 0)
                        {
                            objDRBkp["S3"] = DBNull.Value;
                        }
                        else
                        {
                            objDRBkp["S3"] = TotalSup.ToString(TERMINAL_PIVOT_POINT_PRECISION_TWO);
                        }
                        // A scrip code of "0" is shown blank. Any other text, including an empty
                        // string, is copied as is.
                        if (nNSEToken == "0")
                        {
                            objDRBkp["nScripCode"] = "";
                        }
                        else
                        {
                            objDRBkp["nScripCode"] = nNSEToken.ToString();
                        }

                        #endregion

                        #region forchart

                        // For NSE and MCX rows the chart series is the series column. For BSE rows
                        // it is the scrip-code-and-group text built above.
                        objDRBkp["SymbolForChart"] = strSymbol;
                        objDRBkp["SeriesForChart"] = strSeries;

                        #endregion

                        // Inserting at index 0 reverses the source order in the display table.
                        m_objDataSetBkp.Tables[0].Rows.InsertAt(objDRBkp, 0);

                    }

                }

                // Pages hold 100 rows. For example, 250 rows give Math.Ceiling(2.5) = 3 pages. Up
                // to 100 rows, including none at all, give 1 page.
                nTotalRowCounter = m_objDataSetBkp.Tables[0].Rows.Count;
                if (nTotalRowCounter > 100)
                {
                    TotalPage = Convert.ToInt32(Math.Ceiling(((double)nTotalRowCounter / 100)));
                }
                else
                {
                    TotalPage = 1;
                }
                // Every rebuild returns to the first page, whatever page was showing before.
                CurrentPage = 1;



                // The counter text must be written before EnableDisableButton runs, because that
                // method disables every button when the counter text is empty.
                ChangeCounterInfo();
                EnableDisableButton();
                FillGridViewFromDataSet(m_objDataSetBkp);

                // Setting CurrentCell scrolls the grid back to the top-left cell. Clearing its
                // selection then leaves no row highlighted.
                if ((m_dgvGridView).Rows.Count > 0)
                {
                    m_dgvGridView.CurrentCell = m_dgvGridView[0, 0];
                    m_dgvGridView.Rows[0].Cells[0].Selected = false;

                }

                // Both branches build the same text. The title gets the date suffix only when a
                // row set m_strLastUpdateTime.
                if (IsTitleVisible)
                {
                    if (m_strLastUpdateTime != "")
                    {
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                        {
                            this.Text = m_strReportTitle + " - LUT : " + m_strLastUpdateTime;
                        }
                        else
                        {
                            this.Text = m_strReportTitle + " - LUT : " + m_strLastUpdateTime;
                        }

                    }
                    else
                    {
                        this.Text = m_strReportTitle;
                    }
                }

                // Tag gets the same text as the title, whether or not the title is shown.
                if (m_strLastUpdateTime != "")
                {
                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                    {
                        this.Tag = m_strReportTitle + " - LUT : " + m_strLastUpdateTime;
                    }
                    else
                    {
                        this.Tag = m_strReportTitle + " - LUT : " + m_strLastUpdateTime;
                    }

                }
                else
                {
                    this.Tag = m_strReportTitle;
                }

            }
            catch (System.Exception e)
            {
                // After a failure the grid still shows whatever rows were built before it.
                // TotalPage and CurrentPage may be from the previous rebuild.
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "CallBackOnMainThread()", e.Message, (short)eLogLevel.DEBUG);
                FillGridViewFromDataSet(m_objDataSetBkp);
            }
        }

        /// <summary>
        /// Jumps to page 1. Nothing happens when page 1 is already showing.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > 1)
                {
                    CurrentPage = 1;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();
                    EnableDisableButton();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_BtnFirstPosition_Click()", exp.Message, (short)eLogLevel.LOW);
            }
        }

        /// <summary>
        /// Steps back one page. Both branches refill the grid and counter, and the button states
        /// are refreshed after the if in every case.
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > 1)
                {
                    CurrentPage = CurrentPage - 1;
                    if (CurrentPage == 1)
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                        ChangeCounterInfo();
                        EnableDisableButton();
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                        ChangeCounterInfo();
                    }
                }
                EnableDisableButton();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_BtnPrevious_Click()", exp.Message, (short)eLogLevel.LOW);
            }


        }

        /// <summary>
        /// Steps forward one page, but never past TotalPage. The buttons are refreshed even when
        /// the page does not change.
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {

                    CurrentPage = CurrentPage + 1;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();

                }
                EnableDisableButton();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_BtnNext_Click()", exp.Message, (short)eLogLevel.LOW);
            }
        }

        /// <summary>
        /// Jumps to the last page. For example, with 250 rows it shows page 3, which holds rows 200
        /// to 249.
        /// </summary>
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {
                    CurrentPage = TotalPage;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();

                }
                EnableDisableButton();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_BtnLastPosition_Click()", exp.Message, (short)eLogLevel.LOW);
            }
        }

        /// <summary>
        /// Shows only the rows of CurrentPage from the given data set in the grid. It returns 0 on
        /// success and -1 after logging a failure.
        /// </summary>
        private short FillGridViewFromDataSet(DataSet f_DataSetBkp)
        {
            int IntCurrentPageFrom = 0;
            int IntCurrentPageTo = 0;
            int TotalRecord = 0;
            try
            {
                // The grid is bound to a fresh table that holds only one page of rows. The
                // caller's data set itself is never bound or changed.
                DataSet dsTemp = f_DataSetBkp.Copy();
                TotalRecord = dsTemp.Tables[0].Rows.Count;

                // The row range is 0-based and inclusive. For page 3 with 250 rows, the end is 3 *
                // 100 - 1 = 299, clamped to 249, and the start is 299 - 100 + 1 = 200, giving 50
                // rows.
                IntCurrentPageTo = CurrentPage * 100 - 1;
                IntCurrentPageFrom = IntCurrentPageTo - 100 + 1;

                if (IntCurrentPageTo >= TotalRecord)
                {
                    IntCurrentPageTo = TotalRecord - 1;
                }

                if (dsTemp.Tables.Count > 0)
                {
                    // Clone copies only the schema, so dsFinal starts empty and receives just the
                    // imported page rows.
                    DataSet dsFinal = dsTemp.Clone();
                    if (TotalRecord > 0)
                    {
                        for (int iCounter = IntCurrentPageFrom; iCounter <= IntCurrentPageTo; iCounter++)
                        {
                            dsFinal.Tables[0].ImportRow(dsTemp.Tables[0].Rows[iCounter]);
                        }
                        // The grid is unbound first and then bound to the new table. Colours are
                        // applied only when there are rows to colour.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = dsFinal.Tables[0];
                        ColorGrid(null);
                    }
                    else
                    {
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = dsFinal.Tables[0];
                    }
                }
                return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", " FillGridViewFromDataSet()", exp.Message, (short)eLogLevel.LOW);
                return -1;

            }
        }

        /// <summary>
        /// Clamps CurrentPage to TotalPage and writes the counter text, for example "2 Of 3". It
        /// returns 0, or -1 after logging a failure.
        /// </summary>
        private short ChangeCounterInfo()
        {
            try
            {
                if (CurrentPage > TotalPage)
                {
                    CurrentPage = TotalPage;
                }
                string strInfo = System.Convert.ToString(CurrentPage) + " Of " + System.Convert.ToString(TotalPage);
                m_TextBoxCounter.Text = strInfo;
                return 0;

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "ChangeCounterInfo()", exp.Message, (short)eLogLevel.LOW);
                return -1;
            }
        }

        /// <summary>
        /// Sets the paging buttons from CurrentPage and TotalPage. With a single page, both tests
        /// below are true and all four buttons end up disabled.
        /// </summary>
        private void EnableDisableButton()
        {
            try
            {
                // The counter text is empty only if ChangeCounterInfo has not yet written it. In
                // that case both page fields reset to 1 and all four buttons are disabled.
                if (m_TextBoxCounter.Text == "")
                {
                    m_nTotalPage = 1;
                    m_nCurrentPage = 1;
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                    return;
                }



                // Next and Last are enabled only while there are pages after the current one.
                if (CurrentPage == TotalPage)
                {
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                }
                else
                {
                    m_BtnNext.Enabled = true;
                    m_BtnLastPosition.Enabled = true;

                }


                // First and Previous are enabled only when the current page is beyond page 1.
                if (CurrentPage == 1)
                {
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                }
                else
                {
                    m_BtnPrevious.Enabled = true;
                    m_BtnFirstPosition.Enabled = true;
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", " EnableDisableButton()", exp.Message, (short)eLogLevel.LOW);

            }


        }

        /// <summary>
        /// Adds the given seconds to midnight on 1 January 1980 and formats the result. For
        /// example, 86400 gives "02Jan1980 00:00:00".
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            // The day and month are both 01, so the parse gives the same date whichever order the
            // culture uses.
            string strDateTime = "01/01/1980 00:00:00";
            DateTime refTime = DateTime.Parse(strDateTime);
            string strConvertedDateTime = refTime.AddSeconds(f_dblSeconds).ToString("ddMMMyyyy HH:mm:ss");
            return strConvertedDateTime.Trim();
        }

        /// <summary>
        /// The colours are applied again after every sort.
        /// </summary>
        private void m_dgvGridView_Sorted(object sender, EventArgs e)
        {
            try
            {
                ColorGrid(null);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_dgvGridView_Sorted()", exp.Message, (short)eLogLevel.LOW);
            }
        }

        /// <summary>
        /// Rebuilds the whole column profile from the grid's current layout and replaces
        /// m_objColumnInfo. The width handler below depends on this, because it looks up attributes
        /// by display index.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objCInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objCInfo);
                m_objColumnInfo = objCInfo;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_dgvGridView_ColumnDisplayIndexChanged()", exp.Message, (short)eLogLevel.LOW);
            }
        }

        /// <summary>
        /// Records the new width in the attribute entry at the column's display index. An index
        /// outside the array throws and is only logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_dgvGridView_ColumnWidthChanged()", exp.Message, (short)eLogLevel.LOW);
            }
        }
        /// <summary>
        /// Clicking in the grid brings this form in front of other windows.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_dgvGridView_MouseUp()", exp.Message, (short)eLogLevel.LOW);
            }


        }

        /// <summary>
        /// A right click first runs the context-menu opening logic. It then selects the cell under
        /// the pointer, but only if the hit is on a data cell, since header hits return index -1.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest;
                    hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_dgvGridView_MouseDown()", exp.Message, (short)eLogLevel.LOW);
            }
        }

        /// <summary>
        /// While the left button is held over a selected data row, the row's key is shortened
        /// before the shared drag handler runs.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The key is cut only when the row's Volume cell is empty. Convert.ToString gives
                // "" for both null and DBNull, so the Weekly and non-Weekly tests match the same
                // cells.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left && m_dgvGridView.SelectedCells.Count > 0 && m_dgvGridView.SelectedCells[0].RowIndex > -1)
                {
                    if (m_TPComboBoxPeriod.Text == "Weekly")
                    {
                        if (Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Volume"].Value) == "")
                        {
                            // The key is cut to its first three '|' parts, for example "a|b|c|d"
                            // becomes "a|b|c", and written back to the cell, so repeated moves
                            // leave it at three parts. A key with fewer than three parts throws,
                            // the error is logged and the shared handler is not called.
                            string[] strKey = m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value.ToString().Split('|');
                            m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = strKey[0] + "|" + strKey[1] + "|" + strKey[2];
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Volume"].Value)))
                        {
                            string[] strKey = m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value.ToString().Split('|');
                            m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = strKey[0] + "|" + strKey[1] + "|" + strKey[2];
                        }
                    }
                    m_DgvControl_MouseMove(sender, e);
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_dgvGridView_MouseMove()", exp.Message, (short)eLogLevel.LOW);
            }
        }

        /// <summary>
        /// Colours the seven pivot columns of every grid row. All errors are swallowed, so a
        /// missing column or a non-Color argument leaves colouring partly done with no log entry.
        /// </summary>
        private void ColorGrid(object f_cForeColor)
        {
            try
            {
                // Nothing is coloured unless the R1 column exists and is visible. The other six
                // columns are assumed to exist alongside it.
                if (m_dgvGridView.Columns.Contains("R1") && m_dgvGridView.Columns["R1"].Visible)
                {
                    // With the reset box checked, fixed colours always win: red for resistance,
                    // light blue for the pivot and green for support. Otherwise a non-null
                    // argument is used as the colour for all seven columns.
                    if (f_cForeColor != null)
                    {
                        if (m_ResetColorCheckBox.Checked)
                        {
                            for (int iRowCounter = 0; iRowCounter < m_dgvGridView.Rows.Count; iRowCounter++)
                            {
                                m_dgvGridView["R1", iRowCounter].Style.ForeColor = System.Drawing.Color.Red;
                                m_dgvGridView["R2", iRowCounter].Style.ForeColor = System.Drawing.Color.Red;
                                m_dgvGridView["R3", iRowCounter].Style.ForeColor = System.Drawing.Color.Red;
                                m_dgvGridView["PP", iRowCounter].Style.ForeColor = System.Drawing.Color.LightBlue;
                                m_dgvGridView["S1", iRowCounter].Style.ForeColor = System.Drawing.Color.Green;
                                m_dgvGridView["S2", iRowCounter].Style.ForeColor = System.Drawing.Color.Green;
                                m_dgvGridView["S3", iRowCounter].Style.ForeColor = System.Drawing.Color.Green;
                            }
                        }
                        else
                        {
                            for (int iRowCounter = 0; iRowCounter < m_dgvGridView.Rows.Count; iRowCounter++)
                            {
                                m_dgvGridView["R1", iRowCounter].Style.ForeColor = (Color)f_cForeColor;
                                m_dgvGridView["R2", iRowCounter].Style.ForeColor = (Color)f_cForeColor;
                                m_dgvGridView["R3", iRowCounter].Style.ForeColor = (Color)f_cForeColor;
                                m_dgvGridView["PP", iRowCounter].Style.ForeColor = (Color)f_cForeColor;
                                m_dgvGridView["S1", iRowCounter].Style.ForeColor = (Color)f_cForeColor;
                                m_dgvGridView["S2", iRowCounter].Style.ForeColor = (Color)f_cForeColor;
                                m_dgvGridView["S3", iRowCounter].Style.ForeColor = (Color)f_cForeColor;
                            }
                        }
                    }
                    else
                    {
                        // With a null argument and the box unchecked, the cells go back to the
                        // grid's default row foreground colour.
                        for (int iRowCounter = 0; iRowCounter < m_dgvGridView.Rows.Count; iRowCounter++)
                        {
                            if (m_ResetColorCheckBox.Checked)
                            {
                                m_dgvGridView["R1", iRowCounter].Style.ForeColor = System.Drawing.Color.Red;
                                m_dgvGridView["R2", iRowCounter].Style.ForeColor = System.Drawing.Color.Red;
                                m_dgvGridView["R3", iRowCounter].Style.ForeColor = System.Drawing.Color.Red;
                                m_dgvGridView["PP", iRowCounter].Style.ForeColor = System.Drawing.Color.LightBlue;
                                m_dgvGridView["S1", iRowCounter].Style.ForeColor = System.Drawing.Color.Green;
                                m_dgvGridView["S2", iRowCounter].Style.ForeColor = System.Drawing.Color.Green;
                                m_dgvGridView["S3", iRowCounter].Style.ForeColor = System.Drawing.Color.Green;
                            }
                            else
                            {
                                m_dgvGridView["R1", iRowCounter].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                m_dgvGridView["R2", iRowCounter].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                m_dgvGridView["R3", iRowCounter].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                m_dgvGridView["PP", iRowCounter].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                m_dgvGridView["S1", iRowCounter].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                m_dgvGridView["S2", iRowCounter].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                m_dgvGridView["S3", iRowCounter].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Type-ahead search: letters and digits build up an upper-case prefix, and the first row
        /// on the current page whose description starts with it is selected. Any other key clears
        /// the prefix.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The previous timer is disposed on every key press, including non-search keys, so
                // only the newest timer can clear the prefix.
                if (m_TimerGrid != null)
                    m_TimerGrid.Dispose();

                string keystr = System.Convert.ToString(e.KeyChar).ToUpper();
                int nulower = (int)'A';
                int nuhigher = (int)'Z';
                int nlower = (int)'0';
                int nhigher = (int)'9';
                int keyAsc = System.Convert.ToChar(keystr);

                // Only A to Z and 0 to 9, after upper-casing, extend the prefix. Spaces and
                // punctuation fall to the else branch and clear it.
                if (((keyAsc >= nlower && keyAsc <= nhigher) || (keyAsc >= nulower && keyAsc <= nuhigher)))
                {
                    // A new token object pairs this timer with m_objGridSearchToken. A callback
                    // carrying an older token is ignored by ResetGridSearchValue.
                    m_TimerCallBackGrid = new System.Threading.TimerCallback(ResetGridSearchValue);
                    m_objGridSearchToken = new object();
                    // The first callback fires one second after the last key. For example, "R"
                    // then "E" typed within a second search for "RE", while a pause longer than a
                    // second starts a new prefix.
                    m_TimerGrid = new System.Threading.Timer(m_TimerCallBackGrid, m_objGridSearchToken, 1000, 10000);
                    m_strSearchGrid = m_strSearchGrid + keystr;
                    // Only rows already bound to the grid, that is the current page, are searched,
                    // and the scan stops at the first match.
                    if (m_dgvGridView.Columns.Contains("sDescription") && m_dgvGridView.Columns["sDescription"].Visible)
                    {
                        for (int iCounter = 0; iCounter < m_dgvGridView.Rows.Count; iCounter++)
                        {
                            if (Convert.ToString(m_dgvGridView["sDescription", iCounter].Value).StartsWith(m_strSearchGrid))
                            {
                                m_dgvGridView["sDescription", iCounter].Selected = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    m_strSearchGrid = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread from System.Threading.Timer, not on the UI thread, so the
        /// reset is handed to the UI thread, and only if no newer timer has replaced this one.
        /// </summary>
        private void ResetGridSearchValue(Object f_object)
        {
            try
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    // The comparison and the reset both run on the UI thread, so they cannot
                    // overlap a key press that replaces the token.
                    if (f_object == m_objGridSearchToken)
                    {
                        m_strSearchGrid = "";
                        // Disposing the timer here stops its ten-second repeat after the prefix
                        // has been cleared.
                        m_TimerGrid.Dispose();
                    }
                });
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Returns the whole seconds from midnight on 1 January 1980 to the date part of the
        /// argument, with the time of day dropped. For example, 2 January 1980 at 15:30 gives
        /// 86400.
        /// </summary>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                DateTime RefDateTime = new DateTime(1980, 1, 1);
                long varDateTime = 0;

                // Dates before 1980 return -1 instead of a negative count.
                if (f_dtDateTime.Date < RefDateTime.Date)
                    return -1;

                // Ticks are 100-nanosecond units, so dividing by 10,000,000 gives seconds. A
                // result beyond the int range makes Convert.ToInt32 throw, and the method returns
                // -1 after logging.
                varDateTime = ((f_dtDateTime.Date.Ticks - RefDateTime.Ticks) / 10000000);
                return Convert.ToInt32(varDateTime);

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "ConvertDateTimeToMsgTimeStamp()", exp.Message, (short)eLogLevel.HIGH);
                return -1;
            }
        }
    }
}
