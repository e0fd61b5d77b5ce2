/*
 * Shows a ranked grid of mutual fund gainers for a chosen period, scheme type and scheme category,
 * and lets the user print, export, restyle and arrange it. Filling the period combo starts a chain
 * of SelectedIndexChanged handlers. That chain fills the scheme type and category combos from
 * master data and, once all three hold a selection, calls FormAndProcessRequest. That method turns
 * the selections and the record count into a pipe-delimited filter inside m_stRequestStructure and
 * starts the base async process. ProcessFunctionAsync fills m_objDataSet and blanks zero cells,
 * and CallBackOnMainThread binds it to the grid and builds the last-update text; both lock the
 * data set.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace TorveZo
{
    public partial class CFrmMutualFundRankingsTopGainers : frmUIBaseAsync
    {
        public string m_strFormName = "CFrmMutualFundRankingsTopGainers";
        /// <summary>
        /// Built by FormAndProcessRequest and read by ProcessFunctionAsync, so each new request
        /// replaces the one the next async run sends.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Holds the result of the last request. Table 0 is bound to the grid, and table 1, when
        /// present, carries MaxDateTime for the last-update text. Both async overrides lock on this
        /// object.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        CFrmUISelectFields m_objFrmUISelectFields;
        Size l_ObjRestoreSize;
        private Point m_objLocation;
        string m_strPeriod = "";
        string m_strSchemeCategoryName = "";
        string m_strSchemeType = "";
        int m_nSchemeType = 0;
        int m_nSchemeCategoryCode = 0;
        /// <summary>
        /// Holds the period code that FillFilterCriteria sends as field 1012: 2 for one week up to
        /// 11 for twenty years, or 0 when the period text matches no entry.
        /// </summary>
        short m_nNoOfDays = 0;
        /// <summary>
        /// Master tables for scheme types and categories, loaded by the Fill methods and searched
        /// by name in FillFilterCriteria to find the codes sent as fields 1035 and 1036.
        /// </summary>
        DataSet m_objDataSetSchemeType = new DataSet();
        DataSet m_objDataSetSchemeCategory = new DataSet();
        DataView m_objDataViewSchemeType = new DataView();
        DataView m_objDataViewSchemeCategory = new DataView();
        /// <summary>
        /// Whole-number grid font size used by the zoom buttons.
        /// </summary>
        int m_nCurrentFont = 0;
        /// <summary>
        /// Last-update suffix built in CallBackOnMainThread. It is cleared when each request starts
        /// and appended to the caption, the Tag and the export heading.
        /// </summary>
        string m_strLastUpdateTime = "";


        /// <summary>
        /// Sizes the form from the base width and height and applies the shared grid setup. It also
        /// records the grid's top and the current size, which the Title toggle sets back later.
        /// </summary>
        public CFrmMutualFundRankingsTopGainers()
        {
            InitializeComponent();
            this.Size = new Size(m_nWidth, m_nHeight);
            base.SetGridProperties(m_dgvGridView, false);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            // m_objWindowTitleSize is recorded again on load and on every context-menu opening.
            m_objWindowTitleSize = Size;
        }

        /// <summary>
        /// Lists ten fixed periods whose texts must match the literals in FillFilterCriteria
        /// exactly, because the period code is chosen by string comparison. Selecting an entry
        /// raises m_TPComboBoxPeriod_SelectedIndexChanged, which starts filling the other combos.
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
                // A saved period text from the base property is restored; otherwise the first
                // period is selected.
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

        public string GetWindowName()
        {
            return "CFrmMutualFundRankingsTopGainers";
        }

        /// <summary>
        /// Called from each combo handler and from Enter in the record-count box. It rebuilds the
        /// request structure each time, so the async run uses the latest selection.
        /// </summary>
        public void FormAndProcessRequest()
        {
            string f_strFilter = "";
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_TOPGAINERS);
            m_stRequestStructure.l_nSegmentId = 28;
            m_stRequestStructure.l_nInstrumentType = 1;

            // Besides building the filter, FillFilterCriteria stores the period, the scheme codes
            // and the corrected record count into fields.
            if (-1 == FillFilterCriteria(ref f_strFilter))
            {
                return;
            }

            // The filter travels as ASCII bytes and carries only numeric codes, never the scheme
            // names themselves.
            m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(f_strFilter);

            // The structure reaches ProcessFunctionAsync through the m_stRequestStructure field
            // set above.
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// Builds the filter from the three combos and the record count, using one of four layouts.
        /// Both set to ALL sends only period and count; a specific category adds field 1036; a
        /// specific type adds field 1035; both specific adds 1035 and 1036. A name is turned into
        /// its code by filtering the master table on its name column. If a needed code or the
        /// period code is missing, no layout is built and only the time-zone field is sent.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            string l_strFilter = "";
            // Codes are reset first, so a lookup that finds no row leaves 0, which the > 0 checks
            // below treat as no match.
            m_nSchemeCategoryCode = 0;
            m_nSchemeType = 0;
            m_nNoOfDays = 0;
            m_strPeriod = m_TPComboBoxPeriod.Text.ToString();

            // Each period text maps to the code sent as field 1012. The comparison is exact, so a
            // label changed in only one of FillPeriodComboBox and this chain leaves the code at 0.
            if (m_TPComboBoxPeriod.Text == "Change on 1 Week")
            {
                m_nNoOfDays = 2;
            }
            else if (m_TPComboBoxPeriod.Text == "Change on 1 Month")
            {
                m_nNoOfDays = 3;
            }
            else if (m_TPComboBoxPeriod.Text == "Change on 3 Months")
            {
                m_nNoOfDays = 4;
            }
            else if (m_TPComboBoxPeriod.Text == "Change on 6 Months")
            {
                m_nNoOfDays = 5;
            }
            else if (m_TPComboBoxPeriod.Text == "Change on 1 Year")
            {
                m_nNoOfDays = 6;
            }
            else if (m_TPComboBoxPeriod.Text == "Change on 3 Year")
            {
                m_nNoOfDays = 7;
            }
            else if (m_TPComboBoxPeriod.Text == "Change on 5 Year")
            {
                m_nNoOfDays = 8;
            }
            else if (m_TPComboBoxPeriod.Text == "Change on 10 Year")
            {
                m_nNoOfDays = 9;
            }
            else if (m_TPComboBoxPeriod.Text == "Change on 15 Year")
            {
                m_nNoOfDays = 10;
            }
            else if (m_TPComboBoxPeriod.Text == "Change on 20 Year")
            {
                m_nNoOfDays = 11;
            }
            // Row count rules: blank, "0", "00", "000" or anything above 100 is replaced by 15.
            // The text box allows at most 3 characters, so Convert.ToInt16 cannot overflow.
            // Non-digit text is also replaced by 15.
            string l_strRecords = m_TPTextBoxNoOfRecords.Text;
            short l_nRecords;
            if (l_strRecords != "")
            {
                if (l_strRecords == "0" || l_strRecords == "00" || l_strRecords == "000")
                {
                    m_TPTextBoxNoOfRecords.Text = 15.ToString();
                }
                else if (!short.TryParse(l_strRecords, out l_nRecords) || l_nRecords > 100)
                {
                    m_TPTextBoxNoOfRecords.Text = 15.ToString();
                }
            }
            else
            {
                m_TPTextBoxNoOfRecords.Text = 15.ToString();
            }

            l_strRecords = m_TPTextBoxNoOfRecords.Text;
            // The corrected count is also copied into the base filter criteria.
            m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(l_strRecords);
            m_strSchemeType = m_TPComboBoxSchemeType.Text;
            m_strSchemeCategoryName = m_TPComboBoxSchemeCategory.Text;

            // ALL in both combos needs no lookup. Example: ALL, ALL, "Change on 1 Month" and 15
            // records give |1042=1|1003=15|1012=3| before the time-zone field is added.
            if (m_strSchemeType == "ALL" && m_strSchemeCategoryName == "ALL")
            {
                if (l_strRecords != "" && m_nNoOfDays > 0)
                {
                    l_strFilter = '|' + "1042=" + (short)1 + '|' + "1003=" + l_strRecords + '|' + "1012=" + m_nNoOfDays + '|';

                }
            }
            else if (m_strSchemeType == "ALL")
            {
                // Only the category is specific here; its code comes from the first row whose
                // SchemeCategoryName equals the selected text.
                if (m_objDataSetSchemeCategory.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeCategory.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryName") && m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryCode"))
                        {
                            m_objDataViewSchemeCategory = m_objDataSetSchemeCategory.Tables[0].DefaultView;
                            // Single quotes in the name are doubled so the DataView filter
                            // expression stays valid for names containing an apostrophe.
                            m_objDataViewSchemeCategory.RowFilter = "[SchemeCategoryName]='" + m_strSchemeCategoryName.Replace("'", "''") + "'";
                            if (m_objDataViewSchemeCategory.Count != 0)
                            {
                                // The code is read as text and trimmed before conversion, so
                                // padded values still convert.
                                m_nSchemeCategoryCode = Convert.ToInt32(m_objDataViewSchemeCategory[0]["SchemeCategoryCode"].ToString().Trim());
                            }
                        }
                    }
                }

                // Without a positive category code, a period code and a count, the filter stays
                // empty.
                if (m_nSchemeCategoryCode > 0 && m_nNoOfDays != 0 && l_strRecords != "")
                {
                    l_strFilter = '|' + "1042=" + (short)1 + '|' + "1003=" + l_strRecords + '|' + "1012=" + m_nNoOfDays + '|' + "1036=" + m_nSchemeCategoryCode + '|';
                }
            }
            else if (m_strSchemeCategoryName == "ALL")
            {
                // Mirror of the branch above for a specific scheme type with every category, using
                // the SchemeTypeName and SchemeTypeCode columns and field 1035.
                if (m_objDataSetSchemeType.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeType.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeName") && m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeCode"))
                        {
                            m_objDataViewSchemeType = m_objDataSetSchemeType.Tables[0].DefaultView;
                            m_objDataViewSchemeType.RowFilter = "[SchemeTypeName]='" + m_strSchemeType.Replace("'", "''") + "'";
                            if (m_objDataViewSchemeType.Count != 0)
                            {
                                m_nSchemeType = Convert.ToInt32((m_objDataViewSchemeType[0]["SchemeTypeCode"].ToString()).Trim());
                            }
                        }
                    }
                }
                if (m_nSchemeType > 0 && m_nNoOfDays != 0 && l_strRecords != "")
                {
                    l_strFilter = '|' + "1042=" + (short)1 + '|' + "1003=" + l_strRecords + '|' + "1012=" + m_nNoOfDays + '|' + "1035=" + m_nSchemeType + '|';
                }
            }
            else
            {
                // Both combos are specific, so both codes are looked up, and both must be positive
                // for the filter to be built.
                if (m_objDataSetSchemeType.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeType.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeName") && m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeCode"))
                        {
                            m_objDataViewSchemeType = m_objDataSetSchemeType.Tables[0].DefaultView;
                            m_objDataViewSchemeType.RowFilter = "[SchemeTypeName]='" + m_strSchemeType.Replace("'", "''") + "'";
                            if (m_objDataViewSchemeType.Count != 0)
                            {

                                m_nSchemeType = Convert.ToInt32((m_objDataViewSchemeType[0]["SchemeTypeCode"].ToString()).Trim());
                            }
                        }
                    }
                }
                if (m_objDataSetSchemeCategory.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeCategory.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryName") && m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryCode"))
                        {
                            m_objDataViewSchemeCategory = m_objDataSetSchemeCategory.Tables[0].DefaultView;
                            m_objDataViewSchemeCategory.RowFilter = "[SchemeCategoryName]='" + m_strSchemeCategoryName.Replace("'", "''") + "'";
                            if (m_objDataViewSchemeCategory.Count != 0)
                            {
                                m_nSchemeCategoryCode = Convert.ToInt32((m_objDataViewSchemeCategory[0]["SchemeCategoryCode"].ToString()).Trim());
                            }

                        }
                    }
                }


                // Example: type code 2, category code 5, period code 6 and 15 records give
                // |1042=1|1003=15|1012=6|1035=2|1036=5| before the time-zone field.
                if (m_nSchemeType > 0 && m_nSchemeCategoryCode > 0 && m_nNoOfDays != 0 && l_strRecords != "")
                {
                    l_strFilter = '|' + "1042=" + (short)1 + '|' + "1003=" + l_strRecords + '|' + "1012=" + m_nNoOfDays + '|' + "1035=" + m_nSchemeType + '|' + "1036=" + m_nSchemeCategoryCode + '|';

                }
            }
            // The time-zone offset is appended to every filter as field 1221, even an empty one.
            // The same constant is added as seconds to MaxDateTime in CallBackOnMainThread.
            int l_nTimeSpan = CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            l_strFilter = l_strFilter + "1221=" + l_nTimeSpan + '|';

            f_strFilter = l_strFilter;

            return 0;
        }

        /// <summary>
        /// Walks every cell of table 0 and replaces values that convert to a decimal zero with
        /// DBNull, so the grid shows blanks instead of 0. Cells that cannot convert, such as names
        /// or dates, throw inside the try and are left as they are. Example: a cell "0.00" becomes
        /// blank, while "0.01" stays. Callers check that table 0 exists before calling.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int l_nIndex = 0; l_nIndex < m_objDataSet.Tables[0].Rows.Count; l_nIndex++)
            {
                for (int l_nIndexCount = 0; l_nIndexCount < m_objDataSet.Tables[0].Columns.Count; l_nIndexCount++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nIndex][l_nIndexCount]) == 0)
                        {
                            m_objDataSet.Tables[0].Rows[l_nIndex][l_nIndexCount] = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Loads the scheme type master into m_objDataSetSchemeType and lists "ALL" followed by
        /// each SchemeTypeName in table order. The combo is refilled only when the loader leaves at
        /// least one table. Selecting an entry raises m_TPComboBoxSchemeType_SelectedIndexChanged,
        /// which continues the fill chain. Any exception is caught here and ends the fill.
        /// </summary>
        private short FillSchemeTypeComboBox()
        {
            try
            {
                // Fill function 
                if (-1 == CUIFunctions.GetSchemeTypeMasterInfo(ref m_objDataSetSchemeType))
                {
                }

                if (m_objDataSetSchemeType.Tables.Count != 0)
                {
                    m_TPComboBoxSchemeType.Items.Clear();
                    // ALL comes first, so index 0 means no scheme type filter; FillFilterCriteria
                    // compares the text with "ALL".
                    m_TPComboBoxSchemeType.Items.Add("ALL");
                    if (m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeName"))
                    {
                        for (int l_nIndex = 0; l_nIndex < m_objDataSetSchemeType.Tables[0].Rows.Count; l_nIndex++)
                        {
                            m_TPComboBoxSchemeType.Items.Add(m_objDataSetSchemeType.Tables[0].Rows[l_nIndex]["SchemeTypeName"].ToString());
                        }
                    }

                    m_strPeriod = m_TPComboBoxPeriod.Text;
                    if (m_TPComboBoxSchemeType.Items.Count > 0)
                    {
                        // A saved scheme name from the base property is restored if present;
                        // otherwise ALL is selected.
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
            }
            return 0;
        }

        /// <summary>
        /// Loads the category master into m_objDataSetSchemeCategory, removes rows by position,
        /// then lists "ALL" and each category name. Selecting one raises
        /// m_TPComboBoxSchemeCategory_SelectedIndexChanged, which sends the request. Exceptions are
        /// caught and end the fill.
        /// </summary>
        private short FillSchemeCategory()
        {
            // FillSchemeCategoryCombobox
            try
            {
                if (-1 == CUIFunctions.GetSchemeCategoryMasterInfo(ref m_objDataSetSchemeCategory))
                {
                }
                if (m_objDataSetSchemeCategory.Tables.Count != 0)
                {
                    m_TPComboBoxSchemeCategory.Items.Clear();
                    m_TPComboBoxSchemeCategory.Items.Add("ALL");
                    // The guard checks Count > 11 before removing index 11, so Rows[11] always
                    // exists. Delete on an added, uncommitted row removes it at
                    // once, so the index for the second delete depends on the row state.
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
                            for (int l_nIndex = 0; l_nIndex < m_objDataSetSchemeCategory.Tables[0].Rows.Count; l_nIndex++)
                            {
                                m_TPComboBoxSchemeCategory.Items.Add(m_objDataSetSchemeCategory.Tables[0].Rows[l_nIndex]["SchemeCategoryName"].ToString());
                            }
                        }
                    }
                    if (m_TPComboBoxSchemeCategory.Items.Count > 0)
                    {
                        // A saved category name from the base property is restored if present;
                        // otherwise ALL is selected.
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
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Clears the last-update suffix so a time from an earlier result is not kept when the new
        /// result has no MaxDateTime. It then starts the base async process; errors are caught and
        /// dropped.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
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
        /// Rebuilds the grid columns from a column profile. Each of the first
        /// m_nNoOfSelectedColumns attributes becomes a column whose name and DataPropertyName are
        /// the ASCII-decoded name, so it binds to the table column of that name. The display name
        /// becomes its header, with the stored width and alignment. AutoGenerateColumns is turned
        /// off, so table columns outside the profile stay hidden once the data set is bound.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {

            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            for (int l_nIndex = 0; l_nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nIndex++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
                // Sorting is turned off column by column when the base flag forbids it. The index
                // matches the column just added because the grid was cleared first.
                if (m_bIsSortingAllowed == false)
                {
                    m_dgvGridView.Columns[l_nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }




        /// <summary>
        /// Checking saves the docked position and detaches the form from its MDI parent before the
        /// base floats it. Unchecking puts that position back and docks the form through
        /// FloatChildWindow(false). SetAttributes sets this item from m_bIsFloatWindow, which
        /// raises this handler whenever the value changes.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }

        }

        /// <summary>
        /// Showing the title puts the Tag text back as the caption and brings back the control box;
        /// hiding clears both. The outer size is then set back to m_objWindowTitleSize, the size
        /// recorded at load and at each context-menu opening.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Shows or hides the filter bar and keeps m_bIsHeaderVisible in step; SetAttributes reads
        /// that flag back to set this check.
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
        /// Copies the grid's current layout into m_objColumnInfo and loads the default profile for
        /// this form name, then shows the field picker modally with both. Applying raises
        /// m_eventApplySelectFields, handled by m_objFrmUISelectFields_m_eventApplySelectFields.
        /// The dialog is disposed after it closes.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            base.FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            CUIColumnInfo v_objColumnInfo = new CUIColumnInfo();
            base.ReturnDefaultProfile(ref v_objColumnInfo, this.Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(v_objColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Writes the grid's current layout as this form's column profile; the menu item starts
        /// hidden.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            base.FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            base.WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The grid is unbound before its columns are rebuilt from the chosen profile. It is bound
        /// to table 0 again afterwards when a result exists, and zero cells are blanked once more.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_objDataSet.Tables.Count != 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                SetZeroToBlank();
            }
        }

        /// <summary>
        /// Builds a path-style heading from the period and, only when not ALL, the scheme type and
        /// category, then hands the grid and the heading plus last-update suffix to the base CSV
        /// export. Example: "Change on 1 Year" with both combos ALL gives "MutualFund &gt;&gt;
        /// Rankings &gt;&gt;Gainers &gt;&gt;Period: Change on 1 Year &gt;&gt; " followed by the
        /// suffix. The Opening handler decides whether this item is enabled.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string l_strExportInfo = "MutualFund >> Rankings >>Gainers >>" + m_LabelPeriod.Text + " " + m_TPComboBoxPeriod.Text;
            if (m_TPComboBoxSchemeType.Text.ToUpper() != "ALL")
            {
                l_strExportInfo = l_strExportInfo + " >> " + m_LabelSchemeType.Text + " " + m_TPComboBoxSchemeType.Text;
            }
            if (m_TPComboBoxSchemeCategory.Text.ToUpper() != "ALL")
            {
                l_strExportInfo = l_strExportInfo + " >> " + m_LabelSchemeCategory.Text + " " + m_TPComboBoxSchemeCategory.Text;
            }
            base.OpenExcelForCsvvString(m_dgvGridView, this, "Mutual Fund", l_strExportInfo + " >> " + m_strLastUpdateTime, "");
        }

        /// <summary>
        /// Opens the settings dialog modally, seeded by FillSettingStructure with the grid and
        /// label's current look. Applying calls m_objVisualSettings_SetNewVisualSettings, which
        /// also closes the dialog.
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
        /// Applies a stored settings structure during setup, with defaults where the structure
        /// leaves label values empty. Empty label colors fall back to the market-watch defaults,
        /// and a null label font name or size 0 gives bold Tahoma 12. Header colors change only
        /// when set, so empty ones keep the grid's current style. The label panel height is then
        /// set to the text box height so the panel follows the label font.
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
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font l_objFont_label = new Font("Tahoma", 12f, FontStyle.Bold);
                m_TxtBoxLabel.Font = l_objFont_label;
            }
            else
            {
                Font l_objFont_label = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objFont_label;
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
        /// Captures the current grid and label look so the settings dialog opens with what is on
        /// screen. The cell font size comes from DefaultCellStyle.Font, while the name and style
        /// come from the grid font.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objWinVisualSetting = new CVisualSettingStructure();
            l_objWinVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objWinVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objWinVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objWinVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
            l_objWinVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            l_objWinVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
            l_objWinVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            l_objWinVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
            l_objWinVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objWinVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            l_objWinVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            l_objWinVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            l_objWinVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            l_objWinVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            l_objWinVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return l_objWinVisualSetting;
        }

        /// <summary>
        /// Applies every value from the dialog as given, without the fallbacks of SetVisualSetting.
        /// The structure becomes m_objVisualSettingWorkSpace, which the zoom buttons update and the
        /// label's LostFocus reads. The dialog is closed here, and the settings are written to XML
        /// under this form's name only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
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
            m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                base.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        /// <summary>
        /// Repaints the form, then passes the grid and a heading to the base printer setup before
        /// previewing. The heading holds the Tag and period and, when not ALL, the scheme type and
        /// category. The period part ends with a newline, so the type and category print on the
        /// next line.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            this.Refresh();
            string l_strFileHeading = Tag + " >> " + m_LabelPeriod.Text + " " + m_TPComboBoxPeriod.SelectedItem + "\n";
            if (m_TPComboBoxSchemeType.Text.ToUpper() != "ALL")
            {
                l_strFileHeading = l_strFileHeading + " >> " + m_LabelSchemeType.Text + " " + m_TPComboBoxSchemeType.Text;
            }
            if (m_TPComboBoxSchemeCategory.Text.ToUpper() != "ALL")
            {
                l_strFileHeading = l_strFileHeading + " >>  " + m_LabelSchemeCategory.Text + " " + m_TPComboBoxSchemeCategory.Text;
            }
            base.SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strFileHeading);
            base.PrintPreview();
        }

        /// <summary>
        /// Uses the same heading as print preview but sends the grid straight to the printer.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string l_strFileHeading = Tag + " >> " + m_LabelPeriod.Text + " " + m_TPComboBoxPeriod.SelectedItem + "\n";
            if (m_TPComboBoxSchemeType.Text.ToUpper() != "ALL")
            {
                l_strFileHeading = l_strFileHeading + " >> " + m_LabelSchemeType.Text + " " + m_TPComboBoxSchemeType.Text;
            }
            if (m_TPComboBoxSchemeCategory.Text.ToUpper() != "ALL")
            {
                l_strFileHeading = l_strFileHeading + " >>  " + m_LabelSchemeCategory.Text + " " + m_TPComboBoxSchemeCategory.Text;
            }
            base.SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strFileHeading);
            base.Print();
        }

        /// <summary>
        /// During the first fill the category combo has no selection yet, so this fills it and
        /// forces index 0 when no saved name matched; that selection raises the category handler,
        /// which sends the request. Once a category is selected, a type change sends the request
        /// directly. The chosen name is copied to the base filter criteria either way.
        /// </summary>
        private void m_TPComboBoxSchemeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strSchemeType = m_TPComboBoxSchemeType.Text;
            if (m_TPComboBoxSchemeCategory.SelectedIndex == -1)
            {
                FillSchemeCategory();
                if (m_TPComboBoxSchemeCategory.SelectedIndex == -1)
                {
                    m_TPComboBoxSchemeCategory.SelectedIndex = 0;
                }
            }
            else
            {
                FormAndProcessRequest();
            }
            m_stFilterCriteria.m_strMutulFundSchemeName = m_strSchemeType;
        }

        /// <summary>
        /// Sends the request only when a category is actually selected, and copies the name to the
        /// base filter criteria.
        /// </summary>
        private void m_TPComboBoxSchemeCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strSchemeCategoryName = m_TPComboBoxSchemeCategory.Text;
            if (m_TPComboBoxSchemeCategory.SelectedIndex != -1)
            {
                FormAndProcessRequest();
            }
            m_stFilterCriteria.m_strMutulFundCategoryName = m_strSchemeCategoryName;
        }

        /// <summary>
        /// On the first selection the scheme type combo is still empty, so this fills it and lets
        /// the chain send the first request; later changes send the request directly. Example: at
        /// startup FillPeriodComboBox selects a period, this handler fills the types, the type
        /// handler fills the categories, and the category handler finally calls
        /// FormAndProcessRequest.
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
            m_stFilterCriteria.m_strMutualFundPeriod = m_strPeriod;
        }

        /// <summary>
        /// The form has KeyPreview on, so these keys work wherever focus is. Escape closes the
        /// form, and Control with plus or minus, from the keypad or the main row, zooms the grid.
        /// Errors are logged.
        /// </summary>
        void CFrmRankingsTopGainers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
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
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsTopGainers", "CFrmRankingsTopGainers_KeyDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Stops the base refresh timer when the form closes.
        /// </summary>
        public void CFrmRankingsTopGainers_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Enter in the record-count box resends the request; FillFilterCriteria corrects the count
        /// first.
        /// </summary>
        private void m_TPTextBoxNoOfRecords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Records the first size for the title toggle. A fresh form runs SetAttributes, which
        /// builds columns, styles and combos and so sends the first request. A form opened from a
        /// workspace skips it and, if maximized, takes its default size and location as the restore
        /// target. The workspace flag is cleared afterwards, so it affects only this load.
        /// </summary>
        void CFrmRankingsTopGainers_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = Size;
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
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Rounds the cell font size to a whole number and grows it by 2 while it is at most 20, so
        /// the largest result is 22. Example: the default 8.25 rounds to 8 and becomes 10. The new
        /// size is copied into the workspace settings, if any, so later reads of them see it.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            base.BringToFront();
        }

        /// <summary>
        /// Shrinks the font by 2 only while the rounded size is at least 10, so nothing below 8 is
        /// set. Example: 8.25 rounds to 8, which is under 10, so zoom-out does nothing at the
        /// default size.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            base.BringToFront();
        }

        /// <summary>
        /// Export is enabled only when the user has the export privilege for this screen, the grid
        /// has rows, and the global export switch is on. The current size is also recorded for the
        /// title toggle.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            short l_nUserPrivileges = CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.Privileges.MUTUALFUNDS_RANKINGS_GAINERS, (int)CUIConstants.UIPrivileges.EXPORTTOEXCEL);
            if (0 == l_nUserPrivileges)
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
        /// Stores the new width in the profile slot at the column's display index;
        /// m_dgvGridView_ColumnDisplayIndexChanged rebuilds the profile after each reorder.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// A click on the filter bar brings the form to the front.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            base.BringToFront();
        }

        /// <summary>
        /// A click on the grid brings the form to the front.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            base.BringToFront();
        }

        /// <summary>
        /// Sets the grid's scroll bars, unchecks every submenu item and checks only the matching
        /// one. The choice is also stored in the base ScrollBars property, which SetAttributes
        /// passes back in during setup.
        /// </summary>
        private void SetScrollBars(System.Windows.Forms.ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem l_item in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_item.Checked = false;
            }
            this.ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case System.Windows.Forms.ScrollBars.Both:
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                case System.Windows.Forms.ScrollBars.None:
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case System.Windows.Forms.ScrollBars.Horizontal:
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case System.Windows.Forms.ScrollBars.Vertical:
                    m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Both);
        }

        /// <summary>
        /// After columns are reordered, the stored profile is rebuilt from the grid so it follows
        /// the new order; errors are logged.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsTopGainers", "m_dgvGridView_ColumnDisplayIndexChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Performs first-time setup in a fixed order: Tag, column profile (read from settings when
        /// none is set), context menu, record count, visual settings, then the period combo. The
        /// period combo comes last because selecting it starts the chain that sends the first
        /// request, so the columns and count are in place before then. The menu checks set at the
        /// end raise their CheckedChanged handlers, which apply header, title, float and label
        /// visibility.
        /// </summary>
        public void SetAttributes()
        {
            Tag = "MutualFund - Rankings -Gainers";

            if (null == m_objColumnInfo)
            {
                m_objColumnInfo = new CUIColumnInfo();
                base.ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);// Fill column profile

            this.ContextMenuStrip = m_ContextMenuStrip;

            // A saved count from the base property wins; otherwise 15, the same default
            // FillFilterCriteria uses.
            if (NoOfRecords != 0)
            {
                m_TPTextBoxNoOfRecords.Text = NoOfRecords.ToString();
            }
            else
            {
                m_TPTextBoxNoOfRecords.Text = 15.ToString();
            }
            m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(m_TPTextBoxNoOfRecords.Text);

            // When workspace visual settings exist, m_objVisualSettingWorkSpace is applied.
            // Otherwise settings are read by form name and become the workspace copy.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettings);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                base.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);

            }
            FillPeriodComboBox();
            m_strPeriod = m_TPComboBoxPeriod.Text;
            m_strSchemeCategoryName = m_TPComboBoxSchemeCategory.Text;
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            SetScrollBars(ScrollBars);
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

        }

        /// <summary>
        /// Shows or hides the editable heading bar and keeps m_bIsLabelVisible in step.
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
        /// Replaces the editing colors set on MouseDown with the workspace label colors once focus
        /// leaves; m_objVisualSettingWorkSpace is set during SetAttributes.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// Every edit is copied to m_strLabel, which SetAttributes loads back into the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Clicking the placeholder heading selects it for overwriting and switches to menu colors
        /// while editing. The box upper-cases its input, so the placeholder is compared in upper
        /// case.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Enter moves focus to the body panel, ending the edit and raising LostFocus. Any other
        /// key clears the placeholder before the character is typed, because KeyDown comes before
        /// the text changes.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
        }

        /// <summary>
        /// Raises the base copy event with this form; failures are logged.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception l_Ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsTopGainers", "m_ToolStripMenuItemCopyObject_Click()", l_Ex.Message, 1);
            }

        }

        /// <summary>
        /// Raises the base cut event with this form; failures are logged.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception l_Ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsTopGainers", "m_ToolStripMenuItemCutObject_Click()", l_Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimizes and records that state. The maximize flag is cleared, so a later Restore
        /// maximizes the form.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Each click clears the minimize flag, sets the maximize flag and maximizes through the
        /// base.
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
                base.Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Handles three cases. Right after a workspace load, the form returns once to its default
        /// size and location. From minimized but not maximized, it maximizes. From maximized, it
        /// returns to m_objRestoreSize and m_objLocation and clears both flags. With neither flag
        /// set, nothing changes.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        base.Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Fetches the result for m_stRequestStructure into m_objDataSet through the base event,
        /// under the same lock CallBackOnMainThread takes. When table 0 lacks nLastTradedDT, that
        /// column is added and filled from nLastTradedDate in dd-MMM-yyyy form. A row whose date
        /// does not parse keeps an empty cell. Zero cells are blanked afterwards.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (!m_objDataSet.Tables[0].Columns.Contains("nLastTradedDT"))
                        {
                            m_objDataSet.Tables[0].Columns.Add(new DataColumn("nLastTradedDT"));
                            if (m_objDataSet.Tables[0].Columns.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("nLastTradedDT"))
                                {
                                    for (int l_nIndex = 0; l_nIndex < m_objDataSet.Tables[0].Rows.Count; l_nIndex++)
                                    {
                                        try
                                        {
                                            m_objDataSet.Tables[0].Rows[l_nIndex]["nLastTradedDT"] = DateTime.Parse(m_objDataSet.Tables[0].Rows[l_nIndex]["nLastTradedDate"].ToString()).ToString("dd-MMM-yyyy");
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
        /// Binds the new result and builds the last-update suffix. The data source is set to null
        /// first so the grid rebinds even when the same table object comes back.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                        // The suffix changes only when table 0 has rows and table 1 has a
                        // MaxDateTime column; an empty MaxDateTime clears it.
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
                                            // MaxDateTime is shifted by the time-zone offset in
                                            // seconds and shown as day, full month name, year and
                                            // 24-hour time. The IST label is added only when the
                                            // offset is 0. Example: an offset of 3600 shows the
                                            // time one hour later.
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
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
                    // The caption gets the suffix only while the title is visible, but Tag always
                    // gets it, so showing the title later and printing both use the latest time.
                    if (IsTitleVisible)
                    {
                        this.Text = "Mutual Funds - Rankings - Gainers" + m_strLastUpdateTime;
                    }
                    Tag = "Mutual Funds - Rankings - Gainers" + m_strLastUpdateTime;
                }

                // The base front panel is hidden on both the success and the error path, so it
                // does not stay over the grid after a failure.
                this.m_PanelFront.Visible = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundRankingsTopGainers", "CallBackOnMainThread()", Ex.Message, 1);
                this.m_PanelFront.Visible = false;
            }
        }
    }
}
