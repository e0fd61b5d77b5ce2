/*
 * Shows a stock screener window: it keeps a screener filter configuration, fetches results from a
 * web request, and displays them in a grid with a right-click menu. The Filters button makes sure
 * the configuration exists with empty rather than null range bounds, then hands it to a modal
 * configuration dialog whose apply event reports back to this form. On load, the form applies
 * column, visual, combo and menu settings unless it is being restored from a workspace, hides two
 * helper columns and sets up the link button. FormAndProcessRequest builds a request from the
 * chosen exchange and a filter string and passes it to ProcessWebRequest. ProcessFunctionAsync
 * then refills the shared data set under a lock and exposes its first table as the view.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using TickerPlant_Common;
using FennoRel;
using System.Collections.Concurrent;

namespace TickerPlant_UI
{
    public partial class CFrmStockScreener : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool m_IsFormStartup;
        private Point m_ptLocationOrig;
        private Size m_sizeOrig;
        /// <summary>
        /// Set to true at the start of the Load handler, before any settings are applied.
        /// </summary>
        private bool m_bIsFormLoad;

        // Members of this window (as the other report windows declare them).
        private CStockScreenerConfig m_objStockScreenerConfig;
        /// <summary>
        /// Holds the visual settings window for this form; it is not assigned in the code shown
        /// here.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";
        /// <summary>
        /// A Windows Forms timer, so its Tick events run on the UI thread and can touch the grid
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Opens the filter dialog. The configuration is created lazily on the first click and kept
        /// in the field afterwards, so later clicks show the values the user chose before.
        /// </summary>
        private void m_btnFilters_Click(object sender, EventArgs e)
        {
            // First use: a new configuration gets every min/max bound listed below set to an empty
            // string and the nine category flags set to false. The dialog therefore sees blank
            // fields rather than nulls.
            if (m_objStockScreenerConfig == null)
            {
                m_objStockScreenerConfig = new CStockScreenerConfig();
                m_objStockScreenerConfig.m_strLTPMin = "";
                m_objStockScreenerConfig.m_strLTPMax = "";
                m_objStockScreenerConfig.m_strNetSalesTTMMin = "";
                m_objStockScreenerConfig.m_strNetSalesTTMMax = "";
                m_objStockScreenerConfig.m_strMarketCapMin = "";
                m_objStockScreenerConfig.m_strMarketCapMax = "";
                m_objStockScreenerConfig.m_strESPMin = "";
                m_objStockScreenerConfig.m_strESPMax = "";
                m_objStockScreenerConfig.m_strPERatioMin = "";
                m_objStockScreenerConfig.m_strPERatioMax = "";
                m_objStockScreenerConfig.m_strPBRatioMin = "";
                m_objStockScreenerConfig.m_strPBRatioMax = "";
                m_objStockScreenerConfig.m_strPSRatioMin = "";
                m_objStockScreenerConfig.m_strPSRatioMax = "";
                m_objStockScreenerConfig.m_strFaceValueMin = "";
                m_objStockScreenerConfig.m_strFaceValueMax = "";
                m_objStockScreenerConfig.m_strBookValueMin = "";
                m_objStockScreenerConfig.m_strBookValueMax = "";
                m_objStockScreenerConfig.m_strDebtEquityRatioMin = "";
                m_objStockScreenerConfig.m_strDebtEquityRatioMax = "";
                m_objStockScreenerConfig.m_strOPMarginMin = "";
                m_objStockScreenerConfig.m_strOPMarginMax = "";
                m_objStockScreenerConfig.m_strNPMMin = "";
                m_objStockScreenerConfig.m_strNPMMax = "";
                m_objStockScreenerConfig.m_strRONWMin = "";
                m_objStockScreenerConfig.m_strRONWMax = "";
                m_objStockScreenerConfig.m_strNetSalesQOQMin = "";
                m_objStockScreenerConfig.m_strNetSalesQOQMax = "";
                m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin = "";
                m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax = "";
                m_objStockScreenerConfig.m_strNetSalesYOYMin = "";
                m_objStockScreenerConfig.m_strNetSalesYOYMax = "";
                m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin = "";
                m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax = "";
                m_objStockScreenerConfig.m_strPercentChangeMin = "";
                m_objStockScreenerConfig.m_strPercentChangeMax = "";
                // From here on, each shareholding or price category pairs a bool with its min/max
                // strings. All nine bools start false, and only the strings are touched again in
                // the else branch.
                m_objStockScreenerConfig.m_bIndFrgnInvst = false;
                m_objStockScreenerConfig.m_strIndFrgnInvstMin = "";
                m_objStockScreenerConfig.m_strIndFrgnInvstMax = "";
                m_objStockScreenerConfig.m_bFrgn = false;
                m_objStockScreenerConfig.m_strFrgnMin = "";
                m_objStockScreenerConfig.m_strFrgnMax = "";
                m_objStockScreenerConfig.m_bInst = false;
                m_objStockScreenerConfig.m_strInstMin = "";
                m_objStockScreenerConfig.m_strInstMax = "";
                m_objStockScreenerConfig.m_bGov = false;
                m_objStockScreenerConfig.m_strGovMin = "";
                m_objStockScreenerConfig.m_strGovMax = "";
                m_objStockScreenerConfig.m_bCorp = false;
                m_objStockScreenerConfig.m_strCorpMin = "";
                m_objStockScreenerConfig.m_strCorpMax = "";
                m_objStockScreenerConfig.m_bPublic = false;
                m_objStockScreenerConfig.m_strPublicMin = "";
                m_objStockScreenerConfig.m_strPublicMax = "";
                m_objStockScreenerConfig.m_bCurrent = false;
                m_objStockScreenerConfig.m_strCurrentMin = "";
                m_objStockScreenerConfig.m_strCurrentMax = "";
                m_objStockScreenerConfig.m_b52WHigh = false;
                m_objStockScreenerConfig.m_str52WHighMin = "";
                m_objStockScreenerConfig.m_str52WHighMax = "";
                m_objStockScreenerConfig.m_b52WLow = false;
                m_objStockScreenerConfig.m_str52WLowMin = "";
                m_objStockScreenerConfig.m_str52WLowMax = "";
            }
            else
            {
                // The configuration already exists and may have been changed since. Each check
                // below replaces a bound only when it is null, so values the user already entered
                // are kept and the bool flags are left as they are.
                if (m_objStockScreenerConfig.m_strLTPMin == null)
                {
                    m_objStockScreenerConfig.m_strLTPMin = "";
                }
                if (m_objStockScreenerConfig.m_strLTPMax == null)
                {
                    m_objStockScreenerConfig.m_strLTPMax = "";
                }
                if (m_objStockScreenerConfig.m_strMarketCapMin == null)
                {
                    m_objStockScreenerConfig.m_strMarketCapMin = "";
                }
                if (m_objStockScreenerConfig.m_strMarketCapMax == null)
                {
                    m_objStockScreenerConfig.m_strMarketCapMax = "";
                }
                if (m_objStockScreenerConfig.m_strNetSalesTTMMin == null)
                {
                    m_objStockScreenerConfig.m_strNetSalesTTMMin = "";
                }
                if (m_objStockScreenerConfig.m_strNetSalesTTMMax == null)
                {
                    m_objStockScreenerConfig.m_strNetSalesTTMMax = "";
                }
                if (m_objStockScreenerConfig.m_strPERatioMin == null)
                {
                    m_objStockScreenerConfig.m_strPERatioMin = "";
                }
                if (m_objStockScreenerConfig.m_strPERatioMax == null)
                {
                    m_objStockScreenerConfig.m_strPERatioMax = "";
                }
                if (m_objStockScreenerConfig.m_strPBRatioMin == null)
                {
                    m_objStockScreenerConfig.m_strPBRatioMin = "";
                }
                if (m_objStockScreenerConfig.m_strPBRatioMax == null)
                {
                    m_objStockScreenerConfig.m_strPBRatioMax = "";
                }
                if (m_objStockScreenerConfig.m_strPSRatioMin == null)
                {
                    m_objStockScreenerConfig.m_strPSRatioMin = "";
                }
                if (m_objStockScreenerConfig.m_strPSRatioMax == null)
                {
                    m_objStockScreenerConfig.m_strPSRatioMax = "";
                }
                if (m_objStockScreenerConfig.m_strFaceValueMin == null)
                {
                    m_objStockScreenerConfig.m_strFaceValueMin = "";
                }
                if (m_objStockScreenerConfig.m_strFaceValueMax == null)
                {
                    m_objStockScreenerConfig.m_strFaceValueMax = "";
                }
                if (m_objStockScreenerConfig.m_strBookValueMin == null)
                {
                    m_objStockScreenerConfig.m_strBookValueMin = "";
                }
                if (m_objStockScreenerConfig.m_strBookValueMax == null)
                {
                    m_objStockScreenerConfig.m_strBookValueMax = "";
                }
                if (m_objStockScreenerConfig.m_strDebtEquityRatioMin == null)
                {
                    m_objStockScreenerConfig.m_strDebtEquityRatioMin = "";
                }
                if (m_objStockScreenerConfig.m_strDebtEquityRatioMax == null)
                {
                    m_objStockScreenerConfig.m_strDebtEquityRatioMax = "";
                }
                if (m_objStockScreenerConfig.m_strOPMarginMin == null)
                {
                    m_objStockScreenerConfig.m_strOPMarginMin = "";
                }
                if (m_objStockScreenerConfig.m_strOPMarginMax == null)
                {
                    m_objStockScreenerConfig.m_strOPMarginMax = "";
                }
                if (m_objStockScreenerConfig.m_strNPMMin == null)
                {
                    m_objStockScreenerConfig.m_strNPMMin = "";
                }
                if (m_objStockScreenerConfig.m_strNPMMax == null)
                {
                    m_objStockScreenerConfig.m_strNPMMax = "";
                }
                if (m_objStockScreenerConfig.m_strRONWMin == null)
                {
                    m_objStockScreenerConfig.m_strRONWMin = "";
                }
                if (m_objStockScreenerConfig.m_strRONWMax == null)
                {
                    m_objStockScreenerConfig.m_strRONWMax = "";
                }
                if (m_objStockScreenerConfig.m_strNetSalesQOQMin == null)
                {
                    m_objStockScreenerConfig.m_strNetSalesQOQMin = "";
                }
                if (m_objStockScreenerConfig.m_strNetSalesQOQMax == null)
                {
                    m_objStockScreenerConfig.m_strNetSalesQOQMax = "";
                }
                if (m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin == null)
                {
                    m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin = "";
                }
                if (m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax == null)
                {
                    m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax = "";
                }
                if (m_objStockScreenerConfig.m_strNetSalesYOYMin == null)
                {
                    m_objStockScreenerConfig.m_strNetSalesYOYMin = "";
                }
                if (m_objStockScreenerConfig.m_strNetSalesYOYMax == null)
                {
                    m_objStockScreenerConfig.m_strNetSalesYOYMax = "";
                }
                if (m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin == null)
                {
                    m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin = "";
                }
                if (m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax == null)
                {
                    m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax = "";
                }
                // For example, if m_strPercentChangeMin is "2.5" it stays "2.5", and if it is null
                // it becomes "".
                if (m_objStockScreenerConfig.m_strPercentChangeMin == null)
                {
                    m_objStockScreenerConfig.m_strPercentChangeMin = "";
                }
                if (m_objStockScreenerConfig.m_strPercentChangeMax == null)
                {
                    m_objStockScreenerConfig.m_strPercentChangeMax = "";
                }
                if (m_objStockScreenerConfig.m_strIndFrgnInvstMin == null)
                {
                    m_objStockScreenerConfig.m_strIndFrgnInvstMin = "";
                }
                if (m_objStockScreenerConfig.m_strIndFrgnInvstMax == null)
                {
                    m_objStockScreenerConfig.m_strIndFrgnInvstMax = "";
                }
                if (m_objStockScreenerConfig.m_strFrgnMin == null)
                {
                    m_objStockScreenerConfig.m_strFrgnMin = "";
                }
                if (m_objStockScreenerConfig.m_strFrgnMax == null)
                {
                    m_objStockScreenerConfig.m_strFrgnMax = "";
                }
                if (m_objStockScreenerConfig.m_strInstMin == null)
                {
                    m_objStockScreenerConfig.m_strInstMin = "";
                }
                if (m_objStockScreenerConfig.m_strInstMax == null)
                {
                    m_objStockScreenerConfig.m_strInstMax = "";
                }
                if (m_objStockScreenerConfig.m_strGovMin == null)
                {
                    m_objStockScreenerConfig.m_strGovMin = "";
                }
                if (m_objStockScreenerConfig.m_strGovMax == null)
                {
                    m_objStockScreenerConfig.m_strGovMax = "";
                }
                if (m_objStockScreenerConfig.m_strCorpMin == null)
                {
                    m_objStockScreenerConfig.m_strCorpMin = "";
                }
                if (m_objStockScreenerConfig.m_strCorpMax == null)
                {
                    m_objStockScreenerConfig.m_strCorpMax = "";
                }
                if (m_objStockScreenerConfig.m_strPublicMin == null)
                {
                    m_objStockScreenerConfig.m_strPublicMin = "";
                }
                if (m_objStockScreenerConfig.m_strPublicMax == null)
                {
                    m_objStockScreenerConfig.m_strPublicMax = "";
                }
                if (m_objStockScreenerConfig.m_strCurrentMin == null)
                {
                    m_objStockScreenerConfig.m_strCurrentMin = "";
                }
                if (m_objStockScreenerConfig.m_strCurrentMax == null)
                {
                    m_objStockScreenerConfig.m_strCurrentMax = "";
                }
                if (m_objStockScreenerConfig.m_str52WHighMin == null)
                {
                    m_objStockScreenerConfig.m_str52WHighMin = "";
                }
                if (m_objStockScreenerConfig.m_str52WHighMax == null)
                {
                    m_objStockScreenerConfig.m_str52WHighMax = "";
                }
                if (m_objStockScreenerConfig.m_str52WLowMin == null)
                {
                    m_objStockScreenerConfig.m_str52WLowMin = "";
                }
                if (m_objStockScreenerConfig.m_str52WLowMax == null)
                {
                    m_objStockScreenerConfig.m_str52WLowMax = "";
                }
            }

            // The dialog is built around the same configuration object held in the field, not a
            // new one.
            CFrmStockScreenerConfig l_objStockScreenerConfig = new CFrmStockScreenerConfig(m_objStockScreenerConfig);
            // The apply handler is attached before ShowDialog. Applying from inside the dialog
            // then reaches this form while the modal call is still blocking here.
            l_objStockScreenerConfig.m_eventApplyStockScreenerConfig += new CFrmStockScreenerConfig.m_objApplyStockScreenerConfig(l_objStockScreenerConfig_m_eventApplyStockScreenerConfig);
            // Centred and kept on top so the modal dialog is not hidden behind other terminal
            // windows.
            l_objStockScreenerConfig.StartPosition = FormStartPosition.CenterScreen;
            l_objStockScreenerConfig.TopMost = true;
            // Blocks until the dialog closes, so the Dispose call below only runs once the user is
            // done.
            l_objStockScreenerConfig.ShowDialog();
            // A form shown with ShowDialog is only hidden when closed, not disposed, so it is
            // released here explicitly.
            l_objStockScreenerConfig.Dispose();
        }

        private void m_dgvGridView_DataSourceChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Decides which context menu items are enabled. It is also called directly from the grid's
        /// MouseDown handler with null arguments, which works because neither argument is read
        /// here.
        /// </summary>
        private void m_ContextMenuStrip_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A privilege result of 0 disables only Export to Excel. In that branch the Chart
                // item keeps whatever state it had before.
                if (CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt32(backOfficeEnum.TERMINAL), Convert.ToInt32(backOfficeEnum.APP_PREFERENCE_EXPORT_EXCEL)) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;                    
                }
                else if (m_dgvGridView.m_dgvGridView.ColumnCount == 2 || m_dgvGridView.m_dgvGridView.RowCount == 0)
                {
                    // A grid with exactly two columns or with no rows has nothing to export or
                    // chart, so both items are disabled. For example, an empty result set has
                    // RowCount 0 and takes this branch even when five columns are shown.
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                    m_ToolStripMenuItemChart.Enabled = false;
                }
                else
                {
                    // Even with the privilege and a populated grid, export also depends on the
                    // global ExportToExcel switch in CUIFunctions. Chart is enabled either way.
                    if (CUIFunctions.ExportToExcel == true)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;                        
                    }
                    else
                    {

                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    m_ToolStripMenuItemChart.Enabled = true;  
                }


                // The current window size is saved each time the menu state is evaluated,
                // whichever branch ran above.
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception l_objException)
            {
                // Errors are logged and swallowed, so the menu opens with whatever enabled state
                // the items had before the failure.
                CErrorLog.WriteLog("CFrmStockScreener", "m_ContextMenuStrip_Opening()", l_objException.Message, 1);
            }
           
            
        }

        /// <summary>
        /// On a right click, this refreshes the menu's enabled state and selects the cell under the
        /// pointer, so a menu action applies to the row that was clicked.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    // HitTest is given the pointer position in the inner grid's own coordinates,
                    // which is what MouseEventArgs supplies for this control.
                    DataGridView.HitTestInfo hit = this.m_dgvGridView.m_dgvGridView.HitTest(e.X, e.Y);
                    // HitTest reports a negative row or column index for headers and empty space.
                    // This guard keeps the cell indexer from throwing in those cases, and no cell
                    // is selected there.
                    if ((hit.ColumnIndex >= 0) && (hit.RowIndex >= 0))
                        m_dgvGridView.m_dgvGridView[hit.ColumnIndex, hit.RowIndex].Selected = true;
                   
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "m_dgvGridView_MouseDown()", l_objException.Message, 1);
            }

            
        }

        /// <summary>
        /// Initialises the window when it first loads. Fresh windows take their settings from
        /// SetAttributes, while workspace-restored windows skip it.
        /// </summary>
        private void FrmStockScreener_Load(object sender, EventArgs e)
        {
            try
            {
                m_bIsFormLoad = true;
                // The starting size is recorded before any settings can resize the window.
                m_objSavedWindowSize = this.Size;
                // A window not being restored from a workspace applies its stored attributes now.
                // A restored window that is maximized instead resets its restore size and location
                // to the defaults. A restored window that is not maximized keeps what the
                // workspace gave it.
                if (this.CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else if (m_bMaximize == true)
                {
                    this.m_objRestoreSize = this.m_objDefaultSize;
                    this.m_objLocation = this.m_objDefaultLocation;
                }

                // Columns["Key"] would return null if the column were missing, and setting Visible
                // on it would throw. The Contains checks avoid that for both helper columns.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key") == true)
                {
                    m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                {
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

                // Fills m_strUserID through a ref parameter for later use by this form.
                CUIFunctions.GetUserId(ref m_strUserID);
                // The button shows the action it will perform. A linked screener shows the Unlink
                // image and tooltip and attaches the link event, while an unlinked one shows Link
                // and attaches nothing.
                if (this.IsLinkStockScreener == true)
                {
                    this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Unlink;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;                    
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    AttachLinkEvent(this);
                }
                else
                {
                    this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;                    
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
            }
            catch (Exception l_objException)
            {
                // Any failure is logged and the window still opens, possibly with only part of the
                // setup applied.
                CErrorLog.WriteLog("CFrmStockScreener", "FrmStockScreener_Load()", l_objException.Message, 1);
            }
         
        }

        /// <summary>
        /// Applies the stored settings in a fixed order: tag and columns, then visual settings,
        /// then the two combos, then the menu check states, scroll bars and label. It is called
        /// from Load only when the window is not being restored from a workspace.
        /// </summary>
        public void SetAttributes()
        {
            this.Tag = m_strTitle;
            // Column settings are read from the web settings only when none are held yet, so
            // existing column info is reused rather than re-read.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);

            // Workspace visual settings win when VisualSettings is set. Otherwise they are read
            // from the web settings and the same object is also stored as the workspace setting,
            // so later reads from either field see one instance.
            if (this.VisualSettings != null)
            {
                CVisualSettingStructure l_objWorkSpaceVisualSetting = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objWorkSpaceVisualSetting);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // The exchange combo is filled before the company-initials combo, whose
            // SelectedIndexChanged handler checks whether the exchange combo has items.
            FillExchangeComboBox();
            FillCompanyInitialCombo();

            // The menu check marks are set from the current flag values, so the menu matches the
            // window's visible state.
            this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            SetScrollBars(ScrollBars);
            this.m_TxtBoxLabel.Text = m_strLabel;
            this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        /// <summary>
        /// Fills the company-initials combo with seven fixed ranges, starting with "all", and
        /// selects one. Saved state from Source takes priority over the default.
        /// </summary>
        private void FillCompanyInitialCombo()
        {
            m_TPComboCompanyInitials.Items.Clear();
            m_TPComboCompanyInitials.Items.Add(STOCK_SCREENER_CONS_ALL);
            m_TPComboCompanyInitials.Items.Add(STOCK_SCREENER_CONS_A_TO_E);
            m_TPComboCompanyInitials.Items.Add(STOCK_SCREENER_CONS_F_TO_J);
            m_TPComboCompanyInitials.Items.Add(STOCK_SCREENER_CONS_K_TO_O);
            m_TPComboCompanyInitials.Items.Add(STOCK_SCREENER_CONS_P_TO_T);
            m_TPComboCompanyInitials.Items.Add(STOCK_SCREENER_CONS_U_TO_Z);
            m_TPComboCompanyInitials.Items.Add(STOCK_SCREENER_CONS_0_TO_9);
            // With no saved Source, index 0 selects the "all" entry. Otherwise the saved text is
            // put into the combo and also kept as the company initial filter.
            if (this.Source == null || this.Source == "")
                m_TPComboCompanyInitials.SelectedIndex = 0;
            else
            {
                m_TPComboCompanyInitials.Text = this.Source;
                m_strCompanyInitialFilter = this.Source;
            }

            // The filter criteria take the combo's displayed text after the choice above, so they
            // follow the same entry the user sees.
            m_stFilterCriteria.m_strSource = m_TPComboCompanyInitials.Text;
        }

        /// <summary>
        /// Returns at once while the exchange combo is still empty, for example if the selection
        /// changes before the exchange list has been filled.
        /// </summary>
        private void m_TPComboCompanyInitials_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboExchange.Items.Count == 0)
                return;
        }


        /// <summary>
        /// Fills the filter string passed by reference and returns a status code. Here it sets the
        /// string to empty and returns 0; -1 is returned only if an exception is caught.
        /// FormAndProcessRequest stops on -1 without sending anything.
        /// </summary>
        private Int16 FillFilterCriteria(ref String f_strFilter)
        {
            try
            {
                f_strFilter = "";
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "FillFilterCriteria()", l_objException.Message, 1);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Builds the stock screener request for the selected exchange and sends it. The front
        /// panel is shown before anything else and is not hidden again in this method, even if the
        /// request is abandoned.
        /// </summary>
        private void FormAndProcessRequest()
        {
            this.m_PanelFront.Visible = true;
            try
            {             
                String l_strFilter = "";
                // A fresh request structure is created for every call, replacing the one
                // ProcessFunctionAsync reads. The user id and key are left null.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_STOCK_SCREENER);

                // The exchange combo text selects the segment, instrument type and delay. "MCX-SX"
                // uses the commodity segment with instrument type 3 but takes the NSE delay value.
                // Any text other than the three shown leaves these fields at the values the new
                // structure starts with.
                if (m_TPComboExchange.Text == "NSE")
                {
                    m_stRequestStructure.l_nSegmentId = (Int16)CExchangeSegments.nsecmid;
                    m_stRequestStructure.l_nInstrumentType = 1;
                    m_stRequestStructure.l_nDelayInterval = m_nNSEDelay;
                }
                if (m_TPComboExchange.Text == "BSE")
                {
                    m_stRequestStructure.l_nSegmentId = (Int16)CExchangeSegments.bsecmid;
                    m_stRequestStructure.l_nInstrumentType = 1;
                    m_stRequestStructure.l_nDelayInterval = m_nBSEDelay;
                }
                if (m_TPComboExchange.Text == "MCX-SX")
                {
                    m_stRequestStructure.l_nSegmentId = (Int16)CExchangeSegments.com;
                    m_stRequestStructure.l_nInstrumentType = 3;
                    m_stRequestStructure.l_nDelayInterval = m_nNSEDelay;
                }                
               
                // The request is only encoded and sent when building the filter succeeds.
                if (-1 == FillFilterCriteria(ref l_strFilter))
                    return;
                // The filter is sent as ASCII bytes; an empty filter string becomes a zero-length
                // array.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);                

                // The form passes itself along with the request, so the result comes back to this
                // window.
                ProcessWebRequest(this,m_stRequestStructure);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "FormAndProcessRequest()", l_objException.Message, 1);
            }
        }

        public void CFrmStockScreener_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the shared data set for the request last built by FormAndProcessRequest, so
        /// that method has to run first. The lock on m_objDataSet keeps other code that locks the
        /// same object from reading it while it is cleared and refilled.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                // Old rows are cleared first so a refresh replaces the previous results instead of
                // adding to them.
                m_objDataSet.Clear();
                // The data set is passed by reference and filled through the base event, using the
                // current request structure.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                // The view is taken from the first table, so the fill must have produced at least
                // one table. Nothing in this method catches the exception the indexer would throw
                // otherwise.
                m_objDataView = m_objDataSet.Tables[0].DefaultView;                                
            }
        }

        
    }
}
