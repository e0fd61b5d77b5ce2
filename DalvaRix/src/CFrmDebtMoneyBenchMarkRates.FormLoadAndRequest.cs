/*
 * Sets up and drives a benchmark-rate window: the load handler either applies default attributes
 * or restores a saved workspace layout, the key handler closes or zooms, and the close handler
 * stops the refresh timer. FormAndProcessRequest turns the exchange and sub-item selections into a
 * snapshot request and hands it to ProcessWebRequest. On a workspace load with the FIMMDA
 * exchange, the load handler sends the first request at once. It picks FormAndProcessFIMMDARequest
 * or FormAndProcessRequest from IndexName. The shared flag m_bIsSecondRequest separates the first
 * request, which may carry a fixed filter, from later ones, which build their filter through
 * FillFilterCriteria.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_GeneralFeed;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_CCIL;


namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        private void CheckVisiblity()
        {

        }
        /// <summary>
        /// Runs once when the form loads. A fresh window only gets SetAttributes; a workspace load
        /// instead rebuilds the saved view, splitter position and restore bounds. The current size
        /// is saved before either path runs.
        /// </summary>
        private void CFrmDebtMoneyBenchMarkRates_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = this.Size;
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    // With no exchange selected, the grid and menu layout is left as the designer
                    // set it, and only the splitter and maximize restore below still run.
                    if (m_TPComboBoxExchange.SelectedItem != null)
                    {
                        // View type 2 means the matrix layout, but FIMMDA is excluded here. It
                        // falls to the normal branch, which shows the matrix grid while keeping
                        // the Normal menu item checked.
                        if (m_nViewType == 2 && m_TPComboBoxExchange.SelectedItem.ToString() != "FIMMDA")
                        {
                            
                            m_ToolStripMenuItemViewMatrix.Checked = true;
                            m_ToolStripMenuItemViewNormal.Checked = false;

                            m_dgvGridView.Visible = false;
                            m_ComboBoxCurrency.Visible = false;
                            m_LabelCurrency.Visible = false;
                            m_dgvGridViewLiborMatrix.Visible = true;
                            // LIBOR in matrix view has no date range, so the from/to boxes, their
                            // labels and their picker buttons are all hidden.
                            if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")
                            {
                                m_TPTextBoxFromDate.Visible = false;
                                m_TPTextBoxToDate.Visible = false;
                                m_LabelFrom.Visible = false;
                                m_LabelTo.Visible = false;
                                m_TPBtnFromDate.Visible = false;
                                m_TPBtnToDate.Visible = false;                                             
                            }
                            // Indexing a column name that is absent returns null, so each Contains
                            // check keeps the Visible assignment from throwing. It also lets the
                            // same code serve grids bound to different column sets.
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("nSegmentId"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["nSegmentId"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("nInstrumentType"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["nInstrumentType"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("nFTCode"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["nFTCode"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("CAD"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["CAD"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("AUD"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["AUD"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("DKK"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["DKK"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("NZD"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["NZD"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("SEK"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["SEK"].Visible = false;
                            }
                        }
                    else
                    {
                        m_ToolStripMenuItemViewNormal.Checked = true;
                        m_ToolStripMenuItemViewMatrix.Checked = false;
                        // This null check always passes here, since the outer check has already
                        // confirmed SelectedItem is set.
                        if (m_TPComboBoxExchange.SelectedItem != null)
                        {
                            // The normal branch still has to choose the grid. FIMMDA with view
                            // type 2 uses the matrix grid; everything else uses the plain grid.
                            if (m_TPComboBoxExchange.SelectedItem.ToString() == "FIMMDA" && m_nViewType == 2)
                            {
                                m_dgvGridView.Visible = false;
                                m_dgvGridViewLiborMatrix.Visible = true;
                            }
                            else
                            {
                                m_dgvGridViewLiborMatrix.Visible = false;
                                m_dgvGridView.Visible = true;
                            }
                            // Only LIBOR, FIMMDA and FBIL have a second-level choice, so the
                            // currency label and selector appear just for these three exchanges.
                            if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "FIMMDA" || m_TPComboBoxExchange.SelectedItem.ToString() == "FBIL")
                            {
                                m_LabelCurrency.Visible = true;
                                m_ComboBoxCurrency.Visible = true;
                            }
                            else
                            {
                                m_LabelCurrency.Visible = false;
                                m_ComboBoxCurrency.Visible = false;
                            }
                        }
                    }
                    }
                    // The saved splitter distance is applied only if it is positive and smaller
                    // than the form height. For example, 300 on an 800-high form is applied, while
                    // 0 or 900 is ignored. m_bSetMainSplitDistance is raised before the
                    // assignment.
                    if (MainSplitterDistance > 0)
                    {
                        if (MainSplitterDistance < this.Height)
                        {
                            m_bSetMainSplitDistance = true;
                            m_SplitContainerMain.SplitterDistance = MainSplitterDistance;
                        }
                    }
                    if (m_bMaximize == true)
                    {
                        // A window saved maximized gets the default size and location as its
                        // restore bounds, instead of whatever bounds were captured.
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // These handlers are attached only after the restore above. So this subscription
                // does not see the splitter change made during load.
                m_SplitContainerMain.SplitterMoved += new SplitterEventHandler(m_SplitContainerMain_SplitterMoved);
                m_SplitContainerMain.SizeChanged += new EventHandler(m_SplitContainerMain_SizeChanged);

                // Only a workspace load of the FIMMDA exchange with a non-empty IndexName sends a
                // request from here. Other loads wait for the user or for other code to call
                // FormAndProcessRequest.
                if (CheckWorkSpaceLoad == true)
                {
                    if (ExchangeName == "FIMMDA")
                    {
                        if (IndexName != "")
                        {
                            // The listed curve, spread and dealt-level names go through the
                            // FIMMDA-specific request. Any other index name goes through the
                            // general FormAndProcessRequest, with the refresh-timer flag cleared
                            // first so the call counts as a direct one.
                            switch (IndexName)
                            {
                                case "Corporate Bonds Traded, Spreads(FIMMDA)":
                                case "Corporate Bonds Traded, Spreads(NSE)":
                                case "Corporate Bonds Traded, Spreads(BSE)":
                                case "Corporate Bonds Traded, Spreads(PI)":
                                case "Corp Bonds Average Traded Spreads":
                                case "Corp Bonds Benchmark":
                                case "Spreads for Corporates":
                                case "Spreads for bonds of NBFCs":
                                case "Spreads for bonds of PSUs & FIs":
                                case "Spreads for bonds of Banks":
                                case "CD Dealt Level":
                                case "CP Dealt Level":
                                case "Yield-Curves-BANK-AN":
                                case "Yield-Curves-CORP-AN":
                                case "Yield-Curves-NBFC-AN":
                                case "Yield-Curves-PSU&FI-AN":
                                case "ZCYC-Curves-BANK-AN":
                                case "ZCYC-Curves-CORP-AN":
                                case "ZCYC-Curves-NBFC-AN":
                                case "ZCYC-Curves-PSU&FI-AN":
                                    FormAndProcessFIMMDARequest();
                                    break;
                                default:
                                    m_bIsReqByRefreshTimer = false;
                                    FormAndProcessRequest();
                                    break;
                            }

                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // Any failure during load is logged and swallowed, so the form still opens with
                // whatever layout was applied before the exception.
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyBenchMarkRates_Load()", ee.Message, 3);
            }
        }
        /// <summary>
        /// Stops the refresh timer when the form closes, so no further timed refreshes are started
        /// for this window.
        /// </summary>
        public void CFrmDebtMoneyBenchMarkRates_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception ee)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyBenchMarkRates_FormClosed()", ee.Message, 3);
            }
        }
        /// <summary>
        /// Escape closes the form. Ctrl combined with either the keypad plus/minus or the
        /// main-keyboard plus/minus runs the same handlers as the zoom buttons.
        /// </summary>
        private void CFrmDebtMoneyBenchMarkRates_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control == true && e.KeyCode == Keys.Add) || (e.Control == true && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control == true && e.KeyCode == Keys.Subtract) || (e.Control == true && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ee)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyBenchMarkRates", "CFrmDebtMoneyBenchMarkRates_KeyDown()", ee.Message, 1);
            }
        }

        #region Methods
        /// <summary>
        /// Holds the layout selector read by the load handler, where 2 picks the matrix grid. It is
        /// meant to be set before the form loads.
        /// </summary>
        public short ViewType
        {
            get { return m_nViewType; }
            set { m_nViewType = value; }
        }

        /// <summary>
        /// Builds a tagInfoFeedRequestStructure from the current selections and passes it to
        /// ProcessWebRequest. The segment comes from the exchange text. The message code and
        /// instrument type come from the exchange name and, for FBIL, from the second selector.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // The header is disabled for the duration of the request. This method re-enables it
                // only when no request is sent; otherwise that must happen once the response is handled.
                m_PanelHeader.Enabled = false;
                string strDate = "";
                string strfilterCriteriaTemp = "";
                int nSegmentId = 0;
                int nInstrumentType = 0;
                // strDate holds the exchange combo text, not a date. It is used only to look up
                // the segment id.
                strDate = m_TPComboBoxExchange.Text;
                nSegmentId = CUIFunctions.GetSegmentIdForString(strDate);
                // With no exchange selected, no request is sent at all, and the header is enabled
                // again.
                if (m_TPComboBoxExchange.SelectedItem != null)
                {
                    short nSendType;
                    // Each IBOR-style exchange gets its own fixed instrument type (SIBOR 75,
                    // SHIBOR 74, HIBOR 71, AUDIBOR 76, EURIBOR 73, TIBOR 72) and shares the forex
                    // spot snapshot message code.
                    if (m_TPComboBoxExchange.SelectedItem.ToString() == "SIBOR")
                    {
                        nInstrumentType = 75;
                        nSendType = Convert.ToInt16(WebServiceConstant.MsgCode.SNAPSHOT_Forex_SPOT);
                    }
                    else if (m_TPComboBoxExchange.SelectedItem.ToString() == "SHIBOR")
                    {
                        nInstrumentType = 74;
                        nSendType = Convert.ToInt16(WebServiceConstant.MsgCode.SNAPSHOT_Forex_SPOT);
                    }
                    else if (m_TPComboBoxExchange.SelectedItem.ToString() == "HIBOR")
                    {
                        nInstrumentType = 71;
                        nSendType = Convert.ToInt16(WebServiceConstant.MsgCode.SNAPSHOT_Forex_SPOT);
                    }
                    else if (m_TPComboBoxExchange.SelectedItem.ToString() == "AUDIBOR")
                    {
                        nInstrumentType = 76;
                        nSendType = Convert.ToInt16(WebServiceConstant.MsgCode.SNAPSHOT_Forex_SPOT);
                    }
                    else if (m_TPComboBoxExchange.SelectedItem.ToString() == "EURIBOR")
                    {
                        nInstrumentType = 73;
                        nSendType = Convert.ToInt16(WebServiceConstant.MsgCode.SNAPSHOT_Forex_SPOT);
                    }
                    else if (m_TPComboBoxExchange.SelectedItem.ToString() == "TIBOR")
                    {
                        nInstrumentType = 72;
                        nSendType = Convert.ToInt16(WebServiceConstant.MsgCode.SNAPSHOT_Forex_SPOT);
                    }
                    else if (m_TPComboBoxExchange.SelectedItem.ToString() == "FBIL")
                    {
                        // For FBIL, the second selector chooses an instrument type from 1 to 9.
                        // With no selection, or an unlisted entry, the type stays at its initial
                        // 0, yet the FBIL snapshot code is still sent.
                        if (m_ComboBoxCurrency.SelectedItem != null)
                        {
                            if (m_ComboBoxCurrency.SelectedItem.ToString() == "Certificate Of Deposit")
                                nInstrumentType = 1;
                            else if (m_ComboBoxCurrency.SelectedItem.ToString() == "Forward Premia Curve")
                                nInstrumentType = 2;
                            else if (m_ComboBoxCurrency.SelectedItem.ToString() == "MIBOR-OIS")
                                nInstrumentType = 3;
                            else if (m_ComboBoxCurrency.SelectedItem.ToString() == "MROR")
                                nInstrumentType = 5;
                            else if (m_ComboBoxCurrency.SelectedItem.ToString() == "MIFOR Curve")
                                nInstrumentType = 4;
                            else if (m_ComboBoxCurrency.SelectedItem.ToString() == "Overnight MIBOR")
                                nInstrumentType = 6;
                            else if (m_ComboBoxCurrency.SelectedItem.ToString() == "Term MIBOR")
                                nInstrumentType = 7;
                            else if (m_ComboBoxCurrency.SelectedItem.ToString() == "T-Bill Rate")
                                nInstrumentType = 8;
                            else if (m_ComboBoxCurrency.SelectedItem.ToString() == "FC-Rupee")
                                nInstrumentType = 9;
                        }
                        nSendType = Convert.ToInt16(WebServiceConstant.MsgCode.SNAPSHOT_FBIL);
                    }
                    else
                    {
                        // Any other exchange, including LIBOR and FIMMDA, is sent as a debt
                        // snapshot with instrument type 1, unless a later step overrides it.
                        nSendType = Convert.ToInt16(WebServiceConstant.MsgCode.SNAPSHOT_Debt);
                        nInstrumentType = 1;
                    }
                    // Segment 24 overrides the choice made above, whatever the exchange name
                    // matched: instrument type 6 and message code 1.
                    if (nSegmentId == 24)
                    {
                        nInstrumentType = 6;
                        nSendType = 1;
                    }

                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = nSendType;
                    m_stRequestStructure.l_nSegmentId = nSegmentId;
                    // These case-insensitive checks on the second selector's text run after every
                    // earlier branch and the segment-24 override, so they win. For example, FIMMDA
                    // with "Corporate Bonds Traded, Spreads(NSE)" starts at type 1 and is sent as
                    // type 4.
                    if (m_ComboBoxCurrency.Text.ToUpper() == "Corporate Bonds Traded, Spreads(BSE)".ToUpper()) nInstrumentType = 3;
                    if (m_ComboBoxCurrency.Text.ToUpper() == "Corporate Bonds Traded, Spreads(NSE)".ToUpper()) nInstrumentType = 4;
                    if (m_ComboBoxCurrency.Text.ToUpper() == "Corporate Bonds Traded, Spreads(PI)".ToUpper()) nInstrumentType = 5;
                    m_stRequestStructure.l_nInstrumentType = nInstrumentType;
                    // Only FIMMDA, FBIL and LIBOR requests carry filter criteria; for every other
                    // exchange the filter field is left as the new structure has it.
                    if (m_TPComboBoxExchange.Text == "FIMMDA" || m_TPComboBoxExchange.SelectedItem.ToString() == "FBIL" || m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")
                    {
                        // On the first request, a workspace-opened form builds its filter from the
                        // saved settings. Otherwise the filter is the fixed text
                        // "|1080=4|1083=1|1109=1|". The flag is then raised, so every later call,
                        // such as a refresh, rebuilds the filter through FillFilterCriteria.
                        if (m_bIsSecondRequest == false)
                        {
                            if (m_bIsComingFromWorkSpace == true)
                            {
                                if ((FillFilterCriteria(ref strfilterCriteriaTemp) == -1))
                                {
                                }
                            }
                            else
                            {
                                strfilterCriteriaTemp = "|" + 1080 + "=" + (short)4 + "|" + 1083 + "=" + (short)1 + "|" + 1109 + "=" + 1 + "|";
                            }
                            m_bIsSecondRequest = true;
                        }
                        else if (m_bIsSecondRequest == true)
                        {
                            if ((FillFilterCriteria(ref strfilterCriteriaTemp) == -1))
                            {
                            }
                        }
                        // An empty filter string leaves l_btFilterCriteria unset instead of
                        // sending a zero-length array. A non-empty one is sent as its ASCII bytes.
                        if (strfilterCriteriaTemp != "")
                        {
                            m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strfilterCriteriaTemp);
                        }
                    }
                    // The header stays disabled after this call. Re-enabling it is left to
                    // whatever handles the response.
                    ProcessWebRequest(this, m_stRequestStructure);
                }
                else
                {
                    m_PanelHeader.Enabled = true;
                }
            }
            catch (Exception ee)
            {
                // On any exception the header is re-enabled before logging, so a failed request
                // does not leave the controls locked.
                m_PanelHeader.Enabled = true;
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ee.Message, 3);
            }
        }
        #endregion

    }
}
