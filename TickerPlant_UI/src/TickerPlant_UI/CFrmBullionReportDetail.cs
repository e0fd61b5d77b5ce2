/*
 * Shows one bullion report detail in a grid. The constructor takes a description, a symbol and a
 * data set, and the Load handler renders them. Load reads the column and visual settings, builds
 * the grid's columns from the column profile, and only then binds the first table, so data lands
 * in those columns. A second table with a timestamp supplies last-update text, which the title
 * bar, the Tag used for print headings and the Excel export description all share. Context-menu
 * handlers print, preview, export, switch scroll bars, toggle the header and title, and restyle
 * the grid through a visual settings dialog; zoom buttons and Ctrl+plus/minus step the cell font
 * by two points.
 */
using System;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data;
using System.Drawing.Text;

namespace TickerPlant_UI
{
    public partial class CFrmBullionReportDetail : frmUIBase
    {

        #region GLOBAL_DECLARATIONS AND INITIALISATION

        /// <summary>
        /// Base caption for the form. It is copied into Tag on Load, and FillDataGrid extends it
        /// with the last-update text for both Text and Tag.
        /// </summary>
        public string m_strTitle = "Bullion Report - Details";
        /// <summary>
        /// Key used both to read this form's column and visual settings and to tag every error log
        /// entry written here.
        /// </summary>
        private string m_strFormName = "CFrmBullionReportDetail";
        private const string OPERATION_CODE_FILL_SOURCE = "2";
        DataSet m_objDataSetBullionReportDetail = new DataSet();
        /// <summary>
        /// Stays empty until FillDataGrid finds a timestamp in the second table. The Excel export
        /// checks it to decide whether to append the update time to its description.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Data set handed in by the detail constructor. Load fills the grid only if it has at
        /// least one table.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        private tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();
        /// <summary>
        /// Last font size applied by zoom or by the visual settings callback, truncated to a whole
        /// number.
        /// </summary>
        public int m_nCurrentFont;
        public CFrmBullionReportDetail()
        {
        }

        #endregion GLOBAL_DECLARATIONS AND INITIALISATION

        #region FORM METHODS/EVENTS

