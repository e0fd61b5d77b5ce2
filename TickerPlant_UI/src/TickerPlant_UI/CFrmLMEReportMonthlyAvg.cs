/*
 * Shows monthly average rates for one commodity symbol in a grid inside an MDI-style child window.
 * The symbol list comes from subscribers of m_eventGetLMESymbol. Choosing a symbol, or pressing
 * Apply with a month and year, builds m_stRequestStructure and starts the base form's asynchronous
 * processing. ProcessFunctionAsync fills m_objDataSet and appends a blank row and an AVERAGE row.
 * CallBackOnMainThread binds the first table, fills the year combo from the third table and sets
 * the month from the second. Both take m_nLockVar around the shared data set. The remaining
 * handlers manage the column profile, visual settings, printing, export, zoom, scroll bars and the
 * header, title and label panels.
 */
#region USING DIRECTIVES
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Web.Services.Protocols;

using TickerPlant_Common;
using FennoRel;
#endregion

namespace TickerPlant_UI
{
    public partial class CFrmLMEReportMonthlyAvg : frmUIBaseAsync, IGeneralUIWindow
    {
        #region CUSTOM EVENTS
        /// <summary>
        /// Raised by FillSymbolComboBox to collect the symbols for the combo. With no subscriber
        /// the list stays empty, so the combo gets no items and no request is sent.
        /// </summary>
        public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol;
        #endregion

        #region USER DEFINED DATATYPES
        /// <summary>
        /// A subscriber receives a portfolio info whose message header carries the segment and
        /// instrument IDs. It adds symbols to the list passed by ref; each entry is turned into a
        /// combo item with Convert.ToString.
        /// </summary>
        public delegate void m_objGetLMESymbolForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, ref ArrayList f_nArraySymbol);
        #endregion

        #region MEMBER VARIABLES
        /// <summary>
        /// Guards m_objDataSet. The same object is locked in both ProcessFunctionAsync and
        /// CallBackOnMainThread.
        /// </summary>
        private object m_nLockVar = new object();
        /// <summary>
        /// When true at callback time, and Apply was not the trigger, the month combo is set to the
        /// current month rather than to the month of MaxDateTime. SetAttributes and a symbol change
        /// set it; the callback clears it.
        /// </summary>
        private bool m_bShowCurrentMonth = false;
        /// <summary>
        /// Passed as the source name in every CErrorLog.WriteLog call in this form.
        /// </summary>
        public string m_strFormName = "CFrmLMEReportMonthlyAvg";
        /// <summary>
        /// Built by FormAndProcessRequest and read by ProcessFunctionAsync when it raises the base
        /// event, so it must be fully set before StartAsyncProcess is called.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Set by Apply and cleared by CallBackOnMainThread. While set, the request carries the
        /// chosen month and year, and the callback leaves the month combo as the user chose it.
        /// </summary>
        private bool m_bApplyClicked = false;
        /// <summary>
        /// Set only in SetAttributes and cleared after the first callback. The year combo is
        /// therefore bound to the reply's year table once per open.
        /// </summary>
        private bool m_bIsFirstTime = false;
        /// <summary>
        /// Filled by reference through RaiseBaseEvent. Table 0 holds the rows shown in the grid,
        /// table 1 the MaxDateTime row and table 2 the sYear list.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Cleared before each request and appended to the window title and Tag in the callback.
        /// </summary>
        private String m_strLastUpdateTime = "";
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Holds the select-fields dialog only while it is shown. It is disposed after ShowDialog
        /// returns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// The grid font size as a whole number. Zoom, visual settings and the bold font of the
        /// last row in CellPainting all use it.
        /// </summary>
        int m_nCurrentFont = 0;
        #endregion
        #region CONSTRUCTOR
        /// <summary>
        /// Sets the size from the base form's m_nWidth and m_nHeight and applies the grid
        /// properties. It records the grid's Y position and the window size that the title toggle
        /// restores. Errors after InitializeComponent are logged, not thrown.
        /// </summary>
        public CFrmLMEReportMonthlyAvg()
        {
            InitializeComponent();
            try
            {
                this.Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportMonthlyAvg()", e.Message, 3);
            }

        }
        #endregion

