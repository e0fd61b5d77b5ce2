/*
 * Shows a ranked grid of mutual fund laggards for a chosen period, scheme type and scheme
 * category, and fetches the rows through the async base form. At startup SetAttributes fills the
 * period list, and the SelectedIndexChanged handlers then cascade: the period handler loads the
 * scheme types, the type handler loads the categories, and selecting a category sends the first
 * request. FormAndProcessRequest turns the combo selections into a pipe-delimited key=value
 * filter. ProcessFunctionAsync fetches and prepares m_objDataSet, and CallBackOnMainThread binds
 * it to the grid and adds the last update time to the title. The column profile, visual settings,
 * label, scroll bars and window flags are copied into base-class fields so that a saved workspace
 * can restore them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TorveZo
{
    public partial class CFrmMutualFundRankingsLaggards : frmUIBaseAsync
    {
        /// <summary>
        /// Holds the same text that GetWindowName returns and that the designer gives the form's
        /// Name property.
        /// </summary>
        public string m_strFormName = "CFrmMutualFundRankingsLaggards";

        // Fields required to display contents
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Holds the result of the latest request. Table 0 holds the ranking rows bound to the
        /// grid, and table 1, when present, carries MaxDateTime for the last update stamp.
        /// ProcessFunctionAsync and CallBackOnMainThread both lock on this object.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// These three hold the last combo texts seen. They are refreshed on every selection change
        /// and every time a filter is built.
        /// </summary>
        private string m_strPeriod = "";
        private String m_strSchemeCategoryName = "";
        private string m_strSchemeType = "";

        /// <summary>
        /// FillFilterCriteria fills these codes and resets them to zero at the start of every call.
        /// Zero means the code was not resolved, and every branch that needs a code skips building
        /// its filter while that code is zero. Despite its name, m_nNoOfDays holds a period code
        /// from 2 to 11, not a count of days.
        /// </summary>
        private int m_nSchemeType = 0;
        private int m_nSchemeCategoryCode = 0;
        private int m_nNoOfDays = 0;

        /// <summary>
        /// Master tables for scheme types and categories, loaded through CUIFunctions. They are
        /// kept so that the names chosen in the combos can be mapped back to numeric codes when a
        /// filter is built.
        /// </summary>
        private DataSet m_objDataSetSchemeType = new DataSet();
        private DataSet m_objDataSetSchemeCategory = new DataSet();
        /// <summary>
        /// Each lookup reassigns these views to the master table's DefaultView, so the RowFilter
        /// set on them also filters that table's default view.
        /// </summary>
        private DataView m_objDataViewSchemeType = new DataView();
        private DataView m_objDataViewSchemeCategory = new DataView();

        //Font increase/decrease
        private int m_nCurrentFont = 0;

        /// <summary>
        /// A new field-selection dialog is created on every Select Fields click and disposed as
        /// soon as ShowDialog returns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;

        private Size l_ObjRestoreSize;
        private Point l_objLocation;

        // Last Updated Time
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Sizes the form from the base width and height and applies the shared grid setup. It then
        /// records the grid's top position and the starting size; the Title toggle later puts
        /// m_objWindowTitleSize back.
        /// </summary>
        public CFrmMutualFundRankingsLaggards()
        {
            InitializeComponent();
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView, false);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = this.Size;
        }

        /// <summary>
        /// Returns the fixed form name, which is the same text as m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmMutualFundRankingsLaggards";
        }

        /// <summary>
        /// Loads the ten fixed period texts. FillFilterCriteria maps these exact strings to codes,
        /// so any change to the text here must also be made there. Selecting the saved value or
        /// index 0 raises the period SelectedIndexChanged handler, and that handler starts the
        /// cascade that loads types and categories.
        /// </summary>
        private void FillPeriodComboBox()
        {
            m_TPComboBoxPeriod.Items.Clear();
            m_TPComboBoxPeriod.Items.Add("Change on 1 Week");
            m_TPComboBoxPeriod.Items.Add("Change on 1 Month");
            m_TPComboBoxPeriod.Items.Add("Change on 3 Months");
            m_TPComboBoxPeriod.Items.Add("Change on 6 Months");
            m_TPComboBoxPeriod.Items.Add("Change on 1 Year");
            m_TPComboBoxPeriod.Items.Add("Change on 3 Year");
            m_TPComboBoxPeriod.Items.Add("Change on 5 Year");
            m_TPComboBoxPeriod.Items.Add("Change on 10 Year");
            m_TPComboBoxPeriod.Items.Add("Change on 15 Year");
            m_TPComboBoxPeriod.Items.Add("Change on 20 Year");
            if (m_TPComboBoxPeriod.Items.Count > 0)
            {
                // An empty or null saved period falls back to index 0, Change on 1 Week.
                if (MutualFundPeriodValue != "" && MutualFundPeriodValue != null)
                {
                    m_TPComboBoxPeriod.Text = MutualFundPeriodValue;
                }
                else
                {
                    m_TPComboBoxPeriod.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Builds a new request structure on each call, with the user id and key left null and the
        /// filter string stored as ASCII bytes, and then starts the async fetch. The structure must
        /// be stored in m_stRequestStructure before ProcessWebRequest runs, because
        /// ProcessFunctionAsync reads that field and not a parameter.
        /// </summary>
        public void FormAndProcessRequest()
        {
            byte[] l_btFilterCriteria = null;
            string l_strFilterCriteria = "";

            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_LAGGARDS);
            m_stRequestStructure.l_nSegmentId = 28;
            m_stRequestStructure.l_nInstrumentType = 1;
            FillFilterCriteria(ref l_strFilterCriteria);
            l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
            m_stRequestStructure.l_btFilterCriteria = l_btFilterCriteria;
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// Turns the current period, record count, scheme type and category into the filter string
        /// returned through f_strFilter, and always returns 0. The period text picks a code and the
        /// record box is normalised. One of four branches is then chosen by which combos read ALL,
        /// and a branch whose codes do not resolve leaves the string empty. A time-zone pair is
        /// appended in every case, so an unresolved selection still yields a filter that carries
        /// only that pair.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            string l_strFilterCriteria = "";

            // The codes are reset first so that codes from an earlier selection cannot carry over
            // into this request.
            m_nSchemeCategoryCode = 0;
            m_nSchemeType = 0;
            m_nNoOfDays = 0;

            //Set No Of Days As per Mutual fund Period
            m_strPeriod = m_TPComboBoxPeriod.Text.ToString();
            // The combo text must match an item from FillPeriodComboBox exactly. Change on 1 Week
            // gives 2 and each following item gives one more, up to 11 for Change on 20 Year. Text
            // that matches none of them leaves m_nNoOfDays at 0, and every branch below then skips
            // its filter.
            if (m_TPComboBoxPeriod.Text == "Change on 1 Week")
            {
                m_nNoOfDays = 2;
            }
            else
                if (m_TPComboBoxPeriod.Text == "Change on 1 Month")
                {
                    m_nNoOfDays = 3;
                }
                else
                    if (m_TPComboBoxPeriod.Text == "Change on 3 Months")
                    {
                        m_nNoOfDays = 4;
                    }
                    else
                        if (m_TPComboBoxPeriod.Text == "Change on 6 Months")
                        {
                            m_nNoOfDays = 5;
                        }
                        else
                            if (m_TPComboBoxPeriod.Text == "Change on 1 Year")
                            {
                                m_nNoOfDays = 6;
                            }
                            else
                                if (m_TPComboBoxPeriod.Text == "Change on 3 Year")
                                {
                                    m_nNoOfDays = 7;
                                }
                                else
                                    if (m_TPComboBoxPeriod.Text == "Change on 5 Year")
                                    {
                                        m_nNoOfDays = 8;
                                    }
                                    else
                                        if (m_TPComboBoxPeriod.Text == "Change on 10 Year")
                                        {
                                            m_nNoOfDays = 9;
                                        }
                                        else
                                            if (m_TPComboBoxPeriod.Text == "Change on 15 Year")
                                            {
                                                m_nNoOfDays = 10;
                                            }
                                            else
                                                if (m_TPComboBoxPeriod.Text == "Change on 20 Year")
                                                {
                                                    m_nNoOfDays = 11;
                                                }

            //No Of Records
            string NoRecords = m_TPTextBoxNoOfRecords.Text;
            short nRecords;
            // The text box allows at most 3 digits. Empty, all-zero, non-digit text or more than
            // 100 falls back to 15, so the row count sent is always between 1 and 100.
            if (NoRecords != "")
            {
                // Example: 250 parses but is over 100, so it becomes 15; abc fails TryParse and
                // becomes 15. The text 07 parses to 7 and is kept as typed, so the filter sends
                // 07.
                if (NoRecords == "0" || NoRecords == "00" || NoRecords == "000")
                {
                    m_TPTextBoxNoOfRecords.Text = "15";
                }
                else if (!short.TryParse(NoRecords, out nRecords) || nRecords > 100)
                {
                    m_TPTextBoxNoOfRecords.Text = "15";
                }
            }
            else
            {
                m_TPTextBoxNoOfRecords.Text = "15";
            }

            // The text is read again after any reset, so the filter and the workspace record count
            // both use the corrected value. Convert.ToInt16 succeeds here because the text is now
            // either a value that TryParse accepted or 15.
            NoRecords = m_TPTextBoxNoOfRecords.Text;
            m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(NoRecords);
            m_strSchemeType = m_TPComboBoxSchemeType.Text;
            m_strSchemeCategoryName = m_TPComboBoxSchemeCategory.Text;
            
            // When both combos read ALL, no code lookup is needed. Example: Change on 3 Months
            // with 20 records gives |1042=2|1003=20|1012=4| before the time-zone pair is appended.
            if (m_strSchemeType == "ALL" && m_strSchemeCategoryName == "ALL")
            {
                if (m_nNoOfDays > 0 && NoRecords != "")
                {
                    // GET ALL 
                    l_strFilterCriteria = '|'.ToString() +
                                1042 +
                                "=" + (short)2 +
                        '|'.ToString() +
                        1003 +
                        "=" + NoRecords +
                        '|'.ToString() +
                        1012 +
                        "=" + m_nNoOfDays +
                        '|'.ToString();
                }
            }
            else if (m_strSchemeType == "ALL")
            {
                // The category lookup only searches a table that has at least two columns,
                // including both the name column and the code column. The first row whose name
                // equals the selected text supplies the code.
                if (m_objDataSetSchemeCategory.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeCategory.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryName") &&
                            m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryCode"))
                        {
                            m_objDataViewSchemeCategory = m_objDataSetSchemeCategory.Tables[0].DefaultView;
                            // Single quotes are doubled for the RowFilter expression, so a name
                            // A'B is filtered as 'A''B'.
                            m_objDataViewSchemeCategory.RowFilter = "[SchemeCategoryName]='" + m_strSchemeCategoryName.Replace("'", "''") + "'";
                            if (m_objDataViewSchemeCategory.Count != 0)
                            {
                                m_nSchemeCategoryCode = Convert.ToInt32(m_objDataViewSchemeCategory[0]["SchemeCategoryCode"].ToString().Trim());
                            }
                        }
                    }
                }
                // If no category matches, the code stays 0 and the filter stays empty, so only the
                // time-zone pair is sent.
                if (m_nSchemeCategoryCode > 0)
                {
                    if (m_nNoOfDays > 0 && NoRecords != "" && m_nSchemeCategoryCode > 0)
                    {
                        // ALL Type As per  Category
                        l_strFilterCriteria = '|'.ToString() +
                                1042 +
                                "=" + (short)2 +
                        '|'.ToString() +
                        1003 +
                        "=" + NoRecords +
                        '|'.ToString() +
                        1012 +
                        "=" + m_nNoOfDays +
                        '|'.ToString() +
                        1036 +
                        "=" + m_nSchemeCategoryCode +
                        '|'.ToString();
                    }
                }
            }
            else if (m_strSchemeCategoryName == "ALL")
            {
                // Works the same way as the category branch, but for the scheme type: the name is
                // looked up in the type master, and its SchemeTypeCode is sent under key 1035.
                if (m_objDataSetSchemeType.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeType.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeName") &&
                            m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeCode"))
                        {
                            m_objDataViewSchemeType = m_objDataSetSchemeType.Tables[0].DefaultView;
                            m_objDataViewSchemeType.RowFilter = "[SchemeTypeName]='" + m_strSchemeType.Replace("'", "''") + "'";
                            if (m_objDataViewSchemeType.Count != 0)
                            {
                                m_nSchemeType = Convert.ToInt32(m_objDataViewSchemeType[0]["SchemeTypeCode"].ToString().Trim());
                            }
                        }
                    }
                }
                if (m_nSchemeType > 0)
                {
                    if (m_nNoOfDays > 0 && NoRecords != "" && m_nSchemeType > 0)
                    {
                        // All Category As per Type
                        l_strFilterCriteria = '|'.ToString() +
                                1042 +
                                "=" + (short)2 +
                        '|'.ToString() +
                        1003 +
                        "=" + NoRecords +
                        '|'.ToString() +
                        1012 +
                        "=" + m_nNoOfDays +
                        '|'.ToString() +
                        1035 +
                        "=" + m_nSchemeType +
                        '|'.ToString();
                    }
                }
            }
            else
            {
                // With a specific type and a specific category, both codes are resolved on their
                // own. The filter is built only when both codes are above zero, so an unknown type
                // or category leaves the string empty.
                if (m_objDataSetSchemeType.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeType.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeName") &&
                            m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeCode"))
                        {
                            m_objDataViewSchemeType = m_objDataSetSchemeType.Tables[0].DefaultView;
                            m_objDataViewSchemeType.RowFilter = "[SchemeTypeName]='" + m_strSchemeType.Replace("'", "''") + "'";
                            if (m_objDataViewSchemeType.Count != 0)
                            {
                                m_nSchemeType = Convert.ToInt32(m_objDataViewSchemeType[0]["SchemeTypeCode"].ToString().Trim());
                            }
                        }
                    }
                }
                if (m_objDataSetSchemeCategory.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeCategory.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryName") &&
                            m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryCode"))
                        {
                            m_objDataViewSchemeCategory = m_objDataSetSchemeCategory.Tables[0].DefaultView;
                            m_objDataViewSchemeCategory.RowFilter = "[SchemeCategoryName]='" + m_strSchemeCategoryName.Replace("'", "''") + "'";
                            if (m_objDataViewSchemeCategory.Count != 0)
                            {
                                m_nSchemeCategoryCode = Convert.ToInt32(m_objDataViewSchemeCategory[0]["SchemeCategoryCode"].ToString().Trim());
                            }
                        }
                    }
                }
                if (m_nNoOfDays > 0 && NoRecords != "" && m_nSchemeCategoryCode > 0 && m_nSchemeType > 0)
                {
                    // Get With Category and Scheme Type
                    l_strFilterCriteria = '|'.ToString() +
                            1042 +
                            "=" + (short)2 +
                    '|'.ToString() +
                    1003 +
                    "=" + NoRecords +
                    '|'.ToString() +
                    1012 +
                    "=" + m_nNoOfDays +
                    '|'.ToString() +
                    1035 +
                    "=" + m_nSchemeType +
                    '|'.ToString() +
                    1036 +
                    "=" + m_nSchemeCategoryCode +
                    '|'.ToString();
                }
            }
            // The time-zone pair is appended after whichever branch ran. When no branch produced
            // text, the result is just 1221=offset| with no leading pipe.
            l_strFilterCriteria = l_strFilterCriteria + 1221 +
                          "=" + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET +
                  '|'.ToString();

            f_strFilter = l_strFilterCriteria;
            return 0;
        }

        /// <summary>
        /// Sets every cell of table 0 whose value converts to a decimal zero to DBNull, so the grid
        /// shows it blank. Convert.ToDecimal accepts numbers and numeric strings, so 0, 0.00 and
        /// the text "0" are all blanked. DBNull, dates and other text throw an exception, and the
        /// empty catch skips them. Running the method again is harmless, because blanked cells just
        /// throw and stay blank.
        /// </summary>
        private void SetZeroToBlank()
        {
            if (m_objDataSet.Tables.Count == 0)
            {
                return;
            }
            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                        {
                            m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// ProcessFunctionAsync reads the request from m_stRequestStructure. m_strLastUpdateTime is
        /// cleared first, so a response with no rows leaves the title without an LUT stamp.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";
                StartAsyncProcess();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Loads the scheme type master into m_objDataSetSchemeType, then lists ALL followed by
        /// each SchemeTypeName in table order, so ALL sits at index 0. A failed master read (-1)
        /// returns 0 and leaves the combo untouched, and any exception returns -1. Selecting the
        /// saved type or index 0 raises the type handler, which loads the categories next.
        /// </summary>
        private short FillSchemeTypeComboBox()
        {
            try
            {
                if (-1 == CUIFunctions.GetSchemeTypeMasterInfo(ref m_objDataSetSchemeType))
                {
                    return 0;
                }
                if (m_objDataSetSchemeType.Tables.Count != 0)
                {
                    m_TPComboBoxSchemeType.Items.Clear();
                    m_TPComboBoxSchemeType.Items.Add("ALL");
                    if (m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeName"))
                    {
                        for (int i = 0; i < m_objDataSetSchemeType.Tables[0].Rows.Count; i++)
                        {
                            m_TPComboBoxSchemeType.Items.Add(m_objDataSetSchemeType.Tables[0].Rows[i]["SchemeTypeName"].ToString());
                        }
                    }
                    // Refreshes the cached period, because this fill runs from the period handler.
                    m_strPeriod = m_TPComboBoxPeriod.Text;
                    if (m_TPComboBoxSchemeType.Items.Count > 0)
                    {
                        if (MutualFundSchemeName != "" && MutualFundSchemeName != null)
                        {
                            m_TPComboBoxSchemeType.Text = MutualFundSchemeName;
                        }
                        else
                        {
                            m_TPComboBoxSchemeType.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Clears the category combo, loads the category master, and lists ALL followed by each
        /// SchemeCategoryName. The combo is cleared before the master read, so a failed read (-1)
        /// leaves it empty and the method returns 0. Selecting the saved category or index 0 raises
        /// the category handler, which sends the request.
        /// </summary>
        private short FillSchemeCategory()
        {
            m_TPComboBoxSchemeCategory.Items.Clear();
            if (-1 == CUIFunctions.GetSchemeCategoryMasterInfo(ref m_objDataSetSchemeCategory))
            {
                return 0;
            }
            if (m_objDataSetSchemeCategory.Tables.Count != 0)
            {
                m_TPComboBoxSchemeCategory.Items.Add("ALL");
                // The rows at positions 11 and 13 are deleted only when the table is long enough
                // to have them. Deleted rows drop out of the DefaultView that FillFilterCriteria
                // searches.
                if (m_objDataSetSchemeCategory.Tables[0].Rows.Count > 11)
                {
                    m_objDataSetSchemeCategory.Tables[0].Rows[11].Delete();
                }
                if (m_objDataSetSchemeCategory.Tables[0].Rows.Count > 13)
                {
                    m_objDataSetSchemeCategory.Tables[0].Rows[13].Delete();
                }
                if (m_objDataSetSchemeCategory.Tables[0].Columns.Count > 0)
                {
                    if (m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryName"))
                    {
                        m_TPComboBoxSchemeType.DataSource = null;
                        for (int i = 0; i < m_objDataSetSchemeCategory.Tables[0].Rows.Count; i++)
                        {
                            m_TPComboBoxSchemeCategory.Items.Add(m_objDataSetSchemeCategory.Tables[0].Rows[i]["SchemeCategoryName"].ToString());
                        }
                    }
                }
                if (m_TPComboBoxSchemeCategory.Items.Count > 0)
                {
                    if (MutualFundCategoryName != "" && MutualFundCategoryName != null)
                    {
                        m_TPComboBoxSchemeCategory.Text = MutualFundCategoryName;
                    }
                    else
                    {
                        m_TPComboBoxSchemeCategory.SelectedIndex = 0;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the grid's columns from a column profile. Each of the first
        /// m_nNoOfSelectedColumns entries becomes a column whose name and DataPropertyName come
        /// from m_btName and whose header comes from m_btDisplayName, both decoded as ASCII.
        /// AutoGenerateColumns is turned off, so binding table 0 shows only these columns, matched
        /// to the data by name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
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

                // Columns[i] is the column just added, because the collection was cleared and then
                // filled in order.
                if (!m_bIsSortingAllowed)
                {
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        //Set Window as floating window
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the check into m_bIsFloatWindow so a saved workspace keeps it;
            // FloatChildWindow changes the window itself.
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Showing the title needs Tag, which SetAttributes or the data callback sets; hiding the
        /// title clears Text and ControlBox. In both cases the size last stored in
        /// m_objWindowTitleSize, on load or when the context menu opens, is put back, so the form
        /// keeps its size when the caption bar appears or goes.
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
            this.Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Shows or hides the filter row and copies the state into m_bIsHeaderVisible for the
        /// workspace.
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

        /// <summary>
        /// Passes the grid's current profile and the full default profile for this form's Name to
        /// the dialog. The dialog's apply event is handled by
        /// m_objFrmUISelectFields_m_eventApplySelectFields. The dialog is modal and is disposed as
        /// soon as it closes.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objSelectedColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objSelectedColumnInfo);
            m_objColumnInfo = l_objSelectedColumnInfo;
            CUIColumnInfo l_objAllColumInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref l_objAllColumInfo, Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(l_objAllColumInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Captures the grid's current columns as the profile and writes it under the form's Name.
        /// The designer starts this menu item hidden.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objSelectedColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objSelectedColumnInfo);
            m_objColumnInfo = l_objSelectedColumnInfo;
            WriteXmlUISettings(Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Fire when New Set Of Rows and Columns are Selected
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The data source is dropped before the columns are rebuilt and set again afterwards,
            // so the new columns are filled from table 0 by DataPropertyName. The zero blanking
            // then runs again on the rebound data.
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            // Fill data as per New Column Profile
            if (m_objDataSet.Tables.Count != 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
            }
            // Return all Zero Value as Blank
            SetZeroToBlank();
        }

        /// <summary>
        /// Seeds the modal dialog with the grid's current look through FillSettingStructure. The
        /// dialog's IntializeNewVisualSettings event applies the user's choice and can also save
        /// it.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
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

        /// <summary>
        /// Applies a settings structure at startup, with fallbacks. Empty label colours use the
        /// CUIConstants defaults, a missing label font name or a zero size gives Tahoma 12 bold,
        /// and empty header colours keep the grid's own. The even-row colour also paints the grid
        /// background. The label panel's height is then set to match the text box.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;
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
            if (null == f_objVisualSettings.m_strLblFontName || 0 == f_objVisualSettings.m_nLblFontSize)
            {
                // (FontStyle)1 is FontStyle.Bold.
                Font l_objFont1 = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = l_objFont1;
            }
            else
            {
                Font l_objFont1 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objFont1;
            }
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Reads the current look of the grid and the label into a new structure, the reverse of
        /// SetVisualSetting. The font size comes from DefaultCellStyle, while the name and style
        /// come from the grid's Font.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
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
            l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return l_objVisualSettings;
        }

        /// <summary>
        /// Applies every field with no fallbacks, unlike SetVisualSetting, and keeps the structure
        /// as the workspace copy that zoom and the label focus handlers use later. The dialog is
        /// closed from here, and when f_bSave is true the settings are also written under the
        /// form's Name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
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

            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                WriteXMLVisualSettings(Name, f_objVisualSettings);
            }
        }

        /// <summary>
        /// The header holds the Tag, which includes the LUT stamp once data has arrived, and the
        /// selected period, followed by the type and category when either is not ALL. Example: type
        /// Equity with category ALL adds only &gt;&gt; Scheme Type: Equity.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            this.Refresh();
            string l_strHeader = this.Tag.ToString() + " >> " + m_TPComboBoxPeriod.SelectedItem.ToString() + "\n";
            if (m_TPComboBoxSchemeType.Text.ToUpper() != "ALL")
            {
                l_strHeader = l_strHeader + " >> " + m_LabelSchemeType.Text + " " + m_TPComboBoxSchemeType.Text;
            }
            if (m_TPComboBoxSchemeCategory.Text.ToUpper() != "ALL")
            {
                l_strHeader = l_strHeader + " >>  " + m_LabelSchemeCategory.Text + " " + m_TPComboBoxSchemeCategory.Text;
            }
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strHeader);
            PrintPreview();
        }

        /// <summary>
        /// Builds the same header as print preview, without refreshing the form first, and then
        /// prints.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string l_strHeader = this.Tag.ToString() + " >> " + m_TPComboBoxPeriod.SelectedItem.ToString() + "\n";
            if (m_TPComboBoxSchemeType.Text.ToUpper() != "ALL")
            {
                l_strHeader = l_strHeader + " >> " + m_LabelSchemeType.Text + " " + m_TPComboBoxSchemeType.Text;
            }
            if (m_TPComboBoxSchemeCategory.Text.ToUpper() != "ALL")
            {
                l_strHeader = l_strHeader + " >>  " + m_LabelSchemeCategory.Text + " " + m_TPComboBoxSchemeCategory.Text;
            }
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strHeader);
            Print();
        }

        /// <summary>
        /// On the first pass the category combo has no selection, so the categories are loaded and
        /// selecting one sends the request. Later type changes send a request directly. The type
        /// text is stored in the filter criteria so a saved workspace can restore it.
        /// </summary>
        private void m_TPComboBoxSchemeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strSchemeType = m_TPComboBoxSchemeType.Text;
            if(m_TPComboBoxSchemeCategory.SelectedIndex==-1)
            {
                FillSchemeCategory();
                // Setting the index raises the category SelectedIndexChanged handler, and that
                // handler sends the first request. A saved category that the fill selected is kept.
                if (m_TPComboBoxSchemeCategory.SelectedIndex == -1)
                {
                    m_TPComboBoxSchemeCategory.SelectedIndex = 0;
                }
            }
            else
            {
                FormAndProcessRequest();
            }

            // for workspace save
            m_stFilterCriteria.m_strMutulFundSchemeName = m_strSchemeType;
           
        }

        /// <summary>
        /// A request is sent only while a category is selected, so a combo at index -1 sends
        /// nothing. The text is stored in the filter criteria either way.
        /// </summary>
        private void m_TPComboBoxSchemeCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strSchemeCategoryName = m_TPComboBoxSchemeCategory.Text;
            if (m_TPComboBoxSchemeCategory.SelectedIndex != -1)
            {
                FormAndProcessRequest();
            }
            // for workspace save
            m_stFilterCriteria.m_strMutulFundCategoryName = m_strSchemeCategoryName;
        }

        /// <summary>
        /// On the first pass this loads the scheme types, which leads on to the categories and the
        /// first request. After that, each period change sends a request again.
        /// </summary>
        private void m_TPComboBoxPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strPeriod = m_TPComboBoxPeriod.Text;
           
            if (m_TPComboBoxSchemeType.SelectedIndex == -1)
            {
                FillSchemeTypeComboBox();
            }
            else
            {
                FormAndProcessRequest();
            }
            
            // for workspace save
            m_stFilterCriteria.m_strMutualFundPeriod = m_TPComboBoxPeriod.Text;
        }

        /// <summary>
        /// For a new window, SetAttributes builds the columns, settings and period list, which
        /// starts the request cascade. A window restored from a workspace skips this step, and if
        /// it was saved maximized its restore size and location are reset to the defaults.
        /// CheckWorkSpaceLoad is cleared afterwards, and any exception is swallowed.
        /// </summary>
        private void FrmRankingsLaggards_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = Size;
                if (CheckWorkSpaceLoad == false)
                    SetAttributes();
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
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Pressing Enter in the record box sends a request with the typed count;
        /// FillFilterCriteria first changes any invalid value to 15.
        /// </summary>
        private void m_TPTextBoxNoOfRecords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// KeyPreview lets the form see key presses before its child controls do. Escape closes the
        /// form, Ctrl with either plus key zooms in, and Ctrl with either minus key zooms out.
        /// </summary>
        private void CFrmRankingsLaggards_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if ((e.Control && (e.KeyCode == Keys.Add)) || (e.Control && (e.KeyCode == Keys.Oemplus)))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && (e.KeyCode == Keys.Subtract)) || (e.Control && (e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsLaggards", "CFrmRankingsLaggards_KeyDown()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Stops the base refresh timer once the window has closed.
        /// </summary>
        public void CFrmRankingsLaggards_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Rounds the current cell font size to a whole number and adds 2 when it is at most 20, so
        /// the largest possible size is 22. Example: the 8.25 designer font rounds to 8 and becomes
        /// 10. The workspace settings copy keeps the new size, so a saved workspace reopens at this
        /// zoom.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            BringToFront();
        }

        /// <summary>
        /// Subtracts 2 only from sizes of 10 or more, so the smallest result is 8, and a size of 9
        /// stays at 9. Example: 11 becomes 9, and the next click changes nothing.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            BringToFront();
        }
       

        /// <summary>
        /// Export Excel is enabled only when the privilege check returns nonzero, the grid has rows
        /// and CUIFunctions.ExportToExcel is set. The current size is also stored here as the title
        /// size, so the Title toggle can restore it.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (0 == CUIFunctions.IsUserPrivilegesAllowed((Int16)MarketConstants.Privileges.MF_SNAP, (Int16)MarketConstants.BasicInfoPages.EXPORT_To_EXCEL))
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
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            m_objWindowTitleSize = Size;
        }

        /// <summary>
        /// The profile entry is chosen by the column's display position, not by its Index.
        /// ColumnDisplayIndexChanged refreshes m_objColumnInfo from the grid after every reorder.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// The export header names the rankings path plus the period label and text, adds the type
        /// and category when they are not ALL, and ends with the LUT stamp, which stays empty until
        /// data arrives.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            string l_strHeader = "MutualFund >> Rankings >>Laggards >>" + m_LabelPeriod.Text + " " + m_TPComboBoxPeriod.Text;
            if (m_TPComboBoxSchemeType.Text.ToUpper() != "ALL")
            {
                l_strHeader = l_strHeader + " >> " + m_LabelSchemeType.Text + " " + m_TPComboBoxSchemeType.Text;
            }
            if (m_TPComboBoxSchemeCategory.Text.ToUpper() != "ALL")
            {
                l_strHeader = l_strHeader + " >> " + m_LabelSchemeCategory.Text + " " + m_TPComboBoxSchemeCategory.Text;
            }
            OpenExcelForCsvvString(m_dgvGridView, this, "Mutual Fund", l_strHeader + " >> " + m_strLastUpdateTime, "");
        }

        /// <summary>
        /// Clicking the header row or the grid brings this window in front of its sibling windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }
      #region scrollbars
        /// <summary>
        /// Applies a scroll-bar setting to the grid and stores it in the base ScrollBars property
        /// for the workspace. It clears all four menu checks and then checks only the matching
        /// item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem m_ToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                m_ToolStripMenuItem.Checked = false;
            }
            ScrollBars = f_objScrollBar;
            if ((f_objScrollBar == ScrollBars.Both))
                m_ToolStripMenuItemScrollBarBoth.Checked = true;
            else if ((f_objScrollBar == ScrollBars.None))
                m_ToolStripMenuItemScrollBarNone.Checked = true;
            else if ((f_objScrollBar == ScrollBars.Horizontal))
                m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
            else if ((f_objScrollBar == ScrollBars.Vertical))
                m_ToolStripMenuItemScrollBarVertical.Checked = true;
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

        /// <summary>
        /// Rebuilds m_objColumnInfo from the grid after a column is dragged, so width updates and
        /// saved profiles follow the new order. Failures are logged.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objSelectedColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objSelectedColumnInfo);
                m_objColumnInfo = l_objSelectedColumnInfo;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsLaggards", "m_dgvGridView_ColumnDisplayIndexChanged()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Sets up a new window in a fixed order: the column profile (read from settings when none
        /// is held), the context menu, the record count (the saved value or 15), the visual
        /// settings, and then the period list, whose selection starts the request cascade. The menu
        /// checks are set from the base flags last. Setting Checked raises each CheckedChanged
        /// handler when the value differs, and that handler applies the flag.
        /// </summary>
        public void SetAttributes()
        {
            this.Tag = "MutualFund - Rankings - Laggards";
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(Name, ref m_objColumnInfo);
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);
            this.ContextMenuStrip = m_ContextMenuStrip;
            if (NoOfRecords != 0)
            {
                m_TPTextBoxNoOfRecords.Text = NoOfRecords.ToString();
            }
            else
            {
                m_TPTextBoxNoOfRecords.Text = 15.ToString();
            }
            m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(m_TPTextBoxNoOfRecords.Text);
            // When workspace settings exist, the workspace copy is applied. Otherwise the settings
            // are read from storage under the form's Name and become the workspace copy.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualStructure = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualStructure);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            FillPeriodComboBox();
            m_strPeriod = m_TPComboBoxPeriod.Text;
            m_strSchemeCategoryName = m_TPComboBoxSchemeCategory.Text;
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            // Set Scroll Bar
            SetScrollBars(ScrollBars);

            //Label
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        /// <summary>
        /// Shows or hides the label strip and copies the state into m_bIsLabelVisible.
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

        /// <summary>
        /// Copies every edit into m_strLabel, so the heading is saved with the workspace.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// The box converts input to upper case, so the placeholder is compared in its upper-case
        /// form. The placeholder is selected so typing replaces it, and menu colours show that the
        /// heading is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Enter moves the focus to the body panel, which ends the edit and triggers LostFocus. Any
        /// other key clears the placeholder text first.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
        }

        /// <summary>
        /// Restores the label colours from the workspace settings copy, which SetAttributes or a
        /// workspace load must already have set.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// Passes this window to the base copy event and logs any error.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsLaggards", "m_ToolStripMenuItemCopyObject_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Passes this window to the base cut event and logs any error.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsLaggards", "m_ToolStripMenuItemCutObject_Click()", l_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizing sets m_bMinimize and clears m_bMaximize; with the flags in that state,
        /// Restore maximizes the window again.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Clears the minimized flag, marks the window as maximized and lets the base Maximise
        /// enlarge it.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
           
            if (m_bMaximize == false)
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
        /// A window loaded from a workspace goes back to its default size and location once, and
        /// the flag is cleared. Otherwise a maximized window returns to m_objRestoreSize and
        /// m_objLocation, a window that is minimized but not maximized is maximized, and a window
        /// that is neither is left as it is.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize == true)
                    m_bMinimize = false;
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Fills m_objDataSet through RaiseBaseEvent using m_stRequestStructure, then prepares the
        /// data without touching any control. When table 0 lacks nLastTradedDT, a text column with
        /// that name is added and filled from nLastTradedDate as the day, short month name and
        /// four-digit year. Rows whose date fails to parse stay empty. Zero cells are blanked last.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                if (null != m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (!m_objDataSet.Tables[0].Columns.Contains("nLastTradedDT"))
                        {
                            // A DataColumn created with only a name has type string, so it holds
                            // the formatted text.
                            m_objDataSet.Tables[0].Columns.Add(new DataColumn("nLastTradedDT"));
                            if (m_objDataSet.Tables[0].Columns.Count > 1)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("nLastTradedDT"))
                                {
                                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                    {
                                        try
                                        {
                                            m_objDataSet.Tables[0].Rows[i]["nLastTradedDT"] = (DateTime.Parse(m_objDataSet.Tables[0].Rows[i]["nLastTradedDate"].ToString()).ToString("dd-MMM-yyyy"));
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        SetZeroToBlank();
                    }
                }
                
            }
        }

        /// <summary>
        /// Binds table 0 to the grid and builds the last update stamp from MaxDateTime in table 1.
        /// The time is shifted by the time-zone offset in seconds and formatted with the full month
        /// name and 24-hour time. The stamp is prefixed with LUT, gets IST only when the offset is
        /// zero, and is always appended to the Tag but to the title only when the title is shown.
        /// The front panel is hidden both on success and on error.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Setting the source to null first makes the grid rebind even when the
                        // same table object comes back.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        // If table 0 has no rows, there is no second table, table 1 is empty or it
                        // lacks MaxDateTime, the stamp stays as ProcessWebRequest cleared it.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                        {
                                            // Example: an offset of 3600 moves MaxDateTime one
                                            // hour later before it is formatted.
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                            }
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (IsTitleVisible != false)
                    {
                        this.Text = "Mutual Funds - Rankings - Laggards" + m_strLastUpdateTime;
                    }
                    this.Tag = "Mutual Funds - Rankings - Laggards" + m_strLastUpdateTime;
                    
                }
                m_PanelFront.Visible = false;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsLaggards", "CallBackOnMainThread()", l_objException.Message, 1);
                m_PanelFront.Visible = false;
            }
        }
    }
}
