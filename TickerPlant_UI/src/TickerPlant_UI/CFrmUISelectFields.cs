/*
 * Shows a dialog that lists a window's column attributes as check boxes and, on OK, rebuilds the
 * column info from the checked entries. Each constructor stores a user column info and a default
 * one, and may also store a host window or an expense-ratio list. AddInSelectFieldsListView then
 * fills the list from the user columns first and the default columns second, keeping internal flag
 * columns out of view. On OK, FillSelectedColumns puts most flag columns back and copies the
 * attributes of every checked entry into a new CUIColumnInfo that replaces m_objColumnInfo, and
 * the two events hand it to subscribers; Cancel raises neither event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Collections;
using TorveZo;
using TickerPlant_GBOT;


namespace TickerPlant_UI
{
    /// <summary>
    /// Window to select fields for specified window
    /// </summary>
    public partial class CFrmUISelectFields : Form
    {
        #region private members...

        /// <summary>
        /// Set only by the Select All box: false after it checks entries, true after it clears any
        /// entry other than "sHeadline". FillSelectedColumns combines it with the checked count to
        /// decide how the flag columns are checked.
        /// </summary>
        private bool m_bAllColumnsUnchecked;
        /// <summary>
        /// Column info the list is built from; FillSelectedColumns replaces it with a new info
        /// holding only the checked columns, and that new info is what the events pass on.
        /// </summary>
        private CUIColumnInfo m_objColumnInfo;
        /// <summary>
        /// Fallback columns: offered in the list when they are not among the user columns, and
        /// searched on OK for checked entries the user columns lack.
        /// </summary>
        private CUIColumnInfo m_objDefaultColumnInfo;
        /// <summary>
        /// Copy of the Set As Default box taken at OK time, passed as the second argument of the
        /// second event.
        /// </summary>
        bool m_bIsSetAsDefaultSelected;

        CFrmPrimaryIssuances m_objPrimaryIssuances = new CFrmPrimaryIssuances();
        /// <summary>
        /// Optional host window from the Form-taking constructors; on OK or Cancel it flags a
        /// CFrmNAVReport, and by name it can suppress the "Series" entry.
        /// </summary>
        Form m_objFrm;
        /// <summary>
        /// Starts as a new frmUIBase and is replaced only by the object-taking constructor; its
        /// Name selects the warehouse-report and "Series" rules in AddInSelectFieldsListView.
        /// </summary>
        public frmUIBase m_objfrmUIBase = new frmUIBase();
        /// <summary>
        /// Display names of columns to list unchecked; it stays empty unless the expense-ratio
        /// constructor supplies a list.
        /// </summary>
        public ArrayList m_objExpenseRatioList = new ArrayList();

        bool m_bisDefault=false;
        #endregion
        #region Constructors...

        /// <summary>
        /// Parameterised constructor
        /// </summary>
        /// <param name="f_objDefaultColumnInfo">default column info</param>
        /// <param name="f_objColumnInfo">column info including user selected</param>
        public CFrmUISelectFields(CUIColumnInfo f_objDefaultColumnInfo, CUIColumnInfo f_objColumnInfo)
        {
            // Controls must exist before AddInSelectFieldsListView fills the list, so every
            // constructor calls InitializeComponent first.
            InitializeComponent();

            m_objDefaultColumnInfo = f_objDefaultColumnInfo;
            m_objColumnInfo = f_objColumnInfo;

            AddInSelectFieldsListView();
            // "Subject" is forced checked after both passes, even if it came only from the
            // defaults; the string indexer returns null when no entry has that key, hence the null
            // check.
            if (m_ListViewColumns.Items["Subject"] != null)
            {
                m_ListViewColumns.Items["Subject"].Checked = true;
            }
        }

        /// <summary>
        /// Parameterised constructor
        /// </summary>
        /// <param name="f_objDefaultColumnInfo">default column info</param>
        /// <param name="f_objColumnInfo">column info including user selected</param>
        public CFrmUISelectFields(CUIColumnInfo f_objDefaultColumnInfo, CUIColumnInfo f_objColumnInfo,bool f_bIsSetAsDefaultVisible)
        {
            InitializeComponent();
            // Only this constructor can show the Set As Default box; the others leave it hidden as
            // the designer sets it, so the second event then receives false.
            if (f_bIsSetAsDefaultVisible)
            {
                m_TPCheckBoxSetAsDefault.Visible = true;
            }
            else
            {
                m_TPCheckBoxSetAsDefault.Visible = false;
            }

            m_objDefaultColumnInfo = f_objDefaultColumnInfo;
            m_objColumnInfo = f_objColumnInfo;

            AddInSelectFieldsListView();
            if (m_ListViewColumns.Items["Subject"] != null)
            {
                m_ListViewColumns.Items["Subject"].Checked = true;
            }
        }

        /// <summary>
        /// Parameterised constructor
        /// </summary>
        /// <param name="f_objDefaultColumnInfo">default column info</param>
        /// <param name="f_objColumnInfo">column info including user selected</param>
        public CFrmUISelectFields(CUIColumnInfo f_objDefaultColumnInfo, CUIColumnInfo f_objColumnInfo, Form f_obj)
        {
            InitializeComponent();
            // Enlarges the dialog; the list, anchored on all four sides, stretches with it, and
            // the buttons and boxes anchored to the bottom move with the new edges.
            this.Size = new System.Drawing.Size(400, 400);

            m_objDefaultColumnInfo = f_objDefaultColumnInfo;
            m_objColumnInfo = f_objColumnInfo;
            m_objFrm = f_obj;
        
            AddInSelectFieldsListView();
            if (m_ListViewColumns.Items["Subject"] != null)
            {
                m_ListViewColumns.Items["Subject"].Checked = true;
            }
        }

        /// <summary>
        /// Parameterised constructor
        /// </summary>
        /// <param name="f_objDefaultColumnInfo">default column info</param>
        /// <param name="f_objColumnInfo">column info including user selected</param>
        public CFrmUISelectFields(CUIColumnInfo f_objDefaultColumnInfo, CUIColumnInfo f_objColumnInfo, object f_objWindow)
        {
            InitializeComponent();

            m_objDefaultColumnInfo = f_objDefaultColumnInfo;
            m_objColumnInfo = f_objColumnInfo;
         
            // Direct cast: an argument that is not a frmUIBase throws InvalidCastException before
            // the list is built.
            m_objfrmUIBase = (frmUIBase)f_objWindow;

           
            AddInSelectFieldsListView();
            if (m_ListViewColumns.Items["Subject"] != null)
            {
                m_ListViewColumns.Items["Subject"].Checked = true;
            }
        }
        /// <summary>
        /// Parameterised constructor
        /// </summary>
        /// <param name="f_objDefaultColumnInfo">default column info</param>
        /// <param name="f_objColumnInfo">column info including user selected</param>
        public CFrmUISelectFields(CUIColumnInfo f_objDefaultColumnInfo, CUIColumnInfo f_objColumnInfo,ArrayList f_objExpenseRatioList, Form f_obj)
        {
            InitializeComponent();

            m_objDefaultColumnInfo = f_objDefaultColumnInfo;
            m_objColumnInfo = f_objColumnInfo;
            // Stored before AddInSelectFieldsListView runs, because that method reads it to leave
            // matching columns unchecked.
            m_objExpenseRatioList = f_objExpenseRatioList;
            AddInSelectFieldsListView();
            // Assigned after the list is built, so while AddInSelectFieldsListView runs m_objFrm
            // is still null here and only m_objfrmUIBase decides the "Series" case; the OK and
            // Cancel handlers use it later.
            m_objFrm = f_obj;
            if (m_ListViewColumns.Items["Subject"] != null)
            {
                m_ListViewColumns.Items["Subject"].Checked = true;
            }


        }
       

        /// <summary>
        /// Add columns to select fields list view
        /// </summary>
        private void AddInSelectFieldsListView()
        {
            // First pass: user columns in their stored order, up to the selected count; each
            // listed one starts checked unless a rule below clears it.
            for (int nIndex = 0; nIndex < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
            {
                // A failure on one column is swallowed, so the remaining columns are still listed.
                try
                {
                    // m_btName becomes the item key and m_btDisplayName the shown text; trailing
                    // null characters are removed from both before any comparison.
                    string sUidisplayname = CCommonFunctions.RemoveTrailingNullChar(m_objColumnInfo.m_objColumnAttr[nIndex].m_btName);
                    string sDisplayname = CCommonFunctions.RemoveTrailingNullChar(m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName);
                    // A column with an empty name is not listed under its own name; the else
                    // branch turns it into a "Series" entry.
                    if (sUidisplayname != "")
                    {
                        // Internal flag columns are never offered to the user; FillSelectedColumns
                        // adds most of them back when OK is pressed.
                        if ("GroupName" != sUidisplayname &&
                            "Color" != sUidisplayname &&
                            "Key" != sUidisplayname &&
                        "sNewsType" != sUidisplayname &&
                            "sKey" != sUidisplayname &&
                            "SymbolForChart" != sUidisplayname &&
                            "SeriesForChart" != sUidisplayname &&
                            "KeyForIndex" != sUidisplayname &&
                            "SymbolForChartForIndex" != sUidisplayname &&
                             "KeyForMonth" != sUidisplayname &&
                            "SymbolForChartForMonth" != sUidisplayname &&
                            "sFileName" != sUidisplayname &&
                            "BaseContractKey" != sUidisplayname &&
                            "FutureContractKey" != sUidisplayname &&
                            "VASMessageCode" != sUidisplayname
                            && "IsIndexColumn" != sUidisplayname &&
                            "sLongDescription" != sUidisplayname &&
                            "nNoOfAttachment" != sUidisplayname &&
                            "nEventFlag" != sUidisplayname &&
                            "nSerialNo" != sUidisplayname)
                        {
                            // For the warehouse report every listed column starts checked, and
                            // "sDate" is listed only when the host window's m_bShowDateColumn is
                            // true.
                            if (m_objfrmUIBase.Name == "CFrmCommodityWareHouseReport")
                            {
                                if (sUidisplayname != "sDate")
                                {
                                    m_ListViewColumns.AddItem(sDisplayname, sUidisplayname);
                                    m_ListViewColumns.Items[sUidisplayname].Checked = true;
                                }
                                else
                                {
                                    if (m_objfrmUIBase.m_bShowDateColumn == true)
                                    {
                                        m_ListViewColumns.AddItem(sDisplayname, sUidisplayname);
                                        m_ListViewColumns.Items[sUidisplayname].Checked = true;
                                    }
                                }
                            }
                            else
                            {
                                m_ListViewColumns.AddItem(sDisplayname, sUidisplayname);

                                // The expense-ratio list is matched by display name, not by key,
                                // so an entry whose shown text appears there starts unchecked.
                                if (m_objExpenseRatioList.Contains(sDisplayname))
                                {
                                    m_ListViewColumns.Items[sUidisplayname].Checked = false;
                                }
                                else
                                {
                                    m_ListViewColumns.Items[sUidisplayname].Checked = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An unnamed column becomes a checked "Series" entry except for the
                        // scheme-compare, policy-compare and LIBOR report windows, which are
                        // recognised by name on either host field.
                        if (m_objfrmUIBase.Name != "CFrmMutualFundSchemeCompare" && m_objfrmUIBase.Name != "CFrmInsuranceComparePolicies" && m_objfrmUIBase.Name != "CFrmDebtMoneyLIBORReport" && (m_objFrm == null || m_objFrm.Name != "CFrmDebtMoneyLIBORReport"))
                        {
                            m_ListViewColumns.AddItem("Series", "Series");
                            m_ListViewColumns.Items["Series"].Checked = true;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // Second pass: default columns not already listed are added without being checked
            // here, so they are offered but only selected if the user or Select All checks them.
            // Unlike the first pass, this loop has no try/catch, so an exception here escapes the
            // constructor.
            for (int nDefIndex = 0; nDefIndex < m_objDefaultColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nDefIndex++)
            {
                string sUidisplayDefname = CCommonFunctions.RemoveTrailingNullChar(m_objDefaultColumnInfo.m_objColumnAttr[nDefIndex].m_btName);
                string sDefDisplayname = CCommonFunctions.RemoveTrailingNullChar(m_objDefaultColumnInfo.m_objColumnAttr[nDefIndex].m_btDisplayName);
                // The key check stops a column from the first pass being listed twice; the
                // flag-column exclusions match the first pass except that "GroupName" is not among
                // them.
                if (!m_ListViewColumns.Items.ContainsKey(sUidisplayDefname) &&
                    "Color" != sUidisplayDefname &&
                    "Key" != sUidisplayDefname &&
                "sNewsType" != sUidisplayDefname &&
                    "sKey" != sUidisplayDefname &&
                    "SymbolForChart" != sUidisplayDefname &&
                    "SeriesForChart" != sUidisplayDefname &&
                    "KeyForIndex" != sUidisplayDefname &&
                    "SymbolForChartForIndex" != sUidisplayDefname &&
                   
                     "KeyForMonth" != sUidisplayDefname &&
                    "SymbolForChartForMonth" != sUidisplayDefname &&
                    "sFileName" != sUidisplayDefname &&
                    "BaseContractKey" != sUidisplayDefname &&
                    "FutureContractKey" != sUidisplayDefname &&
                    "VASMessageCode" != sUidisplayDefname
                    && "IsIndexColumn" != sUidisplayDefname &&
                            "sLongDescription" != sUidisplayDefname &&
                            "nNoOfAttachment" != sUidisplayDefname &&
                            "nEventFlag" != sUidisplayDefname &&
                            "nSerialNo" != sUidisplayDefname)
                {
                    if (m_objfrmUIBase.Name == "CFrmCommodityWareHouseReport")
                    {
                        if (sUidisplayDefname != "sDate")
                        {
                            m_ListViewColumns.AddItem(sDefDisplayname, sUidisplayDefname);
                        }
                        else
                        {
                            if (m_objfrmUIBase.m_bShowDateColumn == true)
                            {
                                m_ListViewColumns.AddItem(sDefDisplayname, sUidisplayDefname);
                            }
                        }
                    }
                    else
                    {
                        // Outside the warehouse report, a default column with an empty display
                        // name is not listed.
                        if (sDefDisplayname != "")
                        {
                            m_ListViewColumns.AddItem(sDefDisplayname, sUidisplayDefname);

                        }
                    }
                }
            }
        }
        #endregion
        #region Private Method...
        /// <summary>
        /// Apply selected check box before closing the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            // A NAV report host gets m_bisDefault false on OK; Cancel sets it to true instead.
            if (m_objFrm is CFrmNAVReport)
            {
                CFrmNAVReport m_objCFrmNAVReport = (CFrmNAVReport)m_objFrm;
                m_objCFrmNAVReport.m_bisDefault = false;
            }

            // Must run before the events, because it replaces m_objColumnInfo with the checked
            // subset that subscribers receive.
            FillSelectedColumns();

            // Each event is raised only if it has subscribers; with none attached, OK just
            // rebuilds m_objColumnInfo and closes.
            if (m_eventApplySelectFields != null)
            {
                m_eventApplySelectFields(m_objColumnInfo);
            }
            if (m_TPCheckBoxSetAsDefault.Checked == true)
            {
                m_bIsSetAsDefaultSelected = true;
            }
            else
            {
                m_bIsSetAsDefaultSelected = false;
            }
            if (m_eventApplySelectFieldsWithSetAsDefault != null)
            {
                m_eventApplySelectFieldsWithSetAsDefault(m_objColumnInfo, m_bIsSetAsDefaultSelected);
            }
            Close();
        }

      
        /// <summary>
        /// Fill selected columns in case of only a few columns are checked
        /// </summary>
        private void FillSelectedColumns()
        {
            // The new info is filled from index 0 upward, and its selected count is set only after
            // every checked entry has been looked up.
            CUIColumnInfo objSelectedColumnInfo = new CUIColumnInfo();
            int nSelectedColumnIndex = 0;

            //check for flag field columns
            m_ListViewColumns.AddItem("Color", "Color");
            m_ListViewColumns.AddItem("Key", "Key");
            m_ListViewColumns.AddItem("sNewsType", "sNewsType");
            m_ListViewColumns.AddItem("sKey", "sKey");
            m_ListViewColumns.AddItem("SymbolForChart", "SymbolForChart");
            m_ListViewColumns.AddItem("SeriesForChart", "SeriesForChart");
            m_ListViewColumns.AddItem("KeyForIndex", "KeyForIndex");
            m_ListViewColumns.AddItem("SymbolForChartForIndex", "SymbolForChartForIndex");
            m_ListViewColumns.AddItem("sFileName", "sFileName");
            m_ListViewColumns.AddItem("KeyForMonth", "KeyForMonth");
            m_ListViewColumns.AddItem("SymbolForChartForMonth", "SymbolForChartForMonth");
            m_ListViewColumns.AddItem("BaseContractKey", "BaseContractKey");
            m_ListViewColumns.AddItem("FutureContractKey", "FutureContractKey");
            m_ListViewColumns.AddItem("VASMessageCode", "VASMessageCode");
            m_ListViewColumns.AddItem("IsIndexColumn", "IsIndexColumn");
            // This entry's key is "sLongDescription" while its shown text is "SymbolForChart"; the
            // Items lookups below go by key, so it is found as "sLongDescription".
            m_ListViewColumns.AddItem("SymbolForChart", "sLongDescription");
            m_ListViewColumns.AddItem("nNoOfAttachment", "nNoOfAttachment");

            // Flag columns are checked so they travel with the selection, unless Select All last
            // cleared entries and nothing is checked; the count is taken after the flag entries
            // are added and before this block checks them. "sFileName" is cleared in both
            // branches, and "nEventFlag" and "nSerialNo" are not added back, so none of these
            // three reaches the result.
            if (m_bAllColumnsUnchecked == false || m_ListViewColumns.CheckedItems.Count > 0)
            {
                m_ListViewColumns.Items["Color"].Checked = true;
                m_ListViewColumns.Items["Key"].Checked = true;
                m_ListViewColumns.Items["sNewsType"].Checked = true;
                m_ListViewColumns.Items["sKey"].Checked = true;
                m_ListViewColumns.Items["SymbolForChart"].Checked = true;
                m_ListViewColumns.Items["SeriesForChart"].Checked = true;
                m_ListViewColumns.Items["KeyForIndex"].Checked = true;
                m_ListViewColumns.Items["SymbolForChartForIndex"].Checked = true;
                m_ListViewColumns.Items["sFileName"].Checked = false;
                m_ListViewColumns.Items["KeyForMonth"].Checked = true;
                m_ListViewColumns.Items["SymbolForChartForMonth"].Checked = true;
                m_ListViewColumns.Items["BaseContractKey"].Checked = true;
                m_ListViewColumns.Items["FutureContractKey"].Checked = true;
                m_ListViewColumns.Items["VASMessageCode"].Checked = true;
                m_ListViewColumns.Items["IsIndexColumn"].Checked = true;
                m_ListViewColumns.Items["sLongDescription"].Checked = true;
                m_ListViewColumns.Items["nNoOfAttachment"].Checked = true;
            }
            else
            {
                // With everything cleared, only "sNewsType" and "sKey" among the flag columns stay
                // checked, so the result holds those plus any entry still checked, such as
                // "sHeadline".
                m_ListViewColumns.Items["Color"].Checked = false;
                m_ListViewColumns.Items["Key"].Checked = false;
                m_ListViewColumns.Items["sNewsType"].Checked = true;
                m_ListViewColumns.Items["sKey"].Checked = true;
                m_ListViewColumns.Items["SymbolForChart"].Checked = false;
                m_ListViewColumns.Items["SeriesForChart"].Checked = false;
                m_ListViewColumns.Items["KeyForIndex"].Checked = false;
                m_ListViewColumns.Items["SymbolForChartForIndex"].Checked = false;
                m_ListViewColumns.Items["sFileName"].Checked = false;
                m_ListViewColumns.Items["KeyForMonth"].Checked = false;
                m_ListViewColumns.Items["SymbolForChartForMonth"].Checked = false;
                m_ListViewColumns.Items["BaseContractKey"].Checked = false;
                m_ListViewColumns.Items["FutureContractKey"].Checked = false;
                m_ListViewColumns.Items["VASMessageCode"].Checked = false;
                m_ListViewColumns.Items["IsIndexColumn"].Checked = false;
                m_ListViewColumns.Items["sLongDescription"].Checked = false;
                m_ListViewColumns.Items["nNoOfAttachment"].Checked = false;
            }
            // Checked entries are copied in list order; each name is looked up in the user columns
            // and then in the defaults, and a name found in neither is dropped without using an
            // index. Example: checked "Subject" at user index 2, then "Color" found only in the
            // defaults, gives slot 0 from user[2], slot 1 from the default "Color", and a count of
            // 2.
            bool bIsFound;
            //Set the selected columns attributes
            foreach (ListViewItem itemViewItem in m_ListViewColumns.CheckedItems)
            {
                bIsFound = false;
                //look in the user columns
                for (int nIndex = 0; nIndex < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
                {
                    string sColumnName = CCommonFunctions.RemoveTrailingNullChar(m_objColumnInfo.m_objColumnAttr[nIndex].m_btName);
                    if (sColumnName == itemViewItem.Name)
                    {
                        objSelectedColumnInfo.m_objColumnAttr[nSelectedColumnIndex] = m_objColumnInfo.m_objColumnAttr[nIndex];
                        nSelectedColumnIndex++;
                        bIsFound = true;
                        break;
                    }
                }
                //if not found in the user columns, then look in the default columns
                if (!bIsFound)
                {
                    for (int nDefIndex = 0; nDefIndex < m_objDefaultColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nDefIndex++)
                    {
                        string sDefColumnName = CCommonFunctions.RemoveTrailingNullChar(m_objDefaultColumnInfo.m_objColumnAttr[nDefIndex].m_btName);
                        if (sDefColumnName == itemViewItem.Name)
                        {
                            objSelectedColumnInfo.m_objColumnAttr[nSelectedColumnIndex] = m_objDefaultColumnInfo.m_objColumnAttr[nDefIndex];
                            nSelectedColumnIndex++;
                            break;
                        }
                    }
                }
            }
            // Later readers of this info loop only up to this count, so slots beyond it are
            // ignored.
            objSelectedColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nSelectedColumnIndex;
            // From here on m_objColumnInfo is the checked subset, and this form no longer holds
            // the info it was given.
            m_objColumnInfo = objSelectedColumnInfo;
        }

        /// <summary>
        /// Cancel selection before closing the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel raises neither event, so subscribers keep their current columns; only a NAV
            // report host is told, through m_bisDefault = true.
            if (m_objFrm is CFrmNAVReport)
            {
                CFrmNAVReport m_objCFrmNAVReport = (CFrmNAVReport)m_objFrm;
                m_objCFrmNAVReport.m_bisDefault = true;
            }

            

            Close();
        }

        /// <summary>
        /// Select or Deselect all check boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ChkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkBoxSelectAll.Checked == true)
            {
                for (int nIndex = 0; nIndex < m_ListViewColumns.Items.Count; nIndex++)
                {
                    m_ListViewColumns.Items[nIndex].Checked = true;
                    // The flag is cleared inside the loop, so on an empty list it keeps its
                    // previous value.
                    m_bAllColumnsUnchecked = false;
                }
            }
            else
            {
                // Unchecking clears every entry except "sHeadline"; the flag is set only when some
                // other entry exists, so a list holding only "sHeadline" leaves it unchanged.
                for (int nLstIndex = 0; nLstIndex < m_ListViewColumns.Items.Count; nLstIndex++)
                {
                    if (m_ListViewColumns.Items[nLstIndex].Name == "sHeadline")
                    {
                        m_ListViewColumns.Items[nLstIndex].Checked = true;
                    }
                    else
                    {
                        m_ListViewColumns.Items[nLstIndex].Checked = false;
                        m_bAllColumnsUnchecked = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Keeps the headline field always selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void m_ListViewColumns_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Runs on every check change, whether from the user, the constructors, Select All or
            // FillSelectedColumns, so any attempt to clear "sHeadline" is undone at once.
            if (e.Item.Name == "sHeadline")
            {
                e.Item.Checked = true;
            }
        }

        #region Delegate and Event Handlers...
        /// <summary>
        /// Raised on OK with the rebuilt column info; a subscriber must attach before the user
        /// presses OK to receive it.
        /// </summary>
        public delegate void m_objApplySelectFields(CUIColumnInfo f_objColumnInfo);

        public event m_objApplySelectFields m_eventApplySelectFields;
        #endregion

        /// <summary>
        /// Raised on OK right after the first event, with the same column info and whether Set As
        /// Default was ticked.
        /// </summary>
        public delegate void m_objApplySelectFieldsWithSetAsDefault(CUIColumnInfo f_objColumnInfo, bool f_bIsSetAsDefaultSelected);

        public event m_objApplySelectFieldsWithSetAsDefault m_eventApplySelectFieldsWithSetAsDefault;
    }
}