        #region INTERFACE METHODS
        /// <summary>
        /// This method returns Window Name for CFrmLMEReportMonthlyAvg
        /// </summary>
        public string GetWindowName()
        {
            // A fixed string equal to the class name, so it does not change if this.Name is
            // altered.
            return "CFrmLMEReportMonthlyAvg";
        }
        /// <summary>
        /// This method returns WindowRectangle for CFrmLMEReportMonthlyAvg
        /// </summary>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }
        /// <summary>
        /// This method returns WindowState for CFrmLMEReportMonthlyAvg
        /// </summary>
        /// <returns></returns>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        #endregion

        #region CONTEXT MENU EVENT HANDLER

        #region VISUAL SETTING
        /// <summary>
        /// Opens the visual-settings dialog modally, pre-filled from the current grid and label
        /// styles. New settings come back through the IntializeNewVisualSettings event while the
        /// dialog is open. That event's handler closes the dialog, after which ShowDialog returns
        /// and the dialog is disposed here.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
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
            catch (System.Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", f.Message, 3);
            }
        }

        /// <summary>
        /// Applies stored settings during SetAttributes. Unlike the handler that applies dialog
        /// results, it falls back to defaults. An empty label back or fore colour gets the
        /// MarketWatch default colour. A missing label font name or size 0 gets Tahoma 12 bold, the
        /// same as the designer's label font. Header colours are only changed when the stored
        /// colour is not empty.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Convert.ToInt32 rounds the float size, so a stored 9.75 becomes 10 for the zoom
                // steps and the last-row font.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background takes the even-row colour so the space under the last row
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                System.Drawing.Font fontGrid = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = fontGrid;
                
                if (f_objVisualSettings.m_stLblBackColor != Color.Empty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (f_objVisualSettings.m_stLblForeColor != Color.Empty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font defaultFont = new Font("Tahoma", 12f, FontStyle.Bold);
                    m_TxtBoxLabel.Font = defaultFont;
                }
                else
                {
                    Font defaultFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = defaultFont;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The text box is docked to fill the label panel, and its height follows its font.
                // Setting the panel to that height keeps a larger or smaller label font from being
                // clipped or padded.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Snapshots the current grid and label styles into a new structure for the dialog. The
        /// font size is read from DefaultCellStyle.Font, while the name and style come from the
        /// grid's Font. If a read throws, the partly filled structure is still returned after
        /// logging.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();
            try
            {
                objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", exp.Message, 3);
            }
            return objVisualSetting;
        }

        /// <summary>
        /// Handler for the dialog's apply event. It copies every value as given, with none of the
        /// empty-colour or missing-font fallbacks that SetVisualSetting uses. The structure is
        /// stored as m_objVisualSettingWorkSpace, which LostFocus and zoom later read and change.
        /// It then closes the dialog and, when f_bSave is true, writes the settings to XML under
        /// this.Name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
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
                System.Drawing.Font fontGrid = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = fontGrid;

                //Set Label Properties
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing here ends the ShowDialog call in
                // m_ToolStripMenuItemVisualSettings_Click, which then disposes the dialog.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);

            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", exp.Message, 3);
            }

        }
        #endregion

        #region UI COLUMN PROFILE
        /// <summary>
        /// Rebuilds the grid columns from a profile. Only the first m_nNoOfSelectedColumns
        /// attributes are used. AutoGenerateColumns is turned off so that only profile columns
        /// appear when a table is bound. Each column name and header come from ASCII bytes, and
        /// DataPropertyName equals the name, so a data table column with that exact name fills it.
        /// A name with no matching table column stays empty.
        /// </summary>
        void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    if (m_bIsSortingAllowed == false)
                    {
                        // Indexed by position i, which matches the column just added because
                        // Columns was cleared first.
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

            }
            catch (System.Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", f.Message, 3);
            }
        }
        /// <summary>
        /// Captures the live grid layout (order and widths) into m_objColumnInfo, loads the default
        /// profile for this form name, and shows both in the modal select-fields dialog. The chosen
        /// profile arrives through m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo strColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref strColumnInfo);
                m_objColumnInfo = strColumnInfo;
                CUIColumnInfo objColumnProfile = new CUIColumnInfo();
                ReturnDefaultProfile(ref objColumnProfile, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objColumnProfile, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Saves the current grid layout as this form's column profile and confirms with a top-most
        /// message box. Its menu item is hidden in the designer.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo strColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref strColumnInfo);

                m_objColumnInfo = strColumnInfo;

                WriteXmlUISettings(this.Name, m_objColumnInfo);

                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Unbinds first so the grid is not bound while its columns are cleared and rebuilt. It
        /// then rebinds to the last fetched table, if any, and blanks zero cells again, because
        /// rebinding brings back the raw values.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;

                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {

                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    SetZeroToBlank();
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 3);
            }
        }

        #endregion
        #region EXPORT TO EXCEL
        /// <summary>
        /// Exports the grid with a fixed title and a breadcrumb path ending in the selected
        /// symbol's text.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - LME Report", "Commodity >>LME Report >>Monthly Average >>" + m_TPSymbolComboBox.Text, "");
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region PRINT/PRINT PREVIEW
        /// <summary>
        /// Tag is used both as the document name and the header text. It is set in SetAttributes
        /// and refreshed by each callback; a null Tag throws here and the error is logged. Refresh
        /// repaints the form before the preview is built from the grid.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string l_strHeaderText = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strHeaderText);
                PrintPreview();
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Same printer setup as the preview path but prints directly, without a refresh first.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strHeaderText = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strHeaderText);
                Print();
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region FLOAT
        /// <summary>
        /// When checked, the current location is saved while the form is still an MDI child, the
        /// form is detached from its MDI parent and the base float routine runs. When unchecked,
        /// that saved location is put back before FloatChildWindow(false). The base flag mirrors
        /// the menu state.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objLocationBeforeFloat = this.Location;

                    this.MdiParent = null;

                    m_bIsFloatWindow = true;

                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;

                    m_bIsFloatWindow = false;

                    FloatChildWindow(false);
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", exp.Message, 3);
            }
        }
        #endregion
        #region TITLE
        /// <summary>
        /// Shows or hides the caption and control box together. The caption text is taken from Tag,
        /// so Tag must be set before this runs; SetAttributes sets it before assigning Checked.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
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
                m_bIsTitileVisible = false;
            }
            // m_objSavedWindowSize is refreshed in the constructor, on load and on each context menu opening.
            this.Size = m_objSavedWindowSize;
        }
        #endregion

        #region HEADER
        /// <summary>
        /// Hides or shows the panel with the zoom buttons, symbol, month, year and Apply. The base
        /// flag keeps the state for later use.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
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
        #endregion
        #endregion

        #region FROM LOAD
        /// <summary>
        /// On a normal open, SetAttributes loads profiles and starts the first request. When the
        /// form is loaded from a workspace, a maximised window instead takes its restore size and
        /// location from the defaults. CheckWorkSpaceLoad is then cleared so this branch applies
        /// only to this load.
        /// </summary>
        private void CFrmLMEReportMonthlyAvg_Load(object sender, EventArgs e)
        {
            try
            {
                m_objSavedWindowSize = this.Size;

                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                CheckWorkSpaceLoad = false;
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportMonthlyAvg_Load()", exp.Message, 3);
            }
        }

        /// <summary>
        /// The order matters. The first-time and current-month flags are set before
        /// FillSymbolComboBox, because selecting a symbol there raises SelectedIndexChanged and
        /// sends the first request. Tag is set before the title menu item's Checked is assigned,
        /// since that can raise the title handler, which reads Tag. Assigning the Checked
        /// properties raises their CheckedChanged handlers when the value changes, which applies
        /// header, title, float and label visibility.
        /// </summary>
        public void SetAttributes()
        {
            m_bIsFirstTime = true;
            m_bShowCurrentMonth = true;

            //Need To initialize to Title for Printing
            this.Tag = "LME Report - Monthly Average";

            // A column profile already set, for example from a workspace, is kept. Otherwise it is
            // read from the web UI settings for this form name.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }

            UpdateColumnProfileInGridView(m_objColumnInfo);

            this.ContextMenuStrip = m_ContextMenuStrip;
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;

            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // With no visual settings from the base, settings are read by form name and also kept
            // as the workspace copy. Otherwise the existing workspace copy is applied.
            if (VisualSettings == null)
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            else
            {
                CVisualSettingStructure objVisualSettingStructure = m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSettingStructure);
            }

            FillSymbolComboBox();
            SetScrollBars(ScrollBars);
            // m_strLabel is kept in step with the text box by its TextChanged handler, so this
            // restores the last heading.
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        /// <summary>
        /// Asks subscribers for symbols using the same segment and instrument IDs that
        /// FormAndProcessRequest puts in the request. The list is sorted after the items are added.
        /// A stored Symbol is chosen by text; otherwise the first item is chosen. Either choice can
        /// raise SelectedIndexChanged and send a request.
        /// </summary>
        private void FillSymbolComboBox()
        {
            try
            {
                CTickerPlantPortFolioInfo objTickerPlantPortfolioInfo = new CTickerPlantPortFolioInfo();
                ArrayList arrayList = new ArrayList();
                objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
                objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                if (m_eventGetLMESymbol != null)
                {
                    m_eventGetLMESymbol(objTickerPlantPortfolioInfo, ref arrayList);
                }

                // Clearing the items first means a repeated fill does not duplicate symbols.
                m_TPSymbolComboBox.Items.Clear();
                for (int nCount = 0; nCount < arrayList.Count; nCount++)
                {
                    m_TPSymbolComboBox.Items.Add(Convert.ToString(arrayList[nCount]));
                }
                m_TPSymbolComboBox.Sorted = true;

                if (m_TPSymbolComboBox.Items.Count > 0)
                {
                    if (Symbol != "" && Symbol != null)
                    {
                        m_TPSymbolComboBox.Text = Symbol;
                    }
                    else
                    {
                        m_TPSymbolComboBox.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolComboBox()", exp.Message, 3);
            }
        }
        #endregion
        #region WINDOW OPTION
        /// <summary>
        /// Clears the minimised flag, marks the window maximised and calls the base Maximise
        /// routine. These handlers sit in the Window Option submenu, which the designer hides.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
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
        /// The first Restore after a workspace load moves the window to its default size and
        /// location and clears that flag. After that, a window that is not maximised but is
        /// minimised is maximised again. A maximised one goes back to m_objRestoreSize and
        /// m_objLocation and clears the flag.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Minimises through WindowState and keeps the base flags consistent: minimised set,
        /// maximised cleared.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region MANAGE OBJECT
        /// <summary>
        /// Hands this window to the base copy event; what happens to it is up to the event's
        /// subscribers.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCopyObject_Click()", exp.Message, 3);
            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCutObject_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region SCROLLBARS
        /// <summary>
        /// Sets the grid's scroll bars and stores the choice in the base ScrollBars property. It
        /// unchecks all four submenu items and then checks the one matching the value, so exactly
        /// one shows as checked for the four enum values.
        /// </summary>
        void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem objItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                objItem.Checked = false;
            }
            this.ScrollBars = f_objScrollBar;

            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    {
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    }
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
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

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
        #endregion

        #region SYMBOL COMBOBOX EVENT
        /// <summary>
        /// Ignores the event when the combo has no items. Otherwise it asks for the current month
        /// view of the new symbol: m_bShowCurrentMonth makes the callback reset the month combo,
        /// and m_bApplyClicked is not set, so the request's date stays -1.
        /// </summary>
        private void m_TPSymbolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TPSymbolComboBox.Items.Count <= 0)
                {
                    return;
                }
                m_bShowCurrentMonth = true;
                FormAndProcessRequest();
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPSymbolComboBox_SelectedIndexChanged()", exp.Message, 3);
            }
        }
        #endregion

        #region PROCESS REQUEST
        /// <summary>
        /// Builds a fresh request for the symbol in the combo and hands it to ProcessWebRequest.
        /// User id and key are left null. The date part is -1 unless Apply started this and a year
        /// is selected. Then it is built from the text "01-", the month text and the year value,
        /// parsed with Convert.ToDateTime and re-formatted as a short date in the current culture.
        /// </summary>
        private void FormAndProcessRequest()
        {
            try
            {
                string l_strFilterCriteria = "";
                string l_strSendDate = "-1";
                m_stFilterCriteria.m_strSymbol = m_TPSymbolComboBox.Text;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MONTHLY_AVERAGE_LME_REPORT);
                m_stRequestStructure.l_nSegmentId = 7;                      //COMMODITIES
                m_stRequestStructure.l_nInstrumentType = 1;           //SPOT
                if (m_bApplyClicked && (m_TPComboBoxYear.SelectedValue != null && Convert.ToString(m_TPComboBoxYear.SelectedValue) != ""))
                {
                    l_strSendDate = "01-" + m_TPComboBoxMonth.Text + "-" + Convert.ToString(m_TPComboBoxYear.SelectedValue);
                    System.DateTime dt = Convert.ToDateTime(l_strSendDate);
                    l_strSendDate = dt.ToString("d");
                }
                // For symbol XYZ with no Apply this gives "|1106=XYZ|1127=-1|". The whole string
                // is sent as ASCII bytes in l_btFilterCriteria.
                l_strFilterCriteria = '|'.ToString() + "1106" + "=" + m_TPSymbolComboBox.Text + '|' + "1127" + "=" + l_strSendDate + '|';
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Clears the last-update suffix shown in the title and starts the base asynchronous
        /// process. That process is expected to run ProcessFunctionAsync and then
        /// CallBackOnMainThread, which read m_stRequestStructure and m_objDataSet.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";
                StartAsyncProcess();
            }
            catch (System.Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", f.Message, 3);
            }
        }
        #endregion
        #region UTILITY FUNCTION
        /// <summary>
        /// Blanks every grid cell whose value converts to zero, so zero rates show as empty. Cells
        /// that cannot convert, such as DBNull, the Date text or the AVERAGE label, throw inside
        /// the per-cell try and are skipped, so one bad cell does not stop the loop.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int nRecord = 0; nRecord < m_dgvGridView.Rows.Count; nRecord++)
            {
                for (int nCol = 0; nCol < m_dgvGridView.Columns.Count; nCol++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_dgvGridView.Rows[nRecord].Cells[nCol].Value) == 0)
                        {
                            m_dgvGridView.Rows[nRecord].Cells[nCol].Value = DBNull.Value;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }
        #endregion
        #region KEY DOWN EVENT
        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Escape closes
        /// the window; Ctrl with either plus key zooms in and Ctrl with either minus key zooms out.
        /// </summary>
        private void CFrmLMEReportMonthlyAvg_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportMonthlyAvg_KeyDown()", exp.Message, 3);
            }
        }
        #endregion

        #region LABEL TEXTBOX EVENTS
        /// <summary>
        /// Mirrors the heading into the base m_strLabel so SetAttributes can restore it later.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// The placeholder heading is fully selected on click so typing replaces it. The label
        /// switches to menu colours while being edited; LostFocus puts the saved colours back.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and raises LostFocus. Any other
        /// key while the placeholder is shown clears it first. The text box forces upper case, so
        /// the upper-case placeholder compare matches.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
            {
                m_TxtBoxLabel.Text = "";
            }
        }

        /// <summary>
        /// Restores the label colours from m_objVisualSettingWorkSpace. If no settings were stored
        /// yet, the null access is caught and logged.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Shows or hides the heading panel and keeps the base flag in step with the menu check.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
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
        #endregion

        #region GRIDVIEW EVENTS
        /// <summary>
        /// Re-reads the whole grid layout into m_objColumnInfo after a column is dragged to a new
        /// position, so later width changes and saves use the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo strColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref strColumnInfo);

                m_objColumnInfo = strColumnInfo;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Stores the new width at the column's display index in m_objColumnInfo. This needs
        /// m_objColumnInfo to be set and to have an entry at that index; it is not wrapped in a
        /// try, so a missing entry throws out of the event.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        #endregion

        #region ZOOM IN ZOOM OUT
        /// <summary>
        /// Reads the current cell font size, rounded to a whole number, and grows it by 2 when it
        /// is 20 or less, so the largest result is 22. For example 10 becomes 12, while 21 is left
        /// alone. The new size is also written into the workspace settings so a later save keeps
        /// it.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Shrinks by 2 when the rounded size is 10 or more, so the smallest result is 8. For
        /// example 10 becomes 8, while 9 (or 8.25, which rounds to 8) is left alone.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        #endregion

        #region CONTEXT MENU OPENING EVENTS
        /// <summary>
        /// Export is disabled when the privilege check returns 0, or when the grid has no rows or
        /// no columns. The window size is recorded here so the title toggle, reached through this
        /// menu, can put the size back.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                    m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            m_objSavedWindowSize = this.Size;
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        /// <summary>
        /// For every painted cell below the header, it restyles all cells of the grid's last row
        /// with light blue text and a bold font at m_nCurrentFont. Any error is swallowed so
        /// painting goes on.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && m_dgvGridView.Rows.Count > 0)
                {
                    for (int index = 0; index < m_dgvGridView.Columns.Count; index++)
                    {
                        m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[index].Style.ForeColor = System.Drawing.Color.LightBlue;
                        m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[index].Style.Font = new System.Drawing.Font(m_dgvGridView.Font.FontFamily, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style | FontStyle.Bold);
                    }
                }
            }
            catch (Exception ex)
            { }
        }
        #endregion

        #region APPAL CLICK EVENT
        /// <summary>
        /// Sends a dated request only when both the month and year combos have items. The flag
        /// makes FormAndProcessRequest include the chosen month and year, and keeps the callback
        /// from resetting the month combo.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxMonth.Items.Count > 0 && m_TPComboBoxYear.Items.Count > 0)
                {
                    m_bApplyClicked = true;
                    FormAndProcessRequest();
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnApply_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region OVERRIDE METHODS
        /// <summary>
        /// Runs under m_nLockVar. It fetches the reply into m_objDataSet and then, for each rate
        /// column present in table 0, sums the values that are not blank and not zero and counts
        /// them. Blank values pass the null check as DBNull but fail the empty-string check,
        /// because Convert.ToString of DBNull gives "". A blank separator row and an AVERAGE row
        /// are then appended.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // The same lock is taken in CallBackOnMainThread, so binding and averaging do not both
            // touch the data set at once. It is taken on an object that is never replaced.
            lock (m_nLockVar)
            {
                // RaiseBaseEvent fills m_objDataSet by reference from the request built in
                // FormAndProcessRequest. All averaging below works on its first table.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                Int32 nMaxRows = 0;
                Int32 nRecCount = 0;
                double d3mNBIDAvg = 0;
                double d3mNASKAvg = 0;
                double d15mNBIDAvg = 0;
                double d15mNASKAvg = 0;
                double dCashNBIDAvg = 0;
                double dCashNASKAvg = 0;
                double d27mNBIDAvg = 0;
                double d27mNASKAvg = 0;
                double d1dNBIDAvg = 0;
                double d1dNASKAvg = 0;
                double d2dNBIDAvg = 0;
                double d2dNASKAvg = 0;
                double d3dNBIDAvg = 0;
                double d3dNASKAvg = 0;
                double dAVGSett = 0;
                Int32 n3mNBID = 0;
                Int32 n3mNASK = 0;
                Int32 n15mNBID = 0;
                Int32 n15mNASK = 0;
                Int32 nCashNBID = 0;
                Int32 nCashNASK = 0;
                Int32 n27mNBID = 0;
                Int32 n27mNASK = 0;
                Int32 n1dNBID = 0;
                Int32 n1dNASK = 0;
                Int32 n2dNBID = 0;
                Int32 n2dNASK = 0;
                Int32 n3dNBID = 0;
                Int32 n3dNASK = 0;
                Int32 nSetCnt = 0;

                // With no tables or no rows, no averages or extra rows are added, and the callback
                // shows an empty grid.
                if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    nMaxRows = m_objDataSet.Tables[0].Rows.Count;
                    for (nRecCount = 0; nRecCount < nMaxRows; nRecCount++)
                    {
                        //3 MONTH
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_3M_NBID_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_3M_NBID_RATE] != null &&
                             Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_3M_NBID_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_3M_NBID_RATE]) != 0)
                        {
                            d3mNBIDAvg = d3mNBIDAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_3M_NBID_RATE]);
                            n3mNBID++;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_3M_NASK_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_3M_NASK_RATE] != null &&
                          Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_3M_NASK_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_3M_NASK_RATE]) != 0)
                        {
                            d3mNASKAvg = d3mNASKAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_3M_NASK_RATE]);
                            n3mNASK++;
                        }

                        //15 MONTH
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_15M_NBID_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_15M_NBID_RATE] != null &&
                           Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_15M_NBID_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_15M_NBID_RATE]) != 0)
                        {
                            d15mNBIDAvg = d15mNBIDAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_15M_NBID_RATE]);
                            n15mNBID++;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_15M_NASK_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_15M_NASK_RATE] != null &&
                         Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_15M_NASK_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_15M_NASK_RATE]) != 0)
                        {
                            d15mNASKAvg = d15mNASKAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_15M_NASK_RATE]);
                            n15mNASK++;
                        }

                        //CASH
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE] != null &&
                         Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE]) != 0)
                        {
                            dCashNBIDAvg = dCashNBIDAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE]);
                            nCashNBID++;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_CASH_NASK_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_CASH_NASK_RATE] != null &&
                       Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_CASH_NASK_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_CASH_NASK_RATE]) != 0)
                        {
                            dCashNASKAvg = dCashNASKAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_CASH_NASK_RATE]);
                            nCashNASK++;
                        }

                        //27 MONTH
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_27M_NBID_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_27M_NBID_RATE] != null &&
                        Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_27M_NBID_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_27M_NBID_RATE]) != 0)
                        {
                            d27mNBIDAvg = d27mNBIDAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_27M_NBID_RATE]);
                            n27mNBID++;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_27M_NASK_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_27M_NASK_RATE] != null &&
                            Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_27M_NASK_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_27M_NASK_RATE]) != 0)
                        {
                            d27mNASKAvg = d27mNASKAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_27M_NASK_RATE]);
                            n27mNASK++;
                        }

                        //1 DAY
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC1_NBID_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC1_NBID_RATE] != null &&
                           Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC1_NBID_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC1_NBID_RATE]) != 0)
                        {
                            d1dNBIDAvg = d1dNBIDAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC1_NBID_RATE]);
                            n1dNBID++;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC1_NASK_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC1_NASK_RATE] != null &&
                           Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC1_NASK_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC1_NASK_RATE]) != 0)
                        {
                            d1dNASKAvg = d1dNASKAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC1_NASK_RATE]);
                            n1dNASK++;
                        }

                        //2 DAY
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC2_NBID_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC2_NBID_RATE] != null &&
                          Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC2_NBID_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC2_NBID_RATE]) != 0)
                        {
                            d2dNBIDAvg = d2dNBIDAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC2_NBID_RATE]);
                            n2dNBID++;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC2_NASK_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC2_NASK_RATE] != null &&
                       Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC2_NASK_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC2_NASK_RATE]) != 0)
                        {
                            d2dNASKAvg = d2dNASKAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC2_NASK_RATE]);
                            n2dNASK++;
                        }

                        //3 DAY
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC3_NBID_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC3_NBID_RATE] != null &&
                         Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC3_NBID_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC3_NBID_RATE]) != 0)
                        {
                            d3dNBIDAvg = d3dNBIDAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC3_NBID_RATE]);
                            n3dNBID++;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC3_NASK_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC3_NASK_RATE] != null &&
                       Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC3_NASK_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC3_NASK_RATE]) != 0)
                        {
                            d3dNASKAvg = d3dNASKAvg + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_DEC3_NASK_RATE]);
                            n3dNASK++;
                        }

                        //AVG
                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_SETTLEMENT_RATE) && m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_SETTLEMENT_RATE] != null &&
                       Convert.ToString(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_SETTLEMENT_RATE]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_SETTLEMENT_RATE]) != 0)
                        {
                            dAVGSett = dAVGSett + Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRecCount][CUIConstants.TERMINAL_COLUMN_SETTLEMENT_RATE]);
                            nSetCnt++;
                        }
                    }
                    // Two new rows go after the last data row: an empty separator at nMaxRows and
                    // the AVERAGE row at nMaxRows + 1. The separator's cells stay DBNull.
                    DataRow objDataRow = m_objDataSet.Tables[0].NewRow();
                    m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, nMaxRows);
                    objDataRow = m_objDataSet.Tables[0].NewRow();
                    m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, nMaxRows + 1);

                    if (m_objDataSet.Tables[0].Columns.Contains("Date"))
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1]["Date"] = "AVERAGE";
                    }
                    //3 Month
                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_3M_NBID_RATE) && n3mNBID != 0)
                    {
                        // Each average is sum over count, written as a four-decimal string. For
                        // values 10, 0, blank and 20 the zero and blank are skipped, so 30 / 2
                        // gives "15.0000". A column with no counted values stays blank, which also
                        // avoids dividing by zero.
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_3M_NBID_RATE] = Convert.ToDouble(d3mNBIDAvg / n3mNBID).ToString("0.0000");
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_3M_NASK_RATE) && n3mNASK != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_3M_NASK_RATE] = Convert.ToDouble(d3mNASKAvg / n3mNASK).ToString("0.0000");
                    }

                    //15 Month
                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_15M_NBID_RATE) && n15mNBID != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_15M_NBID_RATE] = Convert.ToDouble(d15mNBIDAvg / n15mNBID).ToString("0.0000");
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_15M_NASK_RATE) && n15mNASK != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_15M_NASK_RATE] = Convert.ToDouble(d15mNASKAvg / n15mNASK).ToString("0.0000");
                    }

                    //CASH
                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE) && nCashNBID != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE] = Convert.ToDouble(dCashNBIDAvg / nCashNBID).ToString("0.0000");
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_CASH_NASK_RATE) && nCashNASK != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_CASH_NASK_RATE] = Convert.ToDouble(dCashNASKAvg / nCashNASK).ToString("0.0000");
                    }

                    //27 Month
                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_27M_NBID_RATE) && n27mNBID != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_27M_NBID_RATE] = Convert.ToDouble(d27mNBIDAvg / n27mNBID).ToString("0.0000");
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_27M_NASK_RATE) && n27mNASK != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_27M_NASK_RATE] = Convert.ToDouble(d27mNASKAvg / n27mNASK).ToString("0.0000");
                    }

                    //1 DAY
                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC1_NBID_RATE) && n1dNBID != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_DEC1_NBID_RATE] = Convert.ToDouble(d1dNBIDAvg / n1dNBID).ToString("0.0000");
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC1_NASK_RATE) && n1dNASK != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_DEC1_NASK_RATE] = Convert.ToDouble(d1dNASKAvg / n1dNASK).ToString("0.0000");
                    }

                    //2 DAY
                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC2_NBID_RATE) && n2dNBID != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_DEC2_NBID_RATE] = Convert.ToDouble(d2dNBIDAvg / n2dNBID).ToString("0.0000");
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC2_NASK_RATE) && n2dNASK != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_DEC2_NASK_RATE] = Convert.ToDouble(d2dNASKAvg / n2dNASK).ToString("0.0000");
                    }

                    //3 DAY
                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC3_NBID_RATE) && n3dNBID != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_DEC3_NBID_RATE] = Convert.ToDouble(d3dNBIDAvg / n3dNBID).ToString("0.0000");
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_DEC3_NASK_RATE) && n3dNASK != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_DEC3_NASK_RATE] = Convert.ToDouble(d3dNASKAvg / n3dNASK).ToString("0.0000");
                    }

                    //AVG
                    if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_SETTLEMENT_RATE) && nSetCnt != 0)
                    {
                        m_objDataSet.Tables[0].Rows[nMaxRows + 1][CUIConstants.TERMINAL_COLUMN_SETTLEMENT_RATE] = Convert.ToDouble(dAVGSett / nSetCnt).ToString("0.0000");
                    }
                }
            }
        }
        /// <summary>
        /// Runs under the same lock as ProcessFunctionAsync. It unbinds the grid and rebinds it
        /// only when table 0 has rows, then blanks zero cells. On the first reply it binds the year
        /// combo to table 2's sYear column. Unless Apply started the request, it sets the month
        /// combo from table 1's MaxDateTime, or from today when m_bShowCurrentMonth is set.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_nLockVar)
                {
                    m_dgvGridView.DataSource = null;
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlank();
                    }

                    // Display and value both use sYear. FormAndProcessRequest reads SelectedValue
                    // as the year when it builds the date for Apply.
                    if (m_bIsFirstTime && m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0 && m_objDataSet.Tables[2].Columns.Contains("sYear"))
                    {
                        m_TPComboBoxYear.DisplayMember = "sYear";
                        m_TPComboBoxYear.ValueMember = "sYear";
                        m_TPComboBoxYear.DataSource = m_objDataSet.Tables[2].DefaultView;
                    }

                    if (m_bApplyClicked == false && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains("MaxDateTime") && m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                    {
                        if (m_bShowCurrentMonth)
                        {
                            // The month is written as an "MMM" abbreviation so it can match one of
                            // the twelve combo items.
                            m_TPComboBoxMonth.Text = System.DateTime.Now.ToString("MMM");
                        }
                        else
                        {
                            m_TPComboBoxMonth.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"]).ToString("MMM");
                        }
                    }
                    if (IsTitleVisible)
                    {
                        this.Text = "LME Report - Monthly Average" + m_strLastUpdateTime;
                    }
                    // Tag is updated even while the title is hidden, so turning the title back on
                    // and printing both use the latest text.
                    this.Tag = "LME Report - Monthly Average" + m_strLastUpdateTime;
                    m_bIsFirstTime = false;
                    m_bShowCurrentMonth = false;
                    m_bApplyClicked = false;
                }
            }
            catch (Exception ex)
            {
                // The flags are also cleared on failure, so the next request does not inherit the
                // first-time, current-month or Apply state from this one.
                m_bIsFirstTime = false;
                m_bShowCurrentMonth = false;
                m_bApplyClicked = false;
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 3);
            }
        }
        #endregion
    }
}
