/*
 * Handles the bulk-deal market watch window's user actions and incoming deal messages. Visual
 * settings flow both ways: one method applies a settings object to the grid and heading box and
 * keeps it in m_objVisualSettingWorkSpace, another reads the current look back into a new object,
 * and the zoom buttons keep the kept object's font size in step. Drag-drop turns a dragged list
 * item's Name and Tag into instrument fields and hands them to qv, while the link button toggles
 * IsLinkMktWatchBulkDeal and calls qs or qt. m_nSegmentID, m_nInstrumentType and m_nOprationCode
 * together decide which messages ProcessMessage handles and which of qz or qx runs when the form
 * closes.
 */
namespace TickerPlant_UI
{
    using System.Drawing;
    using System.Windows.Forms;

    #region USING DIRECTIVES
    using System;
    using System.Text;
    using TickerPlant_Common;
    using FennoRel;
    using TickerPlant_Global;
    #endregion

    public partial class CFrmMarketWatchBulkDeal : frmUIBaseAsync
    {
        #region USERDEFINED FUNCTIONS

        /// <summary>
        /// Copies every field of the incoming settings onto the grid, the heading text box and the
        /// tick and row colour fields. It then stores the object as the workspace settings, closes
        /// m_objVisualSettings and writes XML under this form's Name only when f_bSave is true. An
        /// exception partway through leaves the earlier properties already changed, and the close
        /// and save are skipped.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Even rows and the grid background both take the even colour. The odd colour goes
                // only to alternating rows, so with even = white and odd = grey, rows 0, 2, 4 are
                // white and rows 1, 3, 5 are grey.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // These fields hold the tick and row colours outside the grid styles, so code that
                // paints individual cells can read them after the settings change.
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // The font is built from name, size and style separately, so a settings object
                // whose font name is missing on the machine still yields a Font, substituted by
                // GDI+.
                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

                m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // Keeping the same object here lets the zoom handlers update its m_nFontSize in
                // place.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }
        /// <summary>
        /// Builds a settings object from the grid and heading box as they look now, the reverse of
        /// the method above. The font size comes from DefaultCellStyle while the font name and
        /// style come from the grid's Font. If a read throws, the error is logged and the partly
        /// filled object is still returned, so a caller always gets a non-null result.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objCVisualSetting = new CVisualSettingStructure();

            try
            {
                l_objCVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objCVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objCVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objCVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                l_objCVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objCVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objCVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objCVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                l_objCVisualSetting.m_stColorDownTick = m_DownTickColor;
                l_objCVisualSetting.m_stColorUpTick = m_UpTickColor;
                // Reading the settings also records the current tick colours as the "old" colours,
                // so calling this has a side effect beyond building the return value.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;

                l_objCVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objCVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                l_objCVisualSetting.m_stLblBackColor = m_TxtBoxHeading.BackColor;
                l_objCVisualSetting.m_stLblForeColor = m_TxtBoxHeading.ForeColor;

                l_objCVisualSetting.m_strLblFontName = m_TxtBoxHeading.Font.Name;
                l_objCVisualSetting.m_nLblFontSize = m_TxtBoxHeading.Font.Size;
                l_objCVisualSetting.m_nLblFontStyle = m_TxtBoxHeading.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
            return l_objCVisualSetting;
        }

        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies a scroll bar mode to the grid and to the form's own ScrollBars property and
        /// keeps the menu in step. Every item in the scroll bar drop-down is first unchecked, then
        /// the one matching the mode is checked, so exactly one shows a tick for the four enum
        /// values.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
                }

