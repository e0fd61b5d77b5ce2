/*
 * Builds an option-strategy details request from the form's symbol, expiry, option and percentage
 * settings, runs it asynchronously, and repaints the strategy, payoff and what-if views from the
 * returned dataset. FormAndProcessRequest chooses segment and instrument from the pipe-separated
 * details string, builds the filter through FillFilterCriteria and calls StartAsyncProcess.
 * ProcessFunctionAsync then fills m_objDataSet from the stored request, and CallBackOnMainThread
 * reads it under the same lock to rebuild the call and put lookups and run the fill routines for
 * the selected strategy. The zoom button shrinks fonts on all three grids, and the refresh button
 * repeats the request.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;


using TickerPlant_Common;
using FennoRel;


namespace TickerPlant_UI
{
    /// <summary>
    /// Provides Option Strategy Details.
    /// </summary>
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        #region ZoomOut

        /// <summary>
        /// Shrinks the cell and header fonts of the strategy, payoff and what-if grids by two
        /// points. Each grid keeps its own font name and style. The size is read only from the
        /// strategy grid, so all three end up at the same size.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();

                // Convert.ToInt32 rounds to the nearest whole number, so a size of 9.75 reads as
                // 10 and then drops to 8.
                m_nCurrentFont = Convert.ToInt32(m_dgvStrategy.DefaultCellStyle.Font.Size);

                // Below 10 nothing changes. Sizes step down by two until they fall under 10, so
                // the smallest size this button sets is 8.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;

                    m_dgvStrategy.DefaultCellStyle.Font = new Font(m_dgvStrategy.Font.Name, m_nCurrentFont, m_dgvStrategy.Font.Style);
                    m_dgvStrategy.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvStrategy.Font.Name, m_nCurrentFont, m_dgvStrategy.Font.Style);
                    
                    m_dgvPayOff.DefaultCellStyle.Font = new Font(m_dgvPayOff.Font.Name, m_nCurrentFont, m_dgvPayOff.Font.Style);
                    m_dgvPayOff.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvPayOff.Font.Name, m_nCurrentFont, m_dgvPayOff.Font.Style);

                    m_dgvWhatIf.DefaultCellStyle.Font = new Font(m_dgvWhatIf.Font.Name, m_nCurrentFont, m_dgvWhatIf.Font.Style);
                    m_dgvWhatIf.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvWhatIf.Font.Name, m_nCurrentFont, m_dgvWhatIf.Font.Style);

                    // Records the new size in the visual-settings workspace when one exists, so
                    // the reduced size is kept with those settings.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, 3);
            }
        }

        #endregion Zoomout

        #region FormLoad

        /// <summary>
        /// Builds m_stRequestStructure and starts the async fetch. It returns without sending
        /// anything if the filter cannot be built. Any exception is logged and no request is sent.
        /// </summary>
        public void FormAndProcessRequest(string f_strSymbol, string f_strExpiry)
        {
            try
            {
                string l_strFilter = "";

                //// Fill the RequestStructure issue request to get Details.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_OPTION_STRATEGY);
                // Field 12 of the pipe-separated details string picks the segment. A value of 9
                // selects segment 9 with instrument type 1. Any other value, or a string with 12
                // fields or fewer, selects segment 4 with instrument type 2.
                if (m_strDetails.Split('|').Length > 12)
                {
                    if (Convert.ToInt32(m_strDetails.Split('|')[12]) == 9)
                    {
                        m_stRequestStructure.l_nSegmentId = 9;
                        m_stRequestStructure.l_nInstrumentType = 1;
                        m_nInstrumentType = 1;
                        m_nSegmentId = 9;
                    }
                    else
                    {
                        m_stRequestStructure.l_nSegmentId = 4;
                        m_stRequestStructure.l_nInstrumentType = 2;
                        m_nInstrumentType = 2;
                    }
                }
                else
                {
                    m_stRequestStructure.l_nSegmentId = 4;
                    m_stRequestStructure.l_nInstrumentType = 2;
                    m_nInstrumentType = 2;
                }

                // FillFilterCriteria switches on the m_nSegmentId and m_nInstrumentType fields,
                // not on the request structure, so those fields must be set before this call.
                if (FillFilterCriteria(ref l_strFilter, f_strSymbol, f_strExpiry) == -1)
                {
                    return;
                }

                // The filter text is sent as ASCII bytes, so any character outside ASCII in the
                // symbol or expiry is replaced during encoding.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, 3);
            }
        }

        #region ProcessWebResponse

        /// <summary>
        /// Ignores both arguments and only starts the base class's async processing. That
        /// processing works from the m_stRequestStructure field, so the field must be filled first.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch(Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, 3);
            }
        }

        #endregion ProcessWebResponse

        #region FillFilterCriteria

        /// <summary>
        /// Returns 0 and writes the filter through the ref parameter, or returns -1 only when an
        /// exception is thrown.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter, string f_strSymbol, string f_strExpiry)
        {
            /// Fill the FilterCriteria structure. 
            /// This will be appended with request structure.
            short l_nResult = 0;
            string l_strfilter;

            try
            {
                l_strfilter = "";

                // Only segment 4 with instrument 2, and segment 9 with instrument 1, produce a
                // filter. Any other combination leaves it empty and still returns 0.
                switch (m_nSegmentId)
                {
                    case 4:
                        {
                            switch (m_nInstrumentType)
                            {
                                case 2:
                                    // Starting from the string form of '|' makes every later + a
                                    // string concatenation. Beginning with the char itself would
                                    // add 124 and 1054 as numbers. For example, symbol ABC, expiry
                                    // X, option CE and percentage 5 give
                                    // |1054=ABC|1050=X|1056=CE|1217=5|.
                                    l_strfilter = '|'.ToString() + 1054 + "=" + f_strSymbol + '|' + 1050 + "=" + f_strExpiry + '|' + 1056 + "=" + m_strOption + '|' + 1217 + "=" + m_nPercentage.ToString() + '|';
                                    break;
                            }
                            break;
                        }

                    case 9:
                        {
                            switch (m_nInstrumentType)
                            {
                                case 1:
                                    l_strfilter = '|'.ToString() + 1054 + "=" + f_strSymbol + '|' + 1050 + "=" + f_strExpiry + '|' + 1056 + "=" + m_strOption + '|' + 1217 + "=" + m_nPercentage.ToString() + '|';
                                    break;
                            }
                            break;
                        }

                }
                f_strFilter = l_strfilter;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, 3);
                l_nResult = -1;
            }
            return l_nResult;
        }

        #endregion FillFilterCriteria

        #endregion

        #region Events

        #region ProcessFunctionAsync
        /// <summary>
        /// Private and readonly, so no outside code can take this lock and both overrides always
        /// lock the same instance.
        /// </summary>
        private readonly object m_objDataSetLock = new object();

        public override void ProcessFunctionAsync()
        {
            // The lock keeps this fill from overlapping CallBackOnMainThread, which
            // reads the same dataset under the same lock.
            lock (m_objDataSetLock)
            {
                // Lets the base event fill m_objDataSet through the ref argument, using the
                // request built in FormAndProcessRequest.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                m_bIsFromDashBoard = true;
            }
        }
        #endregion ProcessFunctionAsync

        #region CallBackOnMainThread

        /// <summary>
        /// Does nothing while the dataset is null. Any exception, for example from a table with no
        /// rows, is logged and the rest of the repaint is skipped.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSetLock)
                {
                    if (m_objDataSet != null)
                    {
                        // The lookups are cleared first so strikes from an earlier response do not
                        // mix with this one.
                        m_objHashForCE.Clear();
                        m_objHashForPE.Clear();
                        // The spot price comes from table 0, row 0, column 1, and the lot size
                        // from table 3, row 0, column 0.
                        m_nSpotPrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][1].ToString());
                        m_nLotSize = Convert.ToInt32(m_objDataSet.Tables[3].Rows[0][0].ToString());

                        DataTable l_dtblRecord = new DataTable();
                        l_dtblRecord = m_objDataSet.Tables[1];

                        for (int i = 0; i < l_dtblRecord.Rows.Count; i++)
                        {
                            // Keys each call row by its column 0 as a double. The stored value
                            // joins columns 2 and 3 with a pipe.
                            m_objHashForCE.Add(Convert.ToDouble(l_dtblRecord.Rows[i][0]), (l_dtblRecord.Rows[i][2].ToString() + '|' + l_dtblRecord.Rows[i][3].ToString()));
                        }
                        l_dtblRecord = m_objDataSet.Tables[2];

                        for (int j = 0; j < l_dtblRecord.Rows.Count; j++)
                        {
                            // Fills the put lookup from table 2 in the same way the call lookup
                            // was filled from table 1.
                            m_objHashForPE.Add(Convert.ToDouble(l_dtblRecord.Rows[j][0]), (l_dtblRecord.Rows[j][2].ToString() + '|' + l_dtblRecord.Rows[j][3].ToString()));
                        }

                        // Each case fills the main grid for its strategy and then, in what-if
                        // mode, the what-if grid that matches its family. A strategy name that
                        // matches no case leaves the grids unchanged.
                        switch (m_strStrategy)
                        {
                            case BULLLISH_BULL_CALL_SPREAD:
                                FillBullCallSpread();
                                if (m_boolIsWhatif)
                                { FillBullCallPutSpreadWhatIF(); }

                                break;

                            case BULLLISH_BULL_PUT_SPREAD:
                                FillBullPutSpread();
                                if (m_boolIsWhatif)
                                { FillBullCallPutSpreadWhatIF(); }
                                break;

                            case BEARISH_BEAR_CALL_SPREAD:
                                FillBearCallSpread();
                                if (m_boolIsWhatif)
                                { FillBullCallPutSpreadWhatIF(); }
                                break;

                            case BEARISH_BEAR_PUT_SPREAD:
                                FillBearPutSpread();
                                if (m_boolIsWhatif)
                                { FillBullCallPutSpreadWhatIF(); }
                                break;

                            case NETURAL_LONG_STRADLE:
                                FillLongStraddle();
                                if (m_boolIsWhatif)
                                { FillStraddleForWhatIF(); }
                                break;

                            case NETURAL_SHORT_STRADLE:
                                FillShortStraddle();
                                if (m_boolIsWhatif)
                                { FillStraddleForWhatIF(); }
                                break;

                            case NETURAL_LONG_STRANGLE:
                                FillLongStrangle();
                                if (m_boolIsWhatif)
                                { FillStraddleForWhatIF(); }
                                break;

                            case NETURAL_SHORT_STRANGLE:
                                FillShortStrangle();
                                if (m_boolIsWhatif)
                                { FillStraddleForWhatIF(); }
                                break;

                            case NETURAL_STRAP:
                                FillStrap();
                                if (m_boolIsWhatif)
                                { FillStrapStripWhatIF(); }
                                break;

                            case "Strip":
                                FillStrip();
                                if (m_boolIsWhatif)
                                { FillStrapStripWhatIF(); }
                                break;

                            case NETURAL_LONG_CALL_BUTTERFLY:
                            // Long call butterfly and long put butterfly share one fill routine.
                            case NETURAL_LONG_PUT_BUTTERFLY:
                                FillLongCallPutButterFly();
                                if (m_boolIsWhatif)
                                { FillLongButterflyForWhatIF(); }
                                break;

                            case BULLLISH_CALL_BACK_SPREAD:
                                FillBullCallBack();
                                if (m_boolIsWhatif)
                                { FillBullCallPutRatioWhatIF(); }
                                break;

                            case BEARISH_PUT_BACK_SPREAD:
                                FillBearPutBack();
                                if (m_boolIsWhatif)
                                { FillBullCallPutRatioWhatIF(); }
                                break;
                        }

                        // Outside what-if mode, the what-if inputs are reset from the live
                        // figures. An average IV of 0.2 shows as 20, and 0.25 expiry days shows as
                        // 90.
                        if (!m_boolIsWhatif)
                        {
                            m_nWhatIfIV = m_nAvgIV * 100;
                            m_nWhatIfDays = m_nExpiryDays * 360;                           
                            m_TPUpDownDays.Text = m_nWhatIfDays.ToString();
                            m_TPUpDownIV.Text = m_nWhatIfIV.ToString();
                            m_TPUpDownSpot.Text = m_nSpotPrice.ToString();
                        }

                        // Element 10 of the exchange symbol array decides the spot format. OPTCUR
                        // shows four decimals, and everything else shows two.
                        if (m_strExchangeSymbol[10] == "OPTCUR")
                            m_lblSpotRate.Text = "Spot Rate : " + m_nSpotPrice.ToString("0.0000");
                        else
                            m_lblSpotRate.Text = "Spot Rate : " + m_nSpotPrice.ToString("0.00");
                        
                        // Shows the raw m_nExpiryDays value, before the times-360 scaling used for
                        // the what-if days box.
                        m_lblTest.Text = "Days:" + m_nExpiryDays.ToString();
                    }//end if
                }


            }//end try
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 3);
            }//end catch
        }
        #endregion CallBackOnMainThread
        #endregion Events

        #region FormCloseMethods

        /// <summary>
        /// Repeats the full request with the current Symbol and m_strExpiry, so settings changed
        /// since the last load, such as option or percentage, go into the new filter.
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {

            FormAndProcessRequest(Symbol, m_strExpiry);

        }
        #endregion FormCloseMethods

        #region IGeneralUIWindow Members

        /// <summary>
        /// Returns a fixed name, so every instance of this form reports the same window name.
        /// </summary>
        string IGeneralUIWindow.GetWindowName()
        {
            return "CFrmOptionStrategyDetails";
        }

        Rectangle IGeneralUIWindow.GetWindowRectangle()
        {
            // Bounds is the form's position and size in screen coordinates, or in its parent's
            // coordinates if it has one.
            return this.Bounds;
        }

        FormWindowState IGeneralUIWindow.GetWindowState()
        {
            return this.WindowState;
        }

        #endregion

        private void FrmOptionStrategyDetails_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's component container when it exists, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
