/*
 * Event handlers of the corporate fundamentals form tie the company search box, the tab strip and
 * the Working Results context menu to data requests and to which controls are shown. Load applies
 * visual settings and restores the last tab from m_stFilterCriteria. Each tab switch stores the
 * new index back there, clears the grid and lays out the controls for the seven pages it
 * recognizes. Except at index 4, it then disables the tab strip and calls ProcessRequestSend,
 * which, like the two menu handlers, turns the hidden FT code and a message code into a request
 * through FormAndProcessRequest. The GO button packs the search text into a portfolio info object
 * and raises m_objEventCorpInfoSearch. FillViewHistoryComboBox turns the second table of
 * m_objDataSet, or the third of m_ObjDataSetChild, into the history choices.
 */
#region USING DIRECTIVES
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_Common;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;
#endregion

namespace SelveLor
{
    public partial class CFrmCorporateInfo : frmUIBaseAsync
    {
        #region EVETN HANDLER FORM LOAD
        /// <summary>
        /// Restores window state and menu check marks from fields set before loading, then applies
        /// visual settings and reselects the saved tab.
        /// </summary>
        private void CFrmCorporateInfo_Load(object sender, EventArgs e)
        {
            // Size is captured here and again at the end, after visual settings and scroll bars
            // are applied; the later value is the one left in m_objWindowTitleSize.
            m_objWindowTitleSize                        = Size;
            Tag                                         = "Corporate Fundamentals";
            // The top container and grid panel start hidden, and nothing in this method shows them
            // again.
            m_PanelTopContainer.Visible                 = false;
            m_PanelGridView.Visible                     = false;
            // Reselects the tab that the SelectedIndexChanged handler last stored in m_nTabIndex.
            m_TabControlCorpInfo.SelectedIndex          = m_stFilterCriteria.m_nTabIndex;
            ContextMenuStrip                            = m_ContextMenuStrip;
            // These check marks mirror the header, title and float flags, so the menu starts in
            // step with the window's current state.
            m_ToolStripMenuItemHeader.Checked           = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked            = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked            = m_bIsFloatWindow;
            
            // When visual settings are present, the workspace copy in m_objVisualSettingWorkSpace
            // is applied, not the VisualSettings value itself.
            if(VisualSettings != null)
            {
                CVisualSettingStructure                 objVisualSettingStructure = m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSettingStructure);
            }
            else
            {
                // Otherwise a new settings structure is filled by ReadWebVisualSettings, keyed by
                // the form's Name, and kept as the workspace setting as well before it is applied.
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
        
            // The restore size and location are reset to their defaults only during a workspace
            // load of a maximized window, so restoring the window later uses the default geometry.
            if (CheckWorkSpaceLoad == true)
            {
                if (m_bMaximize == true)
                {
                    m_objRestoreSize                    = m_objDefaultSize;
                    m_objLocation                       = m_objDefaultLocation;
                }
            }

            SetScrollBars(ScrollBars);
            // Clearing the flag limits the maximize reset above to the first load after a
            // workspace is opened.
            CheckWorkSpaceLoad                          = false;
            m_ContextMenuStrip.Enabled                  = false;
            // Focus goes to the search box first and then to the tab control, so the tab control
            // holds focus when loading ends.
            m_TextBoxSrchSymbol.Focus();
            m_TextBoxSrchSymbol.SelectAll();
            m_objWindowTitleSize                        = Size;
            m_TabControlCorpInfo.Focus();
            // The label text and its menu check mark are restored last, from m_strLabel and
            // m_bIsLabelVisible.
            m_TxtBoxLabel.Text                          = m_strLabel;
            m_ToolStripMenuItemLabel.Checked            = m_bIsLabelVisible;
        }
        #endregion

        #region EVENT HANDLER FORM KEY DOWN
        private void CFrmCorporateInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form; other keys are ignored here.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        #endregion

