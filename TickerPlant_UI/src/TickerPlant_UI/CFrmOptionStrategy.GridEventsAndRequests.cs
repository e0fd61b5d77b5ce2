/*
 * Runs an option strategy grid window: zoom, context menu, scroll bar and label handlers, then a
 * request cycle that fills the grid with priced strategy pairs. FormAndProcessRequest fills the
 * m_stRequestStructure field with a message code, segment, instrument type and a pipe-delimited
 * filter, then starts the base class's async process. ProcessFunctionAsync passes that field and
 * m_objDataSet to RaiseBaseEvent. CallBackOnMainThread then reads the returned tables into spot
 * price, lot size and two strike-keyed price maps, and hands off to a per-strategy calculation.
 * CalculationForBullCallSpread reads those shared fields to build rows in m_objDataTable and binds
 * them to the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ZALVORIX;
using System.Diagnostics;
using System.Collections;
using System.Data.SqlClient;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_GeneralFeed;



namespace TickerPlant_UI
{
    /// <summary>
    /// CFrmOptionStrategy
    /// </summary>
    public partial class CFrmOptionStrategy : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Event Handlers Zoom In and Zoom Out
        //Function used for zooming In
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // Raises the grid font by two points and applies that size to the default cells, the
            // column headers and the strategy name cells. It acts only while the current size is
            // 20 or less. From 20 the size becomes 22, and at 21 it becomes 23. At 22 or more the
            // click changes nothing.
            try
            {
                BringToFront();
                // Font.Size is a float and Convert.ToInt32 rounds it to the nearest whole number,
                // so a 9.75 point font is read as 10 and the step works in whole points.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    // The strategy name cells carry their own per-cell style, which overrides
                    // DefaultCellStyle, so they have to be reset in this loop on every size change
                    // or they would keep their old size.
                    FontStyle objFontStyle = m_dgvGridView.Font.Style | FontStyle.Underline;
                    for (int nRow = 0; nRow < m_dgvGridView.Rows.Count; nRow++)
                    {
                        m_dgvGridView.Rows[nRow].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, objFontStyle);
                    }
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Copies the new size onto the visual settings object so code reading
                    // m_nFontSize sees the current zoom. This is skipped when no settings object
                    // is attached.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception objException)
            {
                // Errors are logged rather than rethrown, so a failure partway leaves whatever
                // font changes had already been applied.
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", objException.Message, (short)eErrorType.ERRORLOGTYPE_NEW);
            }
        }

        //Function used for Zooming Out
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            // Mirror of zoom in: lowers the font by two points while the current size is 10 or
            // more. From 10 it becomes 8, and at 9 or below nothing changes, so 7 is the smallest
            // size a click can reach.
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    // Same underlined Verdana rule as zoom in, so the strategy name cells match
                    // the new default size.
                    FontStyle objFontStyle = m_dgvGridView.Font.Style | FontStyle.Underline;
                    for (int nRow = 0; nRow < m_dgvGridView.Rows.Count; nRow++)
                    {
                        m_dgvGridView.Rows[nRow].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, objFontStyle);
                    }
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", objException.Message, (short)eErrorType.ERRORLOGTYPE_NEW);
            }
        }
        #endregion //Event Handlers Zoom In and Zoom Out

        #region Event Handlers Column Selection, Export Excel and Delete Rows
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // m_nRowNumberDeleteToolStrip comes from the last right-click hit test. A value of
                // -1 means the click was not on a data row, so Delete stays disabled.
                if (m_nRowNumberDeleteToolStrip == -1)
                {
                    m_ToolStripMenuItemDelete.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemDelete.Enabled = true;
                }
                // Export is enabled only when all three checks pass: the privilege call returns
                // nonzero, the grid has at least one row, and the global ExportToExcel flag is
                // true. The first check that fails disables the item.
                if (CUIFunctions.IsUserPrivilegesAllowed((short)UserPrivileges.PRCV_UI_EXPORT_EXCEL, (short)WebServiceConstant.FEATURES_ID.IdExportExcel) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                // Records the window size at the moment the menu opens.
                m_objSavedWindowSize = this.Size;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", objException.Message, (short)eErrorType.ERRORLOGTYPE_NEW);
            }
        }
        #endregion

        #region Bring Form to Front
        /// <summary>
        /// Clicking on the header panel or the grid raises this window above its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }
        #endregion

        #region Scrollbar Functions
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Applies the same choice to the grid and then to the window's own ScrollBars
                // value, so both stay in step.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Every item is unchecked first so that, after the switch, the matching item is
                // the only one with a check mark.
                foreach (ToolStripMenuItem objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                    // The ScrollBars enum has only these four named values, so the default branch
                    // leaves nothing checked only for an unnamed value.
                    default:
                        break;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", objException.Message, (short)eErrorType.ERRORLOGTYPE_NEW);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each scroll bar item routes through SetScrollBars, which keeps the check marks and both
        /// scroll settings in sync.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }
        #endregion

        #region Label Visibility
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The panel's visibility follows the menu check, and m_bIsLabelVisible records the
            // same state in a field for other code to read.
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
        #endregion

        #region Form Events
        private void m_dgvGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.HeaderText == TERMINAL_COLUMN_STRATEGY_NAME)
            {

            }
        }
        #endregion

        #region Recognize Row Index
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button is handled. It selects the row under the cursor so the
                // context menu's actions apply to that row.
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo objHitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    if ((objHitTest.RowIndex != -1) && (m_dgvGridView.Rows.Count >= 0))
                    {
                        m_dgvGridView.Rows[objHitTest.RowIndex].Selected = true;
                    }
                    // The index is stored even when it is -1. A right-click on a header or an
                    // empty area therefore clears any earlier row, and the Opening handler
                    // disables Delete.
                    m_nRowNumberDeleteToolStrip = objHitTest.RowIndex;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", objException.Message, (short)eErrorType.ERRORLOGTYPE_NEW);
            }
        }

        #endregion

        private void CFrmOptionStrategy_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// This function is used to create the form and then request the main app to retieve the data from the database.
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strExpiry"></param>
        public void FormAndProcessRequest(string f_strSymbol, string f_strExpiry)
        {
            try
            {
                // Starts empty and is filled by FillFilterCriteria through its ref parameter.
                string strFilter = "";

                m_stRequestStructure = new tagInfoFeedRequestStructure();

                // The user id and key are left null in this request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // The message code marks the request as an option strategy query, and the segment
                // id below comes from the exchange combo text.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16((int)WebServiceConstant.MsgCode.TERMINAL_OPTION_STRATEGY);
                /*Converting the Exchange name to id*/
                m_stRequestStructure.l_nSegmentId = CUIFunctions.GetSegmentIdForString(m_TPComboExchg.Text);

                // The instrument type is set for only four segments, using the "F&O" label for
                // NSEFO and "FUTURE" for the others. Any other segment keeps the value the new
                // structure starts with.
                if (m_stRequestStructure.l_nSegmentId == (int)Exchange.NSEFO)
                {
                    m_stRequestStructure.l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString((short)Exchange.NSEFO, "F&O");
                }
                if (m_stRequestStructure.l_nSegmentId == (int)Exchange.NSECUR)
                {
                    m_stRequestStructure.l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString((short)Exchange.NSECUR, "FUTURE");
                }

                if (m_stRequestStructure.l_nSegmentId == (int)Exchange.AC)
                {
                    m_stRequestStructure.l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString((short)Exchange.AC, "FUTURE");
                }

                if (m_stRequestStructure.l_nSegmentId == (int)Exchange.DGCX)
                {
                    m_stRequestStructure.l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString((short)Exchange.DGCX, "FUTURE");
                }

                // FillFilterCriteria reads the form's m_nSegmentId and m_nInstrumentType fields,
                // not the segment just placed in the request, so those fields must be current
                // before this call. A return of -1 stops here, before the running flag is set and
                // before any request goes out.
                if (-1 == FillFilterCriteria(ref strFilter, f_strSymbol, f_strExpiry))
                {
                    return;
                }
                // The filter is sent as ASCII bytes, so any character outside ASCII in the symbol
                // or combo text becomes '?'.
                m_stRequestStructure.l_btFilterCriteria = new ASCIIEncoding().GetBytes(strFilter);
                // The flag is raised before the async process starts and is not lowered anywhere
                // in this file.
                m_bIsRunningWebServiceReq = true;
                // The request reaches the async step through the m_stRequestStructure field, not
                // through these arguments.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", objException.Message, (short)eErrorType.ERRORLOGTYPE_NEW);
            }
        }

        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Both parameters go unused. StartAsyncProcess comes from the base class, and the
                // work it leads to is in ProcessFunctionAsync and CallBackOnMainThread.
                StartAsyncProcess();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", objException.Message, (short)eErrorType.ERRORLOGTYPE_NEW);
            }
        }

        /// <summary>
        /// Builds the filter as '|'-separated id=value pairs that begin and end with '|'. Each id
        /// is the integer of a MessageIdentifier. With symbol S, expiry E, option OPTIDX and
        /// m_nPercentage 25, a plain strategy gives "|&lt;scrip id&gt;=S|&lt;expiry
        /// id&gt;=E|&lt;instrument id&gt;=OPTIDX|&lt;ratio id&gt;=25|". The method returns -1 only
        /// when an exception is thrown; an empty filter still returns 0.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter, string f_strSymbol, string f_strExpiry)
        {
            string strRequest;
            short nReturnValue;
            try
            {
                strRequest = "";
                // Segments that match no case, and MCX, leave strRequest empty, which is still
                // handed back to the caller as the filter.
                switch (m_nSegmentId)
                {
                    #region NSECUR, NSEFO and AC
                    case (int)Exchange.NSECUR:
                    case (int)Exchange.NSEFO:
                    case (int)Exchange.AC:
                        // Only instrument types 1 and 2 produce a filter for these three segments;
                        // any other type leaves it empty.
                        switch (m_nInstrumentType)
                        {
                            case 1:
                            case 2:
                                // For the covered and hedge strategies, the instrument field is
                                // the exchange text, '@' and a futures code that depends on the
                                // option combo. OPTIDX maps to FUTIDX and OPTSTK to FUTSTK. An
                                // option text not listed leaves the filter empty.
                                if (m_TPComboStrategy.Text == OPTION_STRATEGY_COVERED_CALL || m_TPComboStrategy.Text == OPTION_STRATEGY_COVERED_PUT || m_TPComboStrategy.Text == OPTION_STRATEGY_CALL_HEDGE || m_TPComboStrategy.Text == OPTION_STRATEGY_PUT_HEDGE)
                                {
                                    if (m_TPComboOption.Text == "OPTIDX")
                                    {
                                        strRequest = '|'.ToString() + (int)WebServiceConstant.MessageIdentifier.MSG_ID_SSCRIPNAME + "=" + f_strSymbol + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_EXPIRYDATE + "=" + f_strExpiry + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_INSTRUMENTTYPE + "=" + m_TPComboExchg.Text + "@FUTIDX" + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_OPSTRATEGY_PLRATIO + "=" + m_nPercentage.ToString() + '|';
                                    }
                                    else if (m_TPComboOption.Text == "OPTSTK")
                                    {
                                        strRequest = '|'.ToString() + (int)WebServiceConstant.MessageIdentifier.MSG_ID_SSCRIPNAME + "=" + f_strSymbol + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_EXPIRYDATE + "=" + f_strExpiry + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_INSTRUMENTTYPE + "=" + m_TPComboExchg.Text + "@FUTSTK" + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_OPSTRATEGY_PLRATIO + "=" + m_nPercentage.ToString() + '|';
                                    }
                                    else if (m_TPComboOption.Text == "OPTFUT")
                                    {
                                        strRequest = '|'.ToString() + (int)WebServiceConstant.MessageIdentifier.MSG_ID_SSCRIPNAME + "=" + f_strSymbol + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_EXPIRYDATE + "=" + f_strExpiry + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_INSTRUMENTTYPE + "=" + m_TPComboExchg.Text + "@FUTIDX" + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_OPSTRATEGY_PLRATIO + "=" + m_nPercentage.ToString() + '|';
                                    }
                                }
                                else
                                {
                                    // Every other strategy sends the option combo text itself as
                                    // the instrument field.
                                    strRequest = '|'.ToString() + (int)WebServiceConstant.MessageIdentifier.MSG_ID_SSCRIPNAME + "=" + f_strSymbol + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_EXPIRYDATE + "=" + f_strExpiry + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_INSTRUMENTTYPE + "=" + m_TPComboOption.Text + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_OPSTRATEGY_PLRATIO + "=" + m_nPercentage.ToString() + '|';
                                }
                                break;
                        }
                        break;
                    #endregion
                    #region DGCX
                    case (int)Exchange.DGCX:
                        // DGCX builds the plain form whatever the instrument type is.
                        strRequest = '|'.ToString() + (int)WebServiceConstant.MessageIdentifier.MSG_ID_SSCRIPNAME + "=" + f_strSymbol + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_EXPIRYDATE + "=" + f_strExpiry + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_INSTRUMENTTYPE + "=" + m_TPComboOption.Text + '|' + (int)WebServiceConstant.MessageIdentifier.MSG_ID_OPSTRATEGY_PLRATIO + "=" + m_nPercentage.ToString() + '|';
                        break;
                    #endregion
                    #region MCX
                    case (int)Exchange.MCX:
                        break;
                    #endregion
                }
                // The ref string is written only after the switch completes. On an exception the
                // caller's string is left as it was.
                f_strFilter = strRequest;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, (short)eErrorType.ERRORLOGTYPE_NEW);
                nReturnValue = -1;
                return nReturnValue;
            }
            return 0;
        }

        #region Async Process

        public override void ProcessFunctionAsync()
        {
            // m_objDataSet is passed by reference, so RaiseBaseEvent may fill it or return a
            // different DataSet. CallBackOnMainThread reads whatever this field holds afterwards.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                m_bIsFromDashBoard = true;
            }
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    // At least four tables are needed: spot (0), calls (1), puts (2) and lot size
                    // (3). Table 4 is also read further down, but only when it is present.
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 3)
                    {
                        #region Declaration
                        string strSpotValue; //To Store the Spot Price
                        DataTable objDataTable;
                        #endregion

                        #region Add Control Value to Hash Table
                        strSpotValue = "";
                        // Both maps are cleared on each response because Hashtable.Add throws on a
                        // duplicate key. Without clearing, a strike seen in the previous response
                        // would abort the load. A strike repeated within one table still throws,
                        // and that is logged.
                        m_objHashForCE.Clear();
                        m_objHashForPE.Clear();
                        #endregion

                        // The spot value is read from row 0, column 1 of table 0. When that value
                        // is empty, the label shows nothing and m_nSpotPrice keeps its previous
                        // value, which the calculations still use.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][1].ToString()))
                            {
                                strSpotValue = "";
                            }
                            else
                            {
                                m_nSpotPrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][1].ToString());
                                // NSE-CUR spot is shown to four decimals and other exchanges to
                                // two. For example, 83.1234 shows as "83.1234" or as "83.12".
                                if (m_TPComboExchg.Text == "NSE-CUR")
                                    strSpotValue = m_nSpotPrice.ToString("0.0000");
                                else
                                    strSpotValue = m_nSpotPrice.ToString("0.00");
                            }
                        }
                        // Lot size comes from row 0, column 0 of table 3. If that table has no
                        // rows, the previous m_nLotSize stays in use.
                        if (m_objDataSet.Tables[3].Rows.Count > 0)
                            m_nLotSize = Convert.ToInt32(m_objDataSet.Tables[3].Rows[0][0].ToString());

                        m_lblSpot.Text = "BENCHMARK PRICE : " + strSpotValue;
                        objDataTable = new DataTable();
                        objDataTable = m_objDataSet.Tables[1];
                        for (int nIndex1 = 0; nIndex1 < objDataTable.Rows.Count; nIndex1++)
                        {
                            // Column 0 is the strike and becomes the double key. The value joins
                            // columns 2 and 3 with '|'. A row with strike 100, column 2 of 4 and
                            // column 3 of 6 becomes key 100.0 and value "4|6". The calculations
                            // split this string back apart.
                            m_objHashForCE.Add(Convert.ToDouble(objDataTable.Rows[nIndex1][0]), objDataTable.Rows[nIndex1][2].ToString() + "|" + objDataTable.Rows[nIndex1][3].ToString());
                        }

                        // Table 2 fills the PE map the same way the CE map was filled from table
                        // 1.
                        objDataTable = m_objDataSet.Tables[2];
                        for (int nIndex1 = 0; nIndex1 < objDataTable.Rows.Count; nIndex1++)
                        {
                            m_objHashForPE.Add(Convert.ToDouble(objDataTable.Rows[nIndex1][0]), objDataTable.Rows[nIndex1][2].ToString() + "|" + objDataTable.Rows[nIndex1][3].ToString());
                        }

                        #region Option Strategy Option CAL
                        // Chooses the calculation by the strategy combo text. Paired long and
                        // short cases share one method, and text matching no case leaves the grid
                        // bound as before.
                        switch (m_TPComboStrategy.Text)
                        {
                            case BULLLISH_BULL_CALL_SPREAD:
                                CalculationForBullCallSpread();
                                break;
                            case BULLLISH_BULL_PUT_SPREAD:
                                CalculationForBullPutSpread();
                                break;
                            case BULLLISH_CALL_BACK_SPREAD:
                                CalculationForBullCallBackRatio();
                                break;
                            case BEARISH_BEAR_CALL_SPREAD:
                                CalculationForBearCallSpread();
                                break;
                            case BEARISH_BEAR_PUT_SPREAD:
                                CalculationForBearPutSpread();
                                break;
                            case BEARISH_PUT_BACK_SPREAD:
                                CalculationForBearPutBackRatio();
                                break;
                            case NETURAL_LONG_STRADLE:
                            case NETURAL_SHORT_STRADLE:
                                CalculationForStraddle();
                                break;
                            case NETURAL_LONG_STRANGLE:
                            case NETURAL_SHORT_STRANGLE:
                                CalculationForStrangle();
                                break;
                            case NETURAL_STRAP:
                                CalculationForStrap();
                                break;
                            case "Strip":
                                CalculationForStrip();
                                break;
                            case NETURAL_LONG_CALL_BUTTERFLY:
                            case NETURAL_SHORT_CALL_BUTTERFLY:
                                CalculationForButterFlyCall();
                                break;
                            case NETURAL_LONG_PUT_BUTTERFLY:
                            case NETURAL_SHORT_PUT_BUTTERFLY:
                                CalculationForButterFlyPut();
                                break;
                            case OPTION_STRATEGY_COVERED_CALL:
                                CalculationForCoveredCall();
                                break;
                            case OPTION_STRATEGY_COVERED_PUT:
                                CalculationForCoveredPut();
                                break;
                            case OPTION_STRATEGY_CALL_HEDGE:
                                CalculationForCallHedge();
                                break;
                            case OPTION_STRATEGY_PUT_HEDGE:
                                CalculationForPutHedge();
                                break;
                            case OPTION_STRATEGY_LONG_GUTS:
                            case OPTION_STRATEGY_SHORT_GUTS:
                                CalculationForGuts();
                                break;
                            case OPTION_STRATEGY_LONG_CONDOR:
                                CalculationForLongCondor();
                                break;
                            case OPTION_STRATEGY_SHORT_CONDOR:
                                CalculationForLongCondor();
                                break;
                            case OPTION_STRATEGY_LONG_IRON_BUTTERFLY:
                                break;
                            case OPTION_STRATEGY_SHORT_IRON_BUTTERFLY:
                                break;
                        }
                        #endregion

                        // "Key" holds the '|'-joined trade details built for each row. It stays in
                        // the data but is hidden from view.
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }

                        #region Show Title
                        // Table 4 is optional. MaxDateTime is shifted by LORVADEX_TIME_ZONE_OFFSET
                        // seconds and formatted as day, full month name, year, hours and minutes.
                        // " IST" is added only when the offset is 0. Without table 4,
                        // m_strLastUpdateTime keeps its previous text.
                        if (m_objDataSet.Tables.Count > 4 && m_objDataSet.Tables[4].Columns.Contains("MaxDateTime"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[4].Rows[0]["MaxDateTime"]) != "" && m_objDataSet.Tables[4].Rows[0]["MaxDateTime"] != null)
                            {
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                {
                                    m_strLastUpdateTime += " IST";
                                }
                            }
                            else
                            {
                                m_strLastUpdateTime = "";
                            }
                        }
                        // The caption shows the update time only when IsTitleVisible is set. With
                        // no time it becomes "Option Strategy " with a trailing space.
                        if (IsTitleVisible)
                        {
                            if (m_strLastUpdateTime != "")
                            {
                                Text = "Option Strategy    LUT : " + m_strLastUpdateTime;
                            }
                            else
                            {
                                Text = "Option Strategy " + m_strLastUpdateTime;
                            }
                        }
                        // Tag is always given the same title text, so it is available even when
                        // the caption is hidden.
                        if (m_strLastUpdateTime != "")
                        {
                            Tag = "Option Strategy    LUT : " + m_strLastUpdateTime;
                        }
                        else
                        {
                            Tag = "Option Strategy  " + m_strLastUpdateTime;
                        }
                        #endregion
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", objException.Message, (short)eErrorType.ERRORLOGTYPE_NEW);
            }
        }

        #endregion

        #region Option Strategy Calculation
        /// <summary>
        /// Calculation Function based on Strategy
        /// </summary>
        public void CalculationForBullCallSpread()
        {
            // Builds bull call spread rows: buy a call at a lower strike and sell one at a higher
            // strike, using strikes from table 1 and prices from the CE map. It reads
            // m_nSpotPrice, m_nLotSize and m_strExpiry set by CallBackOnMainThread. Rows that pass
            // CheckFilters go into m_objDataTable, which is then bound to the grid.
            ArrayList objStrikePriceArrayList = new ArrayList();
            DataTable objNonDublicateValues = new DataTable();
            string strDescription = "";
            double nMaximumProfit = 0;
            double nMaximumLoss = 0;
            double nProfitableAbove = 0;
            double nCallPremium = 0;
            double nDays = 0;
            double nCallDelta = 0;
            double nPremiumDiff = 0;
            double nPutDelta = 0;

            objNonDublicateValues = m_objDataSet.Tables[1];
            if (m_objDataSet.Tables[1].Rows.Count > 1)
            {
                // Subtracts the strike in row 1 of table 1 from the strike in row 0; rows 100 and
                // 95 give 5. The result is used only inside the hidden Key. With fewer than two
                // rows it stays 0 and the result table is cleared.
                nPremiumDiff = Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][0]) - Convert.ToDouble(m_objDataSet.Tables[1].Rows[1][0]);
            }
            else
            {
                m_objDataTable.Clear();
            }
            // The days to expiry feed both the implied volatility and the delta calls below.
            nDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);
            // If table 1 is empty, the grid is unbound in the else branch at the end.
            if (objNonDublicateValues != null && objNonDublicateValues.Rows.Count > 0)
            {
                for (int nIndex1 = 0; nIndex1 < objNonDublicateValues.Rows.Count; nIndex1++)
                {
                    double nStrikePrice = Convert.ToDouble(objNonDublicateValues.Rows[nIndex1][0]);
                    // First pass: collects, in table order, every strike below the spot price.
                    if (nStrikePrice < m_nSpotPrice)
                    {
                        objStrikePriceArrayList.Add(nStrikePrice);
                    }
                }

                // When at least two strikes lie below spot, the second one collected becomes the
                // floor, and the list is rebuilt with every strike at or above it. With spot 104
                // and strikes 90, 95, 100, 105, 110, the floor is 95 and the list becomes 95, 100,
                // 105, 110. With zero or one strike below spot, the list stays as collected and no
                // pair can form.
                if (objStrikePriceArrayList.Count > 1)
                {
                    double nFirstStrikePrice = Convert.ToDouble(objStrikePriceArrayList[1]);
                    objStrikePriceArrayList.Clear();
                    for (int nIndex1 = 0; nIndex1 < objNonDublicateValues.Rows.Count; nIndex1++)
                    {
                        double nStrikePrice = Convert.ToDouble(objNonDublicateValues.Rows[nIndex1][0]);
                        if (nStrikePrice >= nFirstStrikePrice)
                        {
                            objStrikePriceArrayList.Add(nStrikePrice);
                        }
                    }

                }
                m_objDataTable.Clear();
                DataRow objDataRow;
                for (int nIndex = 0; nIndex < objStrikePriceArrayList.Count; nIndex++)
                {
                    double nStrikePrice = Convert.ToDouble(objStrikePriceArrayList[nIndex]);

                    // A buy strike must have a CE price, and it is paired with every higher strike
                    // in the list that also has one.
                    if (m_objHashForCE.ContainsKey(nStrikePrice))
                    {
                        string strCallValue = (string)m_objHashForCE[nStrikePrice];
                        string[] arrCallValue = strCallValue.Split('|');

                        for (int nIndex2 = 0; nIndex2 < objStrikePriceArrayList.Count; nIndex2++)
                        {
                            double nSellStrikeValue = Convert.ToDouble(objStrikePriceArrayList[nIndex2]);
                            // Only strictly higher strikes are used as the sell leg, so a strike
                            // is never paired with itself.
                            if (nStrikePrice < nSellStrikeValue)
                            {
                                objDataRow = m_objDataTable.NewRow();

                                double nCallValue = 0;
                                double nSellValue = 0;

                                if (m_objHashForCE.ContainsKey(nSellStrikeValue))
                                {
                                    string strSellCallValue = (string)m_objHashForCE[nSellStrikeValue];
                                    string[] arrSellCallValue = strSellCallValue.Split('|');

                                    // The buy leg uses part [1] of its map value and the sell leg
                                    // uses part [0]. For example, buy 100 at "4|6" and sell 110 at
                                    // "2|3" with lot 50: net debit 6-2=4, max loss 200, max profit
                                    // ((110-100)-4)*50=300, profitable above 104, and P/L ratio
                                    // 1.50.
                                    if (arrCallValue.Length > 1)
                                    {
                                        nCallValue = Convert.ToDouble(arrCallValue[1]);
                                        nSellValue = Convert.ToDouble(arrSellCallValue[0]);
                                        strDescription = "(BUY)" + nStrikePrice.ToString() + " - (SELL)" + nSellStrikeValue.ToString();
                                        nMaximumLoss = (nCallValue - nSellValue) * m_nLotSize;
                                        nMaximumProfit = ((nSellStrikeValue - nStrikePrice) - (nCallValue - nSellValue)) * m_nLotSize;
                                        nProfitableAbove = nStrikePrice + (nCallValue - nSellValue);
                                        // The volatility implied by the buy leg's price is fed
                                        // back into the delta for that same strike.
                                        nCallPremium = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nCallValue, "CE");
                                        nCallDelta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice, 0, nDays, 0, nCallPremium, "CE");
                                    }
                                    double nSellVolatility = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nSellStrikeValue, 0, nDays, 0, nSellValue, "CE");
                                    // The sell leg's delta is found the same way and then negated
                                    // because the call is sold. The strategy delta is the sum of
                                    // the two legs.
                                    nPutDelta = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nSellStrikeValue, 0, nDays, 0, nSellVolatility, "CE");

                                    double nStrategyDelta = nCallDelta + nPutDelta;

                                    objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchange;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_NAME] = m_strStrategy;
                                    objDataRow[TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_TREND] = m_strTrend;
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE] = nProfitableAbove.ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_PROFIT] = nMaximumProfit.ToString("0.00");
                                    objDataRow[TERMINAL_COLUMN_STRATEGY_MAX_LOSS] = nMaximumLoss.ToString("0.00");
                                    objDataRow["Description"] = strDescription;
                                    // When max loss is zero, the P/L ratio cell is left unset
                                    // rather than filled with the result of dividing by zero.
                                    if (nMaximumLoss != 0)
                                    {
                                        objDataRow[TERMINAL_COLUMN_STRATEGY_PL_RATIO] = (nMaximumProfit / nMaximumLoss).ToString("0.00");
                                    }
                                    objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = nStrategyDelta.ToString("0.00");
                                    // Key layout: symbol, 2, buy strike, sell strike, expiry, lot
                                    // size, profitable above, premium diff, max profit, max loss,
                                    // option and percentage, joined by '|'.
                                    objDataRow["Key"] = m_strSymbol + "|2|" + nStrikePrice.ToString() + "|" + nSellStrikeValue.ToString()
                                                                   + "|" + m_strExpiry + "|" + m_nLotSize.ToString()
                                                                    + "|" + nProfitableAbove.ToString("0.00") + "|" + nPremiumDiff + "|" + nMaximumProfit.ToString("0.00") + "|" + nMaximumLoss.ToString("0.00") + "|" + m_strOption
                                                                    + "|" + m_nPercentage.ToString();
                                    // Only rows for which CheckFilters returns true are added.
                                    // Rejected rows are created and then dropped.
                                    if (CheckFilters(nMaximumLoss, nMaximumProfit, nProfitableAbove, nStrategyDelta))
                                    {
                                        m_objDataTable.Rows.Add(objDataRow);
                                    }
                                }
                            }
                        }
                    }
                }
                // Rebinding replaces the grid rows, so the underlined strategy name font has to be
                // applied again after binding.
                m_dgvGridView.DataSource = m_objDataTable;
                // The current size is read back, rounded to a whole number of points, so the
                // rebound rows keep the user's zoom level.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                FontStyle objFontStyle = m_dgvGridView.Font.Style | FontStyle.Underline;
                for (int nRow = 0; nRow < m_dgvGridView.Rows.Count; nRow++)
                {
                    m_dgvGridView.Rows[nRow].Cells[TERMINAL_COLUMN_STRATEGY_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, objFontStyle);
                }
            }
            else
            {
                // With no call rows at all, the grid is unbound and shows nothing.
                m_dgvGridView.DataSource = null;
            }

        }
        #endregion 
    }
}