        /// <summary>
        /// Order matters here. Settings are loaded before the columns are built, and the columns
        /// are built before any data is bound. Binding earlier would leave the grid with no
        /// profiled columns to receive the data.
        /// </summary>
        private void FrmBullionReportDetail_Load(object sender, EventArgs e)
        {
            try
            {
                // Tag holds the plain title at this point. Print headings and the title toggle
                // read it back later.
                this.Tag = m_strTitle;
                // Column settings are read only when none are present yet, so a profile assigned
                // before Load is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(m_strFormName, ref m_objColumnInfo);
                }

                // When VisualSettings is set, the workspace copy is applied. Otherwise settings
                // are read under this form's name and stored as the workspace, so later zoom and
                // dialog changes update that same object.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(m_strFormName, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                UpdateColumnProfileInGridView(m_objColumnInfo);

                SetGridProperties(m_dgvDataGridView, false);

                // Clearing the source before FillDataGrid makes the grid start empty when the data
                // set has no tables.
                m_dgvDataGridView.DataSource = null;

                if (m_objDataSet.Tables.Count > 0)
                {
                    FillDataGrid(m_objDataSet);
                }
                // The menu check states are synced to the stored visibility flags. Assigning
                // Checked raises CheckedChanged when the value differs, which applies the matching
                // panel or title state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                // The heading text box is always hidden here, whatever the visual settings or the
                // Show/Hide state.
                m_TxtBoxHeading.Visible = false;
            }
            catch (Exception ex)
            {
                // Any failure is logged and Load ends early, which can leave the grid without
                // columns or data.
                CErrorLog.WriteLog(m_strFormName, "frmBullionReportDetail_Load()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        /// <summary>
        /// Builds the controls and stores the inputs only. Binding is deferred to Load, which needs
        /// the column profile first.
        /// </summary>
        public CFrmBullionReportDetail(string f_strDescription, string f_strSymbol, DataSet f_objDataSet)
        {
            try
            {
                InitializeComponent();
                m_LblDescriptionValue.Text = f_strDescription;
                m_dgvDataGridView.DataSource = null;
                m_strSymbol = f_strSymbol;
                m_objDataSet = f_objDataSet;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "frmBullionReportDetail()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        /// <summary>
        /// Rebuilds the grid's columns from the profile. AutoGenerateColumns is turned off so that
        /// binding a table does not add extra columns. Each name is decoded from ASCII bytes and
        /// used three ways: as the column key, as the header lookup and as DataPropertyName, which
        /// binds it to the table column with that exact name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvDataGridView.Columns.Clear();
                m_dgvDataGridView.AutoGenerateColumns = false; 
                // Only the first m_nNoOfSelectedColumns attribute entries are used. A count of
                // zero leaves the grid with no columns.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvDataGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvDataGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvDataGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvDataGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvDataGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Indexing by i lines up with the column just added, because the collection
                    // was cleared before the loop. Turning sorting off keeps the row order as
                    // supplied.
                    m_dgvDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        /// <summary>
        /// Applies stored settings at load time. The even-row colour also paints the empty
        /// background area.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {

                m_dgvDataGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvDataGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvDataGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvDataGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvDataGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvDataGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvDataGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font l_fnt = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvDataGridView.Font = l_fnt;

                // Header colours are changed only when the setting is not Color.Empty, so a blank
                // setting keeps the grid's existing header colours.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                    m_dgvDataGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                    m_dgvDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        #endregion

        #region CONTEXT_MENU_EVENTS

        /// <summary>
        /// The heading has two lines: the Tag (title, plus last-update text once FillDataGrid has
        /// set it), then the description label and its value.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strHeading = this.Tag.ToString() + "\n";
                l_strHeading += m_LblDescription.Text + " " + m_LblDescriptionValue.Text;
                SetPrinterParameters(m_dgvDataGridView, Convert.ToString(this.Tag), l_strHeading);
                
                Print();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", ex.Message, (int)ErrorType.UnhandledException);

            }
        }

        /// <summary>
        /// Builds the same two-line heading as Print, then opens a preview instead of printing.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strHeading = this.Tag.ToString() + "\n";
                l_strHeading += m_LblDescription.Text + " " + m_LblDescriptionValue.Text;
                SetPrinterParameters(m_dgvDataGridView, Convert.ToString(this.Tag), l_strHeading);

                PrintPreview();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }


        /// <summary>
        /// The four scroll-bar handlers differ only in the mode they pass to SetScrollBars, which
        /// also keeps the check marks exclusive.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarsNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarsNone_Click()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        private void m_ToolStripMenuItemScrollBarsVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarsVertical_Click()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        private void m_ToolStripMenuItemScrollBarsBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarsBoth_Click()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        /// <summary>
        /// Opens the settings dialog seeded with the grid's current look. Its
        /// IntializeNewVisualSettings event calls m_objVisualSettings_SetNewVisualSettings, which
        /// applies the choice and closes the dialog, so ShowDialog returns and the dialog is
        /// disposed.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvDataGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;

                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        /// <summary>
        /// Shows or hides the zoom and description panel and records the state in
        /// m_bIsHeaderVisible. Setting Checked to the value it already has does not raise the event
        /// again.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                    m_ToolStripMenuItemHeader.Checked = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                    m_ToolStripMenuItemHeader.Checked = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        /// <summary>
        /// Hiding the title clears the caption and removes the control box. Showing it restores the
        /// caption from Tag, which can include the last-update text.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    this.Text = Convert.ToString(this.Tag);
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }

        /// <summary>
        /// Builds the export description from the title, the description label and value, and the
        /// last-update text when there is one.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string l_stProcessDescription = m_strTitle;
                if (!m_strLastUpdateTime.Equals(""))
                    l_stProcessDescription = m_strTitle + " >> " + m_LblDescription.Text + " " + m_LblDescriptionValue.Text + " >> " + m_strLastUpdateTime;
                else
                    l_stProcessDescription = m_strTitle + " >> " + m_LblDescription.Text + " " + m_LblDescriptionValue.Text;