        #region CLICK EVENT HANDLER OF TXT BOX SEARCH
        private void m_TextBoxSrchSymbol_Click(object sender, EventArgs e)
        {
            // SEARCH COMPANY is a placeholder. Clicking clears it so typing starts in an empty
            // box, and text the user typed is left alone.
            if (m_TextBoxSrchSymbol.Text == "SEARCH COMPANY")
                m_TextBoxSrchSymbol.Text = "";
        }
        #endregion

        #region EVENT HANDLER TEXT CHANGED 
        private void m_TxtBoxHiddenFTCode_TextChanged(object sender, EventArgs e)
        {
            if (m_TxtBoxHiddenFTCode.Text != "")
            {
            }
            else
            {

            }
        }
        #endregion

        #region EVENT HANDLER KEYDOWN RETURN OF TXT BOX SEARCH
        private void m_TextBoxSrchSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the GO button; sender and arguments are passed as null
            // because m_BtnGO_Click reads neither.
            if (e.KeyCode == Keys.Return)
            {
                m_BtnGO_Click(null, null);
            }
        }
        #endregion

        /// <summary>
        /// Handles each tab switch: it restores the search placeholder, resets the grid, lays out
        /// the controls for the chosen page and then requests that page's data.
        /// </summary>
        private void m_TabControlCorpInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty search box gets the placeholder back. In both branches the text is
                // selected, so the next keystroke replaces it.
                if (m_TextBoxSrchSymbol.Text == "")
                {
                    m_TextBoxSrchSymbol.Text = "SEARCH COMPANY";
                    m_TextBoxSrchSymbol.Focus();
                    m_TextBoxSrchSymbol.SelectAll();
                }
                else if (m_TextBoxSrchSymbol.Text == "SEARCH COMPANY")
                {
                    m_TextBoxSrchSymbol.Focus();
                    m_TextBoxSrchSymbol.SelectAll();
                }
                
 
                // The grid is unbound and the working results flag cleared before the new layout
                // is set, so rows from the previous tab are not left under the new one.
                m_bIsWorkingResults             = false;
                m_dgvGridView.DataSource        = null;

                // Storing the index here lets the Load handler reopen the form on the same tab.
                m_stFilterCriteria.m_nTabIndex  = m_TabControlCorpInfo.SelectedIndex;
                                 
