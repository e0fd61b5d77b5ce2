/*
 * Handles the commodity trends window's menu, grid, heading label and window commands: export,
 * print, visual settings, zoom, scroll bars, quote, time and sales, market watch export, charting,
 * and minimize, maximize and restore. Export, print preview and print build the same header from
 * the exchange combo and the panel combos that exchange uses. The quote, time and sales and chart
 * actions read the Key cell from the row of the first selected cell. Visual settings go from a
 * snapshot of the grid and label into a modal dialog, then return through a callback that applies
 * them, keeps them in m_objVisualSettingWorkSpace and may save them. Zoom and the label focus
 * handlers read that workspace object, so it should be set before they run.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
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
using TickerPlant_Global;
using TickerPlant_NSEL;
using TickerPlant_INTL_FOREX;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_DerivativePricer;
using TickerPlant_Insurance;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using ZALVORIX;
using TorveZo;
using TickerPlant_TPContributors;
       
namespace TickerPlant_UI 
{
    public partial class CFrmCommodityTrends : frmUIBaseAsync
    {
        /// <summary>
        /// Builds the trends header for the selected exchange and passes it with the grid to the
        /// CSV/Excel export helper, logging any failure instead of letting it reach the user.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object p_Sender, EventArgs p_EvtArg)
        {
            try
            {
                // An exchange outside the three groups below leaves the header empty, and the
                // export still runs with that empty header.
                string l_HeaderString = "";
                // MCX, NCDEX and BSECOM use the main trends combo. For example, MCX with
                // instrument X and trend Y gives "Commodity - Trends >>MCX >>X >>Y", with the last
                // update time appended directly after it and no separator.
                if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NCDEX" || m_TPComboBoxExchange.Text == "BSECOM")
                {
                    l_HeaderString = "Commodity - Trends" + " >>" + m_TPComboBoxExchange.Text + " >>"
                       + m_TPComboBoxInstrument.Text + " >>" + m_TPComboBoxTrends.Text + m_strLastUpdateTime;
                }
                else if (m_TPComboBoxExchange.Text == "COMEX" || m_TPComboBoxExchange.Text == "NYMEX")
                {
                    // COMEX and NYMEX take the trading type and the trend from the trading panel's
                    // combos instead of the main trends combo.
                    l_HeaderString = "Commodity - Trends" + " >>" + m_TPComboBoxExchange.Text + " >>"
                                + m_TPComboBoxInstrument.Text + " >>" + m_TPcomboBoxTradingTypePanelTrading.Text 
                                + " >>"+ m_TPComboBoxTrendsPnlTrading.Text + m_strLastUpdateTime;
                }
                else if (m_TPComboBoxExchange.Text == "LME")
                {
                    // LME puts the instrument panel's own selection before its trading type and
                    // trend, so its header has five levels after the title.
                    l_HeaderString = "Commodity - Trends" + " >>" + m_TPComboBoxExchange.Text + " >>"
                                + m_TPComboBoxInstrument.Text + " >>" + m_TPcomboBoxInstrumentpanel.Text 
                                + " >>" + m_TPcomboBoxTradingTypePanelInst.Text
                                + " >>" + m_TPComboBoxTrendsPnlInst.Text + m_strLastUpdateTime;
                }
                // The grid is exported as shown on screen, with "Commodity - Trends" as the title
                // and the header built above.
                OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - Trends", l_HeaderString, "");
            }
            catch (Exception l_Err)
            {
                // Severity 3 is the level this form uses for every logged handler failure.
                CErrorLog.WriteLog(this.m_strFormName, "exportToExcelToolStripMenuItem_Click()", l_Err.Message, 3);
            }
        }
        /// <summary>
        /// Opens the visual settings dialog preloaded with the grid's and label's current look.
        /// Changes come back through m_objVisualSettings_SetNewVisualSettings while the dialog is
        /// still open.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object p_Sender, EventArgs p_EvtArg)
        {
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                // The dialog starts from a live snapshot, so unchanged fields keep their present
                // values when they are applied.
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                // The callback applies the settings and closes this same dialog, which ends
                // ShowDialog below.
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                // ShowDialog does not dispose the form when it closes, so it is disposed here
                // after the modal loop returns.
                m_objVisualSettings.Dispose();
            }
        }
        /// <summary>
        /// Applies a settings structure to the grid and heading label and falls back to defaults
        /// where label values are missing. This makes it suitable for settings that may be
        /// incomplete, unlike the dialog callback, which applies every field as given.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure p_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = p_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = p_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = p_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = p_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = p_objVisualSettings.m_stGridColor;
            // The grid background uses the even row colour so the area below the last row matches
            // the rows.
            m_dgvGridView.BackgroundColor = p_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = p_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font l_Font = new System.Drawing.Font(p_objVisualSettings.m_strFontName,
                p_objVisualSettings.m_nFontSize,
                p_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_Font;
            // An empty label colour means it was never set, so the market watch default is used
            // instead of Color.Empty.
            if (!p_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                m_TxtBoxLabel.BackColor = p_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (!p_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                m_TxtBoxLabel.ForeColor = p_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            // A missing label font name or a size of 0 cannot make a usable Font, so Tahoma 12 is
            // used; FontStyle value 1 is Bold.
            if (p_objVisualSettings.m_strLblFontName == null || p_objVisualSettings.m_nLblFontSize == 0)
            {
                Font l_objFont = new System.Drawing.Font("Tahoma",
                    System.Convert.ToSingle("12"),
                    (FontStyle)System.Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = l_objFont;
            }
            else
            {
                Font l_objFont = new System.Drawing.Font(p_objVisualSettings.m_strLblFontName,
                    p_objVisualSettings.m_nLblFontSize,
                    p_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objFont;
            }           

            // Header colours are applied only when present. An empty value keeps the grid's
            // current header colours rather than clearing them.
            if (!p_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = p_objVisualSettings.m_objColumnBackColor;
            }

            if (!p_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = p_objVisualSettings.m_objColumnForeColor;
            }

            // The label panel is resized to the text box after the font change, because a new font
            // size changes the text box height.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }
        /// <summary>
        /// Captures the grid's and label's current appearance so the dialog can start from it.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            // The font size comes from DefaultCellStyle.Font because zooming changes only that
            // font (and the header font). The name and style come from the grid's own Font, which
            // zooming leaves alone.
            return new CVisualSettingStructure()
            {
                m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor,
                m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor,
                m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor,
                m_strFontName = m_dgvGridView.Font.Name,
                m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size,
                m_nFontStyle = m_dgvGridView.Font.Style,
                m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle,
                m_stGridColor = m_dgvGridView.GridColor,
                m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor,
                m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor,

                m_stLblBackColor = m_TxtBoxLabel.BackColor,
                m_stLblForeColor = m_TxtBoxLabel.ForeColor,
                m_strLblFontName = m_TxtBoxLabel.Font.Name,
                m_nLblFontSize = m_TxtBoxLabel.Font.Size,
                m_nLblFontStyle = m_TxtBoxLabel.Font.Style
            };
        }
        /// <summary>
        /// Dialog callback that applies the chosen settings to the grid and label, keeps them as
        /// the workspace settings, closes the dialog and saves them when asked to.
        /// </summary>
        public  void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure p_objVisualSettings, bool p_bSave)
        {
           
            m_dgvGridView.RowsDefaultCellStyle.BackColor = p_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = p_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = p_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = p_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = p_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = p_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = p_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            // Unlike SetVisualSetting, header colours and label values are assigned with no
            // empty-value fallback, because the dialog supplies a complete structure.
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = p_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = p_objVisualSettings.m_objColumnForeColor;

            Font l_objFont = new System.Drawing.Font(p_objVisualSettings.m_strFontName,
                       p_objVisualSettings.m_nFontSize,
                      p_objVisualSettings.m_nFontStyle);

            m_dgvGridView.Font = l_objFont;

            // Cell and header fonts are set explicitly too, so a size left by earlier zooming is
            // replaced by the chosen size.
            m_dgvGridView.DefaultCellStyle.Font =
                new System.Drawing.Font(p_objVisualSettings.m_strFontName,
                      p_objVisualSettings.m_nFontSize,
                      p_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font =
                new System.Drawing.Font(p_objVisualSettings.m_strFontName,
                      p_objVisualSettings.m_nFontSize,
                      p_objVisualSettings.m_nFontStyle);

            m_TxtBoxLabel.BackColor = p_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = p_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font =
                new System.Drawing.Font(p_objVisualSettings.m_strLblFontName,
                      p_objVisualSettings.m_nLblFontSize,
                      p_objVisualSettings.m_nLblFontStyle);

            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            // Kept for later use: zoom updates its font size, and the label LostFocus handler
            // restores colours from it.
            m_objVisualSettingWorkSpace = p_objVisualSettings;
            // Closing here ends the ShowDialog call in m_ToolStripMenuItemVisualSettings_Click,
            // which then disposes the dialog.
            m_objVisualSettings.Close();
            // Only a save request persists the settings, stored under the form's Name; otherwise
            // they last for this session only.
            if (p_bSave == true)
            {
                WriteXMLVisualSettings(this.Name, p_objVisualSettings);
            }
        }
       
        /// <summary>
        /// Shows a print preview of the grid under the same header used for export.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object p_Sender, EventArgs p_EvtArg)
        {
            // Repaints the form first so the grid's latest state is drawn before it is handed to
            // the printer setup.
            this.Refresh();

            string l_HeaderString = "";
            if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NCDEX" || m_TPComboBoxExchange.Text == "BSECOM")
            {
                l_HeaderString = "Commodity - Trends" + " >>" + m_TPComboBoxExchange.Text + " >>"
                       + m_TPComboBoxInstrument.Text + " >>" + m_TPComboBoxTrends.Text + m_strLastUpdateTime;
            }
            else if (m_TPComboBoxExchange.Text == "COMEX" || m_TPComboBoxExchange.Text == "NYMEX")
            {
                l_HeaderString = "Commodity - Trends" + " >>" + m_TPComboBoxExchange.Text + " >>"
                                + m_TPComboBoxInstrument.Text + " >>" + m_TPcomboBoxTradingTypePanelTrading.Text
                                + " >>" + m_TPComboBoxTrendsPnlTrading.Text + m_strLastUpdateTime;
            }
            else if (m_TPComboBoxExchange.Text == "LME")
            {
                l_HeaderString = "Commodity - Trends" + " >>" + m_TPComboBoxExchange.Text + " >>"
                            + m_TPComboBoxInstrument.Text + " >>" + m_TPcomboBoxInstrumentpanel.Text
                            + " >>" + m_TPcomboBoxTradingTypePanelInst.Text
                            + " >>" + m_TPComboBoxTrendsPnlInst.Text + m_strLastUpdateTime;
            }

            // Tag must hold a value here, because ToString is called on it to supply the print
            // title.
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_HeaderString);
            PrintPreview();
        }
              
        /// <summary>
        /// Prints the grid directly, using the same header rules as print preview but without the
        /// refresh first.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object p_Sender, EventArgs p_EvtArg)
        {
            string l_HeaderString = "";
            if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NCDEX" || m_TPComboBoxExchange.Text == "BSECOM")
            {
                l_HeaderString = "Commodity - Trends" + " >>" + m_TPComboBoxExchange.Text + " >>"
                       + m_TPComboBoxInstrument.Text + " >>" + m_TPComboBoxTrends.Text + m_strLastUpdateTime;
            }
            else if (m_TPComboBoxExchange.Text == "COMEX" || m_TPComboBoxExchange.Text == "NYMEX")
            {
                l_HeaderString = "Commodity - Trends" + " >>" + m_TPComboBoxExchange.Text + " >>"
                                + m_TPComboBoxInstrument.Text + " >>" + m_TPcomboBoxTradingTypePanelTrading.Text
                                + " >>" + m_TPComboBoxTrendsPnlTrading.Text + m_strLastUpdateTime;
            }
            else if (m_TPComboBoxExchange.Text == "LME")
            {
                l_HeaderString = "Commodity - Trends" + " >>" + m_TPComboBoxExchange.Text + " >>"
                            + m_TPComboBoxInstrument.Text + " >>" + m_TPcomboBoxInstrumentpanel.Text
                            + " >>" + m_TPcomboBoxTradingTypePanelInst.Text
                            + " >>" + m_TPComboBoxTrendsPnlInst.Text + m_strLastUpdateTime;
            }
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_HeaderString);
            Print();
        }

        /// <summary>
        /// Window keyboard shortcuts: Escape closes the form, and Ctrl with plus or minus zooms the
        /// grid.
        /// </summary>
        private void CFrmCommodityTrends_KeyDown(object p_Sender, KeyEventArgs p_EvtArg)
        {
            // The Escape branch does not return, so the zoom checks below are still evaluated
            // after Close is called.
            if (p_EvtArg.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            // && binds tighter than ||, so this means Ctrl with numpad plus, or Ctrl with the main
            // keyboard plus key.
            if (p_EvtArg.Control && p_EvtArg.KeyCode == Keys.Add || p_EvtArg.Control && p_EvtArg.KeyCode == Keys.Oemplus)
            {
                m_btnZoomIn_Click(p_Sender, p_EvtArg);
                return;
            }
            if (p_EvtArg.Control && p_EvtArg.KeyCode == Keys.Subtract || p_EvtArg.Control && p_EvtArg.KeyCode == Keys.OemMinus)
            {
                m_btnZoomOut_Click(p_Sender, p_EvtArg);
                return;
            }
        }
     
        /// <summary>
        /// Enlarges the grid's cell and header font by 2 points, up to a ceiling.
        /// </summary>
        private void m_btnZoomIn_Click(object p_Sender, EventArgs p_EvtArg)
        {
            this.BringToFront();
            // Convert.ToInt32 rounds the float size to the nearest whole number, so 9.75 becomes
            // 10 before stepping.
            m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // A size of 20 or less grows by 2, so 20 becomes 22. A size of 21 or more is left
            // unchanged, so 22 is the largest size reached from even steps.
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont += 2;
                // Only the size changes; the name and style are taken from the grid's base Font.
                m_dgvGridView.DefaultCellStyle.Font =
                    new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font =
                   new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                // Keeps the workspace in step so a later save records the zoomed size.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
        }

        /// <summary>
        /// Shrinks the grid's cell and header font by 2 points, down to a floor.
        /// </summary>
        private void m_btnZoomOut_Click(object p_Sender, EventArgs p_EvtArg)
        {
            this.BringToFront();
            m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // A size of 10 or more drops by 2, so 10 becomes 8. A size of 9 is left unchanged,
            // which keeps the font from going below 8 from even steps.
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont -= 2;
                m_dgvGridView.DefaultCellStyle.Font =
                    new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font =
                   new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Decides whether Export to Excel is enabled each time the menu opens, and records the
        /// window size. It is also called directly with null arguments on right-click, which works
        /// because it reads neither argument.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object p_Sender, CancelEventArgs p_EvtArg)
        {
            // A result of 0 from the privilege check for (19, 21) disables export whatever the
            // grid holds.
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount == 3)
            {
                // An empty grid, or one with exactly three columns, also disables export.
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                // Otherwise the global ExportToExcel flag decides.
                if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
            }
            // The window size is recorded every time the menu opens or the grid is right-clicked.
            m_objSavedWindowSize = this.Size;

        }

      
        /// <summary>
        /// Sets the scroll bar mode on both the grid and the form, and keeps the menu's check marks
        /// matching that mode.
        /// </summary>
        private void SetScrollBars(ScrollBars p_Scroller)
        {
            m_dgvGridView.ScrollBars = p_Scroller;
            // Every item is unchecked first, so after the switch exactly one matching item stays
            // checked.
            foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                item.Checked = false;
            }
            this.ScrollBars = p_Scroller;
            // Each ScrollBars value checks its own menu item.
            switch (p_Scroller)
            {
                case ScrollBars.None:
                    {
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    }
                case ScrollBars.Horizontal:
                    {
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    }
                case ScrollBars.Vertical:
                    {
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                    }
                case ScrollBars.Both:
                    {
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        
                        break;
                    }
            }
        }

        /// <summary>
        /// Each scroll bar menu item passes its own mode to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object p_Sender, EventArgs p_EvtArg)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object p_Sender, EventArgs p_EvtArg)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object p_Sender, EventArgs p_EvtArg)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object p_Sender, EventArgs p_EvtArg)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Stores the new width in the column profile at the column's DisplayIndex. This assumes
        /// m_objColumnAttr is ordered by display position, which is how it is rebuilt when columns
        /// are reordered.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object p_Sender, DataGridViewColumnEventArgs p_EvtArg)
        {
            m_objColumnInfo.m_objColumnAttr[p_EvtArg.Column.DisplayIndex].m_nWidth = p_EvtArg.Column.Width;
        }

        /// <summary>
        /// Clicking the header panel brings this window in front of other windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object p_Sender, MouseEventArgs p_EvtArg)
        {
            this.BringToFront();

        }

        /// <summary>
        /// Clicking the grid brings this window in front of other windows.
        /// </summary>
        private void m_dgvGridView_MouseUp(object p_Sender, MouseEventArgs p_EvtArg)
        {
            this.BringToFront();


        }

        /// <summary>
        /// Rebuilds the column profile after the user drags a column to a new position, so width
        /// updates keep using the right display slot.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object p_Sender, DataGridViewColumnEventArgs p_EvtArg)
        {
            try
            {
                CUIColumnInfo l_objUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objUIColumnInfo);
                // The profile is replaced only after FillColumnProfile succeeds; if it throws, the
                // previous profile stays in place.
                m_objColumnInfo = l_objUIColumnInfo;

            }
            catch (Exception l_Err)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", l_Err.Message, 3);
            }
        }
        /// <summary>
        /// Restores the label's configured colours once editing ends. m_objVisualSettingWorkSpace
        /// must already be set, because it is read here with no null check.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object p_Sender, EventArgs p_EvtArg)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// Puts the heading label into editing mode when it is clicked.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object p_Sender, MouseEventArgs p_EvtArg)
        {
            // When the placeholder heading is showing, all of it is selected so the first
            // keystroke replaces it.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            // Menu system colours mark the label as being edited until LostFocus restores the
            // configured colours.
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }

        /// <summary>
        /// Keeps m_strLabel equal to the text box on every edit.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object p_Sender, EventArgs p_EvtArg)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Enter finishes editing the heading; any other key first clears the placeholder text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object p_Sender, KeyEventArgs p_EvtArg)
        {
            if (p_EvtArg.KeyData == Keys.Return)
            {
                // Moving focus to the body panel makes the text box lose focus, which runs
                // LostFocus and restores the label colours.
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                // KeyDown comes before the character is inserted, so the typed character lands in
                // an empty box instead of being added to the placeholder.
                m_TxtBoxLabel.Text = "";
            }
        }

        /// <summary>
        /// Shows or hides the heading panel to match the menu check mark and records that state in
        /// m_bIsLabelVisible.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object p_Sender, EventArgs p_EvtArg)
        {
            if (m_ToolStripMenuItemLabel.Checked == true)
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

        /// <summary>
        /// Sends the Key of each grid row, without duplicates, to the market watch through
        /// fireEventExportToMarketWatch.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object p_Sender, EventArgs p_EvtArg)
        {
            if (m_dgvGridView.RowCount <= 0)
                return;

            // The shared list is cleared first so keys from an earlier export are not sent again.
            m_objKeyArrayList.Clear();
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                // ArrayList.Contains compares with Equals, so rows with the same Key value are
                // added only once.
                if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value))
                {
                    m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                }
            }
            // The list is passed by reference, so InsertMsgCode can change its contents before it
            // is sent.
            CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
            fireEventExportToMarketWatch(m_objKeyArrayList);
            // The list is emptied after sending so it does not keep keys between exports.
            m_objKeyArrayList.Clear();
        }

        /// <summary>
        /// Requests a quote for the row of the first selected cell. A grid with three or fewer
        /// columns is treated as having no instrument data, and nothing happens.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object p_Sender, EventArgs p_EvtArg)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                return;

            int l_nRequestedFrom = 0;
            string l_objKey = "";
            // Only the first selected cell's row is used, even when several cells are selected.
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_objKey = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                }
            }
            // With no selection or no Key column, the key stays empty and no request is made.
            if (l_objKey == "" || l_objKey == null)
            {
                return;
            }

            // The request is raised with origin code 0.
            AttachGetQuoteEvent(this, l_objKey, l_nRequestedFrom);
        }

        /// <summary>
        /// Opens time and sales for the selected row, using the same column, selection and Key
        /// rules as the quote request.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object p_Sender, EventArgs p_EvtArg)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                return;

            int l_nRequestedFrom = 0;
            string l_objKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_objKey = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                }
            }
            if (
                l_objKey == "" || 
                l_objKey == null)
            {
                return;
            }
            AttachTimeAndSalesEvent(l_objKey, l_nRequestedFrom);
        }

        /// <summary>
        /// On right-click, refreshes the export menu state and selects the cell under the pointer
        /// so the menu acts on that row.
        /// </summary>
        private void m_dgvGridView_MouseDown(object p_Sender, MouseEventArgs p_EvtArg)
        {

            if (p_EvtArg.Button == MouseButtons.Right)
            {
                // Runs the enable logic directly so the export item is correct even if the menu's
                // own Opening event runs later.
                m_ContextMenuStrip_Opening(null, null);
                DataGridView.HitTestInfo hit = m_dgvGridView.HitTest(p_EvtArg.X, p_EvtArg.Y);
                if (hit.RowIndex >= 0)
                {
                    // A click on the row header gives column index -1, so the first visible column
                    // is used instead.
                    int l_nColumnIndex = hit.ColumnIndex >= 0 ? hit.ColumnIndex : m_dgvGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
                    // The hit cell is added to the selection without clearing earlier selections.
                    m_dgvGridView[l_nColumnIndex, hit.RowIndex].Selected = true;
                }               
            }
        }

        /// <summary>
        /// Passes mouse movement to the shared drag handler only while the left button is held.
        /// </summary>
        private void m_dgvGridView_MouseMove(object p_Sender, MouseEventArgs p_EvtArg)
        {
            if ((p_EvtArg.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(p_Sender, p_EvtArg);
            }
        }

        /// <summary>
        /// Builds a chart series title for the selected row from its Key and cells, then raises the
        /// chart event.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object p_Sender, EventArgs p_EvtArg)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;
         
                if (m_dgvGridView.RowCount <= 0)
                    return;
       

                string l_sKey = "";
                string l_ObjSymbol = "";
                string l_strSeriesHeader = "";
                string l_objExpiryDate = "";
                string l_objInstrument = "";
                string l_objExpiryMonth = "";
                string l_Views = "";
                string l_SeriesForChart = "";
                int l_nExpiryDate = 0;

                // With no selection, the key and every part of the title stay empty, but the event
                // is still raised.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        // The Key is '|'-separated, and its first field is the message code that
                        // chooses how the title is built.
                        if (m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != (object)"")
                        {
                            l_sKey = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                        }
                        // SeriesForChart is read for every row but is used only when the exchange
                        // is LME.
                        l_SeriesForChart = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["SeriesForChart"].Value);

                        string[] l_objKeySplit = l_sKey.Split('|');
                        int l_nMsgCode = 0;
                        // A key that is empty or not numeric fails here; the inner catch logs it
                        // and the chart event still fires with an empty title.
                        l_nMsgCode = Convert.ToInt32(l_objKeySplit[0]);

                        switch (l_nMsgCode)
                        {
                            // For MCX last-traded-price rows, the series text is taken from field
                            // 3 of the key.
                            case (int)enumMessageCode.MsgCode_MCX_LTP.MCX_MESSAGE_CODE:

                                l_ObjSymbol = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["sSymbol"].Value);
                                l_strSeriesHeader = l_objKeySplit[3].ToString();
                                // Keeps the text after the last ':' and turns backslashes into
                                // spaces; for example "a:b\c" becomes "b c".
                                l_strSeriesHeader = l_strSeriesHeader.Substring(l_strSeriesHeader.LastIndexOf(':') + 1).Replace("\\", " ");
                                l_Views = m_TPcomboBoxTradingTypePanelTrading.Text;
                                // ETH and RTH map to themselves, and any other trading type text
                                // also passes through unchanged.
                                switch (l_Views)
                                {
                                    case "ETH":
                                        l_Views = "ETH";
                                        break;
                                    case "RTH":
                                        l_Views = "RTH";
                                        break;
                                };
                                break;
                            // For MCX, field 4 of the key holds the expiry as seconds since 1
                            // January 1970, and "0" or empty means no expiry.
                            case (int)enumMessageCode.MsgCode_MCX.MCX_MESSAGE_CODE:
                                l_ObjSymbol = m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value.ToString();
                                l_objExpiryMonth = l_objKeySplit[4].ToString();
                                if (l_objExpiryMonth != "" && l_objExpiryMonth != null && l_objExpiryMonth != "0")
                                {
                                    l_nExpiryDate = Convert.ToInt32(l_objExpiryMonth);
                                    // For example, 86400 seconds gives 2 January 1970, formatted
                                    // as "02JAN1970" under an English culture.
                                    DateTime dtDate = Convert.ToDateTime("01/01/1970");
                                    dtDate = dtDate.AddSeconds(l_nExpiryDate);
                                    DateTime dt = dtDate.Date;
                                    l_objExpiryMonth = dt.ToString("ddMMMyyyy").ToUpper();
                                }
                                break;
                            // For NCDEX, field 4 of the key holds the expiry counted in seconds
                            // from 1 January 1980 rather than 1970.
                            case (int)enumMessageCode.MsgCode_NCDEX.NCDEX_MESSAGE_CODE:
                                if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null &&
                                    m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != (object)"")
                                {
                                    l_ObjSymbol = m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value.ToString();
                                }
                                l_objExpiryMonth = l_objKeySplit[4].ToString();
                                if (l_objExpiryMonth != "" && l_objExpiryMonth != null && l_objExpiryMonth != "0")
                                {
                                    l_nExpiryDate = Convert.ToInt32(l_objExpiryMonth);
                                    // For example, 86400 seconds from this base gives 2 January
                                    // 1980, shown as "02JAN1980".
                                    DateTime dtDate = Convert.ToDateTime("01/01/1980");
                                    dtDate = dtDate.AddSeconds(l_nExpiryDate);
                                    DateTime dt = dtDate.Date;
                                    l_objExpiryMonth = dt.ToString("ddMMMyyyy").ToUpper();
                                }
                                break;
                            // BSECOM uses the same 1980 base as NCDEX, but reads the expiry from
                            // field 6 of the key.
                            case (int)enumMessageCode.MsgCode_BSECOM.BSECOM_MESSAGE_CODE:
                                if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null &&
                                    m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != (object)"")
                                {
                                    l_ObjSymbol = m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value.ToString();
                                }
                                l_objExpiryMonth = l_objKeySplit[6].ToString();
                                if (l_objExpiryMonth != "" && l_objExpiryMonth != null && l_objExpiryMonth != "0")
                                {
                                    l_nExpiryDate = Convert.ToInt32(l_objExpiryMonth);
                                    DateTime dtDate = Convert.ToDateTime("01/01/1980");
                                    dtDate = dtDate.AddSeconds(l_nExpiryDate);
                                    DateTime dt = dtDate.Date;
                                    l_objExpiryMonth = dt.ToString("ddMMMyyyy").ToUpper();
                                }
                                break;
                            // COMEX takes field 3 whole, without the ':' trimming used for NYMEX.
                            case (int)enumMessageCode.MsgCode_COMEX.COMEX_MESSAGE_CODE:
                                if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null &&
                                    m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != (object)"")
                                {
                                    l_ObjSymbol = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["sSymbol"].Value);
                                }
                                l_strSeriesHeader = l_objKeySplit[3].ToString();
                                break;
                            // NYMEX builds its series text and trading type the same way as MCX
                            // last-traded-price rows.
                            case (int)enumMessageCode.MsgCode_NYMEX.NYMEX_MESSAGE_CODE:
                                if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null &&
                                    m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != (object)"")
                                {
                                    l_ObjSymbol = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["sSymbol"].Value);
                                }
                                l_strSeriesHeader = l_objKeySplit[3].ToString();
                                l_strSeriesHeader = l_strSeriesHeader.Substring(l_strSeriesHeader.LastIndexOf(':') + 1).Replace("\\", " ");
                                l_Views = m_TPcomboBoxTradingTypePanelTrading.Text;
                                switch (l_Views)
                                {
                                    case "ETH":
                                        l_Views = "ETH";
                                        break;
                                    case "RTH":
                                        l_Views = "RTH";
                                        break;
                                };
                                break;

                            // LME, CSE and SGX codes need nothing here; LME's title comes from
                            // SeriesForChart below.
                            case (int)enumMessageCode.MsgCode_LME_LTP.LME_MESSAGE_CODE:
                                break;
                            case (int)enumMessageCode.MsgCode_CSE_LTP.CSE_MESSAGE_CODE:
                                break;
                            case (int)enumMessageCode.MsgCode_SGX_LTP.SGX_MESSAGE_CODE:
                                break;
                        }

                    }
                    catch (Exception l_Err)
                    {
                        // Any failure while reading the row keeps whatever values were already
                        // filled in, so a partial title may still be charted.
                        CErrorLog.WriteLog(this.m_strFormName, "CFrmCommodityTrends()", l_Err.Message, 3);
                    }
                }

                // The title's prefix follows the exchange combo, not the message code parsed from
                // the key.
                switch (m_TPComboBoxExchange.Text)
                {
                    case "MCX":
                        // For example, symbol "X" with expiry "02JAN1970" gives "MCX  X
                        // 02JAN1970", with two spaces after MCX.
                        l_strSeriesHeader = "MCX  " + l_ObjSymbol.Trim()+ " " + l_objExpiryMonth;
                        break;
                    case "COMEX":
                        l_strSeriesHeader = "COMEX  " + l_ObjSymbol.Trim() + " " + l_strSeriesHeader+" "+l_Views;
                        break;
                    case "NYMEX":
                        l_strSeriesHeader = "NYMEX  " + l_ObjSymbol.Trim() + " " + l_strSeriesHeader + " " + l_Views;
                        break;
                    case "NCDEX":
                        l_strSeriesHeader = "NCDEX " + l_ObjSymbol.Trim() + " " + l_objExpiryMonth;
                        break;
                    case "BSECOM":
                        l_strSeriesHeader = "BSECOM " + l_ObjSymbol.Trim() + " " + l_objExpiryMonth;
                        break;
                    case "LME":
                        // LME uses the grid's SeriesForChart cell as the whole title.
                        l_strSeriesHeader = l_SeriesForChart;
                        break;
                }   

                // The form's current message type and view type go with the key and title to the
                // chart listener.
                fireApplychartevent(m_nMsgType, m_strViewType, l_sKey, l_strSeriesHeader);
            }
            catch (Exception l_Err)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemChart_Click()", l_Err.Message, 3);
            }
        }

        /// <summary>
        /// Closes the window from the menu, the same as Escape.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object p_Sender, EventArgs p_EvtArg)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizes the window and records it as minimized and not maximized.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object p_Sender, EventArgs p_EvtArg)
        {
            this.WindowState = FormWindowState.Minimized;

            if (m_bMinimize != true)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;

        }

        /// <summary>
        /// Clearing m_bMaximize first means the maximize branch runs on every click: the minimized
        /// flag is cleared and Maximise is called.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object p_Sender, EventArgs p_EvtArg)
        {
            m_bMaximize = false;
            if (m_bMaximize != true)
            {
                if (m_bMinimize == true)
                    m_bMinimize = false;
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;

            }
        }

        /// <summary>
        /// Restore behaves in one of three ways, depending on whether a workspace was just loaded
        /// and on the minimized and maximized flags.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object p_Sender, EventArgs p_EvtArg)
        {
            // Right after a workspace load, the window returns to its default size and position,
            // and this happens only once.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (m_bMaximize != true)
            {
                // From minimized (and not maximized), restore maximizes the window instead of
                // returning to the saved size.
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                // When maximized, the window goes back to the size and location saved before
                // maximizing, and both flags are cleared.
                if (m_bMinimize == true)
                    m_bMinimize = false;
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
    }
}