                SetExcelDataForProcess(m_dgvDataGridView, m_strTitle, l_stProcessDescription);
            }
            catch (Exception ex)
            {

                // Failures here are logged as Critical, unlike the UnhandledException level used
                // by the menu handlers above.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", ex.Message, (int)ErrorType.Critical);
            }
        }
        #endregion

        #region BULLION_CALENDERSPREAD_GRAPH_METHODS/EVENTS

        #region BULLION_CALENDERSPREAD_GRAPH_METHODS

        /// <summary>
        /// Applies the mode to the grid and records it in ScrollBars. Every drop-down item is
        /// unchecked first because each one toggles on its own with CheckOnClick. Without this,
        /// several modes could appear checked at once.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvDataGridView.ScrollBars = f_objScrollBar;

                // The cast holds because all four drop-down items are menu items.
                foreach (ToolStripMenuItem l_objtoolItems in m_ToolStripMenuItemScrollBars.DropDownItems)
                    l_objtoolItems.Checked = false;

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

                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (int)ErrorType.Critical);
            }
        }

        /// <summary>
        /// Takes a snapshot of the grid's and heading's current style to seed the dialog. If a read
        /// throws, the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                //For Grid View
                l_objVisualSettingStructure.m_stColorEvenColor = m_dgvDataGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettingStructure.m_stColorOddColor = m_dgvDataGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettingStructure.m_stColorForeColor = m_dgvDataGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettingStructure.m_strFontName = m_dgvDataGridView.Font.Name;
                // Size comes from DefaultCellStyle.Font, which zoom changes, while the name and
                // style come from the grid's own Font.
                l_objVisualSettingStructure.m_nFontSize = m_dgvDataGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettingStructure.m_nFontStyle = m_dgvDataGridView.Font.Style;
                l_objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvDataGridView.CellBorderStyle;
                l_objVisualSettingStructure.m_stGridColor = m_dgvDataGridView.GridColor;

                l_objVisualSettingStructure.m_objColumnForeColor = m_dgvDataGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettingStructure.m_objColumnBackColor = m_dgvDataGridView.ColumnHeadersDefaultCellStyle.BackColor;

                //For Label
                l_objVisualSettingStructure.m_stLblBackColor = m_TxtBoxHeading.BackColor;
                l_objVisualSettingStructure.m_stLblForeColor = m_TxtBoxHeading.ForeColor;
                l_objVisualSettingStructure.m_strLblFontName = m_TxtBoxHeading.Font.Name;
                l_objVisualSettingStructure.m_nLblFontSize = m_TxtBoxHeading.Font.Size;
                l_objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxHeading.Font.Style;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (int)ErrorType.Critical);
            }
            return l_objVisualSettingStructure;
        }

        /// <summary>
        /// Dialog callback. Unlike SetVisualSetting, it always assigns the header colours, even
        /// when empty. It also sets the same font on the grid, its cells and its headers, so any
        /// earlier zoom is replaced.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvDataGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvDataGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvDataGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvDataGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvDataGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvDataGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvDataGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Convert.ToInt32 rounds to the nearest whole number, so a size of 8.25 is
                // recorded as 8.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);

                m_dgvDataGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font l_fnt = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvDataGridView.Font = l_fnt;

                m_dgvDataGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvDataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //Set Label Settings
                m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                // The structure becomes the workspace settings, which later zoom steps update in
                // place.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing the dialog here ends its ShowDialog call in the Visual Settings handler.
                m_objVisualSettings.Close();
                // Settings are written under this.Name only when the dialog asks for a save;
                // otherwise the change lasts for this window only.
                if (f_bSave)
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (int)ErrorType.Critical);
            }
        }

        /// <summary>
        /// Reads the current cell font size as an integer and adds two points while it is 20 or
        /// less, so the largest reachable size is 22. For example, 8.25 becomes 8, then 10. Headers
        /// get the same size, and the workspace settings are updated to match.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvDataGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;

                    m_dgvDataGridView.DefaultCellStyle.Font = new Font(m_dgvDataGridView.Font.Name, m_nCurrentFont, m_dgvDataGridView.Font.Style);
                    m_dgvDataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvDataGridView.Font.Name, m_nCurrentFont, m_dgvDataGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (int)ErrorType.Critical);
            }
        }

        /// <summary>
        /// Takes two points off while the size is 10 or more, so 8 is the smallest size it
        /// produces. A size of 9 stays at 9, and 10 becomes 8.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvDataGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;

                    m_dgvDataGridView.DefaultCellStyle.Font = new Font(m_dgvDataGridView.Font.Name, m_nCurrentFont, m_dgvDataGridView.Font.Style);
                    m_dgvDataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvDataGridView.Font.Name, m_nCurrentFont, m_dgvDataGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (int)ErrorType.Critical);
            }
        }

        #endregion BULLION_CALENDERSPREAD_GRAPH_METHODS

        #region BULLION_REPORT_DETAIL_EVENT_METHODS
        /// <summary>
        /// Binds the first table only when it has rows. With zero tables, the caption falls back to
        /// the plain title. Export is then enabled only when the user holds the report-Excel open
        /// privilege and the grid has rows.
        /// </summary>
        private void FillDataGrid(DataSet f_objDataSet)
        {
            try
            {
                if (f_objDataSet != null)
                {
                    if (f_objDataSet.Tables.Count != 0)
                    {
                        // The source is cleared before the row check, so an empty first table
                        // leaves the grid blank rather than showing older data.
                        m_dgvDataGridView.DataSource = null;
                        if (f_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            m_dgvDataGridView.DataSource = f_objDataSet.Tables[0];
                            // Runs after binding, because it works on the grid's cells rather than
                            // on the data set.
                            SetZeroToBlank();

                            if (f_objDataSet.Tables.Count > 1)
                            {
                                // Only the first row of the second table is used. The timestamp
                                // column must exist and be non-empty before it is parsed.
                                if (f_objDataSet.Tables[1].Rows.Count > 0
                                    && f_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP)
                                    && Convert.ToString(f_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]) != null
                                    && Convert.ToString(f_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]) != "")
                                {
                                    // The stored time is shifted by TICKERPLANT_TIME_ZONE_OFFSET
                                    // seconds. An offset of 3600 moves it one hour later.
                                    DateTime l_dtLastUpdateTime = Convert.ToDateTime(f_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);
                                    m_strLastUpdateTime = l_dtLastUpdateTime.ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                    // The IST suffix is added only when the offset is zero.
                                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                        m_strLastUpdateTime += " IST";
                                    // The caption gets the update text only while the title is
                                    // visible, but Tag always gets it, so it can be restored
                                    // later.
                                    if (IsTitleVisible)
                                        this.Text = m_strTitle + m_strLastUpdateTime;
                                    this.Tag = m_strTitle + m_strLastUpdateTime;
                                }
                            }
                            else
                            {
                                // A data set with one table keeps the plain title. With two tables
                                // and no usable timestamp, the caption is left unchanged.
                                this.Text = m_strTitle;
                            }
                        }
                    }
                    else
                    {
                        this.Text = m_strTitle;
                    }

                    //for permission
                    if (TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.EFormModuleType.UFMReportExcel,
                                                                            (int)CUIFunctions.EUserPrivileges.OpenForm)
                                                                            == (int)CUIFunctions.EPrivilegeStatus.NotAllowed)
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    else if (m_dgvDataGridView.Rows.Count <= 0)
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    else
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillDataGrid()", ex.Message, (int)ErrorType.Critical);
            }
        }

        /// <summary>
        /// Rewrites each row's time column as a formatted string shifted by the offset. An
        /// exception stops the loop and leaves the remaining rows unchanged.
        /// </summary>
        void SetTimeOffset(ref DataSet f_objDataSet)
        {
            try
            {
                for (int i = 0; i < f_objDataSet.Tables[0].Rows.Count; ++i)
                {
                    if (f_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NAME_TIME))
                    {
                        f_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NAME_TIME] = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NAME_TIME]).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillDataGrid()", ex.Message, (int)ErrorType.Critical);
            }
        }

        /// <summary>
        /// Blanks every cell whose value converts to a decimal zero, so numeric "0" strings are
        /// blanked too. Values that cannot convert, such as text or DBNull, throw and are skipped
        /// cell by cell, so one bad cell does not stop the scan.
        /// </summary>
        void SetZeroToBlank()
        {
            for (int i = 0; i < m_dgvDataGridView.Columns.Count; i++)
            {
                for (int j = 0; j < m_dgvDataGridView.Rows.Count; j++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_dgvDataGridView.Rows[j].Cells[i].Value) == 0)
                        {
                            m_dgvDataGridView.Rows[j].Cells[i].Value = DBNull.Value;
                        }
                    }
                    catch (Exception) { }
                }
            }
        }
        #endregion

        #endregion BULLION_CALENDERSPREAD_GRAPH_METHODS/EVENTS

        /// <summary>
        /// Does nothing. Because KeyPreview is on, key presses in the grid reach
        /// FrmBullionReportDetail_KeyDown first.
        /// </summary>
        private void m_dgvDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #region FORM EVENTS
        /// <summary>
        /// Escape closes the form. Ctrl with the numpad or main-keyboard plus or minus key calls
        /// the zoom handlers, so shortcuts and buttons share the same limits.
        /// </summary>
        private void FrmBullionReportDetail_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                if ((e.Control && e.KeyCode == Keys.Add) ||
                    (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) ||
                      (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FrmBullionReportDetail_KeyDown()", ex.Message, (int)ErrorType.UnhandledException);
            }
        }
        #endregion FORM EVENTS
    }
}