                // Company Profile shows tableLayoutPanel1 in place of the grid and hides the
                // header, decimal and units controls. It also disables the print, preview, visual
                // settings, export and header menu items, since none of them act on that layout.
                if (m_TabControlCorpInfo.SelectedTab == m_TabPageCompanyProfile)
                {
                    // This label's text is emptied on every page except Working Results, which
                    // only hides it.
                    m_LabelWorkingResultsQuterFull.Text = "";
                    m_LabelShareHoldingFootNotes.Visible = false;
                    m_btnApply.Visible = false;
                    m_LabelWorkingResultsQuterFull.Visible = false;
                    m_TPcomboBoxShareHoldingViewHistory.Visible = false;
                    m_LabelShareHoldingViewHistory.Visible = false;
                    m_PanelHeader.Visible = false;
                    m_TPcomboBoxViewHistory.Visible = false;
                    m_LabelDecimalUpto.Text = "Decimal Upto";
                    m_LabelDecimalUpto.Visible = false;
                    m_TPcomboBoxDecimalUpto.Visible = false;
                    m_LabelUnitsIn.Visible = false;
                    m_TPcomboBoxUnitsIn.Visible = false;
                    m_dgvGridView.Visible = false;
                    m_LabelUnitsInText.Visible = false;
                    m_LabelUnitsInValue.Visible = false;
                    // The grid goes behind and the table layout in front, so the profile panel is
                    // what the user sees.
                    m_dgvGridView.SendToBack();
                    tableLayoutPanel1.Visible = true;
                    tableLayoutPanel1.BringToFront();
                    // FillComboBox is called in each branch except Ratio Analysis.
                    FillComboBox();
                    m_TabPageCompanyProfile.Focus();
                    m_ToolStripMenuItemPrintPreview.Enabled = false;
                    m_ToolStripMenuItemPint.Enabled = false;
                    m_ToolStripMenuItemVisualSettings.Enabled = false;
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                    m_ToolStripMenuItemHeader.Enabled = false;
                    m_PanelSHPFootNotes.Visible = false;
                    m_PanelCorporateInfo.AutoScroll = true;
                    m_PanelCorporateInfo.BackColor = Color.White;
                
                }
                else if (m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults)
                {
                    m_LabelShareHoldingFootNotes.Visible = false;
                    // The grid panel fills the page area again, undoing the DockStyle.None set by
                    // Share Holding Pattern.
                    m_PanelGridView.Dock                    = DockStyle.Fill;
                    m_btnApply.Visible = true;
                    m_LabelWorkingResultsQuterFull.Visible = false;
                    m_TPcomboBoxShareHoldingViewHistory.Visible = false;
                    m_LabelShareHoldingViewHistory.Visible = false;
                    tableLayoutPanel1.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_dgvGridView.BringToFront();
                    m_PanelHeader.Visible = true;
                    m_LabelDecimalUpto.Text = "Decimal Upto";
                    m_LabelDecimalUpto.Visible = true;
                    m_LabelUnitsInText.Visible = false;
                    m_TPcomboBoxDecimalUpto.Visible = true;
                    m_LabelUnitsIn.Visible = true;
                    m_TPcomboBoxUnitsIn.Visible = true;
                    m_TPcomboBoxViewHistory.Visible = true;
                    tableLayoutPanel1.SendToBack();
                    FillComboBox();
                    m_TabPageWorkingResults.Focus();
                    m_ToolStripMenuItemPrintPreview.Enabled = true;
                    m_ToolStripMenuItemPint.Enabled = true;
                    m_ToolStripMenuItemVisualSettings.Enabled = true;
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                    m_ToolStripMenuItemHeader.Enabled = true;
                    m_PanelSHPFootNotes.Visible = false;
                    m_PanelCorporateInfo.AutoScroll = true;
                    m_PanelCorporateInfo.BackColor = Color.White;
                  
                }
                else if (m_TabControlCorpInfo.SelectedTab == m_TabPageProfitAndLossAccount)
                {
                    m_LabelWorkingResultsQuterFull.Text = "";
                    m_LabelShareHoldingFootNotes.Visible = false;
                    m_PanelGridView.Dock                    = DockStyle.Fill;
                    m_btnApply.Visible = false;
                    m_LabelWorkingResultsQuterFull.Visible = false;
                    m_TPcomboBoxShareHoldingViewHistory.Visible = false;
                    m_LabelShareHoldingViewHistory.Visible = false;
                    tableLayoutPanel1.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_dgvGridView.BringToFront();
                    m_PanelHeader.Visible = true;
                    m_TPcomboBoxViewHistory.Visible = false;
                    tableLayoutPanel1.SendToBack();
                    m_TPcomboBoxViewHistory.Visible = false;
                    m_LabelDecimalUpto.Text = "Decimal Upto";
                    m_LabelDecimalUpto.Visible = true;
                    m_TPcomboBoxDecimalUpto.Visible = true;
                    m_LabelUnitsIn.Visible = true;
                    m_TPcomboBoxUnitsIn.Visible = true;
                    m_TPcomboBoxViewHistory.Visible = false;
                    FillComboBox();
                    m_TabPageProfitAndLossAccount.Focus();
                    m_ToolStripMenuItemPrintPreview.Enabled = true;
                    m_ToolStripMenuItemPint.Enabled = true;
                    m_ToolStripMenuItemVisualSettings.Enabled = true;
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                    m_ToolStripMenuItemHeader.Enabled = true;
                    m_PanelSHPFootNotes.Visible = false;
                    m_PanelCorporateInfo.AutoScroll = true;
                    m_PanelCorporateInfo.BackColor = Color.White;
                    
                }
                else if (m_TabControlCorpInfo.SelectedTab == m_TabPageBoardOfDirectors)
                {
                    m_LabelWorkingResultsQuterFull.Text = "";
                    m_LabelShareHoldingFootNotes.Visible = false;
                    m_PanelGridView.Dock                    = DockStyle.Fill;
                    tableLayoutPanel1.SendToBack();
                    tableLayoutPanel1.Visible = false;
                    m_dgvGridView.BringToFront();
                    m_dgvGridView.Visible = true;
                    m_btnApply.Visible = false;
                    m_LabelWorkingResultsQuterFull.Visible = false;
                    m_TPcomboBoxShareHoldingViewHistory.Visible = false;
                    m_LabelShareHoldingViewHistory.Visible = false;
                    m_PanelHeader.Visible = false;
                    m_TPcomboBoxViewHistory.Visible = false;
                    m_LabelDecimalUpto.Text = "Decimal Upto";
                    m_LabelUnitsInValue.Visible = false;
                    m_LabelDecimalUpto.Visible = false;
                    m_TPcomboBoxDecimalUpto.Visible = false;
                    m_LabelUnitsIn.Visible = false;
                    m_TPcomboBoxUnitsIn.Visible = false;
                    m_LabelUnitsInText.Visible = false;
                    FillComboBox();
                    m_TabPageBoardOfDirectors.Focus();
                    m_ToolStripMenuItemPrintPreview.Enabled = true;
                    m_ToolStripMenuItemPint.Enabled = true;
                    m_ToolStripMenuItemVisualSettings.Enabled = true;
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                    m_ToolStripMenuItemHeader.Enabled = false;
                    m_PanelSHPFootNotes.Visible = false;
                    m_PanelCorporateInfo.AutoScroll = true;
                    m_PanelCorporateInfo.BackColor = Color.White;
                                       
                }
                else if (m_TabControlCorpInfo.SelectedTab == m_TabPageBalanceSheet)
                {
                    m_LabelWorkingResultsQuterFull.Text = "";
                    m_LabelShareHoldingFootNotes.Visible = false;
                    m_PanelGridView.Dock                    = DockStyle.Fill;
                    m_btnApply.Visible = false;
                    m_LabelWorkingResultsQuterFull.Visible = false;
                    m_TPcomboBoxShareHoldingViewHistory.Visible = false;
                    m_LabelShareHoldingViewHistory.Visible = false;
                    tableLayoutPanel1.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_dgvGridView.BringToFront();
                    m_PanelHeader.Visible = true;
                    m_LabelDecimalUpto.Text = "Decimal Upto";
                    m_LabelDecimalUpto.Visible = true;
                    m_TPcomboBoxDecimalUpto.Visible = true;
                    m_LabelUnitsIn.Visible = true;
                    m_TPcomboBoxUnitsIn.Visible = true;
                    m_TPcomboBoxViewHistory.Visible = false;
                    tableLayoutPanel1.SendToBack();
                    FillComboBox();
                    m_TabPageBalanceSheet.Focus();
                    m_ToolStripMenuItemPrintPreview.Enabled = true;
                    m_ToolStripMenuItemPint.Enabled = true;
                    m_ToolStripMenuItemVisualSettings.Enabled = true;
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                    m_ToolStripMenuItemHeader.Enabled = true;
                    m_PanelSHPFootNotes.Visible = false;
                    m_PanelCorporateInfo.AutoScroll = true;
                    m_PanelCorporateInfo.BackColor = Color.White;
                                      
                }
                else if (m_TabControlCorpInfo.SelectedTab == m_TabPageShareHoldingPattern)
                {
                    m_LabelWorkingResultsQuterFull.Text = "";
                    m_LabelShareHoldingFootNotes.Visible = true;
                    // The grid panel is undocked on this page only; every other branch that shows
                    // the grid docks it to Fill.
                    m_PanelGridView.Dock                    = DockStyle.None;
                    m_btnApply.Visible = false;
                    m_LabelWorkingResultsQuterFull.Visible = false;
                    tableLayoutPanel1.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_dgvGridView.BringToFront();
                    m_PanelHeader.Visible = true;
                    m_LabelDecimalUpto.Text = "View History";
                    m_TPcomboBoxDecimalUpto.Visible = false;
                    m_LabelUnitsIn.Visible = false;
                    m_TPcomboBoxUnitsIn.Visible = false;
                    m_LabelUnitsInText.Visible = false;
                    m_LabelUnitsInValue.Text = "";
                    m_TPcomboBoxViewHistory.Visible = false;
                    tableLayoutPanel1.SendToBack();
                    FillComboBox();
                    m_TPcomboBoxShareHoldingViewHistory.Visible = true;
                    m_LabelShareHoldingViewHistory.Visible = true;
                    m_TabPageShareHoldingPattern.Focus();
                    m_ToolStripMenuItemPrintPreview.Enabled = true;
                    m_ToolStripMenuItemPint.Enabled = true;
                    m_ToolStripMenuItemVisualSettings.Enabled = true;
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                    m_ToolStripMenuItemHeader.Enabled = true;
                    m_PanelSHPFootNotes.Visible = true;
                    // This page gets a black backdrop with auto scroll off, and the other branches
                    // set AutoScroll and White again. The search, top container and header panels
                    // are set white only here, and no other branch changes them.
                    m_PanelCorporateInfo.AutoScroll = false;
                    m_PanelCorporateInfo.BackColor = Color.Black;
                    m_PanelSearch.BackColor = Color.White;
                    m_PanelTopContainer.BackColor = Color.White;
                    m_PanelHeader.BackColor = Color.White;
                }
                else if (m_TabControlCorpInfo.SelectedTab == m_TabPageRatioAnalysis)
                {
                    // Ratio Analysis shows the grid alone: no header, no FillComboBox call, and
                    // the header menu item disabled.
                    m_LabelWorkingResultsQuterFull.Text = "";
                    m_LabelShareHoldingFootNotes.Visible = false;
                    m_PanelGridView.Dock                    = DockStyle.Fill;
                    m_btnApply.Visible = false;
                    m_LabelWorkingResultsQuterFull.Visible = false;
                    m_TPcomboBoxShareHoldingViewHistory.Visible = false;
                    m_LabelShareHoldingViewHistory.Visible = false;
                    tableLayoutPanel1.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_dgvGridView.BringToFront();
                    m_PanelHeader.Visible = false;
                    m_TPcomboBoxViewHistory.Visible = false;
                    tableLayoutPanel1.SendToBack();
                    m_TabPageRatioAnalysis.Focus();
                    m_ToolStripMenuItemPrintPreview.Enabled = true;
                    m_ToolStripMenuItemPint.Enabled = true;
                    m_ToolStripMenuItemVisualSettings.Enabled = true;
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                    m_ToolStripMenuItemHeader.Enabled = false;
                    m_PanelSHPFootNotes.Visible = false;
                    m_PanelCorporateInfo.AutoScroll = true;
                    m_PanelCorporateInfo.BackColor = Color.White;
                   
                }
                int nTabIndex = (System.Int32)m_TabControlCorpInfo.SelectedIndex;

