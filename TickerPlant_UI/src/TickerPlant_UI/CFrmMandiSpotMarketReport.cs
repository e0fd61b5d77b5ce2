/*
 * Shows mandi spot market rows in a grid on a Windows Forms child window built on frmUIBaseAsync,
 * and lets the user print, export, float, restyle and hide parts of that window. The constructor
 * prepares the grid, attaches its mouse and key handlers and reads chart URLs from the application
 * settings. On load, a fresh window fills the category combo and sets its attributes. A workspace
 * restore instead copies saved combo texts back, parses m_strWorkspace into rows of
 * m_objReportDataSet, binds them to the grid and sends one request built from quoted lists of the
 * parsed values. FillSettingStructure and SetVisualSetting move the grid and label look into and
 * out of a CVisualSettingStructure, which the visual settings dialog and the float handler use.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.Data;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_GeneralFeed;

namespace TickerPlant_UI
{
    public partial class CFrmMandiSpotMarketReport : frmUIBaseAsync
    {
        private DataSet DataSetds = new DataSet();
        /// <summary>
        /// Holds the table built during a workspace restore. Its first table becomes the grid's
        /// data source, and it is searched for an existing combination before each new row is
        /// inserted.
        /// </summary>
        private DataSet m_objReportDataSet = new DataSet();
        ArrayList l_arrListGroup = new ArrayList();
        ArrayList l_arrListSector = new ArrayList();
        ArrayList l_arrListIndex = new ArrayList();
        private ArrayList f_objLinkListMandiScripMaster = new ArrayList();
        private string m_strSearchGrid = "";
        private int m_nLastUpdateTime = -1;
        private string m_strSegmentId = "";

        private DataSet m_objDataSetForExcel = new DataSet();

        private object m_nLockVar = new object();

        public string m_strFormName = "CFrmMandiSpotMarketReport";

        /// <summary>
        /// Receives each non-empty '~'-separated workspace entry during load. A count above zero is
        /// what lets the load send its request.
        /// </summary>
        ArrayList l_arrWorkSpace = new ArrayList();

        /// <summary>
        /// Saved watch list read on load. Entries are separated by '~' and the fields inside each
        /// by '|'. Indexes 2 through 7 are read, so each non-empty entry needs at least eight
        /// fields.
        /// </summary>
        public string m_strWorkspace = string.Empty;

        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        public ArrayList m_ArrayListCheckCategory = new ArrayList();
        public ArrayList m_ArrayListCheckCommodity = new ArrayList();
        public ArrayList m_ArrayListCheckVariety = new ArrayList();
        public ArrayList m_ArrayListCheckState = new ArrayList();
        public ArrayList m_ArrayListCheckMandi = new ArrayList();
        public ArrayList m_ArrayListCheckMandiSource = new ArrayList();
        /// <summary>
        /// Six '|'-separated texts restored on load into the category, commodity, variety, state,
        /// mandi and mandi source combos, in that order. With fewer than six pieces the indexing
        /// throws inside Load, the error is logged, and the rest of the load is skipped.
        /// </summary>
        public string m_strComboFilters = string.Empty;

        /// <summary>
        /// Appended after " &gt;&gt;" to the title passed to the Excel export; it starts empty.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Font name and size last applied by SetVisualSetting, starting at Tahoma 8.25.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25f;
        public bool IsLinkEqMarketStatistics
        {
            set
            {
                m_bIsEqMarketStatistics = value;
            }
            get
            {
                return m_bIsEqMarketStatistics;
            }
        }

        #region SETTING VARIABLES FOR TYPE OF OPERATIONS NEEDED AT INITIALIZATION TIME
        private DataTable dtDistinctRows = new DataTable();

        int m_nMsgType = 1;

        private string m_strViewType = "CompactChart";

        /// <summary>
        /// Filled from the ChartWebPathURL and ChartTemplatePathURL settings in the constructor.
        /// </summary>
        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";
        private ToolTip m_objToolTip = new ToolTip();

        /// <summary>
        /// Order matters here: InitializeComponent must create m_dgvGridView before the grid is
        /// styled and its handlers are attached. The grid's starting Y position and the window size
        /// are recorded only after the size is set from m_nWidth and m_nHeight.
        /// </summary>
        public CFrmMandiSpotMarketReport()
        {
            try
            {
                InitializeComponent();
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                this.Size = new Size(m_nWidth, m_nHeight);
                m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                m_dgvGridView.EnableHeadersVisualStyles = false;  //needed to set the background color for the column Headers
                // Mouse, key and column-width handlers are attached here. The double-click handler
                // is attached in SetVisualSetting instead.
                m_dgvGridView.MouseDown += new MouseEventHandler(m_dgvGridView_MouseDown);
                m_dgvGridView.MouseMove += new MouseEventHandler(m_dgvGridView_MouseMove);
                m_dgvGridView.MouseUp += new MouseEventHandler(m_dgvGridView_MouseUp);
                m_dgvGridView.KeyDown += new KeyEventHandler(m_dgvGridView_KeyDown);
                m_dgvGridView.KeyPress += new KeyPressEventHandler(m_dgvGridView_KeyPress);
                m_dgvGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnWidthChanged);
                this.IsLink = true;
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // This saved size is what the title toggle restores; Load records it again.
                m_objSavedWindowSize = this.Size;

                System.Collections.Specialized.NameValueCollection objAppSettings = ConfigurationSettings.AppSettings;

                // If the ChartWebPathURL key is missing, the indexer returns null and ToString
                // throws. The catch logs it, and the lines after it, including creating
                // m_objDataSet, do not run.
                m_strChartWebURL = objAppSettings["ChartWebPathURL"].ToString();
                m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");

                //create a dummy dataset
                m_objDataSet = new DataSet();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "CFrmMandiSpotMarketReport()", exp.Message, 1);
            }
        }

        /// <summary>
        /// Applies a visual settings structure to the grid and the header label. Even rows take the
        /// even color, which also becomes the grid background, and odd rows take the alternating
        /// style. The font name and size are copied into the painting fields as well.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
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
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                // An empty Color means no label color was chosen, so the label falls back to the
                // market watch defaults in CUIConstants. The fore color below follows the same
                // rule.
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

                // A null font name or a size of 0 means no label font was stored. In that case a
                // fixed 12-point Tahoma with FontStyle value 1 (Bold) is used instead of building
                // a Font from those values.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objLblFont = new Font("Tahoma", System.Convert.ToSingle("12"), (FontStyle)(System.Convert.ToInt32("1")));
                    m_TxtBoxLabel.Font = objLblFont;
                }
                else
                {
                    Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLblFont;
                }

                // Header colors change only when a value is set. Unlike the label, an empty color
                // leaves the current header color in place, with no default applied.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // Runs after the label font is set, so the panel takes the label's height as it
                // stands with the new font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // The handler is detached and attached again on every call, so only one
                // double-click subscription is kept.
                m_dgvGridView.CellContentDoubleClick -= new DataGridViewCellEventHandler(m_dgvGridView_CellContentDoubleClick);
                m_dgvGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(m_dgvGridView_CellContentDoubleClick);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "SetVisualSetting()", exp.Message, 1);
            }
        }
        /// <summary>
        /// Retrieves the Window name
        /// </summary>
        public string GetWindowName()
        {
            // Returns the same text as the default value of m_strFormName.
            return "CFrmMandiSpotMarketReport";
        }

        /// <summary>
        /// Checks for a whole entry in a comma-separated list by wrapping both the list and the
        /// value in commas, after dropping a leading single quote. For the list "'A,BC" the test
        /// string is ",A,BC,", so "BC" matches while "B" does not.
        /// </summary>
        private static bool ListContainsValue(string strList, string strValue)
        {
            return ("," + strList.TrimStart('\'') + ",").Contains("," + strValue + ",");
        }
        #endregion
        
        
        #region OTHER MEMBER FUNCTIONS
        /// <summary>
        /// Both paths end by reading the user id, enabling Apply and clearing the load flags. That
        /// happens only if no earlier step threw, since an exception jumps straight to the logging
        /// catch.
        /// </summary>
        private void CFrmMandiSpotMarketReport_Load(object sender, System.EventArgs e)
        {
            try
            {
                m_bIsFormLoad = true;

                m_objSavedWindowSize = this.Size;

                // CheckWorkSpaceLoad picks the path: false means a new window, true means
                // restoring from m_strComboFilters and m_strWorkspace.
                if (!CheckWorkSpaceLoad)
                {
                    FillCategoryCombo();
                    SetAttributes();
                }
                else
                {
                    FillCategoryCombo();
                    // A workspace saved maximized restores to the default size and location rather
                    // than to stored ones.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                    if (!string.IsNullOrEmpty(m_strComboFilters))
                    {
                        string[] strComboFilterArray = m_strComboFilters.Split('|');
                        this.m_ComboBoxCategory.Text = strComboFilterArray[0].ToString();
                        this.m_ComboBoxCommodity.Text = strComboFilterArray[1].ToString();
                        this.m_ComboBoxVariety.Text = strComboFilterArray[2].ToString();
                        this.m_ComboBoxState.Text = strComboFilterArray[3].ToString();
                        this.m_ComboBoxMandi.Text = strComboFilterArray[4].ToString();
                        this.m_ComboBoxMandiSource.Text = strComboFilterArray[5].ToString();
                    }
                    // The rest of the restore runs only when there are saved entries. An empty
                    // workspace leaves the grid without a data source from this method.
                    if (!string.IsNullOrEmpty(m_strWorkspace))
                    {
                        this.m_bIsFirstTime = false;
                        // A trailing '~' is added when missing, so splitting always leaves an
                        // empty last piece. "X~Y" becomes "X~Y~" and splits into three pieces,
                        // which makes index Length - 2 the last real entry that the list building
                        // below checks for.
                        m_strInputs = (m_strWorkspace.EndsWith("~") ? m_strWorkspace : m_strWorkspace + "~").Split('~');  // [~] tilde is for Splitting Watch
                        // All columns are strings. The duplicate check below names columns
                        // literally in its filter, so these column names must stay in step with
                        // it. The float handler also finds cells by
                        // TERMINAL_COLUMN_MANDI_SOURCE_NAME.
                        DataTable dataTable = new DataTable();
                        dataTable.Columns.Add("Category", typeof(string));
                        dataTable.Columns.Add("Date", typeof(string));
                        dataTable.Columns.Add(TERMINAL_COLUMN_COMMODITY_NAME, typeof(string));
                        dataTable.Columns.Add("Variety", typeof(string));
                        dataTable.Columns.Add("State", typeof(string));
                        dataTable.Columns.Add(TERMINAL_COLUMN_MANDI_NAME, typeof(string));
                        dataTable.Columns.Add(TERMINAL_COLUMN_MANDI_SOURCE_NAME, typeof(string));
                        dataTable.Columns.Add("nHighPrice", typeof(string));
                        dataTable.Columns.Add("nOpenPrice", typeof(string));
                        dataTable.Columns.Add("nLowPrice", typeof(string));
                        dataTable.Columns.Add("nClosePrice", typeof(string));
                        dataTable.Columns.Add(TERMINAL_COLUMN_MANDI_MAX_PRICE, typeof(string));
                        dataTable.Columns.Add(TERMINAL_COLUMN_MANDI_MIN_PRICE, typeof(string));
                        dataTable.Columns.Add("Price", typeof(string));
                        dataTable.Columns.Add(TERMINAL_COLUMN_MANDI_COMMENTS, typeof(string));
                        dataTable.Columns.Add("Arrivals", typeof(string));
                        dataTable.Columns.Add("NetChange", typeof(string));
                        dataTable.Columns.Add(TERMINAL_COLUMN_MANDI_PERCENT_CHANGE, typeof(string));
                        dataTable.Columns.Add("sSymbol", typeof(string));
                        dataTable.Columns.Add("Units", typeof(string));
                        dataTable.Columns.Add("sDescription", typeof(string));
                        dataTable.Columns.Add("Prev. Arrivals", typeof(string));
                        dataTable.Columns.Add(TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE, typeof(string));
                        dataTable.Columns.Add(TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE, typeof(string));
                        m_objReportDataSet.Tables.Add(dataTable);

                        // Each of these six lists gathers one field across all entries for the
                        // request. The first value opens with a single quote, later ones are added
                        // after commas, and the entry at index Length - 2 closes the list with a
                        // quote. Before that last entry, a value that ListContainsValue already
                        // finds is skipped. For extracted categories A, B, C from "…~…~…~" (four
                        // pieces), the list grows "'A", then "'A,B", then "'A,B,C'".
                        string strSplitCategory = string.Empty;
                        string strSplitCommodity = string.Empty;
                        string strSplitVariety = string.Empty;
                        string strSplitState = string.Empty;
                        string strSplitMandiName = string.Empty;
                        string strSplitMandiSourceName = string.Empty;

                        // Empty pieces, such as the last one after the added '~', are skipped.
                        for (int i = 0; i < m_strInputs.Length; i++)
                        {
                            if (m_strInputs[i] != string.Empty)
                            {
                                l_arrWorkSpace.Add(m_strInputs[i]);
                                // Fields 2 to 7 hold category, commodity, variety, state, mandi
                                // and mandi source. An entry with fewer than eight fields throws
                                // in the indexing below, and the outer catch then ends the load.
                                string[] strValues = m_strInputs[i].Split('|');

                                // An entry whose category field is empty adds no row and no list
                                // values, although it was already added to l_arrWorkSpace.
                                if (!string.IsNullOrEmpty(strValues[2].ToString()))
                                {
                                    DataRow drNewRow = dataTable.NewRow();
                                    // Length > 8 makes sure Substring(7, Length - 8) returns at
                                    // least one character. The call drops 7 leading characters and
                                    // 1 trailing one, so a 9-character field yields only its
                                    // eighth character. A shorter field leaves the column empty
                                    // and adds nothing to the list.
                                    if (strValues[2] != null && strValues[2] != string.Empty && strValues[2].Length > 8)
                                    {
                                        drNewRow["Category"] = strValues[2].Substring(7, strValues[2].Length - 8);
                                        if (!string.IsNullOrEmpty(strSplitCategory))
                                        {
                                            if (i == m_strInputs.Length - 2)
                                            {
                                                strSplitCategory = strSplitCategory + "," + strValues[2].Substring(7, strValues[2].Length - 8) + "'";
                                            }
                                            else if (!ListContainsValue(strSplitCategory, strValues[2].Substring(7, strValues[2].Length - 8)))
                                            {
                                                strSplitCategory = strSplitCategory + "," + strValues[2].Substring(7, strValues[2].Length - 8);
                                            }
                                        }
                                        else
                                        {
                                            // With exactly three pieces, that is two entries plus
                                            // the empty tail, the first value is quoted on both
                                            // sides at once.
                                            if (m_strInputs.Length == 3)
                                            {
                                                strSplitCategory = "'" + strValues[2].Substring(7, strValues[2].Length - 8) + "'";
                                            }
                                            else
                                            {
                                                strSplitCategory = "'" + strValues[2].Substring(7, strValues[2].Length - 8);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        drNewRow["Category"] = string.Empty;
                                    }
                                   
                                    // Commodity follows the same extraction and list rules as
                                    // category, using field 3.
                                    if (strValues[3] != null && strValues[3] != string.Empty && strValues[3].Length > 8)
                                    {
                                        drNewRow[TERMINAL_COLUMN_COMMODITY_NAME] = strValues[3].Substring(7, strValues[3].Length - 8);
                                        if (!string.IsNullOrEmpty(strSplitCommodity))
                                        {
                                            if (i == m_strInputs.Length - 2)
                                            {
                                                strSplitCommodity = strSplitCommodity + "," + strValues[3].Substring(7, strValues[3].Length - 8) + "'";
                                            }
                                            else if (!ListContainsValue(strSplitCommodity, strValues[3].Substring(7, strValues[3].Length - 8)))
                                            {
                                                strSplitCommodity = strSplitCommodity + "," + strValues[3].Substring(7, strValues[3].Length - 8);
                                            }
                                        }
                                        else
                                        {
                                            if (m_strInputs.Length == 3)
                                            {
                                                strSplitCommodity = "'" + strValues[3].Substring(7, strValues[3].Length - 8) + "'";
                                            }
                                            else
                                            {
                                                strSplitCommodity = "'" + strValues[3].Substring(7, strValues[3].Length - 8);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        drNewRow[TERMINAL_COLUMN_COMMODITY_NAME] = string.Empty;
                                    }
                                    
                                    // Variety follows the same rules, using field 4.
                                    if (strValues[4] != null && strValues[4] != string.Empty && strValues[4].Length > 8)
                                    {
                                        drNewRow["Variety"] = strValues[4].Substring(7, strValues[4].Length - 8);
                                        if (!string.IsNullOrEmpty(strSplitVariety))
                                        {
                                            if (i == m_strInputs.Length - 2)
                                            {
                                                strSplitVariety = strSplitVariety + "," + strValues[4].Substring(7, strValues[4].Length - 8) + "'";
                                            }
                                            else if (!ListContainsValue(strSplitVariety, strValues[4].Substring(7, strValues[4].Length - 8)))
                                            {
                                                strSplitVariety = strSplitVariety + "," + strValues[4].Substring(7, strValues[4].Length - 8);
                                            }
                                        }
                                        else
                                        {
                                            if (m_strInputs.Length == 3)
                                            {
                                                strSplitVariety = "'" + strValues[4].Substring(7, strValues[4].Length - 8) + "'";
                                            }
                                            else
                                            {
                                                strSplitVariety = "'" + strValues[4].Substring(7, strValues[4].Length - 8);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        drNewRow["Variety"] = string.Empty;
                                    }
                                    
                                    // State follows the same rules, using field 5.
                                    if (strValues[5] != null && strValues[5] != string.Empty && strValues[5].Length > 8)
                                    {
                                        drNewRow["State"] = strValues[5].Substring(7, strValues[5].Length - 8);
                                        if (!string.IsNullOrEmpty(strSplitState))
                                        {
                                            if (i == m_strInputs.Length - 2)
                                            {
                                                strSplitState = strSplitState + "," + strValues[5].Substring(7, strValues[5].Length - 8) + "'";
                                            }
                                            else if (!ListContainsValue(strSplitState, strValues[5].Substring(7, strValues[5].Length - 8)))
                                            {
                                                strSplitState = strSplitState + "," + strValues[5].Substring(7, strValues[5].Length - 8);
                                            }
                                        }
                                        else
                                        {
                                            if (m_strInputs.Length == 3)
                                            {
                                                strSplitState = "'" + strValues[5].Substring(7, strValues[5].Length - 8) + "'";
                                            }
                                            else
                                            {
                                                strSplitState = "'" + strValues[5].Substring(7, strValues[5].Length - 8);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        drNewRow["State"] = string.Empty;
                                    }
                                    
                                    // Mandi name follows the same rules, using field 6.
                                    if (strValues[6] != null && strValues[6] != string.Empty && strValues[6].Length > 8)
                                    {
                                        drNewRow[TERMINAL_COLUMN_MANDI_NAME] = strValues[6].Substring(7, strValues[6].Length - 8);
                                        if (!string.IsNullOrEmpty(strSplitMandiName))
                                        {
                                            if (i == m_strInputs.Length - 2)
                                            {
                                                strSplitMandiName = strSplitMandiName + "," + strValues[6].Substring(7, strValues[6].Length - 8) + "'";
                                            }
                                            else if (!ListContainsValue(strSplitMandiName, strValues[6].Substring(7, strValues[6].Length - 8)))
                                            {
                                                strSplitMandiName = strSplitMandiName + "," + strValues[6].Substring(7, strValues[6].Length - 8);
                                            }
                                        }
                                        else
                                        {
                                            if (m_strInputs.Length == 3)
                                            {
                                                strSplitMandiName = "'" + strValues[6].Substring(7, strValues[6].Length - 8) + "'";
                                            }
                                            else
                                            {
                                                strSplitMandiName = "'" + strValues[6].Substring(7, strValues[6].Length - 8);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        drNewRow[TERMINAL_COLUMN_MANDI_NAME] = string.Empty;
                                    }
                                    
                                    if (strValues[7] != null && strValues[7] != string.Empty && strValues[7].Length > 8)
                                    {
                                        // The mandi source field has a shorter prefix than the
                                        // others: Substring(6, Length - 7) drops 6 leading
                                        // characters and 1 trailing one. Like the other lists,
                                        // this one is opened and closed with a single quote.
                                        drNewRow[TERMINAL_COLUMN_MANDI_SOURCE_NAME] = strValues[7].Substring(6, strValues[7].Length - 7);
                                        if (!string.IsNullOrEmpty(strSplitMandiSourceName))
                                        {
                                            if (i == m_strInputs.Length - 2)
                                            {
                                                strSplitMandiSourceName = strSplitMandiSourceName + "," + strValues[7].Substring(6, strValues[7].Length - 7) + "'";
                                            }
                                            else if (!ListContainsValue(strSplitMandiSourceName, strValues[7].Substring(6, strValues[7].Length - 7)))
                                            {
                                                strSplitMandiSourceName = strSplitMandiSourceName + "," + strValues[7].Substring(6, strValues[7].Length - 7);
                                            }
                                        }
                                        else
                                        {
                                            if (m_strInputs.Length == 3)
                                            {
                                                strSplitMandiSourceName = "'" + strValues[7].Substring(6, strValues[7].Length - 7) + "'";
                                            }
                                            else
                                            {
                                                strSplitMandiSourceName = "'" + strValues[7].Substring(6, strValues[7].Length - 7);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        drNewRow[TERMINAL_COLUMN_MANDI_SOURCE_NAME] = string.Empty;
                                    }

                                    // Looks up the mandi source scrip by the six values already
                                    // read into the row. The first column of its first row becomes
                                    // sDescription; with no result that column stays unset.
                                    DataTable dtMandiSourceScrip = m_objGeneralFeedDataInfo.GetMandiSourceScripInfo(drNewRow["Category"].ToString(), drNewRow[TERMINAL_COLUMN_COMMODITY_NAME].ToString(), drNewRow["Variety"].ToString(), drNewRow["State"].ToString(), drNewRow[TERMINAL_COLUMN_MANDI_NAME].ToString(), drNewRow[TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString());
                                    if (dtMandiSourceScrip != null && dtMandiSourceScrip.Rows.Count > 0)
                                    {
                                        drNewRow["sDescription"] = dtMandiSourceScrip.Rows[0][0].ToString();
                                    }
                                    // On an empty table there is nothing to compare against, so
                                    // the row is inserted directly.
                                    if (m_objReportDataSet.Tables[0].Rows.Count > 0)
                                    {
                                        // This lookup keeps the same combination from being added
                                        // twice. It compares the values already read into the new
                                        // row, with any single quote in a value doubled for the
                                        // filter expression.
                                        DataRow[] drFind = m_objReportDataSet.Tables[0].Select("sMandiSourceName = '" + drNewRow[TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString().Replace("'", "''") + "' AND Category = '" + drNewRow["Category"].ToString().Replace("'", "''") + "' AND CommodityName = '" + drNewRow[TERMINAL_COLUMN_COMMODITY_NAME].ToString().Replace("'", "''") + "' AND  Variety ='" + drNewRow["Variety"].ToString().Replace("'", "''") + "' AND State ='" + drNewRow["State"].ToString().Replace("'", "''") + "' AND [Mandi Name] ='" + drNewRow[TERMINAL_COLUMN_MANDI_NAME].ToString().Replace("'", "''") + "'");
                                        // A match means this combination is already listed, and
                                        // the new row is not added.
                                        if (drFind.Length == 0)
                                        {
                                            // With exactly one grid row selected, the new row goes
                                            // in at that row's index. Otherwise, including when
                                            // the grid is empty, it goes to the top, so each row
                                            // inserted at 0 lands ahead of the ones before it.
                                            if (this.m_dgvGridView.Rows.Count > 0)
                                            {
                                                if (this.m_dgvGridView.SelectedRows.Count == 1)
                                                {
                                                    m_objReportDataSet.Tables[0].Rows.InsertAt(drNewRow, m_dgvGridView.SelectedRows[0].Index);
                                                }
                                                else
                                                {
                                                    m_objReportDataSet.Tables[0].Rows.InsertAt(drNewRow, 0);
                                                }
                                            }
                                            else
                                            {
                                                m_objReportDataSet.Tables[0].Rows.InsertAt(drNewRow, 0);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (this.m_dgvGridView.Rows.Count > 0)
                                        {
                                            if (this.m_dgvGridView.SelectedRows.Count == 1)
                                            {
                                                m_objReportDataSet.Tables[0].Rows.InsertAt(drNewRow, m_dgvGridView.SelectedRows[0].Index);
                                            }
                                            else
                                            {
                                                m_objReportDataSet.Tables[0].Rows.InsertAt(drNewRow, 0);
                                            }
                                        }
                                        else
                                        {
                                            m_objReportDataSet.Tables[0].Rows.InsertAt(drNewRow, 0);
                                        }
                                    }
                                }
                            }
                        }

                        // Until this point the grid is not bound to this table, so the placement
                        // checks above read whatever rows and selection the grid already had.
                        m_dgvGridView.DataSource = m_objReportDataSet.Tables[0];

                        // The request goes out when any non-empty entry was read, even if every
                        // such entry was skipped for an empty category.
                        if (l_arrWorkSpace.Count > 0)
                        {
                            // Builds a '|'-delimited tag=value request: a fixed tag set to 2, then
                            // the category, commodity, variety, state, mandi and mandi source
                            // lists, each after its own numeric tag. A list with no values is sent
                            // empty after its '='.
                            string strRequest = "|" + 1129 + "=" + 2 + "|" + 10048 + "=" + strSplitCategory + "|" + 10049 + "=" + strSplitCommodity + "|" + 10050 + "=" + strSplitVariety + "|" + 10051 + "=" + strSplitState + "|" + 10052 + "=" + strSplitMandiName + "|" + 10053 + "=" + strSplitMandiSourceName + "|";

                            FormAndProcessRequest(strRequest);
                        }
                    }
                }

                // Runs on both paths. Clearing CheckWorkSpaceLoad means a later Load takes the
                // fresh-window path.
                CUIFunctions.GetUserId(ref m_strUserID);
                m_BtnApply.Enabled = true;
                CheckWorkSpaceLoad = false;
                m_bCheckFormLoad = false;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "CFrmMandiSpotMarketReport_Load()", exp.Message, 1);
            }
        }
        
        /// <summary>
        /// Refreshes the form, then uses the Tag text both as the print title and as the original
        /// header label before showing the preview. A null Tag throws and is logged.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string strOriginalHeaderLabelText = this.Tag.ToString();
                //Setting the PrintParameters  
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strOriginalHeaderLabelText);

                //Printing Preview   For Printing of Grid
                PrintPreview();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "m_ToolStripMenuItemPrintPreview_Click()", exp.Message, 1);
            }
        }

        /// <summary>
        /// Uses the same parameter setup as the preview, but prints directly and skips the Refresh
        /// call.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string strOriginalHeaderLabelText = this.Tag.ToString();
                //Setting the PrintParameters 
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strOriginalHeaderLabelText);                
                Print();                
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "m_ToolStripMenuItemPint_Click()", exp.Message, 1);
            }
        }

        /// <summary>
        /// Hands m_objDataSetForExcel and the grid to the base export routine, with the report name
        /// as the title and the last update time after " &gt;&gt;".
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string strWindowName = "Commodity - Mandi Spot Report";

                this.l_objExportToExcel_m_objEventGetCSVString(m_objDataSetForExcel, m_dgvGridView, this, "Commodity - Mandi Spot Report", strWindowName + " >>" + m_strLastUpdateTime, "");
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "m_ToolStripMenuItemExportExcel_Click()", exp.Message, 1);
            }
        }

        /// <summary>
        /// Floating detaches the form from its MDI parent and remembers where it was. Docking back
        /// restores that location before calling FloatChildWindow(false). Either way, the cell
        /// fonts are then rebuilt, and the workspace visual settings are applied again when
        /// VisualSettings is set.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    this.m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }

                // Convert.ToInt32 rounds the size to the nearest whole point, with halves going to
                // even: 8.25 gives 8 and 10.5 gives 10, so fractional sizes are lost here.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // With VisualSettings set, the font name comes from the workspace visual settings;
                // otherwise the grid's own font name is kept. The style is the grid's in both
                // cases.
                if (VisualSettings != null)
                {
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_nCurrentFont, ((DataGridViewControl)m_dgvGridView).Font.Style);
                }
                else
                {
                    m_dgvGridView.DefaultCellStyle.Font = new Font(((DataGridViewControl)m_dgvGridView).Font.Name, m_nCurrentFont, ((DataGridViewControl)m_dgvGridView).Font.Style);
                }
                // Mandi source cells get an underlined copy of the grid font style, which sets
                // that column apart from the others.
                FontStyle fontStyleUnderLined = ((DataGridViewControl)m_dgvGridView).Font.Style | FontStyle.Underline;
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // Without VisualSettings, the underlined font uses the rounded size. With
                    // them, it uses the workspace size and style without rounding.
                    if (VisualSettings == null)
                    {
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_MANDI_SOURCE_NAME].Style.Font = new Font(((DataGridViewControl)m_dgvGridView).Font.Name, m_nCurrentFont, fontStyleUnderLined);
                    }
                    else
                    {
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_MANDI_SOURCE_NAME].Style.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                    }
                }
                // Applying the workspace settings again after the font work also re-attaches the
                // double-click handler, still only once.
                if (VisualSettings != null)
                {
                    SetVisualSetting(m_objVisualSettingWorkSpace);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemFloat_CheckedChanged()", exp.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the caption and control box, taking the caption from Tag, then resets the
        /// size to m_objSavedWindowSize.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    this.m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    this.m_bIsTitileVisible = false;
                }
                this.Size = m_objSavedWindowSize;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemTitle_CheckedChanged()", exp.Message, 1);
            }
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemHeader_CheckedChanged()", exp.Message, 1);
            }
        }

        /// <summary>
        /// Opens a modal settings dialog seeded with the current look from FillSettingStructure.
        /// New choices come back through the subscribed callback. The dialog is created fresh on
        /// each click and disposed once ShowDialog returns, so its subscription does not carry over
        /// between clicks.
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "m_ToolStripMenuItemVisualSettings_Click()", exp.Message, 1);
            }
        }

        /// <summary>
        /// Reads the current look back into a new structure, mirroring what SetVisualSetting
        /// applies. The font name and style come from the grid Font, but the size comes from
        /// DefaultCellStyle.Font. If any read throws, the error is logged and the structure is
        /// returned with the fields filled so far.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();
            try
            {
                objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;

                objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "FillSettingStructure()", exp.Message, 1);
            }
            return objVisualSettings;
        }

        #endregion
    }
}
