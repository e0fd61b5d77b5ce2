/*
 * Handles the corporate-information form's option combos, refresh timer, export, print, visual
 * settings, cell painting, window toggles and the view-history check list. The selected tab
 * decides which combo items are loaded, which header text export and print build, and which rows
 * get special painting. Changing either the units or the decimal combo sends a new request, as
 * does each timer tick and each working-results menu choice. The visual-settings dialog hands its
 * result back through a callback, which restyles the grid and stores the fonts and settings that
 * cell painting later reads, so painting relies on that state being set.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace SelveLor
{
    public partial class CFrmCorporateInfo : frmUIBaseAsync
    {
        /// <summary>
        /// Reloads the decimal and units combos for the selected tab. Items are cleared first so
        /// calling this again on a tab switch does not duplicate entries.
        /// </summary>
        private void FillComboBox()
        {
           
            // The company profile tab needs no combo items, so its branch is empty.
            if (m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageCompanyProfile)
            {
            }

            else if (m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageBoardOfDirectors)
            {
                return;
            }
            else if (m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageBalanceSheet)
            {
                // The balance sheet, profit and loss and working results branches build the same
                // lists: decimals "Two" and "Four", units "Crores", "Million" and "Lacs".
                this.m_TPcomboBoxDecimalUpto.Items.Clear();
                this.m_TPcomboBoxUnitsIn.Items.Clear();

                this.m_TPcomboBoxDecimalUpto.Items.Add("Two");
                this.m_TPcomboBoxDecimalUpto.Items.Add("Four");
                this.m_TPcomboBoxUnitsIn.Items.Add("Crores");
                this.m_TPcomboBoxUnitsIn.Items.Add("Million");
                this.m_TPcomboBoxUnitsIn.Items.Add("Lacs");

                // A saved choice is restored by text. With no saved value (null or empty), index 0
                // is selected, so decimals default to "Two" and units to "Crores". Assigning
                // SelectedIndex raises SelectedIndexChanged, so filling the combos can itself send
                // a request through the handlers below.
                if (this.Decimal != "" && this.Decimal != null)
                {
                    m_TPcomboBoxDecimalUpto.Text = this.Decimal;
                }
                else
                {
                    m_TPcomboBoxDecimalUpto.SelectedIndex = 0;
                }

                if (this.Units != "" && this.Units != null)
                {
                    m_TPcomboBoxUnitsIn.Text = this.Units;

                }
                else
                {
                    m_TPcomboBoxUnitsIn.SelectedIndex = 0;
                }

            }
            else if (m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageProfitAndLossAccount)
            {
                this.m_TPcomboBoxDecimalUpto.Items.Clear();
                this.m_TPcomboBoxUnitsIn.Items.Clear();

                this.m_TPcomboBoxDecimalUpto.Items.Add("Two");
                this.m_TPcomboBoxDecimalUpto.Items.Add("Four");
                this.m_TPcomboBoxUnitsIn.Items.Add("Crores");
                this.m_TPcomboBoxUnitsIn.Items.Add("Million");
                this.m_TPcomboBoxUnitsIn.Items.Add("Lacs");

                if (this.Decimal != "" && this.Decimal != null)
                {
                    m_TPcomboBoxDecimalUpto.Text = this.Decimal;
                }
                else
                {
                    m_TPcomboBoxDecimalUpto.SelectedIndex = 0;
                }

                if (this.Units != "" && this.Units != null)
                {
                    m_TPcomboBoxUnitsIn.Text = this.Units;

                }
                else
                {
                    m_TPcomboBoxUnitsIn.SelectedIndex = 0;
                }
            }
            else if (m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageWorkingResults)
            {
                this.m_TPcomboBoxDecimalUpto.Items.Clear();
                this.m_TPcomboBoxUnitsIn.Items.Clear();

                this.m_TPcomboBoxDecimalUpto.Items.Add("Two");
                this.m_TPcomboBoxDecimalUpto.Items.Add("Four");
                this.m_TPcomboBoxUnitsIn.Items.Add("Crores");
                this.m_TPcomboBoxUnitsIn.Items.Add("Million");
                this.m_TPcomboBoxUnitsIn.Items.Add("Lacs");

                if (this.Decimal != "" && this.Decimal != null)
                {
                    m_TPcomboBoxDecimalUpto.Text = this.Decimal;
                }
                else
                {
                    m_TPcomboBoxDecimalUpto.SelectedIndex = 0;
                }

                if (this.Units != "" && this.Units != null)
                {
                    m_TPcomboBoxUnitsIn.Text = this.Units;

                }
                else
                {
                    m_TPcomboBoxUnitsIn.SelectedIndex = 0;
                }

                // Only the working results tab also fills the view-history list, after both option
                // combos hold values.
                FillViewHistoryComboBox();
            }
            else if (m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageShareHoldingPattern)
            {
                // On the shareholding tab only the decimal items are cleared, so the units combo
                // keeps whatever items it already had.
                m_TPcomboBoxDecimalUpto.Items.Clear();
            }
        }

        #region Combobox Event
        /// <summary>
        /// Mirrors the chosen unit into the units label, sends a fresh request when both combos
        /// have text, and records the unit in the filter criteria.
        /// </summary>
        private void m_TPcomboBoxUnitsIn_SelectedIndexChanged(object sender, EventArgs e)
        {

            int nSelectedIndex = m_TPcomboBoxUnitsIn.SelectedIndex;
            // SelectedIndex is -1 right after Items.Clear, so the label is left untouched during a
            // refill.
            if (nSelectedIndex != -1)
            {
                // The label changes only for one of the three known unit names. Any other text
                // leaves the previous label value in place.
                if (this.m_TPcomboBoxUnitsIn.Text == "Crores")
                {

                    this.m_LabelUnitsInValue.Text = m_TPcomboBoxUnitsIn.Text;
                }
                else if (this.m_TPcomboBoxUnitsIn.Text == "Million")
                {
                    this.m_LabelUnitsInValue.Text = m_TPcomboBoxUnitsIn.Text;
                }
                else if (this.m_TPcomboBoxUnitsIn.Text == "Lacs")
                {
                    this.m_LabelUnitsInValue.Text = m_TPcomboBoxUnitsIn.Text;
                }
            }

            // Both combos must hold text before sending. During FillComboBox the decimal combo is
            // set first, so its change event sees empty units text and sends nothing, and only the
            // units selection triggers the send.
            if (this.m_TPcomboBoxUnitsIn.Text != "" && this.m_TPcomboBoxDecimalUpto.Text != "")
            {
                int nSelectedTab = this.m_TabControlCorpInfo.SelectedIndex;

                // Index 4 is the tab that the export and print switches treat as working results.
                // There a request goes out only after a working-results menu item has set
                // m_bIsWorkingResults. Before that, picking options sends nothing.
                if (nSelectedTab == 4)
                {
                    if (m_bIsWorkingResults == true)
                        ProcessRequestSend();
                }
                else
                {
                    ProcessRequestSend();
                }
            }

            // The filter field is updated after the send, not before it.
            this.m_stFilterCriteria.m_strUnits = this.m_TPcomboBoxUnitsIn.Text;
        }

        /// <summary>
        /// Same send rule as the units handler: both combos need text, and on index 4 working
        /// results must already be loaded. The chosen decimal text is then stored in the filter
        /// criteria.
        /// </summary>
        private void m_TPcomboBoxDecimalUpto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_TPcomboBoxUnitsIn.Text != "" && this.m_TPcomboBoxDecimalUpto.Text != "")
            {
                int nSelectedTab = this.m_TabControlCorpInfo.SelectedIndex;

                if (nSelectedTab == 4)
                {
                    if (m_bIsWorkingResults == true)
                        ProcessRequestSend();
                }
                else
                {
                    ProcessRequestSend();
                }
            }

            this.m_stFilterCriteria.m_strDecimal = this.m_TPcomboBoxDecimalUpto.Text;

        }

        private void m_TPcomboBoxViewHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region Timer
        /// <summary>
        /// Each call adds another Tick subscription before starting, so the handler runs once per
        /// subscription on every tick.
        /// </summary>
        private void StartRefreshTimer()
        {
            this.m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            // 90 * 1000 = 90000 milliseconds between refreshes.
            this.m_objRefreshTimer.Interval = Convert.ToInt32(90 * 1000); //ninety seconds
            this.m_objRefreshTimer.Start();

        }

        /// <summary>
        /// Resends the current request on every tick. Any exception is logged by its message and
        /// not rethrown, so one failed refresh does not stop the timer.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                ProcessRequestSend();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCorporateInfo", "m_objRefreshTimer_Tick()", ex.Message, (short)CErrorLog.enErrLevel.ERROR);
            }
        } 
        #endregion

        /// <summary>
        /// Exports the grid through OpenExcelForCsvvString with a title built from the company name
        /// and the selected tab. For example, index 2 with "Two" and "Crores" gives "Corporate
        /// Fundamentals &gt;&gt;Name &gt;&gt;Balance Sheet &gt;&gt;Decimal Upto: Two &gt;&gt;Units:
        /// Crores".
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strHeaderNotes = "";
            string strDecimal = "";
            string strUnit = "";

            string strCompanyName = this.m_LabelCompanyName.Text;

            switch (m_TabControlCorpInfo.SelectedIndex)
            {
                // For the company profile tab both parts are empty, so the header notes come out
                // as a single space.
                case 0:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = strDecimal + " " + strUnit;
                        break;
                    }
                case 1:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = "Board of Directors";
                        break;
                    }
                case 2:
                    {
                        strDecimal = "Decimal Upto: " + this.m_TPcomboBoxDecimalUpto.Text;
                        strUnit = "Units: " + this.m_TPcomboBoxUnitsIn.Text;
                        strHeaderNotes = "Balance Sheet >>" + strDecimal + " >>" + strUnit;
                        break;
                    }

                case 3:
                    {
                        strDecimal = "Decimal Upto: " + this.m_TPcomboBoxDecimalUpto.Text;
                        strUnit = "Units: " + this.m_TPcomboBoxUnitsIn.Text;
                        strHeaderNotes = "Profit and Loss Account >>" + strDecimal + " >>" + strUnit;
                        break;
                    }

                // The working results header starts with the label text, which the two menu items
                // set to the quarterly or full-year caption.
                case 4:
                    {
                        strDecimal = "Decimal Upto: " + this.m_TPcomboBoxDecimalUpto.Text;
                        strUnit = "Units: " + this.m_TPcomboBoxUnitsIn.Text;
                        strHeaderNotes = this.m_LabelWorkingResultsQuterFull.Text + ">>" + strDecimal + " >>" + strUnit;
                        break;
                    }
                case 5:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = "Share Holding Pattern";
                        break;
                    }
                // Only this case clears the footer. Every other case exports with whatever footer
                // text m_strFooterPrintPreviewText last held.
                case 6:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = "Key Financial Ratios";
                        m_strFooterPrintPreviewText = "";
                        break;
                    }
            }
            //To Excel Export
            this.OpenExcelForCsvvString(m_dgvGridView, this, "Corporate Info", "Corporate Fundamentals >>" + strCompanyName + " >>" + strHeaderNotes, m_strFooterPrintPreviewText);
        }

        /// <summary>
        /// Creates Visual Settings Form and Initializes Event
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Opens the modal visual-settings dialog, pre-filled with a snapshot of the current
            // grid and label styles. The callback subscribed here applies the new settings and
            // closes the dialog. Dispose runs after ShowDialog returns, so the dialog object is
            // released whether or not settings were applied.
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(this.FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new TickerPlant_UI.CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Set Visual Settings
        /// </summary>
        /// <param name="f_objVisualSettings">Class with different Color and Fonts mentioned inside</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Set colors of the grid
            this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            // Applies a settings object to the grid and the label text box. Even and odd row back
            // colours map to normal and alternating rows, and both row kinds share one fore
            // colour. The grid background uses the even colour.
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            //Set Fonts

            Font FontGrid = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            // The font is set on the grid itself, not on DefaultCellStyle as the dialog callback
            // does.
            m_dgvGridView.Font = FontGrid;

            // Color.Empty means no label colour was saved, so the CUIConstants defaults are used
            // in its place.
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }

            // A null label font name or a zero size means no label font was saved. The fallback is
            // Tahoma 12 with style value 1, which is FontStyle.Bold.
            if (f_objVisualSettings.m_strLblFontName != null && f_objVisualSettings.m_nLblFontSize != 0)
            {
                Font FontLabel = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_TxtBoxLabel.Font = FontLabel;
            }
            else
            {
                Font FontLabel = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                this.m_TxtBoxLabel.Font = FontLabel;
            }

            // Header colours change only when a saved colour exists. An empty colour keeps the
            // header colours already on the grid.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // The header panel is resized to the text box height, which can change with the new
            // label font.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Fills Visual Setting Class
        /// </summary>
        /// <returns>VisuaSetting Class</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Snapshots the current grid and label look so the dialog opens showing what is on
            // screen. The even colour comes from normal rows and the odd colour from alternating
            // rows, mirroring how SetVisualSetting applies them.
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            objVisualSettingStructure.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSettingStructure.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSettingStructure.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            // The font is read from DefaultCellStyle, which is where the dialog callback writes
            // it.
            objVisualSettingStructure.m_strFontName = this.m_dgvGridView.DefaultCellStyle.Font.Name;
            objVisualSettingStructure.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSettingStructure.m_nFontStyle = this.m_dgvGridView.DefaultCellStyle.Font.Style;
            objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
            objVisualSettingStructure.m_stGridColor = this.m_dgvGridView.GridColor;

            objVisualSettingStructure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSettingStructure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;


            return objVisualSettingStructure;
        }

        /// <summary>
        /// Sets Visual Seetings After selecting new visual setting from the visual setting form. Save the setting in xml if requested
        /// </summary>
        /// <param name="f_objVisualSettings">New Visual setting from delegate</param>
        /// <param name="f_bSave">Request to save this visual setting selections in XML</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Set colors of the grid
            this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            // Unlike SetVisualSetting, every value is applied as given, with no fallback for empty
            // colours or a missing label font.
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            //Set Fonts
            this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            // Column headers get the same font as the cells.
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_strFontNamePainting = "";
            m_nFontSizePainting = 0;
            // The painting font name and size are kept for the "Click Here" text drawn in
            // CellPainting.
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // The settings are stored for later use. CellPainting builds the bold font for flagged
            // rows from this object, so it must be set before those tabs paint.
            m_objVisualSettingWorkSpace = f_objVisualSettings;

            //Close Visual Settings Form
            m_objVisualSettings.Close();

            //Save in XML
            if (f_bSave)
            {
                // Settings are written to XML under the form's Name only when the dialog asked for
                // a save.
                this.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        /// <summary>
        /// Event raised when Print preview button is clicked. Opens Print Preview
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Builds the print-preview title as the form Tag, then " >> ", then the tab's header
            // notes, and passes the footer to SetPrinterParameters. Tag must be non-null here
            // because ToString is called on it.
            string strHeaderNotes = "";
            string strDecimal = "";
            string strUnit = "";

            string strCompanyName = this.m_LabelCompanyName.Text;

            switch (m_TabControlCorpInfo.SelectedIndex)
            {
                case 0:
                    {
                        strDecimal = "";
                        strUnit = "";
                        // For the company profile tab the notes are a single space, so the title
                        // ends in " >>  ".
                        strHeaderNotes = strDecimal + " " + strUnit;
                        m_strFooterPrintPreviewText = "";
                        break;
                    }
                case 1:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = "Board of Directors";
                        m_strFooterPrintPreviewText = "";
                        break;
                    }
                case 2:
                    {
                        strDecimal = "Decimal Upto: " + this.m_TPcomboBoxDecimalUpto.Text;
                        strUnit = "Units: " + this.m_TPcomboBoxUnitsIn.Text;
                        strHeaderNotes = "Balance Sheet >>" + strDecimal + " >>" + strUnit;
                        m_strFooterPrintPreviewText = "";
                        break;
                    }

                case 3:
                    {
                        strDecimal = "Decimal Upto: " + this.m_TPcomboBoxDecimalUpto.Text;
                        strUnit = "Units: " + this.m_TPcomboBoxUnitsIn.Text;
                        strHeaderNotes = "Profit and Loss >>" + strDecimal + " >>" + strUnit;
                        m_strFooterPrintPreviewText = "";
                        break;
                    }

                case 4:
                    {
                        strDecimal = "Decimal Upto: " + this.m_TPcomboBoxDecimalUpto.Text;
                        strUnit = "Units: " + this.m_TPcomboBoxUnitsIn.Text;
                        strHeaderNotes = this.m_LabelWorkingResultsQuterFull.Text + ">>" + strDecimal + " >>" + strUnit;
                        m_strFooterPrintPreviewText = "";
                        break;
                    }
                // Index 5 leaves the footer unchanged, so the preview uses whatever footer text
                // was last set. Every other case clears it.
                case 5:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = "Share Holding Pattern";
                        break;
                    }
                case 6:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = "Key Financial Ratio";
                        m_strFooterPrintPreviewText = "";
                        break;
                    }
            }

            string strTitle = (this.Tag.ToString() + " >> " + strHeaderNotes);
            this.SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), strTitle, m_strFooterPrintPreviewText);
            this.PrintPreview();
        }

        /// <summary>
        /// Event raised when Print button is clicked. Opens Print Dialog
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            // Same titles as print preview, except that no footer is passed to
            // SetPrinterParameters and Print runs in place of PrintPreview. The company name read
            // here is not used in the title.
            string strHeaderNotes = "";
            string strDecimal = "";
            string strUnit = "";

            string strCompanyName = this.m_LabelCompanyName.Text;

            switch (m_TabControlCorpInfo.SelectedIndex)
            {
                case 0:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = strDecimal + " " + strUnit;
                        break;
                    }
                case 1:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = "Board of Directors";
                        break;
                    }
                case 2:
                    {
                        strDecimal = "Decimal Upto: " + this.m_TPcomboBoxDecimalUpto.Text;
                        strUnit = "Units: " + this.m_TPcomboBoxUnitsIn.Text;
                        strHeaderNotes = "Balance Sheet >>" + strDecimal + " >>" + strUnit;
                        break;
                    }

                case 3:
                    {
                        strDecimal = "Decimal Upto: " + this.m_TPcomboBoxDecimalUpto.Text;
                        strUnit = "Units: " + this.m_TPcomboBoxUnitsIn.Text;
                        strHeaderNotes = "Profit and Loss >>" + strDecimal + " >>" + strUnit;
                        break;
                    }

                case 4:
                    {
                        strDecimal = "Decimal Upto: " + this.m_TPcomboBoxDecimalUpto.Text;
                        strUnit = "Units: " + this.m_TPcomboBoxUnitsIn.Text;
                        strHeaderNotes = this.m_LabelWorkingResultsQuterFull.Text + ">>" + strDecimal + " >>" + strUnit;
                        break;
                    }
                case 5:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = "Share Holding Pattern";
                        break;
                    }
                case 6:
                    {
                        strDecimal = "";
                        strUnit = "";
                        strHeaderNotes = "Key Financial Ratio";
                        break;
                    }
            }

            string strTitle = (this.Tag.ToString() + " >> " + strHeaderNotes);
            this.SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), strTitle);
            this.Print();
        }
        

        /// <summary>
        /// Event raised when grid is painted.Used to paint
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the column header row, which keeps default painting.
            if (e.RowIndex == -1)
                return;

            #region Painting logic for Balance Sheet,Profit and Loss Tabs
            // On the five data tabs, a row whose "xBold" cell reads "True" gets a bold
            // "Particular" cell. Each row therefore needs a non-null xBold value, or ToString
            // throws.
            if (this.m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageBalanceSheet ||
                this.m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageProfitAndLossAccount ||
                this.m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageWorkingResults ||
                this.m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageShareHoldingPattern ||
                this.m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageRatioAnalysis)
            {
                
                if (m_dgvGridView.Rows[e.RowIndex].Cells["xBold"].Value.ToString() == "True")
                {
                    // Bold is added only when the stored style's name lacks "Bold". For example,
                    // Italic (2) becomes Italic | Bold (3), while Bold | Italic is kept as it is.
                    // The font comes from m_objVisualSettingWorkSpace, so that object must already
                    // be assigned.
                    m_dgvGridView.Rows[e.RowIndex].Cells["Particular"].Style.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, (FontStyle)(Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Bold") == true ? (int)m_objVisualSettingWorkSpace.m_nFontStyle : (int)m_objVisualSettingWorkSpace.m_nFontStyle | (int)FontStyle.Bold));
                }


            }
           


            #endregion
           
            #region Painting logic for Shape Holding Pattern And Working Results Fiveth Tab Pages
            if (this.m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageShareHoldingPattern ||
                this.m_TabControlCorpInfo.SelectedTab == (TabPage)m_TabPageWorkingResults)
            {
                // On the shareholding and working results tabs, the "Foot Notes" row shows a
                // "Click Here" prompt in every column except "Particular" and those whose names
                // start with "%Var".
                if (m_dgvGridView.Rows[e.RowIndex].Cells["particular"].Value.ToString() == "Foot Notes")
                {
                    if (!this.m_dgvGridView.Columns[e.ColumnIndex].Name.ToString().StartsWith("%Var"))
                    {
                        if (m_dgvGridView.Columns[e.ColumnIndex].Name != "Particular")
                        {
                            // The cell's default content is painted first, so the red text
                            // overlays it.
                            e.Paint(e.ClipBounds, e.PaintParts);

                            Rectangle CellBound = e.CellBounds;
                            // The text is clipped to a 100 by 15 box at the cell's top-left
                            // corner, whatever the cell size.
                            CellBound.Width = 100;
                            CellBound.Height = 15;

                            using (Brush brush1 = new SolidBrush(Color.Red))
                            using (Font fontPainting = new Font(m_strFontNamePainting, m_nFontSizePainting))
                            {
                                e.Graphics.DrawString("Click Here", fontPainting, brush1, CellBound);
                            }

                            // Handled stops the grid from painting the cell again over the drawn
                            // text.
                            e.Handled = true;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Event raised Whwn Float Child Window is clicked. Drawn out as a Form
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // The docked location is saved before the form leaves its MDI parent. Unchecking
            // restores that location before FloatChildWindow(false) runs, and the float flag
            // follows the menu state.
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                this.m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                this.Location = m_objDockLocation;
                this.m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // A visible title shows the form Tag as the caption, together with the control box.
            // Hiding it clears both.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                this.m_bIsTitileVisible = false;
            }
            // The size is reset to the stored title size after either change, so the caption
            // toggle does not leave the window resized.
            this.Size = this.m_objWindowTitleSize;
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the header panel and records the state in m_bIsHeaderVisible.
            if (m_ToolStripMenuItemHeader.Checked)
            {
                this.m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                this.m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        public void CFrmCorporateInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The refresh timer is stopped when the form closes so no more ticks send requests.
            m_objRefreshTimer.Stop();
        }

        private void m_TPcomboBoxViewHistory_SelectedIndexChanged_1(object sender, EventArgs e)
        {
         
        }

        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            // Loads quarterly working results. The menu text is recorded, the flag that lets combo
            // changes on index 4 resend is set, both lists are cleared, and the view history is
            // marked to be refilled.
            this.m_strContextMenuText = this.toolStripMenuItem1.Text;

            m_bIsWorkingResults = true;
            m_ArrayList.Clear();
            m_ArrayListCheck.Clear();

            m_boolFillViewHistory = true;

            m_LabelWorkingResultsQuterFull.Text = "Working Results - Quarterly";

            int nSelectedIndex = m_TabControlCorpInfo.SelectedIndex;

            // The hidden text box holds the company's code; before a company is chosen it is
            // empty and nothing is sent.
            int nFTCode;
            if (!Int32.TryParse(m_TxtBoxHiddenFTCode.Text.ToString(), out nFTCode))
                return;
            tagInfoFeedRequestStructure stRequest = new tagInfoFeedRequestStructure();
            // The request is built for the quarterly message code and the parsed company code,
            // kept in m_stRequestStructure, and sent through ProcessWebRequest.
            this.FormAndProcessRequest(Convert.ToInt16((WebServiceConstant.MsgCode.CORPO_WORK_RESULT_QUATERLY)), ref stRequest, null, nFTCode);

            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure = stRequest;

            ProcessWebRequest(this, stRequest);
        }

        private void toolStripMenuItem2_Click_1(object sender, EventArgs e)
        {
            // Full-year counterpart of the quarterly handler. It sets the same state but uses the
            // annual message code and the "FullYear" caption. It also returns without sending when
            // the hidden code does not parse as an integer.
            this.m_strContextMenuText = this.toolStripMenuItem2.Text;

            m_bIsWorkingResults = true;
            m_ArrayList.Clear();
            m_ArrayListCheck.Clear();
            m_boolFillViewHistory = true;

            m_LabelWorkingResultsQuterFull.Text = "Working Results - FullYear";
            int nSelectedIndex = m_TabControlCorpInfo.SelectedIndex;

            int nFTCode;
            if (!Int32.TryParse(m_TxtBoxHiddenFTCode.Text.ToString(), out nFTCode))
                return;
            tagInfoFeedRequestStructure stRequest = new tagInfoFeedRequestStructure();
            this.FormAndProcessRequest(Convert.ToInt16((WebServiceConstant.MsgCode.CORPO_WORK_RESULT_ANNUAL)), ref stRequest, null, nFTCode);

            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure = stRequest;

            ProcessWebRequest(this, stRequest);
        }

        /// <summary>
        /// check state changed event of the view history combo.
        /// </summary>
        private void m_TPcomboBoxViewHistory_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            // Keeps the "Select All" entry at index 0 in step with the other entries, and keeps
            // m_ArrayListCheck holding the checked items' tags.
            if (sender != null)
            {
                // The handler unsubscribes while it calls SetItemChecked, which would otherwise
                // raise ItemCheck again and re-enter this code. It subscribes again at the end.
                m_TPcomboBoxViewHistory.ItemCheck -= new ItemCheckEventHandler(m_TPcomboBoxViewHistory_CheckStateChanged);

                CheckedListBox oCombo = (CheckedListBox)sender;

                if (oCombo.SelectedItem != null)
                {
                    // The tag recorded is the one on the list's selected item, which is taken to
                    // be the item being checked.
                    CTPCheckComboBoxItemMVT item = (CTPCheckComboBoxItemMVT)oCombo.SelectedItem;
                    switch (e.NewValue)
                    {
                        case CheckState.Checked:
                            if (e.Index == 0)
                            {
                                // Checking "Select All" rebuilds the tag list from CheckedItems
                                // after the select-all call, rather than adding tags one by one.
                                m_TPcomboBoxViewHistory.selectAllItems();                              

                                m_ArrayListCheck.Clear();

                                foreach (CTPCheckComboBoxItemMVT item1 in m_TPcomboBoxViewHistory.CheckedItems)
                                {
                                    m_ArrayListCheck.Add(item1.Tag);
                                }
                                
                            }
                            else
                            {
                                m_TPcomboBoxViewHistory.SetItemChecked(e.Index, true);
                                m_ArrayListCheck.Add(item.Tag);

                                // Once every real entry is checked, "Select All" is checked too
                                // and its marker is added. For example, with "Select All" plus
                                // three entries, the third check makes 4 - 1 == 3.
                                if ((m_TPcomboBoxViewHistory.Items.Count - 1) == m_TPcomboBoxViewHistory.CheckedItems.Count)
                                {
                                    m_TPcomboBoxViewHistory.SetItemChecked(0, true);                                    
                                    m_ArrayListCheck.Add("Select All");
                                }

                            }
                            break;

                        case CheckState.Unchecked:
                            if (e.Index == 0)
                            {
                                // Unchecking "Select All" clears every selection and empties the
                                // tag list.
                                m_TPcomboBoxViewHistory.ClearSelection();
                                
                                m_ArrayListCheck.Clear();
                            }
                            else
                            {
                                m_TPcomboBoxViewHistory.SetItemChecked(e.Index, false);
                                
                                // Unchecking one entry removes its tag and the "Select All"
                                // marker, and unchecks index 0, since not every entry is checked
                                // any more.
                                m_ArrayListCheck.Remove(item.Tag);
                                m_ArrayListCheck.Remove("Select All");

                                m_TPcomboBoxViewHistory.SetItemChecked(0, false);
                            }
                            break;
                    }
                }
               
                m_TPcomboBoxViewHistory.ItemCheck += new ItemCheckEventHandler(m_TPcomboBoxViewHistory_CheckStateChanged);
            }
        }

    }
}