                // Index 4 is skipped here. For that index ProcessRequestSend depends on
                // m_strContextMenuText, and the two context menu handlers below send the quarter
                // and full-year requests directly. For any other index the tab strip is disabled
                // first, so no further switch can start while this request is being made.
                if (!(nTabIndex == 4))
                {
                    m_TabControlCorpInfo.Enabled = false;
                    ProcessRequestSend();
                }
            }
            catch (Exception objException)
            {
            
            }
        }

        /// <summary>
        /// Maps the selected tab index to a message code and passes a new request structure by ref
        /// to FormAndProcessRequest, along with the hidden FT code. The mapping follows tab
        /// position, not page reference, so reordering the tab pages changes the request each page
        /// sends.
        /// </summary>
        private void ProcessRequestSend()
        {
            Int32 nTabIndex = (System.Int32)m_TabControlCorpInfo.SelectedIndex;
            // Convert.ToInt32 throws FormatException when the hidden FT code box is empty or not
            // numeric. The menu handlers use TryParse instead and simply return.
            Int32 intFTCode = Convert.ToInt32(m_TxtBoxHiddenFTCode.Text.ToString());

            tagInfoFeedRequestStructure objTagInfoFeedRequestStructure;
            objTagInfoFeedRequestStructure = new tagInfoFeedRequestStructure();

            // Indices 0 to 6 each have a case; any other index sends nothing.
            switch (nTabIndex)
            {
                case 0:
                    FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_COMPANY_PROFILE_INFO, ref objTagInfoFeedRequestStructure, null, intFTCode);
                    break;

                case 1:
                    FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_BOARD_OF_DIRECTORS, ref objTagInfoFeedRequestStructure,null, intFTCode);
                    break;

                case 2:
                    FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_BALANCE_SHEET, ref objTagInfoFeedRequestStructure, null, intFTCode);
                    break;

                case 3:
                    FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_PROFIT_AND_LOSS_ACCOUNT, ref objTagInfoFeedRequestStructure, null, intFTCode);
                    break;

                case 4:
                    // Index 4 chooses between quarterly and full-year results by
                    // m_strContextMenuText; any other text sends no request.
                    if (m_strContextMenuText == "Quarter")
                    {
                        FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_QUATERLY_RESULT, ref objTagInfoFeedRequestStructure, null, intFTCode);
                    }
                    else if (m_strContextMenuText == "Full Year")
                    {
                        FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_QUATERLY_FULLYEAR_RESULT, ref objTagInfoFeedRequestStructure, null, intFTCode);
                    }
                    break;

                case 5:
                    FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_SHARE_HOLDING, ref objTagInfoFeedRequestStructure, null, intFTCode);
                    break;

                case 6:
                    FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_FINANCIAL_RATIO, ref objTagInfoFeedRequestStructure, null, intFTCode);
                    break;
            }
        }

        private void m_TabControlCorpInfo_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults)
            {
            }
        }

        private void contextMenuStrip1_Opening_1(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Validates the search text and, when it is valid, raises m_objEventCorpInfoSearch with
        /// the symbol bytes and the filter flag; the form itself does no lookup here.
        /// </summary>
        private void m_BtnGO_Click(object sender, EventArgs e)
        {
            CTickerPlantPortFolioInfo objPortFolioInfo = new CTickerPlantPortFolioInfo();
            string strSymbol = "";

            // An empty box and the placeholder both count as no input.
            if (m_TextBoxSrchSymbol.Text == "" || m_TextBoxSrchSymbol.Text == "SEARCH COMPANY")
            {
                CTopMostMessageBox.Show("Please Enter Symbol", "Corporate Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TextBoxSrchSymbol.Focus();
            }
            else if (m_TextBoxSrchSymbol.Text.Length < 2)
            {
                CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "Corporate Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TextBoxSrchSymbol.Focus();
            }
            else
            {
                bool bStartWith = m_ChkBoxFilteration.Checked;
                // Trimming happens after the length check, so " a" (length 2) passes and is sent
                // as the one-character symbol "a".
                strSymbol = m_TextBoxSrchSymbol.Text.Trim();
                // Encoding.ASCII replaces each non-ASCII character with '?', so only ASCII text
                // reaches the event unchanged.
                objPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(strSymbol);
                // The state of the filter check box travels with the symbol as m_bStartWith.
                objPortFolioInfo.m_bStartWith = bStartWith;

                // The event is raised only when a handler is attached; with no handler, only the
                // text reset below happens.
                if (m_objEventCorpInfoSearch != null)
                {
                    m_objEventCorpInfoSearch(objPortFolioInfo);
                }

                // The box goes back to the placeholder after each accepted search, so the next
                // click clears it.
                m_TextBoxSrchSymbol.Text = "";
                m_TextBoxSrchSymbol.Text = "SEARCH COMPANY";
            }
        }

        /// <summary>
        /// Any click on the tab strip while Working Results is selected opens contextMenuStrip2 at
        /// the click point. e.X and e.Y are already relative to the tab control, which is passed as
        /// the menu's owner.
        /// </summary>
        private void m_TabControlCorpInfo_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults)
            {
                Point objPoint = new Point(e.X, e.Y);
                contextMenuStrip2.Show(m_TabControlCorpInfo, objPoint);
            }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void m_PanelSearch_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Requests quarterly results directly. TryParse guards the FT code, so an empty or
        /// non-numeric code returns without sending anything. The formed structure is kept in
        /// m_stRequestStructure and then passed with this form to ProcessWebRequest.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Int32 intFTCode;
            if (!Int32.TryParse(m_TxtBoxHiddenFTCode.Text.ToString(), out intFTCode))
                return;

            tagInfoFeedRequestStructure objTagInfoFeedRequestStructure;
            objTagInfoFeedRequestStructure = new tagInfoFeedRequestStructure();

            // The structure is passed by ref, so whatever FormAndProcessRequest sets on it is
            // present in the copy stored and sent next; that is why this call comes first.
            FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_QUATERLY_RESULT, ref objTagInfoFeedRequestStructure, null, intFTCode);
            m_stRequestStructure = objTagInfoFeedRequestStructure;
            ProcessWebRequest(this, objTagInfoFeedRequestStructure);
        }

        /// <summary>
        /// Same steps as the quarterly handler, but with the full-year message code.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Int32 intFTCode;
            if (!Int32.TryParse(m_TxtBoxHiddenFTCode.Text.ToString(), out intFTCode))
                return;

            tagInfoFeedRequestStructure objTagInfoFeedRequestStructure;
            objTagInfoFeedRequestStructure = new tagInfoFeedRequestStructure();

            FormAndProcessRequest((System.Int16)WebServiceConstant.MsgCode.CFRM_QUATERLY_FULLYEAR_RESULT, ref objTagInfoFeedRequestStructure, null, intFTCode);
            m_stRequestStructure = objTagInfoFeedRequestStructure;
            ProcessWebRequest(this, objTagInfoFeedRequestStructure);
        }

        private void CTickerPlantComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the history choices for the current page from the last received data. It returns
        /// 0 in every case, including when an exception ends the fill early.
        /// </summary>
        private int FillViewHistoryComboBox()
        {
            try
            {
                if (m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults)
                {
                    // The items, data source and m_ArrayList are cleared first, so each call
                    // rebuilds the list from scratch.
                    m_TPcomboBoxViewHistory.Items.Clear();
                    m_TPcomboBoxViewHistory.DataSource = null;
                    m_ArrayList.Clear();
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        // Tables[1] is read, so a data set with tables must hold at least two. The
                        // list is built only when that table has rows and the context menu text is
                        // Quarter or Full Year.
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_strContextMenuText == "Quarter" || m_strContextMenuText == "Full Year")
                            {
                                // Select All is always item 0. Each item's index is the
                                // Items.Count at the time it is created, so indices match list
                                // positions.
                                m_TPcomboBoxViewHistory.Items.Add(new CTPCheckComboBoxItemMVT("Select All", m_TPcomboBoxViewHistory.Items.Count));
                                for (Int32 i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                                {
                                    // Column 2 holds the period as text: its first four characters
                                    // are the year and the next two the month. A value starting
                                    // 202403 gives MonthField 3 and the label March 2024. A month
                                    // outside 1 to 12 leaves the label empty, and a string shorter
                                    // than six characters throws and ends the fill.
                                    string strDate   = m_objDataSet.Tables[1].Rows[i][2].ToString();
                                    Int32 MonthField = Convert.ToInt32(strDate.Substring(4, 2));
                                    string YearField = strDate.Substring(0, 4);
                                    string strMonth  = "";

                                    if (1 == MonthField)
                                        strMonth = "January " + YearField.ToString();
                                    else if (2 == MonthField)
                                        strMonth = "February " + YearField.ToString();
                                    else if (3 == MonthField)
                                        strMonth = "March " + YearField.ToString();
                                    else if (4 == MonthField)
                                        strMonth = "April " + YearField.ToString();
                                    else if (5 == MonthField)
                                        strMonth = "May " + YearField.ToString();
                                    else if (6 == MonthField)
                                        strMonth = "June " + YearField.ToString();
                                    else if (7 == MonthField)
                                        strMonth = "July " + YearField.ToString();
                                    else if (8 == MonthField)
                                        strMonth = "August " + YearField.ToString();
                                    else if (9 == MonthField)
                                        strMonth = "September " + YearField.ToString();
                                    else if (10 == MonthField)
                                        strMonth = "October " + YearField.ToString();
                                    else if (11 == MonthField)
                                        strMonth = "November " + YearField.ToString();
                                    else if (12 == MonthField)
                                        strMonth = "December " + YearField.ToString();

                                    CTPCheckComboBoxItemMVT objCheckBoxItem = new CTPCheckComboBoxItemMVT(strMonth, m_TPcomboBoxViewHistory.Items.Count);
                                    // The raw period string is kept in Tag, so code reading the
                                    // selection gets the unformatted value rather than the month
                                    // label.
                                    objCheckBoxItem.Tag = strDate;
                                    m_TPcomboBoxViewHistory.Items.Add(objCheckBoxItem);
                                }
                            }
                        }
                    }
                }
                else if (m_TabControlCorpInfo.SelectedTab == m_TabPageShareHoldingPattern)
                {
                    // DisplayMember and ValueMember are set before binding, and both point at the
                    // formatted date column.
                    m_TPcomboBoxShareHoldingViewHistory.DataSource = null;
                    m_TPcomboBoxShareHoldingViewHistory.DisplayMember = "ShareHoldingDate";
                    m_TPcomboBoxShareHoldingViewHistory.ValueMember = "ShareHoldingDate";

                    DataView dataView = new DataView();
                    // Rows come from Tables[1] of m_objDataSet when it has tables, and otherwise
                    // from Tables[2] of m_ObjDataSetChild.
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                    {
                        DataTable oDataTable1;
                        oDataTable1 = new DataTable();
                        // Both columns are added without a type, so they hold strings.
                        oDataTable1.Columns.Add("ShareHoldingDate");
                        oDataTable1.Columns.Add("nYearClosing");

                        for (Int32 i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                        {
                            DataRow odr = oDataTable1.NewRow();
                            // Each date is parsed by Convert.ToDateTime under the current culture
                            // and rewritten as dd-MMM-yyyy, for example 31-Mar-2024.
                            odr["ShareHoldingDate"] = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[i]["ShareHoldingDate"].ToString()).ToString("dd-MMM-yyyy");
                            odr["nYearClosing"] = m_objDataSet.Tables[1].Rows[i]["nYearClosing"].ToString();
                            oDataTable1.Rows.Add(odr);

                        }
                        dataView = oDataTable1.DefaultView;

                    }
                    else
                    {
                        DataTable oDataTable1;
                        oDataTable1 = new DataTable();
                        oDataTable1.Columns.Add("ShareHoldingDate");
                        oDataTable1.Columns.Add("nYearClosing");

                        for (Int32 i = 0; i < m_ObjDataSetChild.Tables[2].Rows.Count; i++)
                        {
                            DataRow odr = oDataTable1.NewRow();
                            odr["ShareHoldingDate"] = Convert.ToDateTime(m_ObjDataSetChild.Tables[2].Rows[i]["ShareHoldingDate"].ToString()).ToString("dd-MMM-yyyy");
                            odr["nYearClosing"] = m_ObjDataSetChild.Tables[2].Rows[i]["nYearClosing"].ToString();
                            oDataTable1.Rows.Add(odr);

                        }
                        dataView = oDataTable1.DefaultView;
                    }
                    // nYearClosing is a string column, so the descending sort compares text: "9"
                    // comes before "10".
                    dataView.Sort = "nYearClosing desc";
                    // ToTable copies the rows in the view's sorted order, so the combo lists them
                    // by nYearClosing, descending.
                    m_TPcomboBoxShareHoldingViewHistory.DataSource = dataView.ToTable();
                }
            }
            catch (Exception Ex) { }
            return 0;
        }
    }
}
