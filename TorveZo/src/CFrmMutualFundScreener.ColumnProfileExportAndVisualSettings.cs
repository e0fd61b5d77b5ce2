/*
 * Drives the mutual fund screener window's grid layout, window chrome, Excel export, visual
 * styling and printing, all through the grid m_dgvGridView.m_dgvGridView. Column profiles flow one
 * way: FillColumnProfile snapshots the live grid into m_objColumnInfo, and the apply handler
 * pushes a chosen profile back through UpdateColumnProfileInGridView and BindGridView. Visual
 * styling makes a round trip: FillSettingStructure reads the grid and label into a
 * CVisualSettingStructure, the settings dialog edits it, and
 * m_objVisualSettings_SetNewVisualSettings writes it back and may persist it. Export, preview and
 * print each rebuild the static frmUIBase.m_strFilterArray and m_strOrderByField from the current
 * screener filters before handing off to base-class output routines.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.Sql;
using System.Data.SqlClient;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Drawing.Printing;
using System.Linq;
using System.Resources;
using System.Net.Mail;
using Excel = Microsoft.Office.Interop.Excel;
namespace TorveZo
{
    public partial class CFrmMutualFundScreener : TickerPlant_UI.frmUIBaseAsync
    {
        #region Update ColumnProfile in gridview
        /// <summary>
        /// Rebuilds every grid column from a profile, in profile order, for the first
        /// m_nNoOfSelectedColumns attributes. Each attribute's name bytes are ASCII-decoded and
        /// used as both the column name and its DataPropertyName, so later data binding matches
        /// table columns to grid columns by that name. Width and alignment of both the cells and
        /// the header come from the same attribute.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Clearing first means the loop index i is also the position of the column just added,
            // which the SortMode line relies on.
            m_dgvGridView.m_dgvGridView.Columns.Clear();
            // With auto-generation off, binding a data source adds no columns beyond those the
            // profile lists.
            m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;

            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                // set columns sorting false
                m_dgvGridView.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // These two columns may be part of the profile so their data is bound, but they are
            // always hidden from the user here.
            if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
            {
                m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
        }
        #endregion

        #region Float Forwards Event
        /// <summary>
        /// Toggles the form between docked inside the MDI parent and a free-floating window;
        /// FloatChildWindow does the actual re-parenting work.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The docked position is saved before detaching, because unchecking restores
                // exactly this location.
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);

            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }
        #endregion

        #region Title Forwads Event
        /// <summary>
        /// Shows or hides the title bar contents; Tag must be set, since ToString is called on it
        /// to build the caption.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                this.ControlBox = true;

                // The caption is the Tag text followed directly by the last-update text, with no
                // separator added here.
                this.Text = this.Tag.ToString() + m_strLastUpdate;
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Both branches reset the window to the stored title size, so toggling the title does
            // not leave the form resized by the change in chrome.
            this.Size = m_objWindowTitleSize;
        }
        #endregion

        #region Header Forwards Event
        /// <summary>
        /// Shows or hides the header panel and records the choice in m_bIsHeaderVisible so it can
        /// be read elsewhere.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked == true)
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
        #endregion

        #region Show the Column List UI
        /// <summary>
        /// Opens the field-selection dialog, seeded with the default profile for this form's Name
        /// and a fresh snapshot of the live grid columns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objCUIColumnInfoCopy = new CUIColumnInfo();
            // Snapshotting the grid here means the dialog starts from what is on screen now,
            // including any resizing the user did, rather than the last applied profile.
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objCUIColumnInfoCopy);
            m_objColumnInfo = objCUIColumnInfoCopy;
            CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref objCUIColumnInfo, this.Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(objCUIColumnInfo, m_objColumnInfo);
            // The apply handler is what updates the grid; the dialog itself only raises this event
            // with the chosen profile.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(CFrmMutualFundScreener_m_objApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            // ShowDialog is modal, so Dispose below runs only once the dialog has closed.
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }
        #endregion

        #region Save the ColumnProfile
        /// <summary>
        /// Saves the current on-screen column layout under this form's Name; the snapshot is taken
        /// first so widths and order match what the user sees.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objCUIColumnInfoCopy = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objCUIColumnInfoCopy);
            m_objColumnInfo = objCUIColumnInfoCopy;

            WriteXmlUISettings(Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region Apply event from selectField UI
        /// <summary>
        /// Applies a profile chosen in the field-selection dialog: replaces m_objColumnInfo,
        /// rebuilds the columns, then rebinds data into them.
        /// </summary>
        private void CFrmMutualFundScreener_m_objApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            BindGridView();
            // The hiding of these two columns is repeated after BindGridView so they stay hidden
            // whatever rebinding does to them.
            if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
            {
                m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
        }

        #endregion

        #region Exporting to the Excel
        /// <summary>
        /// Exports the filtered dataset and the grid to Excel, passing the active filters and sort
        /// order through static fields on frmUIBase that the export routine reads.
        /// </summary>
        private void m_MenuItemExportToExcel_Click(object sender, EventArgs e)
        {
            // A new list replaces the previous one, so filters from an earlier export, print or
            // preview never carry over.
            frmUIBase.m_strFilterArray = new ArrayList();
            String strheaderString = "Mutual Fund >>MF Screener >>";

            // Each filter whose text in the screener config is non-empty adds one entry: its label
            // constant, the numeric value held on the form, and six spaces as a separator; empty
            // config strings add nothing.
            if (m_objMFScreenerConfig.m_strLatestNAVFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_NAV_MIN_CONST + m_dLatestNAVFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_strLatestNAVTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_NAV_MAX_CONST + m_dLatestNAVTo + "      ");
            }
            if (m_objMFScreenerConfig.m_strAUMFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_ORDER_BY_COMBO_ONE_DAY + m_d1DFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1WRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1WR_MIN_CONST + m_d1WFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1WRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1WR_MAX_CONST + m_d1WTo + "      ");
            }

            if (m_objMFScreenerConfig.m_str1MRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1MR_MIN_CONST + m_d1MFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1MRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1MR_MAX_CONST + m_d1MTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str3MRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_3MR_MIN_CONST + m_d3MFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str3MRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_3MR_MAX_CONST + m_d3MTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str6MRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_6MR_MIN_CONST + m_d6MFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str6MRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_6MR_MAX_CONST + m_d6MTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str1YRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1YR_MIN_CONST + m_d1YFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1YRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1YR_MAX_CONST + m_d1YTo + "      ");
            }

            // The order-by label is always set, even if m_strOrderBy is empty.
            frmUIBase.m_strOrderByField = TICKERPLANT_MF_ORDER_BY_CONST + m_strOrderBy;

            frmUIBase.m_strExportToExcelTitle = "MFScreener";

            // The last-update text is appended to the header only when present, e.g. "Mutual Fund
            // >>MF Screener >> " followed by that text.
            if (m_strLastUpdate != "")
            {
                strheaderString = strheaderString + " >> " + m_strLastUpdate;
            }

            // m_objDataSetFilter supplies the rows and the grid supplies the column layout for the
            // export.
            l_objExportToExcel_m_objEventGetCSVString(m_objDataSetFilter, m_dgvGridView.m_dgvGridView, this, "Mutual Fund", strheaderString, "");
        }
        #endregion

        #region show the visual setting UI
        /// <summary>
        /// Opens the visual settings dialog, seeded with the current grid and label styling, and
        /// does nothing when the grid is null.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(Object sender, System.EventArgs e)
        {
            if (m_dgvGridView.m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                // Setting the owner keeps the dialog tied to this form.
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                // The dialog applies changes only by raising this event; the handler below also
                // closes the dialog.
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }
        #endregion

        #region Set the visual setting
        /// <summary>
        /// Applies a saved visual settings structure to the grid and label, filling defaults where
        /// the structure has empty or missing values.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // The even-row color is used for default rows and also for the grid background, so
            // empty space below the last row matches the rows; the odd-row color goes to
            // alternating rows.
            this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            // One fore color serves both plain and alternating rows.
            this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.m_dgvGridView.Font = objFont;
            // An empty Color means the setting was never stored, so the label falls back to the
            // terminal market-watch default colors.
            if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            Font objLabelFont;
            // A null font name or a zero size counts as missing, and the label falls back to
            // Tahoma 12 with FontStyle value 1, which is Bold.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == (float)0.0)
            {
                objLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = objLabelFont;
            }
            else
            {
                objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objLabelFont;
            }

            // Header colors are applied only when set; empty values leave the grid's existing
            // header colors unchanged.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel is resized after the font change so a larger or smaller label font
            // is not clipped or padded.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

        }
        #endregion

        #region filling structure
        /// <summary>
        /// Captures the current grid and label styling into a new structure, the inverse of the two
        /// apply methods, used to seed the settings dialog.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();
            objVisualSettings.m_stColorEvenColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSettings.m_stColorOddColor = m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSettings.m_stColorForeColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSettings.m_strFontName = m_dgvGridView.m_dgvGridView.Font.Name;
            // The font size comes from DefaultCellStyle.Font, while the name and style come from
            // the grid's own Font.
            objVisualSettings.m_nFontSize = m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSettings.m_nFontStyle = m_dgvGridView.m_dgvGridView.Font.Style;
            objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.m_dgvGridView.CellBorderStyle;
            objVisualSettings.m_stGridColor = m_dgvGridView.m_dgvGridView.GridColor;
            objVisualSettings.m_objColumnForeColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSettings.m_objColumnBackColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return objVisualSettings;
        }
        #endregion

        #region Set new visual setting
        /// <summary>
        /// Event handler for the settings dialog: applies every value from the structure without
        /// the empty-value fallbacks SetVisualSetting uses, keeps it as the workspace copy, closes
        /// the dialog, and writes it to XML under this form's Name only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.m_dgvGridView.Font = objFont;
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            // A new label font is built from the structure each time; the panel height is then
            // matched to the label.
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            // The applied structure is kept in m_objVisualSettingWorkSpace so the form holds the
            // latest settings even when they are not saved.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // Closing here ends the modal ShowDialog in the click handler, which then disposes the
            // dialog.
            m_objVisualSettings.Close();
            if (f_bSave == true)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }
        #endregion

        #region print preview
        /// <summary>
        /// Builds a multi-line print header from the form title, last update, sort order and active
        /// filters, then shows a print preview of the grid.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(Object sender, System.EventArgs e)
        {
            // Refresh repaints the form so the grid is current before it is handed to the printer
            // setup.
            this.Refresh();
            string strheaderString = "";
            string strheadstring = "";
            string strheadstring1 = "";
            string strheadstring2 = "";

            // The filter list is rebuilt from scratch using the same label, value and six-space
            // pattern as the export.
            frmUIBase.m_strFilterArray = new ArrayList();
            if (m_objMFScreenerConfig.m_strLatestNAVFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_NAV_MIN_CONST + m_dLatestNAVFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_strLatestNAVTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_NAV_MAX_CONST + m_dLatestNAVTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str1WRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1WR_MIN_CONST + m_d1WFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1WRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1WR_MAX_CONST + m_d1WTo + "      ");
            }

            if (m_objMFScreenerConfig.m_str1MRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1MR_MIN_CONST + m_d1MFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1MRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1MR_MAX_CONST + m_d1MTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str3MRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_3MR_MIN_CONST + m_d3MFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str3MRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_3MR_MAX_CONST + m_d3MTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str6MRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_6MR_MIN_CONST + m_d6MFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str6MRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_6MR_MAX_CONST + m_d6MTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str1YRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1YR_MIN_CONST + m_d1YFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1YRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1YR_MAX_CONST + m_d1YTo + "      ");
            }
            frmUIBase.m_strOrderByField = TICKERPLANT_MF_ORDER_BY_CONST + m_strOrderBy;

            // Filter entries are grouped four per header line: indices 0 to 3 form the first line,
            // 4 to 7 the second, 8 to 11 the third. Entries past index 11 are not placed in any
            // line. For example, with six filters, line one holds entries 0 to 3, line two holds 4
            // and 5, and line three stays empty.
            if (TickerPlant_UI.frmUIBase.m_strFilterArray.Count != 0)
            {
                for (int i = 0; i < TickerPlant_UI.frmUIBase.m_strFilterArray.Count; i++)
                {
                    if (!(i > 3))
                        strheadstring += Convert.ToString(TickerPlant_UI.frmUIBase.m_strFilterArray[i]);
                    if (i > 3 && i <= 7)
                        strheadstring1 += Convert.ToString(TickerPlant_UI.frmUIBase.m_strFilterArray[i]);
                    if (i > 7 && i <= 11)
                        strheadstring2 += Convert.ToString(TickerPlant_UI.frmUIBase.m_strFilterArray[i]);

                }
            }

            // Only non-empty groups add a line, each starting with a newline, so no blank lines
            // appear between the order-by text and the filters.
            string filterArray = "";
            if (strheadstring != "")
            {
                filterArray += "\n" + strheadstring;
            }
            if (strheadstring1 != "")
            {
                filterArray += "\n" + strheadstring1;
            }
            if (strheadstring2 != "")
            {
                filterArray += "\n" + strheadstring2;
            }

            // The header reads: the Tag text, " >>", the last update, a newline, the order-by
            // label, the filter lines, and a trailing newline and space.
            strheaderString = this.Tag.ToString() + " >>" + m_strLastUpdate + "\n" + TickerPlant_UI.frmUIBase.m_strOrderByField + filterArray + "\n ";
            SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), strheaderString);
            PrintPreview();
        }

        #endregion

        #region print
        /// <summary>
        /// Same header construction as the print preview handler, but sends the grid straight to
        /// the printer without a preview or a Refresh first.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(Object sender, System.EventArgs e)
        {


            string strheaderString = "";
            string strheadstring = "";
            string strheadstring1 = "";
            string strheadstring2 = "";

            frmUIBase.m_strFilterArray = new ArrayList();
            if (m_objMFScreenerConfig.m_strLatestNAVFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_NAV_MIN_CONST + m_dLatestNAVFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_strLatestNAVTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_NAV_MAX_CONST + m_dLatestNAVTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str1WRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1WR_MIN_CONST + m_d1WFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1WRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1WR_MAX_CONST + m_d1WTo + "      ");
            }

            if (m_objMFScreenerConfig.m_str1MRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1MR_MIN_CONST + m_d1MFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1MRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1MR_MAX_CONST + m_d1MTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str3MRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_3MR_MIN_CONST + m_d3MFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str3MRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_3MR_MAX_CONST + m_d3MTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str6MRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_6MR_MIN_CONST + m_d6MFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str6MRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_6MR_MAX_CONST + m_d6MTo + "      ");
            }
            if (m_objMFScreenerConfig.m_str1YRFrom != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1YR_MIN_CONST + m_d1YFrom + "      ");
            }
            if (m_objMFScreenerConfig.m_str1YRTo != "")
            {
                m_strFilterArray.Add(TICKERPLANT_MF_1YR_MAX_CONST + m_d1YTo + "      ");
            }
            frmUIBase.m_strOrderByField = TICKERPLANT_MF_ORDER_BY_CONST + m_strOrderBy;

            // Grouping is four entries per line, as in the preview: indices 0 to 3, 4 to 7, 8 to
            // 11.
            if (TickerPlant_UI.frmUIBase.m_strFilterArray.Count != 0)
            {
                for (int i = 0; i < TickerPlant_UI.frmUIBase.m_strFilterArray.Count; i++)
                {
                    if (!(i > 3))
                        strheadstring += Convert.ToString(TickerPlant_UI.frmUIBase.m_strFilterArray[i]);
                    if (i > 3 && i <= 7)
                        strheadstring1 += Convert.ToString(TickerPlant_UI.frmUIBase.m_strFilterArray[i]);
                    if (i > 7 && i <= 11)
                        strheadstring2 += Convert.ToString(TickerPlant_UI.frmUIBase.m_strFilterArray[i]);

                }
            }

            string filterArray = "";
            if (strheadstring != "")
            {
                filterArray += "\n" + strheadstring;
            }
            if (strheadstring1 != "")
            {
                filterArray += "\n" + strheadstring1;
            }
            if (strheadstring2 != "")
            {
                filterArray += "\n" + strheadstring2;
            }

            // The header layout matches the preview's, so a printed page and its preview carry the
            // same title lines.
            strheaderString = this.Tag.ToString() + " >>" + m_strLastUpdate + "\n" + TickerPlant_UI.frmUIBase.m_strOrderByField + filterArray + "\n ";
            SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), strheaderString);
            Print();
        }
        #endregion

        /// <summary>
        /// Looks up the cached scheme-name DataSet for a fund key. When the key is absent, it
        /// returns a new empty DataSet, never null.
        /// </summary>
        private DataSet GetSchemeNames(String f_strMutualFundKey)
        {
            DataSet objDataSet = new DataSet();
            ArrayList arrSelectedFilers = new ArrayList();
            if (m_objHashtableMutualFundNameAndSchemeName.ContainsKey(f_strMutualFundKey))
            {
                objDataSet.Clear();
                // The cast hands back the DataSet stored in the hashtable itself, so a caller that
                // changes the result also changes the cached entry.
                objDataSet = (DataSet)m_objHashtableMutualFundNameAndSchemeName[f_strMutualFundKey];
            }
            return objDataSet;
        }

    }



}
