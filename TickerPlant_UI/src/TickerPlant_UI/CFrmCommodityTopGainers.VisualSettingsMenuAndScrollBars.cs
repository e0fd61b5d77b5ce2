/*
 * Handles the grid window's context-menu actions and display settings: Excel export, print and
 * preview, visual settings, float, title and header toggles, font zoom and scroll-bar choice.
 * Export, print and preview each build a header from the title and exchange, then add the
 * instrument, instrument-name and trading-type selections of whichever filter panels are visible.
 * Visual settings round-trip: FillSettingStructure snapshots the current grid and heading styles
 * into the dialog, and the dialog's callback applies the edited structure, stores it as the
 * workspace settings and can save it. Most handlers catch any exception and log it under the form
 * name instead of rethrowing.
 */
#region NameSpaces

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;

#endregion

namespace TickerPlant_UI
{
    /// <summary>
    /// Commodity Top gainers window 
    /// </summary>
    public partial class CFrmCommodityTopGainers : frmUIBaseAsync
    {
        /// <summary>
        /// Export grid view values to Excel
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The header starts with the title and the exchange text, and each visible filter
            // panel appends its label and value pairs. If several panels are visible, the
            // instrument pair is repeated once per panel. Example: title T, exchange E and only
            // the trading-type panel visible gives "T>>E >> <instrument label>: X >> <trading
            // label>: Y".
            try
            {
                string strHeader = m_strTitle + ">>" + this.m_TPComboBoxExchange.Text;
                if (m_panelUpdateTime.Visible)
                {
                    strHeader = strHeader + " >> " + m_LabelInstrument.Text + ": " + m_TPComboBoxInstrument.Text;
                }
                if (m_panelINstrumentName.Visible)
                {
                    strHeader = strHeader + " >> " + m_LabelInstrument.Text + ": " + m_TPComboBoxInstrument.Text + " >> " + m_LabelInstrumentNamePanel.Text + ": " + m_TPcomboBoxInstrumentpanel.Text + " >> " + m_LabelTradingTypePanelInst.Text + ": " + m_TPcomboBoxTradingTypePanelInst.Text;
                }
                if (m_panelTradingType.Visible)
                {
                    strHeader = strHeader + " >> " + m_LabelInstrument.Text + ": " + m_TPComboBoxInstrument.Text + " >> " + m_LabelTradingTypePanelTrading.Text + ": " + m_TPcomboBoxTradingTypePanelTrading.Text;
                }

                // In both branches the grid, the title and the header are passed to the export,
                // with " >>" and the last update time appended to the header. When the update time
                // is empty, the header simply ends in " >>".
                if (m_strLastUpdateTime != "")
                {
                    OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, strHeader + " >>" + m_strLastUpdateTime, "");
                }
                else
                {
                    OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, strHeader + " >>" + m_strLastUpdateTime, "");
                }
            }
            catch (Exception x)
            {
                // Any failure, such as a missing combo text or an export error, is logged with the
                // value 3 and swallowed, so the menu click does not throw out of the form.
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", x.Message, 3);
            }
        }

        /// <summary>
        /// Invoke CFrmUIVisualSettings window to Change Visual setting of the grid window
        /// </summary>       
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click and kept in m_objVisualSettings, because the
            // apply callback later closes it through that field. Nothing happens when the grid is
            // null.
            try
            {
                if (m_dgvGridView != null)
                {
                    // Create an instance of CFrmUIVisualSettings and set this window as Owner for CFrmUIVisualSettings.
                    //Set CVisualSettingStructure to CFrmUIVisualSettings
                    //Invoke CFrmUIVisualSettings window
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // The dialog is seeded with a snapshot of the grid and heading styles as they
                    // are now, so it opens showing the current look.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // The subscription has to be made before ShowDialog. The dialog raises this
                    // event while it is modal, and the handler applies the settings and then
                    // closes the dialog.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks until the dialog closes, and the dialog is disposed
                    // afterwards. The field still holds that disposed instance until the next
                    // click replaces it.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", x.Message, 3);
            }
        }

        /// <summary>
        /// Set Visual Settings for griddata
        /// </summary>            
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies a stored settings structure to the grid and heading. Unlike the dialog
            // callback, it falls back to defaults when the label colors are empty or the label
            // font is missing, and it keeps the header colors when the stored ones are empty.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background reuses the even-row color, so the empty area below the last
                // row matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Only the grid's Font is set here, not DefaultCellStyle.Font. Cells pick up this
                // font only where their styles carry no explicit font of their own, for example
                // one set earlier by a zoom.
                Font FontGridData = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = FontGridData;

                // Color.Empty marks an unset value in the structure. An empty back or fore color
                // for the heading falls back to the shared market-watch default.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;

                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A null font name or a size of 0 means no label font was stored. The fallback is
                // Tahoma at size 12 with style value 1, which is FontStyle.Bold.
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    Font FontLbl = new Font(("Tahoma"), Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = FontLbl;
                }
                else
                {
                    Font FontLbl = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = FontLbl;
                }

                // Header colors are overwritten only when they are set. An empty color leaves the
                // current header color in place.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The text box height follows its font, so the panel height is updated after the
                // font change to keep it in step with the new heading size.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", x.Message, 3);
            }
        }

        /// <summary>
        /// This function will fill the structure of CVisualSettingStructure from the current settings of grid window
        /// </summary>
        /// <returns>CVisualSettingStructure</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // The structure is created before the try, so a partly filled structure is still
            // returned, not null, if reading a property throws.
            CVisualSettingStructure FillSettingStructure = new CVisualSettingStructure();
            try
            {
                FillSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                FillSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                FillSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;

                // Set the Fonts...
                FillSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                // The size is read from DefaultCellStyle, because zoom changes only that style's
                // font, while the name and style come from the grid's Font. After a zoom, the
                // snapshot therefore holds the zoomed size with the grid's font name.
                FillSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                FillSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;


                FillSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                FillSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                FillSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                FillSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                // Heading...                
                FillSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                FillSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                FillSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                FillSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                FillSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", x.Message, 3);
            }

            return FillSettingStructure;
        }

        /// <summary>
        /// Receive new visual setting
        /// </summary>
        /// <param name="f_objVisualSettings">f_objVisualSetting</param>
        /// <param name="f_bSave">To save settings</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Called by the visual-settings dialog. It applies every value of the structure as
            // given, without the empty-value fallbacks of SetVisualSetting, so header and label
            // colors are overwritten even when they are empty.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // Set the Fonts...
                Font FontGridData = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                // The same font goes onto the grid, its cell style and its header style, because
                // explicit style fonts override the grid Font. Setting only the grid Font would
                // leave an earlier zoomed size in place.
                m_dgvGridView.Font = FontGridData;

                // This style is to set the font to all the cells
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                // This is to set the font to all the headers
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //To set the Heading Text Box ...      
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The panel is resized to the text box, whose height follows the new heading font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // Setting the work space visual settings with new one's
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // Close the window before updating the grid database(which may take lot of time)
                m_objVisualSettings.Close();

                // The structure is kept by reference as the workspace settings, so later zooms
                // write their size into this same object. The dialog is closed through the field
                // set when it was opened. Only when the save flag is true are the settings also
                // written out under the form's Name.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", x.Message, 3);
            }
        }

        /// <summary>
        /// Invoke Print preview Window
        /// </summary>       
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {              
                // Unlike the export header, this one uses the exchange's SelectedItem, puts the
                // last update time on the first line and ends it with a newline. Panel sections
                // are joined with two spaces. A null SelectedItem throws here, and the preview is
                // skipped after logging.
                string strHeader = m_strTitle + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + " >> " + m_strLastUpdateTime + "\n";
                if (m_panelUpdateTime.Visible)
                {
                    strHeader += "  " + m_LabelInstrument.Text + ": " + m_TPComboBoxInstrument.Text;
                }
                if (m_panelINstrumentName.Visible)
                {
                    strHeader = strHeader + "  " + m_LabelInstrument.Text + ": " + m_TPComboBoxInstrument.Text + " >> " + m_LabelInstrumentNamePanel.Text + ": " + m_TPcomboBoxInstrumentpanel.Text + " >> " + m_LabelTradingTypePanelInst.Text + ": " + m_TPcomboBoxTradingTypePanelInst.Text;
                }
                if (m_panelTradingType.Visible)
                {
                    strHeader = strHeader + "  " + m_LabelInstrument.Text + ": " + m_TPComboBoxInstrument.Text + " >> " + m_LabelTradingTypePanelTrading.Text + ": " + m_TPcomboBoxTradingTypePanelTrading.Text;
                }

                // The printer parameters have to be set before PrintPreview. Here the print title
                // is m_strTitle, while Print uses the form's Tag.
                SetPrinterParameters(m_dgvGridView, m_strTitle, strHeader);
                PrintPreview();
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", x.Message, 3);
            }
        }

        /// <summary>
        /// Invoke Print window
        /// </summary>       
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The header is built as in the preview, except that panel sections are joined
                // with " >> " instead of two spaces.
                string strHeader = m_strTitle + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + " >> " + m_strLastUpdateTime + "\n";
                if (m_panelUpdateTime.Visible)
                {
                    strHeader += " >> " + m_LabelInstrument.Text + ": " + m_TPComboBoxInstrument.Text;
                }
                if (m_panelINstrumentName.Visible)
                {
                    strHeader = strHeader + " >> " + m_LabelInstrument.Text + ": " + m_TPComboBoxInstrument.Text + " >> " + m_LabelInstrumentNamePanel.Text + ": " + m_TPcomboBoxInstrumentpanel.Text + " >> " + m_LabelTradingTypePanelInst.Text + ": " + m_TPcomboBoxTradingTypePanelInst.Text;
                }
                if (m_panelTradingType.Visible)
                {
                    strHeader = strHeader + " >> " + m_LabelInstrument.Text + ": " + m_TPComboBoxInstrument.Text + " >> " + m_LabelTradingTypePanelTrading.Text + ": " + m_TPcomboBoxTradingTypePanelTrading.Text;
                }

                // Header for the print window... 
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strHeader);
                // Print uses the grid, the Tag text as the title and the header set just before. A
                // null Tag throws before printing, and the error is logged.
                Print();
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", x.Message, 3);
            }
        }

        /// <summary>
        /// Sets the Floating window state of the window
        /// </summary>        
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking the item saves the current location and clears MdiParent, so the form
                // becomes a top-level window. m_bIsFloatWindow records the floating state before
                // FloatChildWindow is called.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // Saving the location in internal variable(m_pointLastLocation) before set it as Floating window

                    m_pointLastLocation = Location; 
                    MdiParent = null; // Removes the Child Form's association from the Parent Form...
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    
                    // The position saved when floating started is restored before
                    // FloatChildWindow(false) runs.
                    Location = m_pointLastLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }                
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", x.Message, 3);
            }
        }

        /// <summary>
        /// Sets the Title of the window
        /// </summary>        
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the title brings back the control box and takes the caption from Tag.
                // Hiding it clears the caption and the control box. Either change can resize the
                // form, so Size is then reset to m_sizeLastSize, which the context menu records
                // each time it opens.
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    Text = Tag.ToString();
                    m_bIsTitileVisible = true;

                }
                else
                {
                   
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                    
                }
                // Setting the current size, as the Title might resized...
                Size = m_sizeLastSize; 
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", x.Message, 3);
            }
        }

        /// <summary>
        /// Sets the visibility of Header Menu.
        /// </summary>        
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The header panel's visibility and m_bIsHeaderVisible are kept in step for both
                // states of the menu item.
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
                
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", x.Message, 3);
            }
        }

        //Handling Event for Closing a MDI Child Form
        public void CFrmCommodityTopGainers_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shared timer is stopped once this form has closed.
            m_CGlobalTimer.Stop();
        }

        /// <summary>
        /// increase font-size
        /// </summary>        
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Bringing into front, to make the form active
                BringToFront();
                // The cell font size is rounded to an int, and at 20 or below it grows by 2, so 22
                // is the largest size reachable. Example: 9.75 rounds to 10 and becomes 12, while
                // 21 is left unchanged.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // The name and style come from the grid Font, so only the size changes, and
                    // the cells and column headers get the same new font.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Setting the font size in work space variable(m_objVisualSettingWorkSpace)...
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        // The workspace settings are kept in step with the zoom. When no workspace
                        // settings exist yet, the zoom changes only the display.
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }

                }
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", x.Message, 3);
            }

        }

        /// <summary>
        /// decrease font-size
        /// </summary>        
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Bringing into front, to make the form active
                BringToFront();
                // At 10 or above, the rounded size shrinks by 2, so 8 is the smallest size
                // reachable. Example: 9.4 rounds to 9, which is below 10, so nothing changes.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Setting the font size in work space variable(m_objVisualSettingWorkSpace)...
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", x.Message, 3);
            }
        }

        /// <summary>
        /// popup menu
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {           
            // The time-and-sales item is disabled only when the exchange text is exactly "CBOT".
            if (m_TPComboBoxExchange.Text == "CBOT")
            {
                m_ToolStripMenuItemTimeAndSales.Enabled = false;                
            }
            else
            {
                m_ToolStripMenuItemTimeAndSales.Enabled = true;                
            }

            // Setting Export To Exel Privillages
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                // A privilege result of 0 disables export whatever the grid holds. Otherwise
                // export also needs at least one row and more than three columns, and after that
                // it follows the global CUIFunctions.ExportToExcel switch.
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if ((m_dgvGridView.RowCount == 0) || (m_dgvGridView.ColumnCount <= 3))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (CUIFunctions.ExportToExcel)
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            else
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }

            // The size is captured each time the menu opens, so the title toggle chosen from this
            // menu can restore it after the caption changes.
            m_sizeLastSize = Size; // storing Size of the window for toggling the title                       
        }

        /// <summary>
        /// Actions to be done when column width is changed
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Widths are stored by display index, so m_objColumnInfo has to be in display
                // order, which is why ColumnDisplayIndexChanged rebuilds it. An index beyond the
                // stored attributes throws and is only logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;

            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityTopGainers()", x.Message, 3);
            }
        }

        /// <summary>
        /// Bring the window to front on mouse up
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse-up anywhere on the header brings this form in front of the other windows.
            BringToFront();
        }

        /// <summary>
        /// A mouse-up on the instrument-name panel activates the form, as on the header.
        /// </summary>
        private void m_panelINstrumentName_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// A mouse-up on the trading-type panel activates the form, as on the header.
        /// </summary>
        private void m_panelTradingType_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// A mouse-up on the update-time panel activates the form, as on the header.
        /// </summary>
        private void m_panelUpdateTime_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// A mouse-up on the grid activates the form, as on the header.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// Set the Scrollbars of the Datagridview
        /// </summary>
        /// <param name="f_objScrollBar">Value to determine the Scrollbars</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The grid gets the requested scroll bars first. Then every submenu item is
                // unchecked and only the matching one is checked, so the items behave like radio
                // buttons. The loop casts each drop-down item to ToolStripMenuItem, so any other
                // item type throws and is logged.
                m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem MenuScrollBars in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    MenuScrollBars.Checked = false;
                }

                // To set the same scrollbars in the parent window 
                ScrollBars = f_objScrollBar;
                // The form's own ScrollBars is set to the same value. Each of the four enum values
                // has a matching menu item to check.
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
                }
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", x.Message, 3);
            }
        }

        /// <summary>
        /// Event handler for Click event of the m_ToolStripMenuItemScrollBars control
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event handler for Click event of the m_ToolStripMenuItemScrollBarNone control
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            // Each scroll-bar item goes through SetScrollBars, so the grid, the form and the check
            // marks change together.
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// Event handler for Click event of the m_ToolStripMenuItemScrollBarHorizontal control
        /// </summary>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// Event handler for Click event of the m_ToolStripMenuItemScrollBarVertical control
        /// </summary>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// Event handler for Click event of the m_ToolStripMenuItemScrollBarBoth control
        /// </summary>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // FillColumnProfile fills a fresh CUIColumnInfo from the grid's current column
                // layout. The result replaces m_objColumnInfo only if no exception occurs, which
                // keeps the width updates by display index on the right entries.
                CUIColumnInfo uiColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref uiColumnInfo);
                m_objColumnInfo = uiColumnInfo;
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", x.Message, 3);
            }
        }
    }
}