                ScrollBars = f_objScrollBar;

                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarsBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarsNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarsVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }
        /// <summary>
        /// Sends the grid to the shared Excel export with the label " BulkDeals" (with its leading
        /// space) and the window title as the form name.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strFormName = Text;
                SetExcelDataForProcess(m_dgvGridView, " BulkDeals", l_strFormName);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }

        /// <summary>
        /// Accepts any drag as a move without looking at the data. The drop handler reads the item
        /// from CListViewControl's shared drag data, not from the event arguments.
        /// </summary>
        private void CFrmMarketWatchBulkDeal_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
       
        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

         /// <summary>
         /// Reads the first item in CListViewControl.m_objDragItemData, splits its Name on '|' into
         /// fields and its Tag on ':' into a type and an instance ID. It then picks fields by
         /// exchange segment and segment pair and passes them, with an instrument type taken from
         /// the form type, to qv when qv is set. Unknown pairs return without calling qv, and any
         /// parse failure or missing field is caught and logged.
         /// </summary>
         private void CFrmMarketWatchBulkDeal_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string l_strTag = "";
                string l_strName = "";
                int l_nToken = 0, l_nContratExpDate = 0;
                string l_strSymbol = "";
                int l_nScripCode = 0;
                double l_dNx = 0;
                byte[] l_strCompanyName = null;
                int l_nInstrumentType = 0, l_nExchangeSegmentID = 0, l_nSegmentID = 0;
                string l_strSeries = "";
                // Name is split before the Tag type check, so an item whose Name has fewer than
                // two '|' fields throws at the index reads below and is logged, not silently
                // ignored.
                string[] tag = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Name.Split('|');
                int l_nInstanceID = 0;

                // A Tag "1:5" gives type 1 and instance ID 5. A Tag with no ':' is parsed whole as
                // the type and leaves the instance ID at 0. A non-numeric type throws and the drop
                // is logged and dropped.
                l_strTag = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Tag.ToString();
                int l_Type = Convert.ToInt32(l_strTag.Split(':')[0].ToString());

                if (l_Type == 2) // UNDERLYING LISTVIEW.
                    return;

                if (l_strTag.ToString().Contains(":"))
                    l_nInstanceID = Convert.ToInt32(l_strTag.Split(':')[1].ToString());

                l_strName = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Name;

                l_nExchangeSegmentID = Convert.ToInt32(tag[0]);
                l_nSegmentID = Convert.ToInt32(tag[1]);

                // Each branch reads a different layout. Here fields 2 to 6 are token, symbol,
                // expiry, Nx and company name. The 2/1 branch puts a scrip code in field 3 instead
                // of a symbol, and the 34/1 branch moves the company name to field 4, ahead of
                // expiry and Nx.
                if ((l_nExchangeSegmentID == 4 && l_nSegmentID == 2) || (l_nExchangeSegmentID == 9 && l_nSegmentID == 1) || 
                    (l_nExchangeSegmentID == 35 && l_nSegmentID == 1))
                {
                    l_nToken = Convert.ToInt32(tag[2]);
                    l_strSymbol = Convert.ToString(tag[3]);
                    l_nContratExpDate = Convert.ToInt32(tag[4]);
                    l_dNx = Convert.ToInt32(tag[5]);
                    // The company name is passed as ASCII bytes, so any non-ASCII character in the
                    // field becomes '?'.
                    l_strCompanyName = Encoding.ASCII.GetBytes(tag[6]);
                }
                else if ((l_nExchangeSegmentID == 4 && l_nSegmentID == 1) || l_nExchangeSegmentID == 3) // NSE/BSE CM
                {
                    l_nToken = Convert.ToInt32(tag[2]);
                }
                else if (l_nExchangeSegmentID == 2 && l_nSegmentID == 1)
                {
                    l_nToken = Convert.ToInt32(tag[2]);
                    l_nScripCode = Convert.ToInt32(tag[3]);
                    l_nContratExpDate = Convert.ToInt32(tag[4]);
                    l_dNx = Convert.ToInt32(tag[5]);
                    l_strCompanyName = Encoding.ASCII.GetBytes(tag[6]);
                }
                else if (l_nExchangeSegmentID == 34 && l_nSegmentID == 1)
                {
                    l_nToken = Convert.ToInt32(tag[2]);
                    l_nScripCode = Convert.ToInt32(tag[3]);
                    l_strCompanyName = Encoding.ASCII.GetBytes(tag[4]);
                    l_nContratExpDate = Convert.ToInt32(tag[5]);
                    l_dNx = Convert.ToInt32(tag[6]);
                }
                else
                {
                    return;
                }


                // Only these two form type strings set an instrument type. Any other form type
                // leaves it at 0, and qv still runs with that value.
                if (m_strFormType == "CFrmMarketWatchBulkDealOnline")
                    l_nInstrumentType = 2;
                else if (m_strFormType == "CFrmMarketWatchBulkDealExchangeRepoted")
                    l_nInstrumentType = 1;

                if (qv != null)
                {
                    // qv takes the form by ref, so a local copy of this is passed. Whatever the
                    // handler assigns to it does not replace this form.
                    CFrmMarketWatchBulkDeal f_objFrom = this;
                    // l_strSeries is never assigned above, so it is always passed empty.
                    // l_strSymbol is set only in the first branch and is empty for the others.
                    qv(l_nExchangeSegmentID, l_nSegmentID, l_nToken, l_strSymbol, l_nScripCode, l_nContratExpDate, l_dNx, l_strCompanyName,
                        l_strSeries, l_nInstrumentType, m_strFormType, l_strName, ref f_objFrom, l_nInstanceID);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmMarketWatchBulkDeal_DragDrop()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }

        /// <summary>
        /// Drops on the grid run the same logic as drops on the form, so the item is handled the
        /// same wherever it lands.
        /// </summary>
        private void m_dgvGridView_DragDrop(object sender, DragEventArgs e)
        {
            CFrmMarketWatchBulkDeal_DragDrop(sender, e);
        }
        /// <summary>
        /// Toggles IsLinkMktWatchBulkDeal. Linking calls qs and unlinking calls qt, each with this
        /// form and only when set. The button then shows the action a next click would take, so a
        /// linked form shows the Unlink image and tooltip.
        /// </summary>
        private void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsLinkMktWatchBulkDeal)
                {
                    IsLinkMktWatchBulkDeal = true;

                    if (qs != null)
                        qs(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else if (IsLinkMktWatchBulkDeal)
                {
                    IsLinkMktWatchBulkDeal = false;
                    if (qt != null)
                        qt(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }
        /// <summary>
        /// On closing, qt is called first whatever the link state. When a segment is set and the
        /// operation code is 2, the closing form then calls qz with the segment for the two equity
        /// pairs (segment 4 or 3 with instrument type 1) and qx with segment, instrument type and 1
        /// for all others. This is the same equity split that ProcessMessage uses.
        /// </summary>
        public void CFrmMarketWatchBulkDeal_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //Permanently Remove Line From Unlink Array.
                if (qt != null)
                    qt(this);

                if (m_nSegmentID != 0 && m_nOprationCode == 2)
                {
                    if ((m_nSegmentID == 4 && m_nInstrumentType == 1) || (m_nSegmentID == 3 && m_nInstrumentType == 1))
                    {
                        if (qz != null)
                            qz(m_nSegmentID);
                    }
                    else
                    {
                        if (qx != null)
                            qx(m_nSegmentID, m_nInstrumentType, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmMarketWatchBulkDeal_FormClosing()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }

        /// <summary>
        /// Reuses the button handler, which ignores its sender and event arguments, so passing
        /// nulls is harmless.
        /// </summary>
        public void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            m_ButtonLinkUnlink_Click(null, null);
        }

        /// <summary>
        /// Rounds the grid's cell font size to an int and grows it by 2 while it is at most 20. A
        /// size of 20 becomes 22, and at 21 or more nothing changes, so even sizes stop at 22. The
        /// new size is also written to the workspace settings when one has been applied.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                // Convert.ToInt32 rounds a float to the nearest int, with ties to even. A size of
                // 8.25 becomes 8, and the new font is built from that rounded value, so fractional
                // sizes are lost on the first zoom.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }

        /// <summary>
        /// Shrinks the rounded font size by 2 while it is at least 10. A size of 10 becomes 8 and 9
        /// stays 9, so repeated clicks from even sizes stop at 8. The workspace settings take the
        /// new size as in zoom in.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }
        /// <summary>
        /// Returns 0 on every path, including after a caught exception, so a caller cannot tell a
        /// handled message from a skipped one. Messages are ignored while m_bStartStopMWTracker is
        /// true.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                if (m_bStartStopMWTracker)
                    return 0;

                // The message is skipped when either the segment or the instrument type differs.
                // Only a message matching both falls through to the checks below.
                if(f_objGeneralMessage.GetSegmentId() != m_nSegmentID || f_objGeneralMessage.GetInstrumentType() != m_nInstrumentType)
                    return 0;

                // Equity block deals (segments 4 and 3, type 1) are cast to the equity structure
                // and the rest to the F&O one. A cast that does not match throws, and the catch
                // logs the error and drops the message.
                if (f_objGeneralMessage.GetSegmentId() == 4 && f_objGeneralMessage.GetInstrumentType() == 1 ||
                    f_objGeneralMessage.GetSegmentId() == 3 && f_objGeneralMessage.GetInstrumentType() == 1)
                {
                    // Even a message for this form's segment and type is processed only when the
                    // operation code is 2. Other codes fall through and the message is dropped.
                    if (m_nOprationCode == 2)
                    {
                        CTickerPlantBlockDealInfo f_objBlockDealInfoStructure = new CTickerPlantBlockDealInfo();
                        f_objBlockDealInfoStructure = (CTickerPlantBlockDealInfo)f_objGeneralMessage;
                        ProcessEquityData(f_objBlockDealInfoStructure);
                    }
                }
                else if((f_objGeneralMessage.GetSegmentId() == 4 && f_objGeneralMessage.GetInstrumentType() == 2) ||
                    (f_objGeneralMessage.GetSegmentId() == 2 && f_objGeneralMessage.GetInstrumentType() == 1) ||
                    (f_objGeneralMessage.GetSegmentId() == 9 && f_objGeneralMessage.GetInstrumentType() == 1) ||
                    (f_objGeneralMessage.GetSegmentId() == 34 && f_objGeneralMessage.GetInstrumentType() == 1) ||
                    (f_objGeneralMessage.GetSegmentId() == 35 && f_objGeneralMessage.GetInstrumentType() == 1))
                {
                    // The F&O branch lists five segment and instrument type pairs. A message
                    // matching this form but none of those pairs, and not the equity pairs,
                    // reaches neither processor.
                    if (m_nOprationCode == 2)
                    {
                        CTickerPlantFAOBlockDealInfo f_objFAOBlockDealInfoStructure = new CTickerPlantFAOBlockDealInfo();
                        f_objFAOBlockDealInfoStructure = (CTickerPlantFAOBlockDealInfo)f_objGeneralMessage;
                        ProcessFAOData(f_objFAOBlockDealInfoStructure);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Needs at least one row and more than three columns, then uses the row of the first
        /// selected cell. If no cell is selected, the index read throws and is logged. Key, series
        /// and symbol are read only from columns that exist and hold a non-null, non-empty value,
        /// and otherwise stay empty.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount > 3)
                {
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    string l_strKey = "";
                    string l_nSymbol = "";
                    string l_nInstHeaderName = "";
                    int l_nScripCode = 0;
                    string l_strISINCode = "";
                    string l_strSeries = "";
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        if (m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != null)
                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != "")
                                l_strKey = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                    }

                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        if (m_dgvGridView.Rows[l_nRowIndex].Cells["SeriesForChart"].Value != null)
                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["SeriesForChart"].Value != "")
                                l_strSeries = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["SeriesForChart"].Value);

                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null)
                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != "")
                                l_nSymbol = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value);
                    }

                    // For BSE CM the header is built from the symbol, looked up to a scrip code
                    // and ISIN. Symbol " ABC " with scrip code 500 and ISIN "X1" gives "BSE  ABC
                    // 500 X1", with two spaces after BSE. If the lookup finds neither, it gives
                    // "BSE  ABC".
                    if(m_nSegmentID == 3 && m_nInstrumentType == 1) // Bse CM
                    {
                        GetScripCodeData(l_nSymbol, ref l_nScripCode, ref l_strISINCode);
                        if (l_nScripCode != 0 || l_strISINCode != "")
                            l_nInstHeaderName = "BSE  " + l_nSymbol.Trim() + " " + l_nScripCode + " " + l_strISINCode;
                        else
                            l_nInstHeaderName = "BSE  " + l_nSymbol.Trim();

                    }
                    else if (m_nSegmentID == 4 && m_nInstrumentType == 1) // NSE CM
                    {
                        l_nInstHeaderName = l_strSeries;
                    }
                    else
                    {
                        l_nInstHeaderName = l_strSeries;
                    }

                    // The key and header are sent with the form's message type and view type. The
                    // series header may be empty if the column is missing or blank.
                    fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_nInstHeaderName);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }
        # region "DRAG AND DROP"

        /// <summary>
        /// Passes the event on only while the left button is held, so plain mouse moves over the
        /// grid do nothing here.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", ex.Message, (short)CommonConstants.ErrorType.Error);
            }
        }

        #endregion

        /// <summary>
        /// Builds a request for the NSE cash segment from the third '|' field of m_strKeyInfo as
        /// the sequence number. The key is "exchange|segment|sequence" with the enum values.
        /// CheckedChanged also fires on uncheck, and the request is sent only when the button
        /// becomes checked.
        /// </summary>
        private void m_BtnNSE_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string[] l_strKeyInfoArray;
                int l_nExchangeSegment = 0;
                int l_nSegmentId = 0;
                int l_nSequenceNo = 0;
                string l_strCompName = "";
                int l_nConvertLogFlag = 1;
                string l_strKey = "";
                // A m_strKeyInfo with fewer than three '|' fields, or a non-numeric third field,
                // throws here. It is logged at Info level and no request is sent.
                l_strKeyInfoArray = m_strKeyInfo.Split('|');


                l_nExchangeSegment = (int)CommonConstants.TERMINAL_EXCHANGE_SEGMENTS.NSE;
                l_nSegmentId = (int)CommonConstants.TERMINAL_SEGMENTS.NSE_CM;
                l_nSequenceNo = Convert.ToInt32(l_strKeyInfoArray[2]);
                l_strCompName = m_strCompanyName;


                l_strKey = l_nExchangeSegment.ToString() + '|' + l_nSegmentId.ToString() + '|' + l_nSequenceNo.ToString();

                if (m_BtnNSE.Checked == true)
                    FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MARKET_WATCH_BULK_DEAL), ref m_stRequestStructure, null,
                                      l_nExchangeSegment, l_nSegmentId, l_nSequenceNo, l_strCompName, "",
                                      0, 0, 0, null, "", l_nConvertLogFlag, l_strKey);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnNSE_CheckedChanged()", ex.Message, (short)CommonConstants.ErrorType.Info);
            }
        }

        /// <summary>
        /// Same flow as the NSE handler but with the BSE exchange and cash segment values, so
        /// switching between the two buttons re-requests the bulk deals for the newly checked
        /// exchange.
        /// </summary>
        private void m_BtnBSE_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string[] l_strKeyInfoArray;
                int l_nExchangeSegment = 0;
                int l_nSegmentId = 0;
                int l_nSequenceNo = 0;
                string l_strCompName = "";
                int l_nConvertLogFlag = 1;
                string l_strKey = "";
                l_strKeyInfoArray = m_strKeyInfo.Split('|');

                l_nExchangeSegment = (int)CommonConstants.TERMINAL_EXCHANGE_SEGMENTS.BSE;
                l_nSegmentId = (int)CommonConstants.TERMINAL_SEGMENTS.BSE_CM;
                l_nSequenceNo = Convert.ToInt32(l_strKeyInfoArray[2]);
                l_strKey = l_nExchangeSegment.ToString() + '|' + l_nSegmentId.ToString() + '|' + l_nSequenceNo.ToString();
                l_strCompName = m_strCompanyName;

                if (m_BtnBSE.Checked == true)
                    FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MARKET_WATCH_BULK_DEAL), ref m_stRequestStructure, null,
                                          l_nExchangeSegment, l_nSegmentId, l_nSequenceNo, l_strCompName, "",
                                          0, 0, 0, null, "", l_nConvertLogFlag, l_strKey);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnBSE_CheckedChanged()", ex.Message, (short)CommonConstants.ErrorType.Info);
            }
        }

        /// <summary>
        /// Stores the new width in the column-info entry at the column's display index, not its
        /// model index. This relies on m_objColumnInfo being rebuilt in display order whenever
        /// columns are reordered.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Rebuilds column info from the grid's current columns into a fresh object through
        /// FillColumnProfile. The field is replaced only after the fill returns, so a failure
        /// leaves the previous column info in place.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objCurrentCUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref  l_objCurrentCUIColumnInfo);
                m_objColumnInfo = l_objCurrentCUIColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_DgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)CommonConstants.ErrorType.Info);
            }
        }

    }
}
