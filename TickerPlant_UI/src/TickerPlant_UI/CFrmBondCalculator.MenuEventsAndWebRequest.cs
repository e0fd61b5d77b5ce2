/*
 * Handles the bond calculator window's appearance, user input and server request.
 * FillSettingStructure copies the grid and heading label styles into a settings structure.
 * m_objVisualSettings_SetNewVisualSettings applies such a structure and keeps it as the workspace
 * that the zoom and label handlers read later. Menu, zoom, scroll-bar, heading and key handlers
 * change the grid directly. A quick-watch call records the segment, instrument type and key
 * fields. It then builds a pipe-delimited filter into m_stRequestStructure, sets
 * m_bIsRunningWebServiceReq and starts the base class's asynchronous process. ProcessFunctionAsync
 * hands that stored structure to RaiseBaseEvent while holding a lock on m_objDataSet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {

        /// <summary>
        /// Builds a new settings structure from the grid's current row, header, grid-line and font
        /// styles, the tick colors and the heading text box's colors and font. The grid's font
        /// comes from DefaultCellStyle, not from the grid's own Font property.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure f_objVisualSettings = new CVisualSettingStructure();

            f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            f_objVisualSettings.m_strFontName = m_dgvGridView.DefaultCellStyle.Font.Name;
            f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            f_objVisualSettings.m_nFontStyle = m_dgvGridView.DefaultCellStyle.Font.Style;
            f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
            f_objVisualSettings.m_stColorDownTick = m_DownTickColor;
            f_objVisualSettings.m_stColorUpTick = m_UpTickColor;

            // Side effect: every snapshot also copies the current up and down tick colors into the
            // Old fields, so those fields hold the colors that were in force when the structure
            // was last built.
            m_UpTickOldColor = m_UpTickColor;
            m_DownTickOldColor = m_DownTickColor;

            f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;

            f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return f_objVisualSettings;
        }

        /// <summary>
        /// Applies every value in the structure to the grid and the heading text box, and mirrors
        /// the row colors into the m_Row and m_Alternating color fields. It then stores the
        /// structure as the workspace, closes m_objVisualSettings and writes the structure to XML
        /// under the form's Name, but only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            // The structure carries a single fore color, so alternating rows get the same text
            // color as even rows.
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

            m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            m_DownTickColor = f_objVisualSettings.m_stColorDownTick;

            m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
            m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
            m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

            // The empty area below the last row is painted in the even-row color so it blends with
            // the rows.
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            // The grid, its cell style, its column headers and its row headers each receive their
            // own Font instance, all built from the same name, size and style.
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_dgvGridView.Font = objFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.RowHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            // A new label font can change the text box height, so the panel is resized to match
            // it.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // The zoom handlers update this workspace and m_TxtBoxLabel_LostFocus reads its label
            // colors. LostFocus does not check for null, so a structure must be applied before the
            // heading box can lose focus.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();

            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        #region GridMenu Strip Events

        /// <summary>
        /// Needs Tag to be set. Its text is passed as both string arguments after the grid. Refresh
        /// runs first so the grid is repainted before the printer parameters are taken.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            Refresh();
            string f_strTitle = Tag.ToString();
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), f_strTitle);
            PrintPreview();
        }

        /// <summary>
        /// Same preparation as print preview, then prints directly.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            Refresh();

            string f_strTitle = Tag.ToString();
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), f_strTitle);
            Print();
        }

        #endregion

        #region GridMenu Strip Expansion Events
        /// <summary>
        /// Reads the cell font size rounded to an int and adds 2 only while it is at most 20, so
        /// the largest size this handler produces is 22. Example: 9.75 rounds to 10 and becomes 12,
        /// and 21 becomes 23 and stops there.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // The new font takes its name and style from the grid's Font property.
                    // m_objVisualSettings_SetNewVisualSettings gives that property the same face
                    // as the cells.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                    // Keeps the workspace size in step with the grid, so a later save or snapshot
                    // of the workspace carries the zoomed size.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)CErrorLog.eLogPriority.High);
            }
        }

        /// <summary>
        /// Subtracts 2 only while the rounded size is at least 10, so 10 becomes 8, while 9 or 8
        /// stays unchanged. Sizes 10 and above never fall below 8 here.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)CErrorLog.eLogPriority.High);
            }
        }

        /// <summary>
        /// Delete is enabled only when the last right-click in the grid hit a row, because
        /// m_dgvGridView_MouseDown stores -1 otherwise. Export to Excel needs three things: the
        /// WARS export privilege check must return nonzero, the grid must have rows, and
        /// CUIFunctions.ExportToExcel must be true. Errors are logged and the menu still opens.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (m_nRowNumberDeleteToolStrip == -1)
                {
                    m_ToolStripMenuItemDelete.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemDelete.Enabled = true;
                }

                if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.EnumPrivileges.WARS, (int)CUIFunctions.EnumWARSDataExport.QW_ExportToExcel) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = CUIFunctions.ExportToExcel ? true : false;
                    }
                }

                // Records the window size at the moment the context menu opens.
                m_objSavedWindowSize = Size;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (short)CErrorLog.eLogPriority.High);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        #endregion

        #region ScrollBars

        /// <summary>
        /// Applies the chosen scroll-bar mode to the grid and to this window's ScrollBars member.
        /// It clears every check mark in the Scroll Bars submenu and then checks the one item that
        /// matches. Any other value leaves all the items unchecked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {

                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (System.Windows.Forms.ToolStripMenuItem f_MenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    f_MenuItem.Checked = false;
                }

                ScrollBars = f_objScrollBar;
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

                    default:
                        break;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", objException.Message, (short)CErrorLog.eLogPriority.High);
            }
        }

        /// <summary>
        /// Clicking the parent Scroll Bars item does nothing. Only its four sub-items change the
        /// mode.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each of the four handlers below passes its own mode to SetScrollBars.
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

        #region Textbox Events

        /// <summary>
        /// Restores the heading's stored workspace colors when editing ends. MouseDown switches the
        /// box to menu colors, so this pair shows the box as being in edit mode.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Compares the trimmed text with the upper-case placeholder. If it matches, the whole
            // text is selected so the first keystroke replaces it.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }

            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // m_strLabel mirrors the heading text on every change.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the grid panel, which raises LostFocus and restores the label
            // colors. The early return skips the placeholder clearing below.
            if (e.KeyData == Keys.Return)
            {
                m_PanelGridView.Focus();
                return;
            }
            // Any other key clears the placeholder before the typed character arrives. This check
            // compares without trimming, unlike the MouseDown handler, so placeholder text with
            // padding spaces is not cleared here.
            if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }
        }

        #endregion

        /// <summary>
        /// m_bIsLabelVisible always matches the visibility of the heading panel.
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

        #region DataGrid Events

        /// <summary>
        /// Row entry needs no handling.
        /// </summary>
        private void m_dgvGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// On a right-click, the row under the pointer is selected so the context menu acts on it.
        /// HitTest returns -1 for headers or empty space, and then no row is selected.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hitTest.RowIndex != -1 && m_dgvGridView.Rows.Count >= 0)
                    {
                        m_dgvGridView.Rows[hitTest.RowIndex].Selected = true;
                    }
                    // The index is stored even when it is -1, so a right-click outside the rows
                    // disables Delete in m_ContextMenuStrip_Opening.
                    m_nRowNumberDeleteToolStrip = hitTest.RowIndex;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)CErrorLog.eLogPriority.High);
            }
        }

        #endregion

        /// <summary>
        /// Escape closes the window. Ctrl with either the numeric-pad key or the main-keyboard key
        /// zooms: plus zooms in and minus zooms out. The Escape branch does not return, so the zoom
        /// checks still run after Close.
        /// </summary>
        private void CFrmBondCalculator_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBondCalculator_KeyDown()", ex.Message, (short)CErrorLog.eLogPriority.High);
            }
        }

        #region Web Methods

        /// <summary>
        /// Takes a request from the quick watch. While an earlier request is marked as running, the
        /// call is ignored. Otherwise it stores the segment, instrument type and raw key, then
        /// pulls the symbol (and, for the BSE currency option type, the ISIN) from fixed positions
        /// in the pipe-split key.
        /// </summary>
        public void ShowInfoFromQuickWatch(int f_nSegmentId, int f_nInstrumentType, string f_strKey)
        {
            try
            {
                if (m_bIsRunningWebServiceReq == true)
                {
                    return;
                }

                m_nSegmentId = f_nSegmentId;
                m_nInstrumentType = f_nInstrumentType;

                // A key with too few fields makes the indexing below throw. The catch logs it and
                // no request is sent.
                string[] m_strKeyArray = f_strKey.Split(QWConstants.CHAR_PIPE);
                m_strKeyInfo = f_strKey;

                switch (m_nSegmentId)
                {
                    #region BSE_EQ,BSE_DERIVATIVE

                    case (int)eSegmentId.BSE_EQ:
                        switch (m_nInstrumentType)
                        {
                            case (int)eInstrumentTypeNumberBSEEQ.DERIVATIVE:
                                // Derivative and equity both read the symbol from the same field
                                // position.
                                m_strSymbol = System.Convert.ToString(m_strKeyArray[(int)eFields.FIELD_SYMBOL_INDEX]);
                                break;

                            case (int)eInstrumentTypeNumberBSEEQ.EQUITY:
                                m_strSymbol = System.Convert.ToString(m_strKeyArray[(int)eFields.FIELD_SYMBOL_INDEX]);
                                break;

                            default:
                                break;
                        }

                        break;

                    #endregion

                    #region BSE_CURRENCY Derivative

                    case (int)eSegmentId.BSE_BSE_CURRENCY:
                        switch (m_nInstrumentType)
                        {
                            case (int)eInstrumentTypeNumberBSECURRENCY.OPTION_HIGH_DURATION:
                                m_strSymbol = System.Convert.ToString(m_strKeyArray[(int)eFields.FIELD_ASSETNAME_INDEX]);
                                m_strISIN = System.Convert.ToString(m_strKeyArray[(int)eFields.FIELD_ISIN]);
                                break;

                            default:
                                break;
                        }

                        break;

                    #endregion

                    #region NSE_CURRENCY

                    case (int)eSegmentId.NSE_CURRENCY:

                        switch (m_nInstrumentType)
                        {
                            case (int)eInstrumentTypeNumberCDNSE.FUTCUR:
                                m_strSymbol = System.Convert.ToString(m_strKeyArray[(int)eFields.FIELD_SYMBOL_INDEX]);
                                break;

                            default:
                                break;
                        }
                        break;

                    #endregion

                    #region MF

                    // Mutual funds, unknown segments and unmatched instrument types extract
                    // nothing, so m_strSymbol keeps the value from the previous call.
                    case (int)eSegmentId.MF:

                        break;

                    #endregion

                    default:
                        break;
                }

                // An empty key sends no request. Any other key asks for parameter number 1.
                if (m_strKeyInfo != "")
                {
                    FormAndProcessRequest(1);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ShowInfoFromQuickWatch()", exp.Message, (short)CErrorLog.eLogPriority.High);
            }
        }

        /// <summary>
        /// Builds a fresh request structure with null user id and key, the bond sensitive analysis
        /// message code, and the stored segment and instrument type. It fills the filter for
        /// f_nReqParameter and starts the asynchronous request. If FillFilterCriteria returns -1,
        /// nothing is sent and the running flag stays as it was.
        /// </summary>
        public void FormAndProcessRequest(int f_nReqParameter)
        {
            try
            {
                string m_strFilter = "";

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_BOND_SENSITIVE_ANALYSIS_INFO);
                m_stRequestStructure.l_nSegmentId = m_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentType;

                if (FillFilterCriteria(ref m_strFilter, f_nReqParameter) == -1)
                {
                    return;
                }

                // A filter that names an "@NSE" symbol is always sent as NSE currency FUTCUR,
                // whatever segment the window was opened with. Every BSE equity request ends up
                // here, because FillFilterCriteria always adds the suffix for that type.
                if (m_strFilter.Contains("@NSE"))
                {
                    m_stRequestStructure.l_nSegmentId = (int)TickerPlant_UI.eSegmentId.NSE_CURRENCY;
                    m_stRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.eInstrumentTypeNumberCDNSE.FUTCUR;
                }

                // ASCII encoding turns any non-ASCII character in the filter into '?'.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(m_strFilter);
                // The flag is set before the process starts. From then on ShowInfoFromQuickWatch
                // ignores new calls while it remains true.
                m_bIsRunningWebServiceReq = true;

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exp.Message, (short)CErrorLog.eLogPriority.High);
            }
        }

        /// <summary>
        /// Starts the base class's asynchronous process. The request travels in the
        /// m_stRequestStructure field, which ProcessFunctionAsync hands to RaiseBaseEvent.
        /// Exceptions are logged, not rethrown.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", exp.Message, (short)CErrorLog.eLogPriority.High);
            }
        }

        /// <summary>
        /// Builds the filter as pipe-delimited field id, CHAR_EQUAL and value triples: CHAR_PIPE,
        /// symbol id, CHAR_EQUAL, symbol, CHAR_PIPE, parameter id, CHAR_EQUAL, number, CHAR_PIPE.
        /// It returns 0 and writes the filter through the ref parameter. It returns -1 only on an
        /// exception, and then the ref value is untouched. Segments with no case yield an empty
        /// filter but still return 0.
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter, int f_nReqParameter)
        {
            try
            {
                string m_strFilter = "";

                switch (m_nSegmentId)
                {
                    #region BSE_EQ,BSE_DERIVATIVE

                    case (int)eSegmentId.BSE_EQ:
                        switch (m_nInstrumentType)
                        {
                            case (int)eInstrumentTypeNumberBSEEQ.DERIVATIVE:
                                // Starting the chain with CHAR_PIPE.ToString() makes the whole
                                // expression string concatenation from its first operand.
                                // f_nReqParameter is written as its decimal text, so parameter 1
                                // appends "1".
                                m_strFilter += QWConstants.CHAR_PIPE.ToString() +
                                    QWConstants.FID_SENSITIVE_SYMBOL + QWConstants.CHAR_EQUAL + m_strSymbol + QWConstants.CHAR_PIPE +
                                    QWConstants.FID_SENSITIVE_PARAMETER_NUMBER + QWConstants.CHAR_EQUAL + f_nReqParameter + QWConstants.CHAR_PIPE;

                                break;

                            case (int)eInstrumentTypeNumberBSEEQ.EQUITY:

                                // The symbol always carries the "@NSE" suffix. If it is missing,
                                // it is appended: a symbol "ABC" is sent as "ABC@NSE", while
                                // "ABC@NSE" is sent unchanged.
                                if (m_strSymbol.Contains("@NSE"))
                                {
                                    m_strFilter += QWConstants.CHAR_PIPE.ToString() +
                                    QWConstants.FID_SENSITIVE_SYMBOL + QWConstants.CHAR_EQUAL + m_strSymbol + QWConstants.CHAR_PIPE +
                                    QWConstants.FID_SENSITIVE_PARAMETER_NUMBER + QWConstants.CHAR_EQUAL + f_nReqParameter + QWConstants.CHAR_PIPE;
                                }
                                else
                                {
                                    m_strFilter += QWConstants.CHAR_PIPE.ToString() +
                                    QWConstants.FID_SENSITIVE_SYMBOL + QWConstants.CHAR_EQUAL + m_strSymbol + "@NSE" + QWConstants.CHAR_PIPE +
                                    QWConstants.FID_SENSITIVE_PARAMETER_NUMBER + QWConstants.CHAR_EQUAL + f_nReqParameter + QWConstants.CHAR_PIPE;

                                }

                                break;

                            default:
                                break;
                        }

                        break;

                    #endregion

                    #region NSE_CURRENCY

                    case (int)eSegmentId.NSE_CURRENCY:
                        switch (m_nInstrumentType)
                        {
                            case (int)eInstrumentTypeNumberCDNSE.FUTCUR:
                                m_strFilter += QWConstants.CHAR_PIPE.ToString() +
                                    QWConstants.FID_SENSITIVE_SYMBOL + QWConstants.CHAR_EQUAL + m_strSymbol + QWConstants.CHAR_PIPE +
                                    QWConstants.FID_SENSITIVE_PARAMETER_NUMBER + QWConstants.CHAR_EQUAL + f_nReqParameter + QWConstants.CHAR_PIPE;
                                break;

                            default:
                                break;
                        }
                        break;

                    #endregion

                    #region BSE_BSE_CURRENCY

                    case (int)eSegmentId.BSE_BSE_CURRENCY:

                        switch (m_nInstrumentType)
                        {
                            case (int)eInstrumentTypeNumberBSECURRENCY.OPTION_HIGH_DURATION:

                                // The BSE currency option adds an ISIN field between the symbol
                                // and the parameter number, and uses the BSE currency derivative
                                // field ids instead of the sensitive-symbol id.
                                m_strFilter += QWConstants.CHAR_PIPE.ToString() +
                                    QWConstants.FID_BSE_CUR_DERIVATIVE_SYMBOL + QWConstants.CHAR_EQUAL + m_strSymbol + QWConstants.CHAR_PIPE +
                                    QWConstants.FID_BSE_CUR_DERIVATIVE_ISIN + QWConstants.CHAR_EQUAL + m_strISIN + QWConstants.CHAR_PIPE +
                                    QWConstants.FID_SENSITIVE_PARAMETER_NUMBER + QWConstants.CHAR_EQUAL + f_nReqParameter + QWConstants.CHAR_PIPE;

                                break;

                            default:
                                break;
                        }
                        break;

                    #endregion

                    #region MF

                    // Mutual funds produce an empty filter, which FormAndProcessRequest still
                    // sends.
                    case (int)eSegmentId.MF:

                        break;

                    #endregion

                    default:

                        break;
                }

                // The ref parameter is assigned only here, after the switch completes without an
                // exception.
                f_strFilter = m_strFilter;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", exp.Message, (short)CErrorLog.eLogPriority.High);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Runs as the work of the asynchronous process. It passes the stored request structure to
        /// RaiseBaseEvent, which may replace or fill m_objDataSet through the ref argument. The
        /// lock keeps other code that locks the same data set from reading it during that call.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        #endregion
    }
}
