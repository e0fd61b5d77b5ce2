/*
 * Shows a derivatives rollover report for the month picked in the date picker. Apply, which Load
 * also runs once, builds a request with an ASCII filter and starts the inherited async process.
 * ProcessFunctionAsync fills m_objDataSet under a lock. CallBackOnMainThread takes the same lock,
 * binds table 0 and labels the five date buttons from its distinct dates. Each date button
 * rebuilds the bound table as an index section and a stock-futures section for its date, and
 * retitles columns D1 to D4. DoTask, the entry of the thread created in the constructor, computes
 * open-interest and price ratios from tables 1 to 17 into m_DTRolloverTable.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmRolloverReport : frmUIBaseAsync
    {
        #region Declarations
        /// <summary>
        /// Returns the same literal as GetWindowName and m_strFormName, which is also the Name the
        /// designer gives the form. this.Name is what every settings read and write call in this
        /// form receives, so all four must stay in step if the form is renamed.
        /// </summary>
        public static string GetRolloverReportString()
        {
            return "CFrmRolloverReport";
        }
        public string m_strFormName = "CFrmRolloverReport";
        /// <summary>
        /// Data returns from RaiseBaseEvent.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Set true at the start of SetAttributes and false at its end, so it is raised only while
        /// attribute setup runs; an exception midway leaves it true.
        /// </summary>
        private bool m_bIsFirstTime;

        /// <summary>
        /// Stores all the informations required for the data request.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Keys of the 
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();

        /// <summary>
        /// Column collection
        /// </summary>
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private string m_strSearchGrid = "";

        private string m_strProfileName = "";

        private DataView m_objDataView;
        /// <summary>
        /// Distinct values of a date column, used by position. DoTask fills it from column E of
        /// table 1 in descending order, so row 0 is the latest date. CallBackOnMainThread fills it
        /// from column E of table 0 in ascending order with a leading null removed, so row 0 is the
        /// earliest date. Which of the two ran last decides what each date button shows.
        /// </summary>
        private DataTable m_DataTableD1Values;
        /// <summary>
        /// Second set of distinct dates, used by position. After CallBackOnMainThread it holds
        /// column E1 of table 0 in ascending order. After DoTask it holds column E of table 2 in
        /// descending order. The date buttons read column E1 at the row matching their own
        /// position.
        /// </summary>
        private DataTable m_DataTableD2Values;
        /// <summary>
        /// These hold the distinct E values of tables 3 to 7, each sorted descending. DoTask picks
        /// the row at RowNumber minus one from each to filter the matching open-interest view for
        /// that symbol.
        /// </summary>
        private DataTable m_DataTableD3Values;
        private DataTable m_DataTableD4Values;
        private DataTable m_DataTableD5Values;
        private DataTable m_DataTableD6Values;
        private DataTable m_DataTableD7Values;
        private DataTable m_DataTableD8Values;
        private DataTable m_DataTableD9Values;
        private DataTable m_DataTableD10Values;
        /// <summary>
        /// Table the date buttons bind to the grid. It holds an Indices header row, the index rows
        /// for the chosen date, then the stock header row and the stock-futures rows merged in
        /// after them.
        /// </summary>
        private DataTable m_DTFutIndicesValues;
        /// <summary>
        /// Rebuilt from scratch by DoTask on each run with the report's columns. Only rows that
        /// received an nLTP value are added to it.
        /// </summary>
        private DataTable m_DTRolloverTable;
        /// <summary>
        /// Scratch table for the stock-futures section. Each date button refills it, sorts it by
        /// symbol and merges it into m_DTFutIndicesValues.
        /// </summary>
        private DataTable m_DataTableFutStkValues;
        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Integer font size set by the last zoom step. It is recomputed from the grid's cell font
        /// at the start of every zoom, so it never drifts from what the grid shows.
        /// </summary>
        private int m_nCurrentFont;
        private int m_nSelectedRowIndex;
        System.Drawing.Size l_ObjRestoreSize;
        System.Drawing.Point l_objLocation;

        /// <summary>
        /// Information that need to be copied while pasting selected rows.
        /// </summary>
        public string l_strInfoForCutPaste = "";
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Copy of the picker text, taken each time Apply is pressed.
        /// </summary>
        private string m_strMonthYearValue;
        #endregion

        /// <summary>
        /// Builds the controls, sizes the window from the inherited width and height and prepares
        /// the grid. It records the grid's top and the window size that later title toggles
        /// restore. The DoTask thread object is created here, but no work starts in the
        /// constructor; fetching begins in the Load handler.
        /// </summary>
        public CFrmRolloverReport()
        {
            try
            {
                //Initialize the controls.
                InitializeComponent();


                //Set the default size of this window.
                this.Size = new Size(m_nWidth, m_nHeight);
                
                //Set the grid view properties.
                SetGridProperties(m_dgvGridView, false);
                // Display order is kept equal to creation order because the width handler uses a
                // column's DisplayIndex as its index into m_objColumnInfo.
                m_dgvGridView.AllowUserToOrderColumns = false;

                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // Baseline size that the title toggle reapplies; the context menu and Load
                // overwrite it later.
                this.m_objSavedWindowSize = this.Size;
                //Creates a new Thread.
                m_objOtherThread = new Thread(new ThreadStart(DoTask));
            }
            catch (Exception ex)
            {
                // Like most methods in this form, the constructor logs any exception through
                // CErrorLog with the form and method names and then carries on. A failure here
                // leaves the form only partly set up.
                CErrorLog.WriteLog(this.Name.ToString(), "CFrmRolloverReport()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Set the form attributes.
        /// </summary>
        public void SetAttributes()
        {
            // Applies the stored column profile, menu check states, visual settings and caption in
            // that order. Load calls it only for a fresh window, not for a workspace load.
            try
            {
                // Raised for the whole of the setup; the matching reset is the last step of the
                // try block.
                m_bIsFirstTime = true;

                //Title of this window is set here
                this.Tag = "Derivatives - Rollover Report";

                #region Read the CUIColumnInfo from XML.

                //Read the ColumnInfo and Update it to the grid.
                if (m_objColumnInfo == null)
                {
                    // The profile is read from stored settings only when none is loaded yet, so a
                    // profile already present is kept and reapplied.
                    m_objColumnInfo = new CUIColumnInfo();
                    //Read the CUIColumnInfo from this XML file.
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                //Update the column profile in GridView.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                #endregion

                //Set the ContextMenu to this form.
                this.ContextMenuStrip = m_ContextMenuStrip;

                //Display the Header Check box before the header label
                this.m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;
                // Menu check marks are synced from the inherited flags. Setting Checked to a new
                // value fires that item's CheckedChanged handler, which applies the visibility and
                // writes the same flag back.
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                //Visual settings
                if (VisualSettings != null)
                {
                    //Read the data from the WorkSpace.
                    CVisualSettingStructure objVS = m_objVisualSettingWorkSpace;
                    // When the inherited VisualSettings is present, the workspace copy already
                    // held in memory is applied and the stored file is not read.
                    SetVisualSetting(objVS);
                }
                else
                {
                    // With no settings in memory, the stored ones are read. They are kept as the
                    // workspace copy, which zoom and the caption's focus handling later read or
                    // update, and then applied.
                    m_objVisualSetting = new CVisualSettingStructure();

                    //Read the data from the XML file.
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                    //Set the visual settings.
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Restores the editable caption from m_strLabel. Setting the text fires
                // TextChanged, which writes the same value back.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                m_bIsFirstTime = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "SetAttributes()", ex.Message, 1);
            }
        }

        /// <summary>
        /// returns the windowname.
        /// </summary>
        /// <returns>formName</returns>
        public string GetWindowName()
        {
            return "CFrmRolloverReport";
        }

        #region Events(ToolStrip Events).

        #region m_ToolStripMenuItemVisualSettings_Click()
        /// <summary>
        /// Event to show the CFrmUIVisualSettings form.
        /// All the settings will be loaded in the form when opened.
        /// </summary>
        /// <param name="sender">Object that Rise this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is built on every click. It is seeded with a snapshot of the grid's
                // current look, and its apply event is routed to
                // m_objVisualSettings_SetNewVisualSettings.
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;

                    //Set the Settings.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());

                    //Event to set the new visual settings.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);

                    m_objVisualSettings.TopMost = true;

                    // ShowDialog blocks until the dialog closes, which the apply handler does
                    // itself by calling Close. The dialog is disposed right after, so nothing may
                    // use it later.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 1);
            }
        }
        #endregion



        #region SetVisualSetting(...)
        /// <summary>
        /// This function is used to set the visual settings including the colors,
        /// font, style to the form.
        /// </summary>
        /// <param name="f_objVisualSettings">CVisualSettingStructure structure containing
        /// all the visual settings of the form.</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Load-time counterpart of the dialog's apply handler. Unlike that handler, it falls
            // back to defaults for empty caption colours and a missing caption font. It also
            // leaves header colours alone when they are empty, so a partly filled settings record
            // still gives a usable look.
            try
            {
                //Set the BackColor of the Rows.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;

                //Set the BackColor of the alternate Rows.
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

                //Set the ForeColor of the Rows.
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

                //Set the ForeColor of the alternate Rows.
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

                //Sets the Grid Color.
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

                //Sets the Background Color.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                //Sets border style for the grid cell.
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                //Disable Column resizing.
                this.m_dgvGridView.AllowUserToResizeColumns = false;

                //Font to the dgvGridView
                Font l_objBodyFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objBodyFont;

                // Color.IsEmpty is true only for an unset colour, not for black or transparent. So
                // only a missing value falls back to the default caption colours.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                //Set the ForeColor to the Grid.
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                //Set the Font to the Panel.
                if ((f_objVisualSettings.m_strLblFontName == null) | (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    // Used when the font name is null or the size is 0. The non-short-circuit |
                    // evaluates both tests, which makes no difference since neither has side
                    // effects.
                    Font l_objHeaderFont = new Font("Tahoma", System.Convert.ToSingle("12"), (FontStyle)(System.Convert.ToInt32(FontStyle.Bold)));
                    this.m_TxtBoxLabel.Font = l_objHeaderFont;
                }
                else
                {
                    Font l_objHeaderFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = l_objHeaderFont;
                }
                // Header colours change only when the record carries them; otherwise the grid
                // keeps what it already shows.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The caption panel takes the text box's height after the font change, so a larger
                // caption font is not cut off.
                this.m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "SetVisualSetting()", ex.Message, 1);
            }
        }
        #endregion



        #region FillSettingStructure()
        /// <summary>
        /// To make copy structure.
        /// </summary>
        /// <returns>CVisualSettingStructure</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Takes a snapshot of the grid's and caption's current look to seed the settings
            // dialog. The body font size is read from DefaultCellStyle, so it reflects zoom steps,
            // while the name and style come from the grid's Font. If any read throws, the partly
            // filled record is still returned.
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();

            try
            {
                l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;

                l_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                l_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;

                l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                //Label
                l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;

                l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "FillSettingStructure()", ex.Message, 1);
            }
            return l_objVisualSettings;
        }
        #endregion

        #region m_objVisualSettings_SetNewVisualSettings(...)
        /// <summary>
        /// Event to set the new visual settings.
        /// This event is encapsulated in CFrmUIVisualSettings.
        /// Called when the APPLY Button in CFrmUIVisualSetting is clicked.
        /// </summary>
        /// <param name="f_objVisualSettings">All the visual settings are in this.</param>
        /// <param name="f_bSave">To save the settings of the file.</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies every field as given, with no fallback for empty colours, so it expects a
            // complete record such as the dialog supplies. One font is set on the grid, its cell
            // style and its header style, which replaces any zoom. The record then becomes the
            // workspace copy, the dialog is closed, and the record is written to storage only when
            // f_bSave is true.
            try
            {
                //Set the BackColor of the Rows.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;

                //Set the BackColor of the alternate Rows.
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

                //Set the ForeColor of the Rows.
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

                //Set the ForeColor of the alternate Rows.
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

                //Sets the Grid Color.
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

                //Sets the Background Color.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                //Sets border style for the grid cell.
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                //Sets back color for the grid header cell.
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                //Sets Fore color for the grid header cell.
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                //Font to the dgvGridView
                Font l_objBodyFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objBodyFont;

                //Font to the dataGrivView returned cell values.
                this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //Font to the dataGridView header.
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                //Save the visual settings to the CVisualSettingWorkSpace which will finally 
                //be saved to the XML file for this form.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // Closing the dialog here ends the ShowDialog call in the menu handler, which then
                // disposes it.
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 1);
            }
        }
        #endregion


        #region UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        /// <summary>
        /// This method updates the column properties into the GridView.
        /// This method updates the new column profile after the properties are
        /// set in the GridView.
        /// </summary>
        /// <param name="f_objColumnInfo">CUIColumnInfo info</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {

            try
            {

                // Columns are rebuilt from the profile and auto-generation is off, so a bound
                // table shows only the profile's columns. Setting DataPropertyName to the column
                // name is what links each grid column to the table column of that name.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                string l_strFieldName = "";
                // Set when TERMINAL_COLUMN_SSECTOR is among the selected columns.
                bool l_bFoundLstTradeTimeStamp = false;
                // On a workspace load, a profile without the sector column is swapped for the one
                // read from stored settings. Only the parameter is replaced, so m_objColumnInfo
                // still refers to the workspace profile.
                if (CheckWorkSpaceLoad)
                {
                    //Check the sector field exist in XML file or not.
                    //If not called the ReadWebUISettings to set the fields.
                    for (int nIndex = 0; nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
                    {
                        // Names are kept as ASCII byte arrays. Every byte, including any padding,
                        // becomes a character of the decoded string, so the comparison here and
                        // the switch below match only exact byte content.
                        l_strFieldName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName);

                        if (l_strFieldName == TERMINAL_COLUMN_SSECTOR)
                        {
                            l_bFoundLstTradeTimeStamp = true;
                        }
                    }

                    if (!l_bFoundLstTradeTimeStamp)
                    {
                        //Read the CUIColumnInfo from this XML file.
                        f_objColumnInfo = new CUIColumnInfo();
                        ReadWebUISettings(this.Name, ref f_objColumnInfo);
                    }
                }

                // Adds one column per selected entry, with name and header text from the profile.
                // The loop runs to the profile's selected-column count, so the attribute array
                // must hold at least that many entries.
                for (int nIndex = 0; nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName));

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DataPropertyName =
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName);

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                       f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;

                    // Indexing by nIndex finds the right column because the columns were cleared
                    // first and are added in profile order.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    l_strFieldName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName);
                    // Width is set again from the same profile value; only alignment differs by
                    // name. Symbol text is left aligned; the rollover, price, change and dividend
                    // columns are right aligned. Names not listed keep the profile's alignment.
                    switch (l_strFieldName)
                    {
                        case "sSymbol":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleLeft;
                            break;
                        case TERMINAL_COLUMN_ROLLOVER_3M_AVG_COLUMN:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                       f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_ROLLOVER_6M_AVG_COLUMN:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                       f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleRight;
                            break;
                        case "Price":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                               DataGridViewContentAlignment.MiddleRight;
                            break;
                        case "D1":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                               DataGridViewContentAlignment.MiddleRight;
                            break;
                        case "D2":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                               DataGridViewContentAlignment.MiddleRight;
                            break;
                        case "D3":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                       f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                               DataGridViewContentAlignment.MiddleRight;
                            break;
                        case "D4":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_ROLLOVER_3M_AVG2_COLUMN:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                                 f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_NPERCENT_CHANGE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleRight;
                            break;
                        case "nLTP":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                       f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_ROLLOVER_PERCENT_CHANGE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                          f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                               DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_EXPIRY_CHANGE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                       f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                               DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_DIVIDENDS:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                       f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_DIVIDENDS_EXDATE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                                DataGridViewContentAlignment.MiddleRight;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "UpdateColumnProfileInGridView()", ex.Message, 1);
            }
        }
        #endregion


        #region m_MenuItemSaveColumnProfile_Click(...)
        /// <summary>
        /// The column profile in the grid view along with the width of the columns are 
        /// written to the XML file.
        /// </summary>
        /// <param name="sender">Object who fires this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Rebuilds the profile from the grid's current columns rather than from
            // m_objColumnInfo. It stores the result in the field and writes it under the form name
            // before showing the confirmation.
            try
            {
                //Form CUIColumnInfo from the GridView.
                CUIColumnInfo l_objColInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColInfo);

                //Assign the CUIColumnInfo to the global variable.
                m_objColumnInfo = l_objColInfo;

                //Write the Column info to the XML file.
                WriteXmlUISettings(this.Name, m_objColumnInfo);

                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_MenuItemSaveColumnProfile_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region exportToExcelToolStripMenuItem_Click(.....)
        /// <summary>
        /// Opens the excel sheet with the data in the selected profile.
        /// </summary>
        /// <param name="sender">Object that raise the event.</param>
        /// <param name="e">Event Arguments of this form.</param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The export title joins a fixed prefix with the picker's month text, so it names
                // the requested month, not the date button currently in view.
                OpenExcelForCsvvString(m_dgvGridView, this, this.Name.ToString(), "Rollover Report >> " + m_DTPSelectDate.Text.ToString(), null); 
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "exportToExcelToolStripMenuItem_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemPrintPreview_Click(.....)
        /// <summary>
        /// Prints the preview page.
        /// </summary>
        /// <param name="sender">object which rise this event.</param>
        /// <param name="e">Event arguments for this event.</param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                //To avoid closing of window when print or preview menu item clicked.
                this.Refresh();

                //Assign the form captions as headings in print.
                string l_Title = Convert.ToString(this.Tag);
                // Tag serves as both title and heading. After a load it carries the last-updated
                // text set in CallBackOnMainThread.
                SetPrinterParameters((DataGridView)m_dgvGridView, Convert.ToString(this.Tag), l_Title);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemPint_Click()", ex.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemPint_Click(.....)
        /// <summary>
        /// Prints the Reports present in the list view.
        /// </summary>
        /// <param name="sender">object which rise this event.</param>
        /// <param name="e">Event arguments for this event.</param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                //Assign the form captions as headings in print.
                string l_Title = Convert.ToString(this.Tag);
                // Same parameters as print preview, then prints directly with no preview.
                SetPrinterParameters((DataGridView)m_dgvGridView, Convert.ToString(this.Tag), l_Title);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemPint_Click()", ex.Message, 1);
            }
        }
        #endregion
            

        #endregion

        #region FormAndProcessRequest()
        /// <summary>
        /// This methods form the structure and raises the even to the main application 
        /// to process the event.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                DataSet l_objDStemp = new DataSet();
                string l_strFilter = "";

                //Clear the structure
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                // A new structure is built for every request. User id and key stay null, and the
                // message code, segment and instrument values are fixed for this report.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_ROLLOVER_REPORT);
                m_stRequestStructure.l_nSegmentId = (int)WebServiceConstant.Segment.NSECM;
                m_stRequestStructure.l_nInstrumentType = (int)WebServiceConstant.Instrument.FOREX;

                // FillFilterCriteria returns -1 only when it threw; in that case no request is
                // sent.
                if (FillFilterCriteria(ref l_strFilter) == -1)
                {
                    return;
                }

                //Set the filters to the structure.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                // The picker text is also kept in the inherited filter record, alongside the bytes
                // sent in the request.
                m_stFilterCriteria.m_strMonthYear = m_DTPSelectDate.Text.ToString();
                //Process the request by raising the event.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "FormAndProcessRequest()", ex.Message, 1);
            }
        }
        #endregion

        #region ProcessWebRequest(...)
        /// <summary>
        /// Calls the functions that raises the event to the main application to
        /// get the requested data.
        /// </summary>
        /// <param name="f_objWindow">Instance of the form.</param>
        /// <param name="f_stInfoFeedRequestStructure">Structure which has required things for
        /// requesting data.</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // Neither parameter is used. The request reaches ProcessFunctionAsync through the
            // m_stRequestStructure field, so that field must be assigned before this call.
            try
            {
                //Proces the result.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "ProcessWebRequest()", ex.Message, 1);              
            }

        }

        #endregion

        #region FillFilterCriteria(ref string f_strFilter)
        /// <summary>
        /// Method filter the data based on the filters.
        /// </summary>
        /// <param name="f_strFilter">Fetch the filters to match the results.</param>
        /// <returns></returns>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                // The result is handed back through the ref parameter only when building the
                // string succeeds.
                string l_strFilter = "";

                // Forms the numeric field code, an equals sign and the picker text in its MMM-yyyy
                // custom format. MonthYear keeps the same text so that Load can put it back into
                // the picker on a workspace reload.
                l_strFilter = Convert.ToString(10060) + "=" + m_DTPSelectDate.Text.ToString();
                MonthYear = m_DTPSelectDate.Text.ToString();

                //Returned filter value
                f_strFilter = l_strFilter;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "FillFilterCriteria()", ex.Message, 1);
                return -1;
            }
            // 0 tells FormAndProcessRequest to go ahead with the request.
            return 0;
        }
        #endregion

        #region m_ToolStripMenuItemFloat_CheckedChanged(.....)
        /// <summary>
        /// Make the window to float if floating is allowed.
        /// </summary>
        /// <param name="sender">Object who raise this event.</param>
        /// <param name="e">Event arguments associated with this event.</param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Floating detaches the form from its MDI parent. The location is saved before
                // floating and put back when floating is turned off.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    //WDT_1242 Location() stored before changing the maximize property
                    m_objLocationBeforeFloat = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    //WDT_1242 previous Location() restored after changing the maximize property
                    Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 1);

            }
        }
        #endregion

        #region m_ToolStripMenuItemTitle_CheckedChanged(.....)
        /// <summary>
        /// Displays the Title bar depending on the selection of the user.
        /// </summary>
        /// <param name="sender">Object which raise this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With the title shown, the caption is taken from Tag, which holds the
                // last-updated text after a load. Hiding it clears the caption and the control
                // box. Either way, the size saved when the context menu opened is reapplied, so
                // the window keeps the size it had then.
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
                this.Size = m_objSavedWindowSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemHeader_CheckedChanged(.....)
        /// <summary>
        /// Displays the Header Panel depending on the selection of the user.
        /// </summary>
        /// <param name="sender">Object which raise this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bIsHeaderVisible mirrors the check so SetAttributes can restore it next time.
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    this.m_bIsHeaderVisible = true;// Context help
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    this.m_bIsHeaderVisible = false;//Context help
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 1);

            }
        }
        #endregion

        #region m_btnZoomIn_Click(.....)
        /// <summary>
        /// Event to zoom in the data, increases the size of the font.
        /// </summary>
        /// <param name="sender">object who raise this event.</param>
        /// <param name="e">event arguments associated with this event.</param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is read from the cell style font and rounded to an integer. It is
                // raised by 2 only while it is at most 20, so 22 is the largest reachable size.
                // For example, a cell font of 8.25 rounds to 8 and becomes 10; 20 becomes 22; 22
                // stays.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    // Cell and header fonts change together, both built from the grid's own font
                    // name and style, so header and body zoom in step.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    //Setting the m_nCurrentFont to the SettingsStructure
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        // Storing the new size in the workspace settings keeps the zoom when those
                        // settings are later saved.
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_btnZoomIn_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region m_btnZoomOut_Click(.....)
        /// <summary>
        /// Event to zoom out the data, decreases the size of the font.
        /// </summary>
        /// <param name="sender">object who raise this event.</param>
        /// <param name="e">event arguments associated with this event.</param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Lowers the size by 2 only from 10 upwards, so 8 is the smallest result. For
                // example, 10 becomes 8, while 9, or a cell font of 8.25 rounded to 8, is left
                // unchanged.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    //Setting the m_nCurrentFont to the SettingsStructure
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_btnZoomOut_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ContextMenuStrip_Opening(... )
        /// <summary>
        /// Fires when the context menu item is opening.
        /// </summary>
        /// <param name="sender">object which rise this event.</param>
        /// <param name="e">Event arguments that raises with this event.</param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //WDT_1242 Size is stored 
                m_objSavedWindowSize = this.Size;
                // Visual settings is disabled on every opening, so the settings dialog cannot be
                // opened from this menu.
                m_ToolStripMenuItemVisualSettings.Enabled = false;

                // Excel export needs all three: a nonzero privilege result for the reporting page,
                // at least one grid row, and the global ExportToExcel switch. If any check fails,
                // the item is disabled. The mouse-down handlers also call this method directly
                // with null arguments, which it never reads.
                if (CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_MODULE_ID.REPORTING_MODULE, (int)ENUM_PAGES_ID.REPORTING_WAREHOUSE_PAGE) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel == true)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ContextMenuStrip_Opening()", ex.Message, 1);
            }
        }
        #endregion


        #region m_dgvGridView_ColumnWidthChanged(..)
        /// <summary>
        /// Save the new column width to the colulmn settings.
        /// </summary>
        /// <param name="sender">Object that form this event.</param>
        /// <param name="e">Arguments associated with this event.</param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            // Also wired to ColumnDisplayIndexChanged. It writes the width into the profile entry
            // at the column's display index, which is the right entry only while display order
            // equals profile order. m_objColumnInfo must already be loaded; otherwise the failed
            // access is logged.
            try
            {

                //Set the each column width based on the changed.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_dgvGridView_ColumnWidthChanged()", ex.Message, 1);
            }
        }
        #endregion

        #region m_PanelHeader_MouseUp(...)
        /// <summary>
        /// To set the frot of the form based on the mouse clicked on the form.
        /// </summary>
        /// <param name="sender">object which form this event.</param>
        /// <param name="e">Event Arguments associated with this event.</param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on the header strip brings this child window in front of its siblings.
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_PanelHeader_MouseUp()", ex.Message, 1);
            }
        }
        #endregion

        #region m_dgvGridView_MouseUp(...)
        /// <summary>
        /// To set the frot of the form based on the mouse clicked on the form.
        /// </summary>
        /// <param name="sender">object which form this event.</param>
        /// <param name="e">Event Arguments associated with this event.</param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_dgvGridView_MouseUp()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemScrollBars_Click(.....)
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarNone_Click(.....)
        /// <summary>
        /// Hides both the scroll bars.
        /// </summary>
        /// <param name="sender">Object which raise this event.</param>
        /// <param name="e">Event arguments associated with this event.</param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarHorizontal_(...)
        /// <summary>
        /// Displays the Horizontal ScrollBar.
        /// </summary>
        /// <param name="sender">Object which raise this event.</param>
        /// <param name="e">Event arguments associated with this event.</param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, 1);
            }
        }

        #endregion

        #region m_ToolStripMenuItemScrollBarVertical_Click(.....)
        /// <summary>
        /// Displays the Vertical ScrollBar.
        /// </summary>
        /// <param name="sender">Object which raise this event.</param>
        /// <param name="e">Event arguments associated with this event.</param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarBoth_Click(.....)
        /// <summary>
        /// Displays both the vertical and horizontal scroll bar.
        /// </summary>
        /// <param name="sender">Object which raise this event.</param>
        /// <param name="e">Event arguments associated with this event.</param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region SetScrollBars(.....)
        /// <summary>
        /// Applies one scroll-bar mode to both the grid and the inherited ScrollBars setting, then
        /// makes the matching menu item the only one checked. Every drop-down item is unchecked
        /// first, which requires each item to be a ToolStripMenuItem, as all four added in the
        /// designer are.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem l_objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objMenuItem.Checked = false;
                }

                this.ScrollBars = f_objScrollBar;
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "SetScrollBars()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemLabel_CheckedChanged(...)
        /// <summary>
        /// To show or hide the label.
        /// Fires when check box in the context menu is changed.
        /// </summary>
        /// <param name="sender">object which raise this event.</param>
        /// <param name="e">Event arguments that raise with this event.</param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bIsLabelVisible mirrors the check so SetAttributes can restore it.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 1);
            }
        }
        #endregion

        #region m_TxtBoxLabel_TextChanged(...)
        /// <summary>
        /// To make a copy of the label text.
        /// Fires when the text in the textbox is changed.
        /// </summary>
        /// <param name="sender">object which raise this event.</param>
        /// <param name="e">Event arguments that raise with this event.</param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps m_strLabel current on every change, so SetAttributes can put the caption
                // back later.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_TxtBoxLabel_TextChanged()", ex.Message, 1);
            }
        }
        #endregion

        #region m_TxtBoxLabel_KeyDown(...)
        /// <summary>
        /// To make a copy of the label text when the enter key is pressed and 
        /// sets the focus to the panel body.
        /// </summary>
        /// <param name="sender">object which raise this event.</param>
        /// <param name="e">Event arguments that raise with this event.</param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus off the caption to the body panel. This ends editing and lets
                // LostFocus restore the caption colours.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    // The placeholder is compared in upper case because the text box forces
                    // upper-case entry. Any other key clears the placeholder before the key is
                    // applied, so typing replaces it.
                    if (m_TxtBoxLabel.Text == ("ENTER HEADING HERE").ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_TxtBoxLabel_KeyDown()", ex.Message, 1);
            }
        }
        #endregion

        #region m_TxtBoxLabel_MouseDown(...)
        /// <summary>
        /// To select all the text in the textbox when mouse down.
        /// </summary>
        /// <param name="sender">object which raise this event.</param>
        /// <param name="e">Event arguments that raise with this event.</param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Trim lets a placeholder with surrounding spaces still be selected whole. The
                // system menu colours mark the caption as being edited until LostFocus puts the
                // workspace colours back.
                if (m_TxtBoxLabel.Text.Trim() == ("ENTER HEADING HERE").ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_TxtBoxLabel_MouseDown()", ex.Message, 1);
            }
        }
        #endregion

        #region m_TxtBoxLabel_LostFocus(..)
        /// <summary>
        /// To change the back color and fore color of the text box when the 
        /// text box loses its focus.
        /// </summary>
        /// <param name="sender">object which raise this event.</param>
        /// <param name="e">Event arguments that raise with this event.</param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Colours come from m_objVisualSettingWorkSpace, so it must already be set, as
                // SetAttributes does; otherwise the access fails and is logged.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_TxtBoxLabel_LostFocus()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemExportToMarketWatch_Click(...)
        /// <summary>
        /// To export data from the reports to the MarketWatch.
        /// </summary>
        /// <param name="sender">object which raise this event.</param>
        /// <param name="e">Event arguments that raise with this event.</param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires at least one row, and the grid must have a column named Key for the
                // loop below.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                m_objKeyArrayList.Clear();
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // Collects each non-null, non-empty Key value once, in grid order.
                    // ArrayList.Contains compares with Equals, so a key repeated on several rows
                    // is added only once.
                    if (m_dgvGridView.Rows[i].Cells["Key"].Value != null && m_dgvGridView.Rows[i].Cells["Key"].Value != "" &&
                        !(m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value)))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                    }
                }
                //Make this key's are unique.
                if (m_objKeyArrayList.Count != 0)
                {
                    // The message code is inserted into the list in place, and the list is then
                    // raised for the market watch. Nothing is raised when no key qualified.
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                }

                // The shared list is emptied afterwards so the next export starts clean.
                m_objKeyArrayList.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 1);
            }
        }

        #endregion

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {

            try
            {
                if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 3))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ToolStripMenuItemChart_Click()", ex.Message, 1);
            }
        }

        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {



        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The opening handler runs by hand so the menu items' enabled state matches
                    // the grid before the menu appears. The right-clicked cell is then selected.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objTest = m_dgvGridView.HitTest(e.X, e.Y);
                    // A header click gives RowIndex -1 and is ignored, and so is a row-header click
                    // (column -1).
                    if (l_objTest.RowIndex >= 0 && l_objTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView[l_objTest.ColumnIndex, l_objTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_dgvGridView_MouseDown()", ex.Message, 1);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a move with the left button held is passed on to the inherited grid
                // mouse-move handler.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_dgvGridView_MouseMove()", ex.Message, 1);
            }
        }


        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Window state is tracked in flags by hand. Minimizing always clears the maximized
            // flag, which Restore reads to decide where to go.
            this.WindowState = FormWindowState.Minimized;


            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }

            m_bMaximize = false;
        }
        /// <summary>
        /// Marks the window maximized, clears the minimized flag, and lets the inherited Maximise
        /// size the form.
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

                Maximise((Form)this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {

            // Right after a workspace load, the first restore goes to the default size and
            // location and clears the flag. Later restores use the flags below.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }

            // A window that is minimized but not maximized goes back to maximized. A maximized one
            // returns to m_objRestoreSize and m_objLocation, which Load points at the defaults for
            // a maximized workspace window.
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise((Form)this);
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
        /// Thread created in the constructor with DoTask as its entry point.
        /// </summary>
        Thread m_objOtherThread;

        /// <summary>
        /// Override that raises the request held in m_stRequestStructure and lets the handler fill
        /// m_objDataSet by reference. It holds the lock that CallBackOnMainThread also takes, so
        /// the data set is not read while being filled.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            {
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                }
            }
        }

        /// <summary>
        /// Builds one rollover row per row of table 1. Tables 1 to 7 give descending distinct
        /// dates, table 10 the last price and dividend, tables 11 to 17 open interest and closing
        /// price per symbol, date and expiry, and table 2 the settlement price. At the end it runs
        /// the date-5 button, re-enables the controls and hides the front panel.
        /// </summary>
        public void DoTask()
        {
            // All tables are addressed by position, so once table 1 has rows the data set must
            // hold at least 18 tables.
            if (m_objDataSet.Tables.Count > 0)
            {
                if (m_objDataSet.Tables[1].Rows.Count > 0)
                {
                    m_DTRolloverTable = new DataTable();
                    m_DTRolloverTable.Columns.Add("sSymbol", typeof(string));
                    m_DTRolloverTable.Columns.Add("nLTP", typeof(decimal));
                    m_DTRolloverTable.Columns.Add(TERMINAL_COLUMN_ROLLOVER_PERCENT_CHANGE, typeof(decimal));
                    m_DTRolloverTable.Columns.Add("E", typeof(string));
                    m_DTRolloverTable.Columns.Add("D1", typeof(string));
                    m_DTRolloverTable.Columns.Add(TERMINAL_COLUMN_SINSTRUMENT, typeof(string));
                    m_DTRolloverTable.Columns.Add("D2", typeof(string));
                    m_DTRolloverTable.Columns.Add(TERMINAL_COLUMN_ROLLOVER_3M_AVG_COLUMN, typeof(decimal));
                    m_DTRolloverTable.Columns.Add(TERMINAL_COLUMN_ROLLOVER_6M_AVG_COLUMN, typeof(decimal));
                    m_DTRolloverTable.Columns.Add("D3", typeof(string));
                    m_DTRolloverTable.Columns.Add("D4", typeof(string));
                    m_DTRolloverTable.Columns.Add(TERMINAL_COLUMN_ROLLOVER_3M_AVG2_COLUMN, typeof(decimal));
                    m_DTRolloverTable.Columns.Add("Price", typeof(decimal));
                    m_DTRolloverTable.Columns.Add(TERMINAL_COLUMN_NPERCENT_CHANGE, typeof(decimal));
                    m_DTRolloverTable.Columns.Add(TERMINAL_COLUMN_EXPIRY_CHANGE, typeof(decimal));
                    m_DTRolloverTable.Columns.Add(TERMINAL_COLUMN_DIVIDENDS, typeof(decimal));
                    m_DTRolloverTable.Columns.Add(TERMINAL_COLUMN_DIVIDENDS_EXDATE, typeof(string));
                    m_dgvGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    //Set row filter to date and sort data in descending order
                    DataView l_objDataView1 = m_objDataSet.Tables[1].DefaultView;
                    // A descending sort followed by a distinct ToTable keeps the view's order, so
                    // row 0 of each date table is its latest date.
                    l_objDataView1.Sort = "E desc";
                    //unique values in column 

                    m_DataTableD1Values = l_objDataView1.ToTable(true, "E");

                    DataView l_objDataView2 = m_objDataSet.Tables[2].DefaultView;
                    l_objDataView2.Sort = "E desc";
                    //unique values in column 

                    m_DataTableD2Values = l_objDataView2.ToTable(true, "E");

                    DataView l_objDataView3 = m_objDataSet.Tables[3].DefaultView;
                    l_objDataView3.Sort = "E desc";

                    //unique values in column 

                    m_DataTableD3Values = l_objDataView3.ToTable(true, "E");

                    DataView l_objDataView4 = m_objDataSet.Tables[4].DefaultView;
                    l_objDataView4.Sort = "E desc";

                    //unique values in column 

                    m_DataTableD4Values = l_objDataView4.ToTable(true, "E");

                    DataView l_objDataView5 = m_objDataSet.Tables[5].DefaultView;
                    l_objDataView5.Sort = "E desc";
                    //unique values in column 

                    m_DataTableD5Values = l_objDataView5.ToTable(true, "E");

                    DataView l_objDataView6 = m_objDataSet.Tables[6].DefaultView;
                    l_objDataView6.Sort = "E desc";
                    //unique values in column 

                    m_DataTableD6Values = l_objDataView6.ToTable(true, "E");

                    DataView l_objDataView7 = m_objDataSet.Tables[7].DefaultView;
                    l_objDataView7.Sort = "E desc";
                    //unique values in column 

                    m_DataTableD7Values = l_objDataView7.ToTable(true, "E");

                    // The five buttons are labelled from the five latest dates of table 1: date 5
                    // shows the latest, marked (E), down to date 1, marked (E-4). Fewer than five
                    // distinct dates makes this indexing throw.
                    m_ButtonDate5.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[0]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E) ";
                    m_ButtonDate4.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[1]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E-1) ";
                    m_ButtonDate3.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[2]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E-2) ";
                    m_ButtonDate2.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[3]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E-3) ";
                    m_ButtonDate1.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[4]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E-4) ";

                    // Each new DataView is replaced at once by the table's shared DefaultView. So
                    // the RowFilter and Sort set in the loop below stay on tables 11 to 17
                    // afterwards.
                    DataView dv8 = new DataView();
                    dv8 = m_objDataSet.Tables[11].DefaultView;

                    DataView dv9 = new DataView();
                    dv9 = m_objDataSet.Tables[12].DefaultView;

                    DataView dv10 = new DataView();
                    dv10 = m_objDataSet.Tables[13].DefaultView;

                    DataView dv11 = new DataView();
                    dv11 = m_objDataSet.Tables[14].DefaultView;

                    DataView dv12 = new DataView();
                    dv12 = m_objDataSet.Tables[15].DefaultView;

                    DataView dv13 = new DataView();
                    dv13 = m_objDataSet.Tables[16].DefaultView;

                    DataView dv14 = new DataView();
                    dv14 = m_objDataSet.Tables[17].DefaultView;

                    for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                    {
                        DataRow dr = m_DTRolloverTable.NewRow();

                        dr["sSymbol"] = m_objDataSet.Tables[1].Rows[i]["sSymbol"].ToString();
                        string l_strSymbol = Convert.ToString(m_objDataSet.Tables[1].Rows[i]["sSymbol"]);
                        // RowNumber chooses the date. RowNumber 1 picks row 0, the latest date, in
                        // every date table used below.
                        Int32 l_RowNumber = Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["RowNumber"]);
                        dr[TERMINAL_COLUMN_SINSTRUMENT] = m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SINSTRUMENT].ToString();
                        dr["E"] = m_objDataSet.Tables[1].Rows[i]["E"].ToString();
                        // The symbol is placed inside single quotes in the filter expression, so
                        // it must not contain a quote character.
                        DataRow[] l_drPrice = m_objDataSet.Tables[10].Select("sSymbol = '" + l_strSymbol + "'");
                        if (l_drPrice.Length > 0)
                        {
                            dr["nLTP"] = l_drPrice[0]["nLastTradedPrice"].ToString();
                            dr[TERMINAL_COLUMN_ROLLOVER_PERCENT_CHANGE] = l_drPrice[0][TERMINAL_COLUMN_ROLLOVER_PERCENT_CHANGE].ToString();
                            // A dividend is shown only when nLastDPS is nonzero. It is scaled by
                            // 0.0001, so 25000 becomes 2.50, and the ex-date is shown as
                            // dd-MMM-yyyy.
                            if (Convert.ToDouble(l_drPrice[0]["nLastDPS"]) != 0)
                            {
                                dr[TERMINAL_COLUMN_DIVIDENDS] = (Convert.ToDouble(l_drPrice[0]["nLastDPS"]) * 0.0001).ToString("0.00");
                                dr[TERMINAL_COLUMN_DIVIDENDS_EXDATE] = Convert.ToDateTime(l_drPrice[0]["DivExdate"]).ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                dr[TERMINAL_COLUMN_DIVIDENDS] = System.DBNull.Value;
                                dr[TERMINAL_COLUMN_DIVIDENDS_EXDATE] = System.DBNull.Value;
                            }
                        }
                        else
                        {
                            // Without a price row the row gets no LTP, which later keeps it out of
                            // the table. Its dividend columns keep the new row's DBNull default.
                            dr["nLTP"] = System.DBNull.Value;
                            dr[TERMINAL_COLUMN_ROLLOVER_PERCENT_CHANGE] = System.DBNull.Value;
                        }



                        // The seven rollover values start at 0, so a date with no three-expiry
                        // data counts as 0 in the averages below.
                        double l_dROCostChange = 0.0;
                        double l_dROCvrD2Change = 0.0;
                        double l_dROCvrD3Change = 0.0;
                        double l_dROCvrD4Change = 0.0;
                        double l_dROCvrD5Change = 0.0;
                        double l_dROCvrD6Change = 0.0;
                        double l_dROCvrD7Change = 0.0;

                        m_DataTableD1Values.Rows[Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["RowNumber"]) - 1]["E"].ToString();


                        // Selects this symbol's rows on the chosen date, sorted by expiry
                        // descending. With three expiries, rows 0 and 1 are the two later ones and
                        // row 2 is the nearest.
                        dv8.RowFilter = ("sSymbol = '" + l_strSymbol + "' AND MsgTimeStamp = '" +
                                   m_DataTableD1Values.Rows[Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["RowNumber"]) - 1]["E"].ToString() + "'");
                        dv8.Sort = "nExpiryDate desc";
                        // Used only with exactly three expiries. D1 is the two later expiries'
                        // share of total open interest: 300, 500 and 200 give (300+500)/1000*100 =
                        // 80.00. D3 is the middle expiry's closing price change over the nearest:
                        // 101 against 100 gives 1.00. A zero total leaves both empty.
                        if (dv8.Count == 3)
                        {
                            double l_dOI = Convert.ToDouble(dv8[0]["nOpenInterest"]) + (Convert.ToDouble(dv8[1]["nOpenInterest"]) + Convert.ToDouble(dv8[2]["nOpenInterest"]));
                            if (l_dOI > 0)
                            {
                                dr["D1"] = ((Convert.ToDouble(dv8[0]["nOpenInterest"]) + Convert.ToDouble(dv8[1]["nOpenInterest"])) / (Convert.ToDouble(dv8[0]["nOpenInterest"]) + Convert.ToDouble(dv8[1]["nOpenInterest"]) + Convert.ToDouble(dv8[2]["nOpenInterest"])) * 100).ToString("0.00");
                                dr["D3"] = ((Convert.ToDouble(dv8[1][TERMINAL_COLUMN_NCLOSING_PRICE]) - Convert.ToDouble(dv8[2][TERMINAL_COLUMN_NCLOSING_PRICE])) / Convert.ToDouble(dv8[2][TERMINAL_COLUMN_NCLOSING_PRICE]) * 100).ToString("0.00");
                            }
                            else
                            {
                                dr["D1"] = System.DBNull.Value;
                                dr["D3"] = System.DBNull.Value;
                            }
                        }

                        // The same calculation on the second date table fills D2 and D4. It also
                        // keeps both as numbers for the averages and the cost column below.
                        dv9.RowFilter = ("sSymbol = '" + l_strSymbol + "' AND MsgTimeStamp = '" +
                                  m_DataTableD2Values.Rows[Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["RowNumber"]) - 1]["E"].ToString() + "'");
                        dv9.Sort = "nExpiryDate desc";
                        if (dv9.Count == 3)
                        {
                            double l_dOI = Convert.ToDouble(dv9[0]["nOpenInterest"]) + (Convert.ToDouble(dv9[1]["nOpenInterest"]) + Convert.ToDouble(dv9[2]["nOpenInterest"]));
                            if (l_dOI > 0)
                            {
                                dr["D2"] = ((Convert.ToDouble(dv9[0]["nOpenInterest"]) + Convert.ToDouble(dv9[1]["nOpenInterest"])) / (Convert.ToDouble(dv9[0]["nOpenInterest"]) + Convert.ToDouble(dv9[1]["nOpenInterest"]) + Convert.ToDouble(dv9[2]["nOpenInterest"])) * 100).ToString("0.00");
                                l_dROCvrD2Change = Convert.ToDouble(dr["D2"]);
                                dr["D4"] = ((Convert.ToDouble(dv9[1][TERMINAL_COLUMN_NCLOSING_PRICE]) - Convert.ToDouble(dv9[2][TERMINAL_COLUMN_NCLOSING_PRICE])) / Convert.ToDouble(dv9[2][TERMINAL_COLUMN_NCLOSING_PRICE]) * 100).ToString("0.00");
                                l_dROCostChange = Convert.ToDouble(dr["D4"]);
                            }
                            else
                            {
                                dr["D2"] = System.DBNull.Value;
                                dr["D4"] = System.DBNull.Value;
                            }
                        }



                        // Expiry change is the difference of the nearest-expiry closing prices on
                        // the two dates, divided by 100: 25000 and 24500 give 5.00. A date without
                        // three expiries contributes 0.
                        double l_CP1 = 0.0;
                        double l_CP2 = 0.0;
                        if (dv8.Count == 3)
                        {
                            l_CP1 = Convert.ToDouble(dv8[2][TERMINAL_COLUMN_NCLOSING_PRICE]);
                        }

                        if (dv9.Count == 3)
                        {
                            l_CP2 = Convert.ToDouble(dv9[2][TERMINAL_COLUMN_NCLOSING_PRICE]);
                        }
                        dr[TERMINAL_COLUMN_EXPIRY_CHANGE] = Convert.ToDouble((l_CP1 - l_CP2) / 100).ToString("0.00");

                        // Dates three to seven contribute only their open-interest share to the
                        // averages; nothing from them is written to the row directly.
                        dv10.RowFilter = ("sSymbol = '" + l_strSymbol + "' AND MsgTimeStamp = '" +
                                  m_DataTableD3Values.Rows[Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["RowNumber"]) - 1]["E"].ToString() + "'");
                        dv10.Sort = "nExpiryDate desc";
                        if (dv10.Count == 3)
                        {
                            double l_dOI = Convert.ToDouble(dv10[0]["nOpenInterest"]) + (Convert.ToDouble(dv10[1]["nOpenInterest"]) + Convert.ToDouble(dv10[2]["nOpenInterest"]));
                            if (l_dOI > 0)
                            {
                                l_dROCvrD3Change = (Convert.ToDouble(dv10[0]["nOpenInterest"]) + Convert.ToDouble(dv10[1]["nOpenInterest"])) / (Convert.ToDouble(dv10[0]["nOpenInterest"]) + Convert.ToDouble(dv10[1]["nOpenInterest"]) + Convert.ToDouble(dv10[2]["nOpenInterest"])) * 100;
                                double l_dPrice3Change = (Convert.ToDouble(dv10[1][TERMINAL_COLUMN_NCLOSING_PRICE]) - Convert.ToDouble(dv10[2][TERMINAL_COLUMN_NCLOSING_PRICE])) / Convert.ToDouble(dv10[2][TERMINAL_COLUMN_NCLOSING_PRICE]);
                            }
                        }

                        dv11.RowFilter = ("sSymbol = '" + l_strSymbol + "' AND MsgTimeStamp = '" +
                                  m_DataTableD4Values.Rows[Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["RowNumber"]) - 1]["E"].ToString() + "'");
                        dv11.Sort = "nExpiryDate desc";
                        if (dv11.Count == 3)
                        {
                            double l_dOI = Convert.ToDouble(dv11[0]["nOpenInterest"]) + (Convert.ToDouble(dv11[1]["nOpenInterest"]) + Convert.ToDouble(dv11[2]["nOpenInterest"]));
                            if (l_dOI > 0)
                            {
                                l_dROCvrD4Change = (Convert.ToDouble(dv11[0]["nOpenInterest"]) + Convert.ToDouble(dv11[1]["nOpenInterest"])) / (Convert.ToDouble(dv11[0]["nOpenInterest"]) + Convert.ToDouble(dv11[1]["nOpenInterest"]) + Convert.ToDouble(dv11[2]["nOpenInterest"])) * 100;
                                double l_dPrice3 = (Convert.ToDouble(dv11[1][TERMINAL_COLUMN_NCLOSING_PRICE]) - Convert.ToDouble(dv11[2][TERMINAL_COLUMN_NCLOSING_PRICE])) / Convert.ToDouble(dv11[2][TERMINAL_COLUMN_NCLOSING_PRICE]);
                            }
                        }

                        dv12.RowFilter = ("sSymbol = '" + l_strSymbol + "' AND MsgTimeStamp = '" +
                                  m_DataTableD5Values.Rows[Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["RowNumber"]) - 1]["E"].ToString() + "'");
                        dv12.Sort = "nExpiryDate desc";
                        if (dv12.Count == 3)
                        {
                            double l_dOI = Convert.ToDouble(dv12[0]["nOpenInterest"]) + (Convert.ToDouble(dv12[1]["nOpenInterest"]) + Convert.ToDouble(dv12[2]["nOpenInterest"]));
                            if (l_dOI > 0)
                            {
                                l_dROCvrD5Change = (Convert.ToDouble(dv12[0]["nOpenInterest"]) + Convert.ToDouble(dv12[1]["nOpenInterest"])) / (Convert.ToDouble(dv12[0]["nOpenInterest"]) + Convert.ToDouble(dv12[1]["nOpenInterest"]) + Convert.ToDouble(dv12[2]["nOpenInterest"])) * 100;
                            }
                        }
                        dv13.RowFilter = ("sSymbol = '" + l_strSymbol + "' AND MsgTimeStamp = '" +
                          m_DataTableD6Values.Rows[Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["RowNumber"]) - 1]["E"].ToString() + "'");
                        dv13.Sort = "nExpiryDate desc";
                        if (dv13.Count == 3)
                        {
                            double l_dOI = Convert.ToDouble(dv13[0]["nOpenInterest"]) + (Convert.ToDouble(dv13[1]["nOpenInterest"]) + Convert.ToDouble(dv13[2]["nOpenInterest"]));
                            if (l_dOI > 0)
                            {
                                l_dROCvrD6Change = (Convert.ToDouble(dv13[0]["nOpenInterest"]) + Convert.ToDouble(dv13[1]["nOpenInterest"])) / (Convert.ToDouble(dv13[0]["nOpenInterest"]) + Convert.ToDouble(dv13[1]["nOpenInterest"]) + Convert.ToDouble(dv13[2]["nOpenInterest"])) * 100;
                            }
                        }

                        dv14.RowFilter = ("sSymbol = '" + l_strSymbol + "' AND MsgTimeStamp = '" +
                         m_DataTableD7Values.Rows[Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["RowNumber"]) - 1]["E"].ToString() + "'");
                        dv14.Sort = "nExpiryDate desc";
                        if (dv14.Count == 3)
                        {
                            double l_dOI = Convert.ToDouble(dv14[0]["nOpenInterest"]) + (Convert.ToDouble(dv14[1]["nOpenInterest"]) + Convert.ToDouble(dv14[2]["nOpenInterest"]));
                            if (l_dOI > 0)
                            {
                                l_dROCvrD7Change = (Convert.ToDouble(dv14[0]["nOpenInterest"]) + Convert.ToDouble(dv14[1]["nOpenInterest"])) / (Convert.ToDouble(dv14[0]["nOpenInterest"]) + Convert.ToDouble(dv14[1]["nOpenInterest"]) + Convert.ToDouble(dv14[2]["nOpenInterest"])) * 100;
                            }
                        }
                        // The 6M average divides the D2 to D7 shares by 6, and the 3M average
                        // divides the D2 to D4 shares by 3, whether or not each date had data.
                        // Shares of 80, 70 and 0 with nothing else give 3M 50.00 and 6M 25.00. The
                        // third column averages three copies of the D4 cost, so it equals that
                        // cost, for example 1.25.
                        dr[TERMINAL_COLUMN_ROLLOVER_6M_AVG_COLUMN] = ((l_dROCvrD2Change + l_dROCvrD3Change + l_dROCvrD4Change + l_dROCvrD5Change + l_dROCvrD6Change + l_dROCvrD7Change) / 6).ToString("0.00");
                        dr[TERMINAL_COLUMN_ROLLOVER_3M_AVG_COLUMN] = ((l_dROCvrD2Change + l_dROCvrD3Change + l_dROCvrD4Change) / 3).ToString("0.00");
                        dr[TERMINAL_COLUMN_ROLLOVER_3M_AVG2_COLUMN] = Convert.ToDouble((l_dROCostChange + l_dROCostChange + l_dROCostChange) / 3).ToString("0.00");

                        // Settlement data comes from table 2 for the same symbol and RowNumber.
                        // The closing price is scaled by 0.01, so 12345 shows 123.45.
                        DataRow[] l_dr = m_objDataSet.Tables[2].Select("sSymbol = '" + l_strSymbol + "' AND RowNumber=" + l_RowNumber);
                        if (l_dr.Length > 0)
                        {
                            dr["Price"] = (Convert.ToDouble(l_dr[0][TERMINAL_COLUMN_NCLOSING_PRICE]) * 0.01).ToString("0.00");
                            // Percent change is measured against the previous close and is skipped
                            // when that is 0: 12600 against 12000 gives 5.00.
                            if (Convert.ToDouble(l_dr[0][TERMINAL_COLUMN_N_PREVIOUS_CLOSE_PRICE]) != 0)
                            {
                                dr[TERMINAL_COLUMN_NPERCENT_CHANGE] = ((Convert.ToDouble(l_dr[0][TERMINAL_COLUMN_NCLOSING_PRICE]) - Convert.ToDouble(l_dr[0][TERMINAL_COLUMN_N_PREVIOUS_CLOSE_PRICE])) / Convert.ToDouble(l_dr[0][TERMINAL_COLUMN_N_PREVIOUS_CLOSE_PRICE]) * 100).ToString("0.00");
                            }
                        }
                        else
                        {
                            dr["Price"] = System.DBNull.Value;
                            dr[TERMINAL_COLUMN_NPERCENT_CHANGE] = System.DBNull.Value;
                        }

                        //Null Check
                        if (dr["nLTP"] != System.DBNull.Value)
                        {
                            m_DTRolloverTable.Rows.Add(dr);
                        }
                    }
                    //Set row filter to date and sort data in descending order
                    l_objDataView1.Sort = "E desc";
                    // The second date table is rebuilt from table 2's distinct E values in
                    // descending order. The date-5 handler is then run to set headers and binding.
                    DataView dv = m_objDataSet.Tables[2].DefaultView;
                    dv.Sort = "E desc";
                    m_DataTableD2Values = dv.ToTable(true, "E");
                    m_ButtonDate5_Click(null, null);
                }
                else
                {
                    // With no rows in table 1, the grid is unbound.
                    m_dgvGridView.DataSource = null;

                }
            }
            //enable the controls
            EnableControls(true);
            // The controls are re-enabled and the front panel shown by Apply is hidden, whatever
            // the data turned out to be.
            m_PanelFront.Visible = false;
        }

        /// <summary>
        /// Turns the date picker, Apply, the five date buttons and both zoom buttons on or off
        /// together; the menu and the grid are not affected.
        /// </summary>
        private void EnableControls(bool f_bEnabled)
        {
            this.m_BtnApply.Enabled = f_bEnabled;
            this.m_DTPSelectDate.Enabled = f_bEnabled;
            this.m_ButtonDate1.Enabled = f_bEnabled;
            this.m_ButtonDate2.Enabled = f_bEnabled;
            this.m_ButtonDate3.Enabled = f_bEnabled;
            this.m_ButtonDate4.Enabled = f_bEnabled;
            this.m_ButtonDate5.Enabled = f_bEnabled;
            this.m_btnZoomIn.Enabled = f_bEnabled;
            this.m_btnZoomOut.Enabled = f_bEnabled;
        }

        /// <summary>
        /// Override that shows the fetched data under the data set lock. With rows in table 0, it
        /// binds the table, labels the date buttons and runs the one for the latest date. With an
        /// empty table 0, it shows a message and hides the grid and buttons. If the data set has no
        /// tables, nothing happens.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0] != null && m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                // The last-updated time is the local clock shifted by the
                                // configured offset in seconds; the IST suffix is added only when
                                // the offset is zero. Tag and caption both get it, so print titles
                                // and the title toggle use it too.
                                String l_strDateTime = DateTime.Now.AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                l_strDateTime = "   LUT : " + l_strDateTime;
                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    l_strDateTime += " IST";
                                }

                                this.Tag = "Derivatives - Rollover Report " + l_strDateTime;
                                this.Text = "Derivatives - Rollover Report " + l_strDateTime;
                                //Set row filter to date and sort data in ascending order
                                DataView l_objDataView1 = m_objDataSet.Tables[0].DefaultView;
                                // An ascending sort puts DBNull first, so a null date ends up in
                                // row 0 and is removed. Row 0 is then the earliest date and the
                                // last row the latest.
                                l_objDataView1.Sort = "E asc";
                                //unique values in column 

                                m_DataTableD1Values = l_objDataView1.ToTable(true, "E");
                                if (m_DataTableD1Values.Rows[0][0] == System.DBNull.Value)
                                {
                                    m_DataTableD1Values.Rows.RemoveAt(0);
                                }
                                DataView l_objDataView2 = m_objDataSet.Tables[0].DefaultView;
                                l_objDataView2.Sort = "E1 asc";
                                //unique values in column 

                                m_DataTableD2Values = l_objDataView2.ToTable(true, "E1");
                                if (m_DataTableD2Values.Rows[0][0] == System.DBNull.Value)
                                {
                                    m_DataTableD2Values.Rows.RemoveAt(0);
                                }
                                EnableControls(true);
                                // The number of distinct dates decides which button runs at the
                                // end.
                                int l_nDate = m_DataTableD1Values.Rows.Count;
                                m_dgvGridView.Visible = true;
                                //Fill the grid by TABLE 
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                                // Buttons are filled from the end: with five dates, date 5 shows
                                // row 4, the latest, and date 1 shows row 0. Missing buttons are
                                // disabled and labelled from column 0 of table 1 instead. With
                                // three dates, dates 1 to 3 take rows 0 to 2, while dates 4 and 5
                                // read rows 1 and 0 of table 1.
                                if (m_DataTableD1Values.Rows.Count > 4)
                                {
                                    m_ButtonDate5.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[4]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E) ";
                                    m_ButtonDate5.Enabled = true;
                                }
                                else
                                {
                                    m_ButtonDate5.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][0].ToString()).ToString("dd-MMM-yyyy") + " (E) ";
                                    m_ButtonDate5.Enabled = false;
                                }
                                if (m_DataTableD1Values.Rows.Count > 3)
                                {
                                    m_ButtonDate4.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[3]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E-1) ";
                                    m_ButtonDate4.Enabled = true;
                                }
                                else
                                {
                                    m_ButtonDate4.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[1][0].ToString()).ToString("dd-MMM-yyyy") + " (E-1) ";
                                    m_ButtonDate4.Enabled = false;
                                }
                                if (m_DataTableD1Values.Rows.Count > 2)
                                {
                                    m_ButtonDate3.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[2]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E-2) ";
                                    m_ButtonDate3.Enabled = true;
                                }
                                else
                                {
                                    m_ButtonDate3.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[2][0].ToString()).ToString("dd-MMM-yyyy") + " (E-2) ";
                                    m_ButtonDate3.Enabled = false;
                                }
                                if (m_DataTableD1Values.Rows.Count > 1)
                                {
                                    m_ButtonDate2.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[1]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E-3) ";
                                    m_ButtonDate2.Enabled = true;
                                }
                                else
                                {
                                    m_ButtonDate2.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[3][0].ToString()).ToString("dd-MMM-yyyy") + " (E-3) ";
                                    m_ButtonDate2.Enabled = false;
                                }
                                if (m_DataTableD1Values.Rows.Count > 0)
                                {
                                    m_ButtonDate1.Text = Convert.ToDateTime(m_DataTableD1Values.Rows[0]["E"].ToString()).ToString("dd-MMM-yyyy") + " (E-4) ";
                                    m_ButtonDate1.Enabled = true;
                                }
                                else
                                {
                                    m_ButtonDate1.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[4][0].ToString()).ToString("dd-MMM-yyyy") + " (E-4) ";
                                    m_ButtonDate1.Enabled = false;
                                }
                                // Runs the button that holds the latest date. With more than five
                                // dates no case matches, and the grid keeps the full table 0 bound
                                // above.
                                switch (l_nDate)
                                {
                                    case 1:
                                        m_ButtonDate1_Click(null, null);
                                        break;
                                    case 2:
                                        m_ButtonDate2_Click(null, null);
                                        break;
                                    case 3:
                                        m_ButtonDate3_Click(null, null);
                                        break;
                                    case 4:
                                        m_ButtonDate4_Click(null, null);
                                        break;
                                    case 5:
                                        m_ButtonDate5_Click(null, null);
                                        break;
                                }
                                m_PanelBody.BackColor = Color.FromKnownColor(KnownColor.ActiveBorder);
                                m_ButtonDate5.Visible = true;
                                m_ButtonDate4.Visible = true;
                                m_ButtonDate3.Visible = true;
                                m_ButtonDate2.Visible = true;
                                m_ButtonDate1.Visible = true;
                            }
                            else
                            {
                                // With no rows, the grid is hidden and unbound. The buttons are
                                // set to NA, which their click handlers treat as nothing to show,
                                // and hidden. Focus returns to the picker so another month can be
                                // chosen.
                                m_PanelHeader.BackColor = Color.FromKnownColor(KnownColor.ActiveBorder);
                                m_PanelBody.BackColor = Color.Black;
                                m_dgvGridView.Visible = false;
                                m_LabelDate.Text = "";
                                CTopMostMessageBox.Show("Data not available.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_dgvGridView.DataSource = null;
                                m_ButtonDate5.Text = "NA";
                                m_ButtonDate4.Text = "NA";
                                m_ButtonDate3.Text = "NA";
                                m_ButtonDate2.Text = "NA";
                                m_ButtonDate1.Text = "NA";
                                m_ButtonDate5.Visible = false;
                                m_ButtonDate4.Visible = false;
                                m_ButtonDate3.Visible = false;
                                m_ButtonDate2.Visible = false;
                                m_ButtonDate1.Visible = false;
                                m_DTPSelectDate.Focus();
                            }
                        }



                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "CallBackOnMainThread()", ex.Message, 1);
            }

        }
        private void CalculateRolloverData(DataTable f_dtOI, string f_sSymbol, string f_strFilter,
            ref double f_6MAvg, ref double f_3MAvg,
            ref double f_Rollover, ref double f_RolloverPrice)
        {
            DataView l_dvOI = f_dtOI.DefaultView;
            l_dvOI.RowFilter = ("sSymbol = '" + f_sSymbol + "' AND MsgTimeStamp = '" + f_strFilter + "'");
        }
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs once when the form loads. A fresh window applies its stored attributes and starts
        /// at the current month. A workspace load puts back the saved month text and, for a
        /// maximized window, makes the defaults the restore target. Either way it presses Apply to
        /// fetch data, then clears CheckWorkSpaceLoad so later profile updates skip the sector
        /// check.
        /// </summary>
        private void CFrmRolloverReport_Load(object sender, EventArgs e)
        {

            try
            {
                m_bIsFormLoad = true;
                m_objSavedWindowSize = this.Size;
                if (!CheckWorkSpaceLoad)
                {
                    //Set the form attributes.
                    SetAttributes();
                    // The picker shows only month and year, so any day of the current month
                    // produces the same filter text.
                    m_DTPSelectDate.Value = DateTime.Now;

                }
                else
                {
                    m_DTPSelectDate.Text= MonthYear;
                    if (m_bMaximize == true)
                    {

                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                m_BtnApply_Click(null, null);  
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "CFrmRolloverReport_Load()", ex.Message, 1);
            }
        }

        private void CFrmRolloverReport_FormClosing(Object sender,
                System.Windows.Forms.FormClosingEventArgs e)
        {

        }

        public void CFrmRolloverReport_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        private void m_DTPSelectDate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void m_PanelHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows the first of up to five dates, at row 0 of both date tables, and highlights this
        /// button. The NA check skips all work when the last load found no data. The other four
        /// date handlers repeat these steps for rows 1 to 4.
        /// </summary>
        private void m_ButtonDate1_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ButtonDate1.Text != "NA")
                {
                    // Columns D1 and D3 are headed with the date from the first date table. D2, D4
                    // and the date label take the date from the second.
                    m_dgvGridView.Columns["D1"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[0]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D2"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[0]["E1"].ToString()).ToString("dd-MMM");
                    m_LabelDate.Text = Convert.ToDateTime(m_DataTableD2Values.Rows[0]["E1"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D3"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[0]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D4"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[0]["E1"].ToString()).ToString("dd-MMM");

                    m_ButtonDate1.BackColor = Color.LightBlue;
                    m_ButtonDate2.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate3.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate4.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate5.BackColor = Color.FromKnownColor(KnownColor.Control);

                    // The filter is set on table 0's shared DefaultView and stays there after this
                    // handler returns. ToTable then copies only this date's rows.
                    DataView l_objDataViewIndex = m_objDataSet.Tables[0].DefaultView;
                    l_objDataViewIndex.RowFilter = "E = '" + m_DataTableD1Values.Rows[0]["E"] + "'";
                    DataTable l_objDataTablefut = l_objDataViewIndex.ToTable();
                    // Index rows are those whose symbol is in the two-name list. Clone copies
                    // table 0's columns without rows, so ImportRow can copy the matching rows into
                    // it.
                    DataRow[] l_drFutIndices = l_objDataTablefut.Select("sSymbol IN('BANKNIFTY','NIFTY')");
                    m_DTFutIndicesValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutIndices)
                    {
                        m_DTFutIndicesValues.ImportRow(dataRow);
                    }
                    // A row with only sSymbol set serves as the section header at position 0.
                    DataRow l_drHeader = m_DTFutIndicesValues.NewRow();
                    l_drHeader["sSymbol"] = "Indices";
                    m_DTFutIndicesValues.Rows.InsertAt(l_drHeader, 0);
                    // Stock futures are chosen by instrument type, sorted by symbol through a
                    // view, and copied back to a table so a header row can be inserted at the top.
                    DataRow[] l_drFutStk = l_objDataTablefut.Select("sInstrument= 'FUTSTK'");
                    m_DataTableFutStkValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutStk)
                    {
                        m_DataTableFutStkValues.ImportRow(dataRow);
                    }
                    l_objDataViewIndex = m_DataTableFutStkValues.DefaultView;
                    l_objDataViewIndex.Sort = "sSymbol asc";
                    m_DataTableFutStkValues = l_objDataViewIndex.ToTable();

                    DataRow l_drHeaderStk = m_DataTableFutStkValues.NewRow();
                    l_drHeaderStk["sSymbol"] = TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS;
                    m_DataTableFutStkValues.Rows.InsertAt(l_drHeaderStk, 0);
                    // With two index rows, the bound table reads: the Indices header, two index
                    // rows, the stock header at row 3, then the stocks in symbol order.
                    m_DTFutIndicesValues.Merge(m_DataTableFutStkValues);
                    m_dgvGridView.DataSource = m_DTFutIndicesValues;
                    if (m_dgvGridView.Rows[0].Cells["sSymbol"].Value == "Indices")
                    {
                        // Header cells get bold Calibri 10 in Khaki so the section headers stand
                        // apart from data rows.
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                    // The stock header row follows the "Indices" header and the index rows that
                    // were found.
                    if (m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Value == (object)TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS)
                    {

                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ButtonDate1_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Same steps as the date-1 handler, using row 1 of both date tables and highlighting date
        /// 2.
        /// </summary>
        private void m_ButtonDate2_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ButtonDate2.Text != "NA")
                {
                    m_dgvGridView.Columns["D1"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[1]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D2"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[1]["E1"].ToString()).ToString("dd-MMM");
                    m_LabelDate.Text = Convert.ToDateTime(m_DataTableD2Values.Rows[1]["E1"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D3"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[1]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D4"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[1]["E1"].ToString()).ToString("dd-MMM");

                    m_ButtonDate1.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate2.BackColor = Color.LightBlue;
                    m_ButtonDate3.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate4.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate5.BackColor = Color.FromKnownColor(KnownColor.Control);

                    DataView l_objDataViewIndex = m_objDataSet.Tables[0].DefaultView;
                    l_objDataViewIndex.RowFilter = "E = '" + m_DataTableD1Values.Rows[1]["E"] + "'";
                    DataTable l_objDataTablefut = l_objDataViewIndex.ToTable();
                    DataRow[] l_drFutIndices = l_objDataTablefut.Select("sSymbol IN('BANKNIFTY','NIFTY')");
                    m_DTFutIndicesValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutIndices)
                    {
                        m_DTFutIndicesValues.ImportRow(dataRow);
                    }
                    DataRow l_drHeader = m_DTFutIndicesValues.NewRow();
                    l_drHeader["sSymbol"] = "Indices";
                    m_DTFutIndicesValues.Rows.InsertAt(l_drHeader, 0);
                    DataRow[] l_drFutStk = l_objDataTablefut.Select("sInstrument= 'FUTSTK'");
                    m_DataTableFutStkValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutStk)
                    {
                        m_DataTableFutStkValues.ImportRow(dataRow);
                    }
                    l_objDataViewIndex = m_DataTableFutStkValues.DefaultView;
                    l_objDataViewIndex.Sort = "sSymbol asc";
                    m_DataTableFutStkValues = l_objDataViewIndex.ToTable();
                    DataRow l_drHeaderStk = m_DataTableFutStkValues.NewRow();
                    l_drHeaderStk["sSymbol"] = TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS;
                    m_DataTableFutStkValues.Rows.InsertAt(l_drHeaderStk, 0);
                    m_DTFutIndicesValues.Merge(m_DataTableFutStkValues);
                    m_dgvGridView.DataSource = m_DTFutIndicesValues;
                    if (m_dgvGridView.Rows[0].Cells["sSymbol"].Value == "Indices")
                    {
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                    if (m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Value == (object)TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS)
                    {

                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ButtonDate2_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Same steps as the date-1 handler, using row 2 of both date tables and highlighting date
        /// 3.
        /// </summary>
        private void m_ButtonDate3_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ButtonDate3.Text != "NA")
                {
                    m_dgvGridView.Columns["D1"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[2]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D2"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[2]["E1"].ToString()).ToString("dd-MMM");
                    m_LabelDate.Text = Convert.ToDateTime(m_DataTableD2Values.Rows[2]["E1"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D3"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[2]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D4"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[2]["E1"].ToString()).ToString("dd-MMM");


                    m_ButtonDate1.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate2.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate3.BackColor = Color.LightBlue;
                    m_ButtonDate4.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate5.BackColor = Color.FromKnownColor(KnownColor.Control);

                    DataView l_objDataViewIndex = m_objDataSet.Tables[0].DefaultView;
                    l_objDataViewIndex.RowFilter = "E = '" + m_DataTableD1Values.Rows[2]["E"] + "'";
                    DataTable l_objDataTablefut = l_objDataViewIndex.ToTable();
                    DataRow[] l_drFutIndices = l_objDataTablefut.Select("sSymbol IN('BANKNIFTY','NIFTY')");
                    m_DTFutIndicesValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutIndices)
                    {
                        m_DTFutIndicesValues.ImportRow(dataRow);
                    }
                    DataRow l_drHeader = m_DTFutIndicesValues.NewRow();
                    l_drHeader["sSymbol"] = "Indices";
                    m_DTFutIndicesValues.Rows.InsertAt(l_drHeader, 0);
                    DataRow[] l_drFutStk = l_objDataTablefut.Select("sInstrument= 'FUTSTK'");
                    m_DataTableFutStkValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutStk)
                    {
                        m_DataTableFutStkValues.ImportRow(dataRow);
                    }
                    l_objDataViewIndex = m_DataTableFutStkValues.DefaultView;
                    l_objDataViewIndex.Sort = "sSymbol asc";
                    m_DataTableFutStkValues = l_objDataViewIndex.ToTable();
                    DataRow l_drHeaderStk = m_DataTableFutStkValues.NewRow();
                    l_drHeaderStk["sSymbol"] = TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS;
                    m_DataTableFutStkValues.Rows.InsertAt(l_drHeaderStk, 0);
                    m_DTFutIndicesValues.Merge(m_DataTableFutStkValues);
                    m_dgvGridView.DataSource = m_DTFutIndicesValues;
                    if (m_dgvGridView.Rows[0].Cells["sSymbol"].Value == "Indices")
                    {
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                    if (m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Value == (object)TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS)
                    {

                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ButtonDate3_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Same steps as the date-1 handler, using row 3 of both date tables and highlighting date
        /// 4.
        /// </summary>
        private void m_ButtonDate4_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ButtonDate4.Text != "NA")
                {
                    m_dgvGridView.Columns["D1"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[3]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D2"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[3]["E1"].ToString()).ToString("dd-MMM");
                    m_LabelDate.Text = Convert.ToDateTime(m_DataTableD2Values.Rows[3]["E1"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D3"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[3]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D4"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[3]["E1"].ToString()).ToString("dd-MMM");

                    m_ButtonDate1.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate2.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate3.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate4.BackColor = Color.LightBlue;
                    m_ButtonDate5.BackColor = Color.FromKnownColor(KnownColor.Control);

                    DataView l_objDataViewIndex = m_objDataSet.Tables[0].DefaultView;
                    l_objDataViewIndex.RowFilter = "E = '" + m_DataTableD1Values.Rows[3]["E"] + "'";
                    DataTable l_objDataTablefut = l_objDataViewIndex.ToTable();
                    DataRow[] l_drFutIndices = l_objDataTablefut.Select("sSymbol IN('BANKNIFTY','NIFTY')");
                    m_DTFutIndicesValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutIndices)
                    {
                        m_DTFutIndicesValues.ImportRow(dataRow);
                    }
                    DataRow l_drHeader = m_DTFutIndicesValues.NewRow();
                    l_drHeader["sSymbol"] = "Indices";
                    m_DTFutIndicesValues.Rows.InsertAt(l_drHeader, 0);
                    DataRow[] l_drFutStk = l_objDataTablefut.Select("sInstrument= 'FUTSTK'");
                    m_DataTableFutStkValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutStk)
                    {
                        m_DataTableFutStkValues.ImportRow(dataRow);
                    }
                    l_objDataViewIndex = m_DataTableFutStkValues.DefaultView;
                    l_objDataViewIndex.Sort = "sSymbol asc";
                    m_DataTableFutStkValues = l_objDataViewIndex.ToTable();
                    DataRow l_drHeaderStk = m_DataTableFutStkValues.NewRow();
                    l_drHeaderStk["sSymbol"] = TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS;
                    m_DataTableFutStkValues.Rows.InsertAt(l_drHeaderStk, 0);
                    m_DTFutIndicesValues.Merge(m_DataTableFutStkValues);
                    m_dgvGridView.DataSource = m_DTFutIndicesValues;
                    if (m_dgvGridView.Rows[0].Cells["sSymbol"].Value == "Indices")
                    {
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                    if (m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Value == (object)TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS)
                    {

                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ButtonDate4_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Same steps as the date-1 handler, using row 4, the latest of five dates. DoTask runs it
        /// at its end, and CallBackOnMainThread runs it when there are exactly five dates.
        /// </summary>
        private void m_ButtonDate5_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ButtonDate5.Text != "NA")
                {
                    m_dgvGridView.Columns["D1"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[4]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D2"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[4]["E1"].ToString()).ToString("dd-MMM");
                    m_LabelDate.Text = Convert.ToDateTime(m_DataTableD2Values.Rows[4]["E1"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D3"].HeaderText = Convert.ToDateTime(m_DataTableD1Values.Rows[4]["E"].ToString()).ToString("dd-MMM");
                    m_dgvGridView.Columns["D4"].HeaderText = Convert.ToDateTime(m_DataTableD2Values.Rows[4]["E1"].ToString()).ToString("dd-MMM");

                    m_ButtonDate1.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate2.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate3.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate4.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_ButtonDate5.BackColor = Color.LightBlue;
                    DataView l_objDataViewIndex = m_objDataSet.Tables[0].DefaultView;
                    l_objDataViewIndex.RowFilter = "E = '" + m_DataTableD1Values.Rows[4]["E"] + "'";
                    DataTable l_objDataTablefut = l_objDataViewIndex.ToTable();
                    DataRow[] l_drFutIndices = l_objDataTablefut.Select("sSymbol IN('BANKNIFTY','NIFTY')");
                    m_DTFutIndicesValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutIndices)
                    {
                        m_DTFutIndicesValues.ImportRow(dataRow);
                    }
                    DataRow l_drHeader = m_DTFutIndicesValues.NewRow();
                    l_drHeader["sSymbol"] = "Indices";
                    m_DTFutIndicesValues.Rows.InsertAt(l_drHeader, 0);
                    DataRow[] l_drFutStk = l_objDataTablefut.Select("sInstrument= 'FUTSTK'");
                    m_DataTableFutStkValues = m_objDataSet.Tables[0].Clone();
                    foreach (DataRow dataRow in l_drFutStk)
                    {
                        m_DataTableFutStkValues.ImportRow(dataRow);
                    }
                    l_objDataViewIndex = m_DataTableFutStkValues.DefaultView;
                    l_objDataViewIndex.Sort = "sSymbol asc";
                    m_DataTableFutStkValues = l_objDataViewIndex.ToTable();
                    DataRow l_drHeaderStk = m_DataTableFutStkValues.NewRow();
                    l_drHeaderStk["sSymbol"] = TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS;
                    m_DataTableFutStkValues.Rows.InsertAt(l_drHeaderStk, 0);
                    m_DTFutIndicesValues.Merge(m_DataTableFutStkValues);
                    m_dgvGridView.DataSource = m_DTFutIndicesValues;
                    if (m_dgvGridView.Rows[0].Cells["sSymbol"].Value == "Indices")
                    {
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[0].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                    if (m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Value == (object)TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS)
                    {

                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);
                        m_dgvGridView.Rows[l_drFutIndices.Length + 1].Cells["sSymbol"].Style.ForeColor = Color.Khaki;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_ButtonDate5_Click()", ex.Message, 1);
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void m_labelSymbol_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemWindowOption_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Esc closes
        /// the window, and Ctrl with plus or minus, on the main keyboard or the keypad, runs the
        /// zoom buttons.
        /// </summary>
        private void CFrmRolloverReport_KeyDown(object sender, KeyEventArgs e)
        {


            try
            {
                //Close the window when ESC key is pressed
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                //Zoom In
                if ((e.Control) && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control) && (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "CFrmRolloverReport_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Same right-click handling as the grid's mouse-down handler, for clicks that land on the
        /// form itself.
        /// </summary>
        private void CFrmRolloverReport_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objTest = m_dgvGridView.HitTest(e.X, e.Y);
                    if (l_objTest.RowIndex >= 0 && l_objTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView[l_objTest.ColumnIndex, l_objTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.Name.ToString(), "m_dgvGridView_MouseDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Starts a fetch: records the picker text, shows m_PanelFront in front of the other
        /// controls and sends the request. DoTask hides the panel again.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            m_strMonthYearValue = m_DTPSelectDate.Text;
            m_PanelFront.BringToFront();
            m_PanelFront.Visible = true;
            FormAndProcessRequest();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns components such as the context menu; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_LabelSelectDate;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        /// <summary>
        /// Editable caption above the body. The designer forces upper-case entry, centred text and
        /// Tahoma 12 bold.
        /// </summary>
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        /// <summary>
        /// Shows only month and year, with up-down arrows. Its text, not its value, is what
        /// requests, exports and workspace reloads use.
        /// </summary>
        private FennoRel.CTickerPlantDateTimePicker m_DTPSelectDate;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        /// <summary>
        /// The date buttons sit left to right in numeric order from date 1 to date 5, so date 5,
        /// labelled (E), is the rightmost.
        /// </summary>
        private System.Windows.Forms.Button m_ButtonDate2;
        private System.Windows.Forms.Button m_ButtonDate4;
        private System.Windows.Forms.Button m_ButtonDate5;
        private System.Windows.Forms.Button m_ButtonDate3;
        private System.Windows.Forms.Button m_ButtonDate1;
        /// <summary>
        /// Strip of group labels docked above the grid; the date buttons update the date label
        /// inside it.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelColumns;
        private System.Windows.Forms.Label m_LabelExpiryDate;
        private System.Windows.Forms.Panel m_PanelDataGrid;
        /// <summary>
        /// Both its ColumnDisplayIndexChanged and ColumnWidthChanged events go to the width
        /// handler.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Label m_LabelDate;
        private System.Windows.Forms.Label m_LabelRollOverCost;
        private System.Windows.Forms.Label m_LabelRolloverPercent;
        private System.Windows.Forms.Panel m_PanelOutput;
        private System.Windows.Forms.Button m_BtnApply;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmRolloverReport));
            this.m_LabelSelectDate = new System.Windows.Forms.Label();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_ButtonDate2 = new System.Windows.Forms.Button();
            this.m_ButtonDate4 = new System.Windows.Forms.Button();
            this.m_ButtonDate5 = new System.Windows.Forms.Button();
            this.m_ButtonDate3 = new System.Windows.Forms.Button();
            this.m_ButtonDate1 = new System.Windows.Forms.Button();
            this.m_DTPSelectDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_PanelOutput = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelColumns = new System.Windows.Forms.Panel();
            this.m_LabelExpiryDate = new System.Windows.Forms.Label();
            this.m_LabelDate = new System.Windows.Forms.Label();
            this.m_LabelRollOverCost = new System.Windows.Forms.Label();
            this.m_LabelRolloverPercent = new System.Windows.Forms.Label();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_PanelOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelSelectDate
            // 
            this.m_LabelSelectDate.AutoSize = true;
            this.m_LabelSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectDate.Location = new System.Drawing.Point(76, 10);
            this.m_LabelSelectDate.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSelectDate.Name = "m_LabelSelectDate";
            this.m_LabelSelectDate.Size = new System.Drawing.Size(62, 13);
            this.m_LabelSelectDate.TabIndex = 1;
            this.m_LabelSelectDate.Text = "Select Date";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_ButtonDate2);
            this.m_PanelHeader.Controls.Add(this.m_ButtonDate4);
            this.m_PanelHeader.Controls.Add(this.m_ButtonDate5);
            this.m_PanelHeader.Controls.Add(this.m_ButtonDate3);
            this.m_PanelHeader.Controls.Add(this.m_ButtonDate1);
            this.m_PanelHeader.Controls.Add(this.m_DTPSelectDate);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelSelectDate);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1230, 41);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PanelHeader_Paint);
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(266, 4);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(54, 23);
            this.m_BtnApply.TabIndex = 94;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_ButtonDate2
            // 
            this.m_ButtonDate2.Location = new System.Drawing.Point(456, 3);
            this.m_ButtonDate2.Name = "m_ButtonDate2";
            this.m_ButtonDate2.Size = new System.Drawing.Size(80, 35);
            this.m_ButtonDate2.TabIndex = 8;
            this.m_ButtonDate2.Text = "Date2";
            this.m_ButtonDate2.UseVisualStyleBackColor = true;
            this.m_ButtonDate2.Click += new System.EventHandler(this.m_ButtonDate2_Click);
            // 
            // m_ButtonDate4
            // 
            this.m_ButtonDate4.Location = new System.Drawing.Point(614, 3);
            this.m_ButtonDate4.Name = "m_ButtonDate4";
            this.m_ButtonDate4.Size = new System.Drawing.Size(80, 35);
            this.m_ButtonDate4.TabIndex = 7;
            this.m_ButtonDate4.Text = "Date4";
            this.m_ButtonDate4.UseVisualStyleBackColor = true;
            this.m_ButtonDate4.Click += new System.EventHandler(this.m_ButtonDate4_Click);
            // 
            // m_ButtonDate5
            // 
            this.m_ButtonDate5.Location = new System.Drawing.Point(693, 3);
            this.m_ButtonDate5.Name = "m_ButtonDate5";
            this.m_ButtonDate5.Size = new System.Drawing.Size(80, 35);
            this.m_ButtonDate5.TabIndex = 6;
            this.m_ButtonDate5.Text = "Date5";
            this.m_ButtonDate5.UseVisualStyleBackColor = true;
            this.m_ButtonDate5.Click += new System.EventHandler(this.m_ButtonDate5_Click);
            // 
            // m_ButtonDate3
            // 
            this.m_ButtonDate3.Location = new System.Drawing.Point(535, 3);
            this.m_ButtonDate3.Name = "m_ButtonDate3";
            this.m_ButtonDate3.Size = new System.Drawing.Size(80, 35);
            this.m_ButtonDate3.TabIndex = 5;
            this.m_ButtonDate3.Text = "Date3";
            this.m_ButtonDate3.UseVisualStyleBackColor = true;
            this.m_ButtonDate3.Click += new System.EventHandler(this.m_ButtonDate3_Click);
            // 
            // m_ButtonDate1
            // 
            this.m_ButtonDate1.Location = new System.Drawing.Point(377, 3);
            this.m_ButtonDate1.Name = "m_ButtonDate1";
            this.m_ButtonDate1.Size = new System.Drawing.Size(80, 35);
            this.m_ButtonDate1.TabIndex = 4;
            this.m_ButtonDate1.Text = "Date1";
            this.m_ButtonDate1.UseVisualStyleBackColor = true;
            this.m_ButtonDate1.Click += new System.EventHandler(this.m_ButtonDate1_Click);
            // 
            // m_DTPSelectDate
            // 
            this.m_DTPSelectDate.CustomFormat = "MMM-yyyy";
            this.m_DTPSelectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DTPSelectDate.Location = new System.Drawing.Point(140, 4);
            this.m_DTPSelectDate.Name = "m_DTPSelectDate";
            this.m_DTPSelectDate.ShowUpDown = true;
            this.m_DTPSelectDate.Size = new System.Drawing.Size(120, 21);
            this.m_DTPSelectDate.TabIndex = 3;
            this.m_DTPSelectDate.Value = new System.DateTime(2018, 1, 18, 14, 5, 0, 0);
            this.m_DTPSelectDate.ValueChanged += new System.EventHandler(this.m_DTPSelectDate_ValueChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(40, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(31, 23);
            this.m_btnZoomOut.TabIndex = 2;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 1;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(151, 136);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1230, 27);
            this.m_PanelLabel.TabIndex = 17;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1230, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1230, 213);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_PanelOutput);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 41);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(1230, 172);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_PanelOutput
            // 
            this.m_PanelOutput.Controls.Add(this.m_dgvGridView);
            this.m_PanelOutput.Controls.Add(this.m_PanelColumns);
            this.m_PanelOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelOutput.Location = new System.Drawing.Point(0, 0);
            this.m_PanelOutput.Name = "m_PanelOutput";
            this.m_PanelOutput.Size = new System.Drawing.Size(1230, 172);
            this.m_PanelOutput.TabIndex = 17;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.AllowUserToResizeColumns = false;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 24);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1230, 148);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.DoubleClick += new System.EventHandler(this.m_dgvGridView_DoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelColumns
            // 
            this.m_PanelColumns.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_PanelColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelColumns.Controls.Add(this.m_LabelExpiryDate);
            this.m_PanelColumns.Controls.Add(this.m_LabelDate);
            this.m_PanelColumns.Controls.Add(this.m_LabelRollOverCost);
            this.m_PanelColumns.Controls.Add(this.m_LabelRolloverPercent);
            this.m_PanelColumns.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelColumns.Location = new System.Drawing.Point(0, 0);
            this.m_PanelColumns.Name = "m_PanelColumns";
            this.m_PanelColumns.Size = new System.Drawing.Size(1230, 24);
            this.m_PanelColumns.TabIndex = 0;
            // 
            // m_LabelExpiryDate
            // 
            this.m_LabelExpiryDate.Location = new System.Drawing.Point(1103, 0);
            this.m_LabelExpiryDate.Name = "m_LabelExpiryDate";
            this.m_LabelExpiryDate.Size = new System.Drawing.Size(110, 24);
            this.m_LabelExpiryDate.TabIndex = 0;
            this.m_LabelExpiryDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelDate
            // 
            this.m_LabelDate.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_LabelDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LabelDate.Location = new System.Drawing.Point(951, 0);
            this.m_LabelDate.Name = "m_LabelDate";
            this.m_LabelDate.Size = new System.Drawing.Size(140, 24);
            this.m_LabelDate.TabIndex = 0;
            this.m_LabelDate.Text = "Date";
            this.m_LabelDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_LabelRollOverCost
            // 
            this.m_LabelRollOverCost.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_LabelRollOverCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LabelRollOverCost.Location = new System.Drawing.Point(741, 0);
            this.m_LabelRollOverCost.Name = "m_LabelRollOverCost";
            this.m_LabelRollOverCost.Size = new System.Drawing.Size(210, 24);
            this.m_LabelRollOverCost.TabIndex = 0;
            this.m_LabelRollOverCost.Text = "Rollover Cost (%) ";
            this.m_LabelRollOverCost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_LabelRolloverPercent
            // 
            this.m_LabelRolloverPercent.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_LabelRolloverPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LabelRolloverPercent.Location = new System.Drawing.Point(459, 0);
            this.m_LabelRolloverPercent.Name = "m_LabelRolloverPercent";
            this.m_LabelRolloverPercent.Size = new System.Drawing.Size(282, 24);
            this.m_LabelRolloverPercent.TabIndex = 0;
            this.m_LabelRolloverPercent.Text = "RollOver OI(%) ";
            this.m_LabelRolloverPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CFrmRolloverReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1230, 240);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmRolloverReport";
            this.Text = "Derivatives - Rollover Report";
            this.Load += new System.EventHandler(this.CFrmRolloverReport_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmRolloverReport_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CFrmRolloverReport_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmRolloverReport_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmRolloverReport_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_PanelOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelColumns.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
