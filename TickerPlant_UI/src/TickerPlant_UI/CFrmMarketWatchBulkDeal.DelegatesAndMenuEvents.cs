/*
 * Handles the bulk deal market watch window's context menu, keyboard, heading text box and
 * Clear/Start/Stop buttons, and declares the delegate types used for broadcast requests, linking
 * and drag-drop. Grid rows are identified by their "Key" column: Time & Sales uses the key of the
 * selected row, and export gathers the distinct keys of every row. The always-on-top and
 * start/stop choices are held in form fields for other code to read, and edits to the heading text
 * box are copied into m_strLabel. Errors in most handlers are caught and written to CErrorLog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using Microsoft.Office.Interop.Excel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_GlobalIndices;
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
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TickerPlant_TPContributors;
using Tickerplant_SpreadSymbol;

using ZALVORIX;

namespace TickerPlant_UI
{
    public partial class CFrmMarketWatchBulkDeal : frmUIBaseAsync
    
    {
        #region DELEGATES

        /// <summary>
        /// The two Send pairs share shapes: the plain form carries segment, instrument type and
        /// event id, while the ForEQ form carries only the segment.
        /// </summary>
        public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nEventID);
        public delegate void SendEventBCastRequestForEQ(int f_nSegmentId);
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nEventID);
        public delegate void SendEventDelBCastRequestForEQ(int f_nSegmentId);
        public delegate void m_objDelegateMarketWatchBulkDealProfileProcessFromQuickWatch(int f_nSegmentID, int f_nInstrumentType, int f_nFTCode, object f_objWindow);
        public delegate void m_DelLinked(Form m_objForm);
        /// <summary>
        /// The form is passed by ref, so a handler of this delegate can assign a different window
        /// instance back to the caller's variable.
        /// </summary>
        public delegate void m_DelProcessMarketWatchBulkDealOnDragDrop(int f_nSegmentID, int f_nInstrumentType,int f_nFTCode, string f_strInstrument,int f_nUnderlyingUniqueIdentifier, int f_nExpiryDate, double f_nStrikePrice, byte[] f_btOptionType, string f_strExchangeSymbol, int f_nOprationCode, string f_strFormName,string l_strKey,ref CFrmMarketWatchBulkDeal f_objMarketWatchBulkDeal,int l_nContractType );
        public delegate void m_DelUnlinked(Form m_objForm);

        #endregion

        private void m_ToolStripMenuItemTimeSales_Click(object sender, EventArgs e)
        {
            int l_nWindowType;
            string l_strTokenKey;
            try
            {
                // An empty grid, or a grid with three or fewer columns, is taken to have nothing
                // to show, so the handler exits at once.
                if (this.m_dgvGridView.RowCount <= 0 || this.m_dgvGridView.ColumnCount <= 3) { return; }

                l_nWindowType = 0;
                l_strTokenKey = "";

                // Only the row of the first selected cell is used, so with cells selected across
                // several rows the other rows are ignored.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (this.m_dgvGridView.Columns.Contains("Key"))
                    {
                        // If the Key cell holds null, ToString throws; the catch below logs the
                        // exception and the window is not opened.
                        l_strTokenKey = this.m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                    }
                }

                // An empty key means nothing was selected or the grid has no Key column.
                if (l_strTokenKey == "" || l_strTokenKey == null) { return; }
                AttachTimeAndSalesEvent(l_strTokenKey, l_nWindowType);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", objException.Message, 3);
            }
        }

        private void m_ToolStripMenuItemAlwaysOnTop_Click(object sender, EventArgs e)
        {            
            // The click flips the check state by hand; that change raises CheckedChanged, which
            // updates m_bAlwaysOnTopFlag.
            if (((ToolStripMenuItem)(sender)).CheckState == CheckState.Checked)
            {
                ((ToolStripMenuItem)(sender)).CheckState = CheckState.Unchecked;
            }
            else
            {
                ((ToolStripMenuItem)(sender)).CheckState = CheckState.Checked;
            }
        }
        
        private void m_ToolStripMenuItemAlwaysOnTop_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            // Only the flag is set here; the form's TopMost property is not touched in this
            // handler.
            if (((ToolStripMenuItem)(sender)).CheckState == CheckState.Checked)
            {
                m_bAlwaysOnTopFlag = true;
            }
            else
            {
                m_bAlwaysOnTopFlag = false;
            }
        }
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A column index of -1 is the row header, so such clicks leave the last data column
            // that was clicked unchanged.
            if (e.ColumnIndex != -1)
            {
                m_nColumnIndex = e.ColumnIndex;
            }
        }
        
        /// <summary>
        /// Counts the visible columns, then returns the first displayed scrolling column plus one,
        /// unless that column is the last visible one. Example: with 10 visible columns and first
        /// displayed index 3 it returns 4; with first displayed index 9 it returns 9.
        /// </summary>
        public int FirstCompletelyVisibleColumnIndex
        {
            get
            {
                int lnCountVisbileCol = 0;
                foreach (DataGridViewColumn c in m_dgvGridView.Columns)
                {
                    if (c.Visible)
                        lnCountVisbileCol += 1;
                }
                int lnRetVal = m_dgvGridView.FirstDisplayedScrollingColumnIndex;
                if (lnRetVal != (lnCountVisbileCol - 1))
                    return lnRetVal + 1;
                return lnRetVal;
            }
        }
        
        private void m_ToolStripMenuItemExportMarketWatch_Click(object sender, EventArgs e)
        {
            int nCounter;
            // The shared key list is locked, cleared and rebuilt from the grid on each export, so
            // stale keys from an earlier export are not sent.
            lock (m_objKeyArrayList)
            {
                try
                {
                    m_objKeyArrayList.Clear();
                    for (nCounter = 0; nCounter < m_dgvGridView.Rows.Count; nCounter++)
                    {
                        // Convert.ToString turns a null Key into an empty string, so rows with no
                        // key add at most one "" entry; duplicate keys such as "A","A","B" yield
                        // "A","B".
                        if (m_objKeyArrayList.Contains(System.Convert.ToString(m_dgvGridView["Key", nCounter].Value)) == false)
                        {
                            m_objKeyArrayList.Add(System.Convert.ToString(m_dgvGridView["Key", nCounter].Value));               
                        }
                    }
                    if ((m_objKeyArrayList.Count) > 0)
                       CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);


                    // This row check comes after the list is built; with zero rows the loop adds
                    // nothing and the export below is skipped anyway.
                    if (m_dgvGridView.RowCount <= 0) { return; }

                    if (m_objKeyArrayList.Count > 0)
                        fireEventExportToMarketWatch(m_objKeyArrayList);

                }
                catch (Exception objException)
                {
                    CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportMarketWatch_Click()", objException.Message, 1);
                }
            }
        }

        private void m_TxtBoxHeading_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    // Moving focus to the panel makes the text box lose focus, so the LostFocus
                    // handler restores the label colours.
                    m_PanelParentContainer.Focus();
                }
                else
                {
                    // Any key other than Enter first clears the placeholder text, so the typed
                    // character does not append to it.
                    if (m_TxtBoxHeading.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxHeading.Text = "";
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", objException.Message, 1);
            }
        }

        private void m_TxtBoxHeading_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxHeading.SelectAll();
                }
                // Menu colours mark the box as being edited; LostFocus puts the workspace label
                // colours back.
                m_TxtBoxHeading.BackColor = SystemColors.Menu;
                m_TxtBoxHeading.ForeColor = SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", objException.Message, 1);
            }
        }

        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // m_strLabel follows every change, including the placeholder text and an empty
                // box.
                m_strLabel = m_TxtBoxHeading.Text;
            }
            catch (Exception)
            {
            }
        }

        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxHeading.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", objException.Message, 1);
            }
        }

        private void CFrmMarketWatchBulkDeal_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Close does not end this method, so the zoom checks below still run for the
                // Escape key.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Both the numeric keypad keys and the main keyboard plus/minus keys zoom, but
                // only while Ctrl is held.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmMarketWatchBulkDeal_KeyDown()", objException.Message, 1);
            }
        }

        private void m_BtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strTitle = "";
                // Only the rows of the first table are removed; its columns are kept, and
                // ShowTitle is then called with an empty title string.
                m_objDataSet.Tables[0].Rows.Clear();
                ShowTitle(m_nSegmentID, m_nInstrumentType, l_strTitle, m_nOprationCode);                
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnClear_Click()", objException.Message, 1);
            }
        }

        private void m_BtnStart_Click(object sender, EventArgs e)
        {
            // Start and Stop share one spot: each click hides the clicked button, shows the other
            // and gives it focus.
            m_BtnStop.Visible = true;
            m_BtnStart.Visible = false;
            m_BtnStop.Focus();
            // Start leaves m_bStartStopMWTracker false, and Stop below sets it true.
            m_bStartStopMWTracker = false;
        }

        private void m_BtnStop_Click(object sender, EventArgs e)
        {
            m_BtnStart.Visible = true;
            m_BtnStop.Visible = false;
            m_BtnStart.Focus();            
            m_bStartStopMWTracker = true;
        }

      
    }
}
