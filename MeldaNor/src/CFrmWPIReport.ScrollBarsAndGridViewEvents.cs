/*
 * Handles the events of the economic report form: which context-menu commands are usable, column
 * profiles that follow the user's column resizing and reordering, one shared scroll-bar mode, the
 * editable heading box and per-report cell styling in the main grid. The report is identified by
 * exact, case-sensitive string comparisons against m_strReportType, m_strReportTitle and combo-box
 * text, so a literal that differs by one character simply makes its branch unreachable. The
 * menu-state logic runs both when the context menu opens and on a right mouse press in the main
 * grid, before the clicked cell is selected. SetScrollBars sets m_bFlag, which the mouse-up
 * handlers read before bringing the form to front. Handler failures are written to CErrorLog with
 * MSG_CLOSE and are not rethrown.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.ComponentModel;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Works out afresh, each time the menu opens, which of Chart, Export to Excel, Print and
        /// Print Preview are enabled. Chart and Export start enabled, and every later step only
        /// switches them off, so no branch can undo an earlier refusal. Export is refused first
        /// when the privilege check for economic-data export returns 0. After that it also needs
        /// the grid or grids belonging to the current report to hold data, and
        /// CUIFunctions.ExportToExcel to be true.
        /// </summary>
        void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Stores the form's current size in m_objWindowTitleSize; the same assignment is made
            // again as the method's last step.
            m_objWindowTitleSize = this.Size;
            this.m_ToolStripMenuItemChart.Enabled = true;
            this.m_ToolStripMenuItemExportExcel.Enabled = true;
            // A return value of 0 disables export; any other value leaves it enabled at this
            // point.
            if (CUIFunctions.IsUserPrivilegesAllowed(
                (int)CCommonConstants.CompModulesForInitials.ECO,
                (int)CCommonConstants.UTEcoPriv.PriEcoDataExportExcelComm) == 0)
                this.m_ToolStripMenuItemExportExcel.Enabled = false;

            // Print and Print Preview are offered only for these five report types, matched on
            // m_strReportType; every other type gets both disabled. This test uses
            // m_strReportType, while the column handlers below match on m_strReportTitle.
            if (m_strReportType == "Wholesale Price Index (WPI) - Monthly" || m_strReportType == "Wholesale Price Index (WPI) - Yearly" || m_strReportType == "India GSM Cell Subscribers" || m_strReportType == "Foreign Direct Investment(FDI) - Monthly" || m_strReportType == "Passengers Carried by Airlines on Domestic Route")
            {
                this.m_ToolStripMenuItemPrint.Enabled = true;
                this.m_ToolStripMenuItemPrintPreview.Enabled = true;
            }
            else
            {
                this.m_ToolStripMenuItemPrint.Enabled = false;
                this.m_ToolStripMenuItemPrintPreview.Enabled = false;
            }

            // From here on, the report chosen in the combo box decides which grid counts as the
            // data source for export and how many columns it needs before it counts as filled.
            if (this.m_TPComboBoxReportType.Text == "Reserve Bank of India(RBI)")
            {
                // External Commercial Borrowings is shown in m_dgvGridViewTDLI, which needs at
                // least one row and one column. This sub-report also always loses Chart, Print and
                // Print Preview, overriding the print decision made above.
                if (m_TPComboBoxRBICurrencyRates1.Text == "External Commercial Borrowings")
                {
                    if (this.m_dgvGridViewTDLI.RowCount == 0 || this.m_dgvGridViewTDLI.ColumnCount == 0)
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        // The true branch is empty, so export keeps its current state; only a
                        // false ExportToExcel switches it off. The same pattern repeats in every
                        // branch below.
                        if (CUIFunctions.ExportToExcel)
                        {
                        }
                        else
                        {
                            this.m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                    this.m_ToolStripMenuItemChart.Enabled = false;
                    this.m_ToolStripMenuItemPrint.Enabled = false;
                    this.m_ToolStripMenuItemPrintPreview.Enabled = false;
                }

                else if (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" && m_strSubReport == "Monthly")
                {
                    // The monthly 36-currency view uses two grids, and export is refused only when
                    // both are empty. For example, an empty TDLI grid next to an NSA grid with 12
                    // rows and 3 columns keeps export enabled.
                    if ((this.m_dgvGridViewTDLI.RowCount == 0 || this.m_dgvGridViewTDLI.ColumnCount == 0) && (this.m_dgvGridViewNSA.RowCount == 0 || this.m_dgvGridViewNSA.ColumnCount == 0))
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        {
                        }
                        else
                        {
                            this.m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
                else if (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" && m_strSubReport == "Yearly")
                {
                    // The yearly 36-currency view uses m_dgvGridViewTDLI alone, and any row and
                    // column count above zero is enough.
                    if (this.m_dgvGridViewTDLI.RowCount == 0 || this.m_dgvGridViewTDLI.ColumnCount == 0)
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        {
                        }
                        else
                        {
                            this.m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
                else if (m_strCurrencyRateRBI == "REER & NEER – 6 Currency based")
                {
                    // The 6-currency view is checked against m_dgvGridViewTDLI alone, with the
                    // same rule as the yearly 36-currency view.
                    if (this.m_dgvGridViewTDLI.RowCount == 0 || this.m_dgvGridViewTDLI.ColumnCount == 0)
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        {
                        }
                        else
                        {
                            this.m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Other RBI sub-reports use the main grid, which counts as empty unless it has
                    // more than two columns. A grid with 50 rows but only 2 columns therefore
                    // still disables export.
                    if (this.m_dgvGridView.RowCount == 0 || this.m_dgvGridView.ColumnCount <= 2)
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        {
                        }
                        else
                        {
                            this.m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
            }
            else if (this.m_TPComboBoxReportType.Text == "Foreign Tourist Arrivals & Earnings")
            {
                // Foreign tourist arrivals need only one row and one column in m_dgvGridViewTDLI.
                if (this.m_dgvGridViewTDLI.RowCount == 0 || this.m_dgvGridViewTDLI.ColumnCount == 0)
                {
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                    }
                    else
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            else if (this.m_TPComboBoxReportType.Text == "Wholesale Price Index (WPI) - Monthly" || this.m_TPComboBoxReportType.Text == "Wholesale Price Index (WPI) - Yearly")
            {
                // The WPI reports need more than six columns in the main grid. With 6 or fewer
                // columns, export is disabled however many rows are present.
                if (this.m_dgvGridView.RowCount == 0 || this.m_dgvGridView.ColumnCount <= 6)
                {
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                    }
                    else
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            else if (this.m_TPComboBoxReportType.Text == "Consumer Price Index(CPI)" || (this.m_TPComboBoxReportType.Text == "India's Index of Industrial Production(IIP)" && this.m_TPComboBoxTypeForIIP.Text == "Monthly") ||
                    (this.m_TPComboBoxReportType.Text == "IIP Core Industry Output" && this.m_TPComboBoxTypeForIIP.Text == "Monthly"))
            {
                // CPI and the monthly IIP variants spread their data over four CPI grids, and
                // export is refused only when all four are empty or have six or fewer columns. One
                // grid with 7 columns and a single row keeps it enabled.
                if ((this.m_dgvCPIFirstGridView.RowCount == 0 || this.m_dgvCPIFirstGridView.ColumnCount <= 6) && (this.m_dgvCPISecondGridView.RowCount == 0 || this.m_dgvCPISecondGridView.ColumnCount <= 6)
                    && (this.m_dgvCPIThirdGridView.RowCount == 0 || this.m_dgvCPIThirdGridView.ColumnCount <= 6) && (this.m_dgvCPIFourthGridView.RowCount == 0 || this.m_dgvCPIFourthGridView.ColumnCount <= 6))
                {
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                    }
                    else
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            else if (this.m_TPComboBoxReportType.Text == "Indian Foreign Merchandise Trade" || this.m_TPComboBoxReportType.Text == "Indian government's finances"
                        || (this.m_strReportType == "Gross Domestic Products(GDP)") || (this.m_TPComboBoxReportType.Text == "India's Index of Industrial Production(IIP)" && this.m_TPComboBoxTypeForIIP.Text == "Yearly")
                         || (this.m_TPComboBoxReportType.Text == "IIP Core Industry Output" && this.m_TPComboBoxTypeForIIP.Text == "Yearly"))
            {
                // Trade, government finances, GDP and the yearly IIP variants use the TDLI and NSA
                // grids with the same more-than-six-columns threshold, and one qualifying grid is
                // enough. GDP is matched on m_strReportType rather than the combo-box text.
                if ((this.m_dgvGridViewTDLI.RowCount == 0 || this.m_dgvGridViewTDLI.ColumnCount <= 6) && (this.m_dgvGridViewNSA.RowCount == 0 || this.m_dgvGridViewNSA.ColumnCount <= 6))
                {
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                    }
                    else
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }

            else if (this.m_TPComboBoxReportType.Text == "Import of Edible Oils - SEA" || this.m_TPComboBoxReportType.Text == "Export of Oilmeals - SEA" || this.m_TPComboBoxReportType.Text == "Foreign Direct Investment(FDI) - Yearly")
            {
                // These three reports lose only Chart. Export keeps the state the privilege check
                // gave it, and Print keeps the state set from the report type.
                this.m_ToolStripMenuItemChart.Enabled = false;
            }
            m_objWindowTitleSize = this.Size;

        }
        /// <summary>
        /// Copies a column's new width into the column profile of the current report, using the
        /// column's DisplayIndex as the position in m_objColumnAttr rather than its index in the
        /// Columns collection. Four profiles exist: a shared default for the five list-style
        /// reports, and one each for GDP, government finances and RBI. Any other title leaves every
        /// profile unchanged.
        /// </summary>
        void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (m_strReportTitle == "Wholesale Price Index (WPI) - Monthly" || m_strReportTitle == "Wholesale Price Index (WPI) - Yearly" || m_strReportTitle == "India GSM Cell Subscribers" || m_strReportTitle == "Passengers Carried by Airlines on Domestic Route In India" || m_strReportTitle == "Foreign Direct Investment(FDI) - Monthly")
                {
                    m_objColumnInfoDefault.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportTitle == "Gross Domestic Products(GDP)")
                {
                    m_objColumnInfoDefaultGDP.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportTitle == "Indian government's finances")
                {
                    m_objColumnInfoDefaultGOI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportTitle == "Reserve Bank of India(RBI)")
                {
                    m_objColumnInfoDefaultRBI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }

            }
            catch (Exception objCUIException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", objCUIException.Message, (short)CCommonConstants.MessageType.MSG_CLOSE);
            }
        }
        /// <summary>
        /// Brings the form to front when the mouse is released over the header, but only once
        /// m_bFlag is true; SetScrollBars sets that flag.
        /// </summary>
        void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bFlag)
            {
                this.BringToFront();
            }
        }

        /// <summary>
        /// Does the same as the header handler for mouse releases over the main grid.
        /// </summary>
        void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bFlag)
            {
                this.BringToFront();
            }
        }
        /// <summary>
        /// Applies one scroll-bar mode to all seven grids, so whichever grid the current report
        /// shows uses it. It then records the mode on the form and makes the Scroll Bars submenu
        /// behave like a radio group, with exactly one item checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                m_dgvGridViewTDLI.ScrollBars = f_objScrollBar;
                m_dgvGridViewNSA.ScrollBars = f_objScrollBar;
                m_dgvCPIFirstGridView.ScrollBars = f_objScrollBar;
                m_dgvCPISecondGridView.ScrollBars = f_objScrollBar;
                m_dgvCPIThirdGridView.ScrollBars = f_objScrollBar;
                m_dgvCPIFourthGridView.ScrollBars = f_objScrollBar;

                // Clears every check before the switch marks the one matching item. The foreach
                // casts each drop-down entry to ToolStripMenuItem, so that submenu may only
                // contain menu items; any other entry type would throw an exception here.
                foreach (ToolStripMenuItem item in this.m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;// Update value for Form only
                // A value outside these four cases leaves every item unchecked, though the grids
                // and the form still receive it.
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }

                // Records that a scroll-bar choice has been made; from then on the mouse-up
                // handlers bring the form to front.
                m_bFlag = true;
            }
            catch (Exception objCUIException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", objCUIException.Message, (short)CCommonConstants.MessageType.MSG_CLOSE);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each scroll-bar menu item only passes its mode to SetScrollBars, which keeps the grids,
        /// the form and the check marks in step.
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

        /// <summary>
        /// After a column of the main grid is dragged to a new position, rebuilds the current
        /// report's profile from the grid. The stored profile is first assigned to m_objColumnInfo.
        /// FillColumnProfile then fills a fresh CUIColumnInfo, and only after it returns does that
        /// new object replace the stored profile. The four title tests are separate ifs, but since
        /// the titles are distinct literals at most one of them runs.
        /// </summary>
        void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // A new object is created on each event, so the stored profile is replaced as a
                // whole instead of being edited in place.
                CUIColumnInfo objColumnInfoLocal = new CUIColumnInfo();
                if (m_strReportTitle == "Wholesale Price Index (WPI) - Monthly" || m_strReportTitle == "Wholesale Price Index (WPI) - Yearly" || m_strReportTitle == "India GSM Cell Subscribers" || m_strReportTitle == "Foreign Direct Investment(FDI) - Monthly" || m_strReportTitle == "Passengers Carried by Airlines on Domestic Route In India")
                {
                    this.m_objColumnInfo = m_objColumnInfoDefault;
                    this.FillColumnProfile(m_dgvGridView, ref objColumnInfoLocal);
                    m_objColumnInfoDefault = objColumnInfoLocal;
                }
                if (m_strReportTitle == "Gross Domestic Products(GDP)")
                {
                    this.m_objColumnInfo = m_objColumnInfoDefaultGDP;
                    this.FillColumnProfile(m_dgvGridView, ref objColumnInfoLocal);
                    m_objColumnInfoDefaultGDP = objColumnInfoLocal;
                }
                if (m_strReportTitle == "Indian government's finances")
                {
                    this.m_objColumnInfo = m_objColumnInfoDefaultGOI;
                    this.FillColumnProfile(m_dgvGridView, ref objColumnInfoLocal);
                    m_objColumnInfoDefaultGOI = objColumnInfoLocal;
                }
                if (m_strReportTitle == "Reserve Bank of India(RBI)")
                {
                    this.m_objColumnInfo = m_objColumnInfoDefaultRBI;
                    this.FillColumnProfile(m_dgvGridView, ref objColumnInfoLocal);
                    m_objColumnInfoDefaultRBI = objColumnInfoLocal;
                }
            }
            catch (Exception objCUIException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", objCUIException.Message, (short)CCommonConstants.MessageType.MSG_CLOSE);
            }
        }
        /// <summary>
        /// Puts back the workspace label colours from m_objVisualSettingWorkSpace, undoing the menu
        /// colours applied when the box was clicked.
        /// </summary>
        void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objCUIException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", objCUIException.Message, (short)CCommonConstants.MessageType.MSG_CLOSE);
            }
        }

        /// <summary>
        /// If the trimmed text is still the placeholder heading, all of it is selected so that
        /// typing replaces it. The system menu colours then show that the box is being edited,
        /// until LostFocus restores the workspace colours.
        /// </summary>
        void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) this.m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }
        /// <summary>
        /// Keeps m_strLabel equal to the box text on every change, including when KeyDown clears
        /// the placeholder.
        /// </summary>
        void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = this.m_TxtBoxLabel.Text;
        }
        /// <summary>
        /// Return moves focus to the body panel, which takes focus away from the box and so ends
        /// editing. Any other key clears an untrimmed placeholder first, so the typed character
        /// lands in an empty box.
        /// </summary>
        void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.m_PanelBody.Focus();
            }
            else
                if (this.m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) this.m_TxtBoxLabel.Text = "";
        }
        /// <summary>
        /// The label panel's visibility and m_bIsLabelVisible both follow the menu item's check
        /// state, so the two never differ after this runs.
        /// </summary>
        void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
            {
                this.m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                this.m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }
        /// <summary>
        /// A right press first runs the menu-state logic directly, passing null for sender and
        /// args, neither of which that method reads. It then selects the cell under the pointer. A
        /// press on a header or on empty space gives a negative row or column index, and nothing is
        /// selected.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo objHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    if (objHitTestInfo.RowIndex < 0 || objHitTestInfo.ColumnIndex < 0)
                    {

                    }
                    else
                        m_dgvGridView[objHitTestInfo.ColumnIndex, objHitTestInfo.RowIndex].Selected = true;
                }

            }
            catch (Exception objCUIException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", objCUIException.Message, (short)CCommonConstants.MessageType.MSG_CLOSE);
            }
        }

        /// <summary>
        /// Runs on every cell paint, including header cells, where RowIndex is -1, and restyles the
        /// main grid according to the report type. The style in 'style' is the grid's font style
        /// plus Underline and goes to value cells. FontStyle1 is the grid's own style and goes to
        /// the headers of those columns.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                FontStyle style,FontStyle1;

                style = m_dgvGridView.Font.Style;

                // This tests the enum's text form. For a Bold grid font, "Bold" does not contain
                // "Underline", so style becomes Bold, Underline.
                if (!Convert.ToString(style).Contains("Underline"))
                {
                    style = m_dgvGridView.Font.Style | FontStyle.Underline;
                }

                FontStyle1 = m_dgvGridView.Font.Style;
                if (!Convert.ToString(FontStyle1).Contains("Regular"))
                {
                    FontStyle1 = m_dgvGridView.Font.Style;
                }

                // The value 0 means the size has not been captured yet; once it is non-zero, every
                // later paint reuses it for the header and value fonts.
                if (m_nFontSizePainting == 0)
                {
                    m_nFontSizePainting = m_dgvGridView.Font.Size;
                }

                // For WPI monthly, each of the three value columns that exists gets a header font
                // in the grid style and underlined cells. The Contains checks skip columns missing
                // from the current data, because indexing by a missing name would fail.
                if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                {
                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                    {

                        m_dgvGridView.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                    if (m_dgvGridView.Columns.Contains("%ChngM"))
                    {

                        m_dgvGridView.Columns["%ChngM"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["%ChngM"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                    if (m_dgvGridView.Columns.Contains("nPercentChange"))
                    {

                        m_dgvGridView.Columns["nPercentChange"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["nPercentChange"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                }
                else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                {
                    // The yearly WPI report styles only the one-year-before percentage column.
                    if (m_dgvGridView.Columns.Contains("OneYrBeforePerChg"))
                    {

                        m_dgvGridView.Columns["OneYrBeforePerChg"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["OneYrBeforePerChg"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                }
                else if (m_strReportType == "India GSM Cell Subscribers")
                {
                    // GSM subscribers style the same three value columns as WPI monthly.
                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                    {

                        m_dgvGridView.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                    if (m_dgvGridView.Columns.Contains("%ChngM"))
                    {

                        m_dgvGridView.Columns["%ChngM"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["%ChngM"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                    if (m_dgvGridView.Columns.Contains("nPercentChange"))
                    {

                        m_dgvGridView.Columns["nPercentChange"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["nPercentChange"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                }
                else if (m_strReportType == "Passengers Carried by Airlines on Domestic Route")
                {
                    // Header cells are skipped. A row whose sDescription in the first DataSet
                    // table is "Total" gets light blue bold text, sized from m_nCurrentFont or
                    // from the grid font when m_nCurrentFont is 0. Grid row indexes are used
                    // directly as table row indexes, so the grid rows must match the table rows in
                    // the same order.
                    if (e.RowIndex != -1)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sDescription"]) == "Total")
                            {
                                m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.FontFamily, (m_nCurrentFont == 0 ? m_dgvGridView.Font.Size : m_nCurrentFont), m_dgvGridView.Font.Style | System.Drawing.FontStyle.Bold);
                            }
                        }
                        // When the painted cell's own table value is "Total" and that row's
                        // sDescription is also "Total", the row's three value columns get a bold
                        // underlined font. A font error on one cell is swallowed, so the remaining
                        // columns are still styled.
                        if (e.ColumnIndex >= 0 && m_objDataSet.Tables[0].Rows[e.RowIndex][e.ColumnIndex].ToString() == "Total")
                        {
                            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sDescription"]) == "Total")
                                    {
                                        for (int j = 0; j < m_dgvGridView.Columns.Count; j++)
                                        {
                                            if (m_dgvGridView.Columns[j].Name == "nIndexValue" || m_dgvGridView.Columns[j].Name == "nPercentChange" || m_dgvGridView.Columns[j].Name == "%ChngM")
                                            {
                                                try
                                                {
                                                    m_dgvGridView.Rows[e.RowIndex].Cells[j].Style.Font = new System.Drawing.Font(this.m_dgvGridView.Font.FontFamily.Name, (m_nCurrentFont == 0 ? m_dgvGridView.Font.Size : m_nCurrentFont), style | System.Drawing.FontStyle.Bold);
                                                }
                                                catch (Exception)
                                                {
                                                }


                                            }
                                        }

                                    }
                                }
                            }

                        }
                    }

                    // After the row styling, the value columns get the same header and cell fonts
                    // as for WPI.
                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                    {

                        m_dgvGridView.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                    if (m_dgvGridView.Columns.Contains("%ChngM"))
                    {

                        m_dgvGridView.Columns["%ChngM"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["%ChngM"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                    if (m_dgvGridView.Columns.Contains("nPercentChange"))
                    {

                        m_dgvGridView.Columns["nPercentChange"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, FontStyle1);
                        m_dgvGridView.Columns["nPercentChange"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                    }
                }
                else if (m_strReportType == "Foreign Direct Investment(FDI) - Monthly")
                {
                    // FDI monthly marks "Total" months in light blue bold, as the airline report
                    // does, but first checks that the DataSet has at least one table.
                    if (e.RowIndex != -1)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sMonth"))
                            {
                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sMonth"]) == "Total")
                                {
                                    m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                    m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.FontFamily, (m_nCurrentFont == 0 ? m_dgvGridView.Font.Size : m_nCurrentFont), m_dgvGridView.Font.Style | System.Drawing.FontStyle.Bold);
                                }
                            }
                        }
                        // The fifth table holds the latest financial month in its first row. Only
                        // the grid row whose sMonth matches it gets underlined fonts, and only in
                        // its three current-year cells, not in whole columns.
                        if (m_objDataSet.Tables.Count > 4)
                        {
                            if (m_objDataSet.Tables[4].Columns.Contains("sMaxMonth"))
                            {
                                string strFinancialMonth = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sMaxMonth"]);
                                if (Convert.ToString(m_dgvGridView.Rows[e.RowIndex].Cells["sMonth"].Value) == strFinancialMonth)
                                {
                                    m_dgvGridView.Rows[e.RowIndex].Cells["nCurrentYear"].Style.Font = new Font(this.m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                                    m_dgvGridView.Rows[e.RowIndex].Cells["nCurrentYrPercentChngM"].Style.Font = new Font(this.m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                                    m_dgvGridView.Rows[e.RowIndex].Cells["nCurrentYrPercentChngY"].Style.Font = new Font(this.m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                                }
                            }
                        }
                    }
                }

                else if (m_strReportType == "Reserve Bank of India(RBI)")
                {
                    // For the five listed RBI sub-reports, only those nIndexValue cells whose
                    // xShowChart value is true are underlined, and DBNull values are skipped.
                    // Every other RBI sub-report underlines the whole nIndexValue column.
                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                    {
                        if (m_TPComboBoxRBICurrencyRates.Text == "Reserve Money" || m_TPComboBoxRBICurrencyRates.Text == "Broad Money Stock (M3)" || m_TPComboBoxRBICurrencyRates.Text == "LAF Repo & Reverse Repo" || m_TPComboBoxRBICurrencyRates.Text == "SCB Credit, Deposits & Investments" || m_TPComboBoxRBICurrencyRates.Text == "Foreign Exchange Reserves")
                        {
                            if (m_bShowChartLinkInRBIReport)
                            {
                                    m_dgvGridView.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting,FontStyle1);
                                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                                    {
                                        if (!(m_dgvGridView["xShowChart", i].Value == System.DBNull.Value))
                                        {
                                            if (Convert.ToBoolean(m_dgvGridView["xShowChart", i].Value))
                                            {
                                                m_dgvGridView["nIndexValue", i].Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                                            }
                                        }
                                    }
                                    // Clearing the flag makes this row loop run once per time the
                                    // flag is set, not on every cell paint.
                                    m_bShowChartLinkInRBIReport = false;
                            }
                        }
                        else
                        {
                            m_dgvGridView.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting,FontStyle1);
                            m_dgvGridView.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, style);
                        }
                    }
                }
            }
            catch (Exception objCUIException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", objCUIException.Message, (short)CCommonConstants.MessageType.MSG_CLOSE);
            }
        }

        /// <summary>
        /// F6 calls the Chart menu item's click handler directly and passes the key event as its
        /// EventArgs. The guard checks only that the menu item field is not null.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                if (m_ToolStripMenuItemChart != null)
                {
                    this.m_ToolStripMenuItemChart_Click(sender, e);
                }
            }
        }
    }
}
