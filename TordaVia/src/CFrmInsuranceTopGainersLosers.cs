/*
 * Shows a paged grid of insurance fund records for one company, plan and fund option, fetched as
 * top gainers or laggards depending on the form type taken from IndexName. SetAttributes loads the
 * master data and fills the company combo, and each selection change cascades into the plan combo
 * and then the fund option combo. A request goes out only when all three show text.
 * FormAndProcessRequest builds a pipe-delimited filter into m_stRequestStructure;
 * ProcessFunctionAsync fills m_objDataSet under a lock, and CallBackOnMainThread binds table 0 and
 * reads paging from table 1 and the update time from table 2.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;


namespace TordaVia
{
    public partial class CFrmInsuranceTopGainersLosers : frmUIBaseAsync
    {
        #region FormDesigner

        /// <summary>
        /// Set while the form's first request is outstanding. CallBackOnMainThread checks it to
        /// suppress the no-data message box for an empty first result, and clears it after every
        /// response.
        /// </summary>
        private bool m_bIsFirstTime = false;
        /// <summary>
        /// Used as the source name in every error log entry and as the export title, so it has to
        /// match the class name.
        /// </summary>
        public string m_strFormName = "CFrmInsuranceTopGainersLosers";

        /// <summary>
        /// Whole-point grid font size used by the zoom handlers. Each click reads it again from the
        /// grid's default cell style, so it only ever holds the result of the last zoom.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Cleared before each request and rebuilt in CallBackOnMainThread from the MaxDateTime
        /// column of result table 2 as a "LUT : ..." string.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// FTCode preselected in the company combo right after its list is bound. The selection
        /// change this causes fills the plan and fund option combos.
        /// </summary>
        private const int DEFAULT_INSURANCE_COMPANY_FTCODE = 6598;

        private const string TERMINAL_COMBOBOX_SELECT_ALL = "All";
        private const string TERMINAL_SELECT_STRING = "--Select--";
        private const string TERMINAL_COMPANY_SELECTION_MESSAGE = "Please select Insurance Company";
        private const string TERMINAL_PLAN_SELECTION_MESSAGE = "Please select Plan";
        /// <summary>
        /// Shown in a message box when a response other than the first has no rows in table 0.
        /// </summary>
        private const string TERMINAL_DATASET_NULL_STRING = "Data not available for selected criteria";

        /// <summary>
        /// Lets a grid mouse-up bring this form to the front. The double-click and chart handlers
        /// clear it, so the mouse-up after a chart request does not raise the form again, and the
        /// mouse-up handler then sets it back to true.
        /// </summary>
        private bool m_bGridViewBringToFront = true;
        private string m_strSelectedCompanyText = "";
        private int m_nSelectedCompanyFTCode = 0;
        /// <summary>
        /// Page requested from the server, starting at 1. The paging handlers keep it between 1 and
        /// m_nTotalPageCount, and Apply or Enter in a combo resets it to 1 for a new query.
        /// </summary>
        private int m_nPageNumber = 1;
        /// <summary>
        /// Total page count reported in table 1, column nTotalPageCount, of the last response. It
        /// stays 0 until a response carries that table.
        /// </summary>
        private int m_nTotalPageCount = 0;
        /// <summary>
        /// Holds the server result: table 0 is the grid rows, table 1 the paging figures and table
        /// 2 the last update time. It is also the object locked by both the fetch and the UI
        /// callback.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Insurance scrip rows carrying FTCode, PlanCode and FundOptionCode. They are filtered per
        /// selection to decide which plans and fund options a company offers.
        /// </summary>
        private DataSet m_objDataSetInsuranceScripMaster = new DataSet();
        /// <summary>
        /// Company list bound to the company combo, sorted by CompanyName with FTCode as the value.
        /// </summary>
        private DataSet m_objDataSetInsurerMaster = new DataSet();
        /// <summary>
        /// Maps a plan code string to its display name. A plan code from the scrip master is listed
        /// only if it is a key here.
        /// </summary>
        private Hashtable m_objHashTableInsurancePlanMaster = new Hashtable();
        /// <summary>
        /// Maps a fund option code string to its display name, used the same way as the plan map.
        /// </summary>
        private Hashtable m_objHashTableInsuranceFundOptionMaster = new Hashtable();
        #endregion

        #region Declaration

        /// <summary>
        /// Passed with m_strViewType to fireApplychartevent when a row is charted from the grid.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Form type copied from IndexName. FormAndProcessRequest switches on it to pick the
        /// gainers or laggards message code, and it also becomes the window title and Tag.
        /// </summary>
        private string m_strFormType = "";
        /// <summary>
        /// These three fields capture the company, plan and fund option texts when a request is
        /// sent. Print and export headings therefore describe the data on screen, even if the
        /// combos have changed since.
        /// </summary>
        private string m_strCompanyName = "";
        private string m_strPlanName = "";
        private string m_strFundOptionName = "";
        /// <summary>
        /// Font size applied to the nCurrentIndexValue column while painting. A value of 0 means
        /// the grid font size is taken on the next paint; the zoom and visual settings handlers
        /// update it.
        /// </summary>
        private float m_nFontSizePainting = 0;
        private string m_strFontNamePainting = "Tahoma";
        /// <summary>
        /// Chart menu item state decided by the last right-click: true over a data cell, false over
        /// headers or empty grid space.
        /// </summary>
        private bool m_bIsChartToolStripEnable = true;
        /// <summary>
        /// Request built by FormAndProcessRequest and read by ProcessFunctionAsync when it fetches
        /// data. It is replaced by every new request.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Select-fields dialog, created on each menu click and disposed as soon as ShowDialog
        /// returns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        #endregion

        #region constructor

        /// <summary>
        /// Builds the designer controls and applies the base-class grid and chart defaults. It then
        /// records the window size and the grid's starting Y position before any settings or data
        /// are loaded.
        /// </summary>
        public CFrmInsuranceTopGainersLosers()
        {
            InitializeComponent();

            // The size comes from base-class fields, the window's own: it keeps the designer size.
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);

            // IndexName may still be null at construction; the load handler and SetAttributes read
            // it again.
            if (IndexName != null)
            {
                m_strFormType = IndexName;
            }

            // Grid and window defaults come from the base class here, before SetAttributes reads
            // the form's own stored column and visual settings.
            SetGridProperties(m_dgvGridView, false);
            SetUIChartAndMarketWatchProperties(true, false, false, false);

            // assigning values
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            // Starting size that the title toggle later reapplies. The load handler and every
            // context-menu opening record it again.
            m_objWindowTitleSize = this.Size;            
        }


        /// <summary>
        /// Returns a fixed name that matches m_strFormName and the class name.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmInsuranceTopGainersLosers";
        }
        #endregion

        #region Form Event Handling

        /// <summary>
        /// This functions is responsible for code that are running on loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmInsuranceTopGainer_Load(object sender, System.EventArgs e)
        {
            // On a normal open CheckWorkSpaceLoad is false, and SetAttributes loads the settings
            // and master data and sends the first request. When the form comes from a saved
            // workspace, that step is skipped here. The flag is cleared in both cases.
            try
            {
                // set size
                m_objWindowTitleSize = this.Size;

                // form name
                m_strFormType = IndexName;

                //set attributes
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else if (m_bMaximize == true)
                {
                    // A maximized workspace window gets the default size and location as its
                    // restore target, so Restore returns it to the default layout.
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"CFrmInsuranceTopGainer_Load()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// Prepares a freshly opened form. It applies the column profile, the header, title and
        /// float check states and the visual settings, then loads all four insurance masters, fills
        /// the combos and sends the first request if a complete selection results.
        /// </summary>
        public void SetAttributes()
        {
            m_bIsFirstTime = true;
            m_strFormType = IndexName;
            // Tag carries the form type for the print headings; CallBackOnMainThread sets it again
            // after every response.
            this.Tag = m_strFormType;
            m_stFilterCriteria.m_strIndexName = m_strFormType;
            //title
            if (IsTitleVisible == true)
            {
                this.Text = m_strFormType;
            }
            // A null profile means a fresh window, so the stored web settings for this form name
            // are read. An existing profile came with a workspace, and m_bCheckWorkSpaceLoad then
            // makes the Restore item return to the default size and location.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }
            //gridview Column Properties
            UpdateColumnProfileInGridView(m_objColumnInfo);
            //context Menu
            this.ContextMenuStrip = m_ContextMenuStrip;
            //header
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            // Setting Checked on these CheckOnClick items raises their CheckedChanged handlers
            // when the value changes. The stored flags therefore also show or hide the header and
            // title and apply the float state.
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            //visualsettings
            if (VisualSettings != null)
            {
                // Workspace settings are applied when VisualSettings is set. Otherwise the saved
                // web settings are read and kept as the workspace copy, so the label focus handler
                // and the zoom buttons always have a structure to use.
                CVisualSettingStructure objVisualSettingWorkSpace;
                objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSettingWorkSpace);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            //Fill Company Plan and Fun Option 
            CUIFunctions.GetInsuranceScripMasterInfo(ref m_objDataSetInsuranceScripMaster);
            // The masters are filled by reference. All four must be loaded before the company
            // combo is bound, because the plan and fund option lists are built from them during
            // the cascade.
            CUIFunctions.GetInsurerMasterInfo(ref m_objDataSetInsurerMaster);
            CUIFunctions.GetInsurancePlanMasterInfo(ref m_objHashTableInsurancePlanMaster);
            CUIFunctions.GetInsuranceFundOptionMasterInfo(ref m_objHashTableInsuranceFundOptionMaster);
            // The company combo is filled only when the scrip master has rows. Otherwise every
            // combo stays empty and ValidationCheck blocks the first request.
            if (m_objDataSetInsuranceScripMaster != null)
            {
                if (m_objDataSetInsuranceScripMaster.Tables.Count > 0)
                {
                    if (m_objDataSetInsuranceScripMaster.Tables[0].Rows.Count > 0)
                    {
                        // Binding the company list starts the cascade: the company selection
                        // change fills the plan combo, and the plan selection change fills the
                        // fund option combo.
                        FillCompanyComboBox(m_objDataSetInsurerMaster);
                    }
                }
            }
            // The first request is sent only if the cascade left text in all three combos.
            if (0 == this.ValidationCheck())
            {
                FormAndProcessRequest();
            }
            //scrollBars
            SetScrollBars(ScrollBars);

            //label
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            // The flag stays set while the first request is pending and is cleared once its result
            // has been handled, so later empty results show the "no data" message.
            m_bIsFirstTime = (0 == this.ValidationCheck());
        }

        /// <summary>
        /// This function is responsible for filling company combobox.
        /// </summary>
        /// <param name="f_objDataSetInsurerMaster"></param>
        private void FillCompanyComboBox(DataSet f_objDataSetInsurerMaster)
        {
            try
            {
                DataSet objDataSetTemp = new DataSet();

                if (f_objDataSetInsurerMaster != null)
                {
                    if (f_objDataSetInsurerMaster.Tables.Count > 0)
                    {
                        if (f_objDataSetInsurerMaster.Tables[0].Rows.Count > 0)
                        {
                            // A DataView sorts the companies by name without reordering the master
                            // table. DisplayMember and ValueMember are set before DataSource, so
                            // the first binding already uses them.
                            DataView objDataview = new DataView(f_objDataSetInsurerMaster.Tables[0]);
                            objDataview.Sort = "[CompanyName] Asc";

                            m_TPComboBoxCompany.DisplayMember = "CompanyName";
                            m_TPComboBoxCompany.ValueMember = "FTCode";
                            m_TPComboBoxCompany.DataSource = objDataview;
                            // Preselects the default company by matching FTCode in the bound value
                            // column.
                            m_TPComboBoxCompany.SelectedValue = DEFAULT_INSURANCE_COMPANY_FTCODE;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"FillCompanyComboBox()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// This function is responsible for filling plancombobox
        /// </summary>
        private void FillPlanComboBox()
        {
            try
            {
                DataSet objDataSetTemp = new DataSet();
                DataTable objDataTableTemp = new DataTable();

                objDataTableTemp.Columns.Add("PlanCode");
                objDataTableTemp.Columns.Add("PlanName");
                ArrayList objTemp = new ArrayList();
                // With an empty plan map nothing is bound. The plan combo then has no source,
                // because the company handler has just cleared it, and ValidationCheck fails.
                if (m_objHashTableInsurancePlanMaster.Count > 0)
                {
                    DataView objDataView = new DataView(m_objDataSetInsuranceScripMaster.Tables[0]);

                    // The selected company's FTCode becomes the row filter. For example, FTCode
                    // 101 gives the filter [FTCode] = 101, which keeps only that company's scrip
                    // rows.
                    int nSelectedCompanyCode = Convert.ToInt32(m_TPComboBoxCompany.SelectedValue);
                    objDataView.RowFilter = "[FTCode] = " + nSelectedCompanyCode ;

                    if (m_objDataSetInsuranceScripMaster.Tables[0].Columns.Contains("PlanCode"))
                    {
                        if (objDataView.Count > 0)
                        {
                            for (int nIndex = 0; nIndex < objDataView.Count; nIndex++)
                            {
                                string strPlanCode = Convert.ToString(objDataView[nIndex]["PlanCode"]);
                                // A plan code is kept only if it is in the plan map and not yet
                                // listed; objTemp tracks the codes added so far. For example, rows
                                // carrying plans A, B and A give two entries.
                                if (m_objHashTableInsurancePlanMaster.ContainsKey(strPlanCode))
                                {
                                    if (!objTemp.Contains(strPlanCode))
                                    {
                                        object[] obj = new object[2];
                                        obj[0] = strPlanCode;
                                        obj[1] = m_objHashTableInsurancePlanMaster[strPlanCode];
                                        objDataTableTemp.Rows.Add(obj);
                                        objTemp.Add(strPlanCode);
                                    }
                                }
                            }
                        }
                    }


                    // The temporary table is added even when no plan matched, so the ALL row is
                    // still bound and the combo then offers ALL alone.
                    objDataSetTemp.Tables.Add(objDataTableTemp);

                    if (objDataSetTemp.Tables.Count > 0)
                    {
                        DataView objDataview = new DataView(objDataSetTemp.Tables[0]);
                        // The names are sorted through a view and copied out with ToTable, so ALL
                        // can be inserted at position 0 of an unsorted table and stay first. For
                        // example, Growth and Alpha become ALL, Alpha, Growth.
                        objDataview.Sort = "[PlanName] Asc";
                        objDataSetTemp = new DataSet();
                        objDataSetTemp.Tables.Add(objDataview.ToTable());

                        DataRow objRow = objDataSetTemp.Tables[0].NewRow();
                        // The columns were added without a type, so they hold strings. The ALL
                        // code is stored as the string -1, which is the plan value the request
                        // then sends.
                        objRow["PlanCode"] = -1;
                        objRow["PlanName"] = "ALL";
                        objDataSetTemp.Tables[0].Rows.InsertAt(objRow, 0);

                        m_TPComboBoxPlan.DisplayMember = "PlanName";
                        m_TPComboBoxPlan.ValueMember = "PlanCode";
                        m_TPComboBoxPlan.DataSource = objDataSetTemp.Tables[0].DefaultView;
                    } 
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"FillPlanComboBox()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// This function is responsible for filling fund option combobox
        /// </summary>
        private void FillFundOptionComboBox()
        {
            try
            {
                DataSet objDataSetTemp = new DataSet();
                DataTable objDataTableTemp = new DataTable();

                objDataTableTemp.Columns.Add("FundOptionCode");
                objDataTableTemp.Columns.Add("FundOptionName");
                ArrayList objTemp = new ArrayList();

                if (m_objHashTableInsuranceFundOptionMaster.Count > 0)
                {
                    DataView objDataView = new DataView(m_objDataSetInsuranceScripMaster.Tables[0]);

                    int nSelectedCompanyCode = Convert.ToInt32(m_TPComboBoxCompany.SelectedValue);
                    string strSelectedPlanCode = Convert.ToString(m_TPComboBoxPlan.SelectedValue);
                    // With plan ALL, the fund options of every plan of the company are gathered;
                    // otherwise only rows with the selected plan code count. Single quotes are
                    // doubled for the filter expression, so code O'X becomes 'O''X'.
                    if (m_TPComboBoxPlan.Text == "ALL")
                    {
                        objDataView.RowFilter = "[FTCode] = " + nSelectedCompanyCode;
                    }
                    else
                    {
                        objDataView.RowFilter = "[FTCode] = " + nSelectedCompanyCode + " AND [PlanCode] = '" + strSelectedPlanCode.Replace("'", "''") + "'";
                    }

                    if (m_objDataSetInsuranceScripMaster.Tables[0].Columns.Contains("FundOptionCode"))
                    {
                        if (objDataView.Count > 0)
                        {
                            for (int nIndex = 0; nIndex < objDataView.Count; nIndex++)
                            {
                                string strFundOptionCode = Convert.ToString(objDataView[nIndex]["FundOptionCode"]);
                                // Same rule as the plan list: codes missing from the fund option
                                // map are dropped, and duplicates are skipped through objTemp.
                                if (m_objHashTableInsuranceFundOptionMaster.ContainsKey(strFundOptionCode))
                                {
                                    if (!objTemp.Contains(strFundOptionCode))
                                    {
                                        object[] obj = new object[2];
                                        obj[0] = strFundOptionCode;
                                        obj[1] = m_objHashTableInsuranceFundOptionMaster[strFundOptionCode];
                                        objDataTableTemp.Rows.Add(obj);
                                        objTemp.Add(strFundOptionCode);
                                    }
                                }
                            }
                        }
                    }

                    objDataSetTemp.Tables.Add(objDataTableTemp);

                    if (objDataSetTemp.Tables.Count > 0)
                    {
                        DataView objDataview = new DataView(objDataSetTemp.Tables[0]);
                        // Sorted by name, then ALL with the string code -1 is placed first,
                        // exactly as in the plan list.
                        objDataview.Sort = "[FundOptionName] Asc";
                        objDataSetTemp = new DataSet();
                        objDataSetTemp.Tables.Add(objDataview.ToTable());

                        DataRow objRow = objDataSetTemp.Tables[0].NewRow();
                        objRow["FundOptionCode"] = -1;
                        objRow["FundOptionName"] = "ALL";
                        objDataSetTemp.Tables[0].Rows.InsertAt(objRow, 0);

                        m_TPComboBoxFundOption.DisplayMember = "FundOptionName";
                        m_TPComboBoxFundOption.ValueMember = "FundOptionCode";
                        m_TPComboBoxFundOption.DataSource = objDataSetTemp.Tables[0].DefaultView;
                    }  
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"FillPlanComboBox()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// This function is responsible for index and plan selection change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the plan source first drops the old company's plans before
                // FillPlanComboBox rebinds, and that rebinding in turn refills the fund options.
                // The record count also returns to 15 for each new company.
                m_TPComboBoxPlan.DataSource = null;
                m_TxtboxNumberOfRecords.Text = 15.ToString();
                FillPlanComboBox();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_TPComboBoxCompany_SelectedIndexChanged()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// This function is responsible for plan selection change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxPlan_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The fund option list is cleared first. When the plan combo has no source its
                // text is empty, so the fund option combo stays empty and ValidationCheck fails.
                m_TPComboBoxFundOption.DataSource = null;
                if (m_TPComboBoxPlan.Text != "")
                {
                    FillFundOptionComboBox();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_TPComboBoxPlan_SelectedIndexChanged()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// Function to remove zero and set to blank
        /// </summary>
        private void SetZeroToBlank()
        {
            // Walks every cell of table 0 and replaces numeric zeros with DBNull so they show
            // blank, except in the nCurrentIndexValue column. Cells that Convert.ToDecimal
            // rejects, such as text or DBNull, throw and are left as they are by the catch; a text
            // "0" converts and is blanked. Callers check that a table exists first.
            for (int nRow = 0; nRow < m_objDataSet.Tables[0].Rows.Count; nRow++)
            {
                for (int nColumn = 0; nColumn < m_objDataSet.Tables[0].Columns.Count; nColumn++)
                {
                    try
                    {
                        if (m_objDataSet.Tables[0].Columns[nColumn].ColumnName != "nCurrentIndexValue")
                        {
                            if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nRow][nColumn]) == 0)
                            {
                                m_objDataSet.Tables[0].Rows[nRow][nColumn] = DBNull.Value;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a column profile. The columns are cleared and automatic
        /// generation is off, so only profiled columns appear; each one's name and DataPropertyName
        /// are the ASCII-decoded profile name and bind to the result column of that name. Disabling
        /// sorting keeps grid row indexes equal to DataTable row indexes, which the chart handlers
        /// rely on.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            for (int nCounter = 0; nCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCounter++)
            {
                m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName),
                    System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName));
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].
                    DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName);
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth;
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment;
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment;
                // SortMode is set by position; nCounter matches the column just added because the
                // list was cleared at the start.
                m_dgvGridView.Columns[nCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        #endregion

        #region ToolStrip Events

        /// <summary>
        /// Callback on Context MenuItem Select fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            // Captures the current grid layout as m_objColumnInfo and loads this form's default
            // profile separately, then shows both in the modal dialog. The dialog's apply event
            // rebuilds the grid.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            // making a copy of column Info
            CUIColumnInfo objColumnInfoClone = new CUIColumnInfo();
            ReturnDefaultProfile(ref objColumnInfoClone, this.Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoClone, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Callback on Context MenuItem Save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            // Captures the grid's current columns, including any dragged order and widths, and
            // writes them as the stored profile for this form name.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            // fillting column profile in memory object
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            // writting column profile
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The data source is detached before the columns are cleared and rebuilt. Table 0 is
            // then bound again so the new columns pick up data by DataPropertyName; with no
            // tables, the grid stays unbound.
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_objDataSet.Tables.Count > 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                SetZeroToBlank();
            }
        }

        /// <summary>
        /// Excel Export
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The export heading uses the names captured at the last request. For example, company
            // Company A with plan and fund option ALL gives "Insurance Gainer", a line break, then
            // "Company A >> Plan : ALL >> Fund Option : ALL".
            frmUIBase.m_strExportToExcelTitle = m_strFormName;
            OpenExcelForCsvvString(m_dgvGridView, this, "CFrmInsuranceTopGainersLosers", "Insurance Gainer" + '\n' + m_strCompanyName + " >> " + m_labelPlan.Text + " " + m_strPlanName + " >> " + m_labelFund.Text + " " + m_strFundOptionName,"");
        }

        /// <summary>
        /// Callback on Context MenuItem Visual Settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
        {
            // Opens the dialog seeded with a snapshot of the current grid and label look. Its
            // apply event goes to m_objVisualSettings_SetNewVisualSettings, which also closes the
            // dialog.
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
            }
        }

        #region VisualSettings

        /// <summary>
        /// Set visual settings using CVisualSetting structure. Furthur it checks for Backcolor and Forecolor that whether the value id Empty.
        /// If empty, than Assigns Static color, else the Structure color.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // The even row color also fills the empty grid background, so the area below the last
            // row matches the rows.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            System.Drawing.Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize
                                                    , f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;
            //label
            if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
            {
                // Empty label colors fall back to the market watch defaults. The column header
                // colors below change only when they are set, so empty values keep the current
                // header look.
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            // A label font needs both a name and a non-zero size; otherwise Tahoma 12 with style
            // value 1, which is Bold, is used.
            if (f_objVisualSettings.m_strLblFontName != null && f_objVisualSettings.m_nLblFontSize != 0)
            {
                //label
                System.Drawing.Font objLabelFont = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName,
                                                        f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objLabelFont;
            }
            else
            {
                System.Drawing.Font objLabelFont = new System.Drawing.Font("Tahoma",
                    System.Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = objLabelFont;
            }

            if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel takes the text box height, which follows its font, so a larger label
            // font is not clipped.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }
        /// <summary>
        /// Function to return Visual Settings structure
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Snapshot of the current grid and label appearance used to seed the dialog. The grid
            // font size comes from DefaultCellStyle.Font, which the zoom handlers keep in step;
            // the name and style come from the grid Font.
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();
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
            //label
            objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return objVisualSetting;
        }

        /// <summary>
        /// Thr other part of the set visual settings. It handles the to be saved option.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        public void m_objVisualSettings_SetNewVisualSettings( CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // The painting font follows the new settings, so the nCurrentIndexValue column is
            // redrawn at the new size and face.
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;

            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            System.Drawing.Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize
                                                    , f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;
            // The same font goes to the grid, its default cell style and the column headers.
            // Unlike SetVisualSetting, the colors here are applied exactly as given, even when
            // empty.
            m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName
                                                    , f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName
                                                    , f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            //laebl
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize
                                    ,f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            ////closing form
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();

            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        #endregion

        /// <summary>
        /// Function to print preview  datagrid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Refresh repaints the form before the preview opens. The heading joins Tag, the form
            // type, with the names captured at the last request, in the same shape as the export
            // heading.
            this.Refresh();
            string strPrintData = this.Tag.ToString() + "\n" + m_strCompanyName + " >> " + m_labelPlan.Text + " " + m_strPlanName + " >> " + m_labelFund.Text + " " + m_strFundOptionName;
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strPrintData);
            PrintPreview();
        }

        /// <summary>
        /// Function to print datagrid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Same heading as the preview, sent straight to the printer.
            string strPrintData = this.Tag.ToString() + "\n" + m_strCompanyName + " >> " + m_labelPlan.Text + " " + m_strPlanName + " >> " + m_labelFund.Text + " " + m_strFundOptionName;
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strPrintData);
            Print();
        }

        /// <summary>
        /// This function is responsible for form key down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmInsuranceTopGainer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes the form. Ctrl with keypad or main-row plus zooms in, and Ctrl with
            // either minus zooms out; KeyPreview on the form lets these keys arrive while a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if ((e.Control & e.KeyCode == Keys.Add) || (e.Control & e.KeyCode == Keys.Oemplus))
            {
                m_btnZoomIn_Click(sender, e);
            }
            else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
            {
                m_btnZoomOut_Click(sender, e);
            }
        }

        /// <summary>
        /// Function to zoom in
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is rounded to whole points and grows by 2 while it is at most 20, so
                // zooming stops at 21 or 22. For example, 8.25 rounds to 8 and becomes 10, and 20
                // becomes 22.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20 )
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Grid font and default cell style are kept equal, because
                    // FillSettingStructure reads the size from the cell style. The painting font
                    // and the workspace structure take the zoomed size, so later paints and saves
                    // use it.
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    //for Zooming
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }                    
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_btnZoomIn_Click()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// Function to zoom out
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size shrinks by 2 while the rounded size is at least 10, so even sizes stop
                // at 8 and odd ones at 9. For example, 12 goes to 10, then 8, then stays.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Same follow-up as zoom in: the cell style, the painting font and the
                    // workspace font size all take the new size.
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    //for Zooming
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_btnZoomOut_Click()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// Event on popup menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export is enabled only when the privilege check returns non-zero, the grid has at
            // least one row and one column, and the global ExportToExcel flag is set.
            if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 0)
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

            //chart
            if (m_bIsChartToolStripEnable == false)
            {
                // The chart item follows the last right-click hit test made in the grid mouse-down
                // handler.
                m_ToolStripMenuItemChart.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemChart.Enabled = true;
            }

            //Set Title Size
            m_objWindowTitleSize = this.Size;
        }

        /// <summary>
        /// This function is responsible for reinitializing the columnProfile on resizing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Copies the new width into the profile entry at the same index. This relies on the
            // profile and the grid columns sharing order, which UpdateColumnProfileInGridView sets
            // up.
            m_objColumnInfo.m_objColumnAttr[e.Column.Index].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// This function is responsible for bringing to front when menu is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelHeader_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A click on the header panel brings this window to the front.
            this.BringToFront();
        }


        //when grid is clicked
        private void m_dgvGridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The click after a double-click or chart request is skipped, because those handlers
            // clear the flag. The flag is then restored for the next click.
            if (m_bGridViewBringToFront)
            {
                this.BringToFront();
            }
            m_bGridViewBringToFront = true;
        }
        #endregion

        #region ScrollBars
        /// <summary>
        /// This function is responsible for setting Scrollbars
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            //set
            m_dgvGridView.ScrollBars = f_objScrollBar;
            //ticked
            foreach (ToolStripMenuItem objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                // Every drop-down entry here is a ToolStripMenuItem, so the cast in the loop
                // holds.
                objMenuItem.Checked = false;
            }
            //global var
            ScrollBars = f_objScrollBar;
            // The choice is stored in the base ScrollBars value for the workspace, and only the
            // matching item is checked again after all were cleared.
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
            }
        }

        /// <summary>
        /// Callback of  Scrollbar toolstrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Callback on Scrollbar None Toolstrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            // Each scroll bar item passes its fixed value to SetScrollBars, which applies it to
            // the grid and moves the check mark.
            SetScrollBars(System.Windows.Forms.ScrollBars.None);
        }
        /// <summary>
        /// Callback on Scrollbar Horizontal Toolstrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
        }
        /// <summary>
        /// Callback on Scrollbar Vertical Toolstrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
        }
        /// <summary>
        /// Callback on Scrollbar Both Toolstrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Both);
        }
        #endregion

        #region GridView Events
        /// <summary>
        /// This functions is responsible for display index change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // After a column is dragged to a new position, the profile is rebuilt from the grid so
            // a later save or select-fields dialog sees the new order.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
        }
        #endregion

        #region TopLabel
        /// <summary>
        /// Function to set lbl backcolor on focus lost
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Restores the label colors from the workspace settings once editing ends; the
            // mouse-down handler switched them to menu colors.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// Function to set lbl backcolor on mouse down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The text box forces upper case, so the placeholder is compared in upper case.
            // Clicking it selects the whole placeholder so typing replaces it, and the menu colors
            // mark the label as being edited.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }

        /// <summary>
        /// Function to change lavel text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Every edit is copied to the base m_strLabel, which SetAttributes writes back into
            // the text box when the form is opened.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Function to set focus on grid view on enter and delete text with default Text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, which raises LostFocus and restores the normal
            // label colors. Any other key clears the placeholder text before the typed character
            // arrives.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else
            {
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
            }
        }

        /// <summary>
        /// Callback on label visibility
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the label panel and records the choice in m_bIsLabelVisible for the
            // workspace.
            if (m_ToolStripMenuItemLabel.Checked == true)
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

        #region ToolStripMenuItem

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which stops the refresh timer.
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Marks the window minimized and not maximized, so a later Restore maximizes it again.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // Sets the flags for a maximized window and calls the base Maximise, clearing the
            // minimized flag first.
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

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first Restore returns to the default size and location.
            // Otherwise a minimized window that is not maximized is maximized again, and a
            // maximized one returns to the saved restore size and location.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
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
        }

        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                // The paging handlers keep m_nPageNumber between 1 and m_nTotalPageCount and send
                // a request only when the page actually changes. The criteria are read from the
                // combos as they stand.
                if (m_nPageNumber != 1)
                {
                    m_nPageNumber = 1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_BtnFirstPosition_Click()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }


        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nPageNumber > 1)
                {
                    m_nPageNumber--;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_BtnPrevious_Click()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }

        }

        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Next stops at the last page the server reported. Before any paging table arrives
                // the total is 0, so Next does nothing.
                if (m_nPageNumber < m_nTotalPageCount)
                {
                    m_nPageNumber++;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_BtnNext_Click()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }


        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the last page reported in table 1 of the previous response.
                if (m_nPageNumber != m_nTotalPageCount)
                {
                    m_nPageNumber = m_nTotalPageCount;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_BtnLastPosition_Click()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }
        #endregion


        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Floating saves the docked location and detaches the form from its MDI parent before
            // calling the base FloatChildWindow. Docking back puts the window at the saved
            // location.
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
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


        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title restores the control box and uses Tag, the form type, as the
            // caption; hiding clears both. The size recorded at load or at the last menu opening
            // is then reapplied.
            if (m_ToolStripMenuItemTitle.Checked == true)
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
        /// Function to display hide header
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the selection header and records the choice for the workspace. With
            // the header hidden, the grid fills the whole body because it is docked to fill.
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

        /// <summary>
        /// This function is responsible for validation check if company, plan and fund option are selected or not
        /// </summary>
        /// <returns></returns>
        private short ValidationCheck()
        {
            try
            {
                // Returns 0 only when the company, plan and fund option combos all show text. It
                // returns -1 otherwise, or if reading them throws; an unbound combo has empty
                // text.
                if (m_TPComboBoxCompany.Text == "" || 
                    m_TPComboBoxPlan.Text == "" ||
                    m_TPComboBoxFundOption.Text == "")
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"ValidationCheck()", ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
                return -1;
            }
        }

        /// <summary>
        /// This function is responsible for apply buttion click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            // A complete selection starts a new query from page 1; an incomplete one is ignored
            // without a message.
            if (-1 == this.ValidationCheck())
            {
                return;
            }
            m_nPageNumber = 1;
            FormAndProcessRequest();
        }

        /// <summary>
        /// This function is responsible for enter button click of company combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxCompany_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in any of the three combos acts like Apply: validate, go back to page 1 and
            // send.
            if (e.KeyCode == Keys.Return)
            {
                if(-1 == this.ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// This function is responsible for enter button click of plan combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxPlan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == this.ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// This function is responsible for filling and sending request to server
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                String strMessage = "";
                string strSelectCriteria = "";

                // The displayed names are captured here for the print and export headings.
                m_strCompanyName = m_TPComboBoxCompany.Text;
                m_strPlanName = m_TPComboBoxPlan.Text;
                m_strFundOptionName = m_TPComboBoxFundOption.Text;

                int nSegmentID = 0;
                int nMsgCode = 0;
                //Number of Record Code
                string strNumberOfRecords = m_TxtboxNumberOfRecords.Text;
                // The record count is clamped before sending: empty, 0, 00, 000 or anything above
                // 100 becomes 15, and other values pass. For example, 250 becomes 15 and 40 stays
                // 40. Non-numeric text, or a value beyond the Int16 range, throws and is logged,
                // so no request goes out.
                int nMinNumberOfRecord = 15;
                int nMaxNumberOfRecord = 100;
                if (strNumberOfRecords != "")
                {
                    if (Convert.ToInt16(strNumberOfRecords) > nMaxNumberOfRecord)
                    {
                        m_TxtboxNumberOfRecords.Text = nMinNumberOfRecord.ToString();
                    }
                    else if (strNumberOfRecords == "0" || strNumberOfRecords == "00" || strNumberOfRecords == "000")
                    {
                        m_TxtboxNumberOfRecords.Text = nMinNumberOfRecord.ToString();
                    }
                }
                else
                {
                    m_TxtboxNumberOfRecords.Text = nMinNumberOfRecord.ToString();
                }

                // The text box is read again because the clamp may have rewritten it.
                strNumberOfRecords = m_TxtboxNumberOfRecords.Text;
                int nNumberOfRecords = Convert.ToInt32(strNumberOfRecords);
                
                // A new request structure is built each time, tagged with the insurance segment
                // and instrument type 1, with the user id and key left null.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_nSegmentId = (short)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE;
                m_stRequestStructure.l_nInstrumentType = 1;
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                // The form type chooses gainers or laggards, setting both the operation code sent
                // in the filter and the message code. Any other form type leaves the operation
                // code 0 and the message code at its default.
                switch (m_strFormType)
                {
                    case "Insurance Gainers":
                        nSegmentID = Convert.ToInt32(CUIConstants.InsurenceOperationCode.INSURENCE_TOP_GAINER);
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INSURANCE_TOP_GAINERS);
                        m_stFilterCriteria.m_strIndexName = m_strFormType;
                        break;
                    case "Insurance Laggards":
                        nSegmentID = Convert.ToInt32(CUIConstants.InsurenceOperationCode.INSURENCE_TOP_LOOSER);
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INSURANCE_TOP_LOSERS);
                        m_stFilterCriteria.m_strIndexName = m_strFormType;
                        break;
                }

                // setting request structure
                strMessage = '|'.ToString() + ((int)WebServiceConstant.FilterCriteria.TERMINAL_FTCODE).ToString() + '=' + Convert.ToInt32(m_TPComboBoxCompany.SelectedValue) ;
                strMessage += '|' + ((int)WebServiceConstant.FilterCriteria.TERMINAL_PLAN_NAME).ToString() + '=' + Convert.ToString(m_TPComboBoxPlan.SelectedValue);
                strMessage += '|' + ((int)WebServiceConstant.FilterCriteria.TERMINAL_FUND_OPTION_NAME).ToString() + '=' + Convert.ToString(m_TPComboBoxFundOption.SelectedValue);
                strMessage += '|' + ((int)WebServiceConstant.FilterCriteria.TERMINAL_PAGE_NUMBER).ToString() + '=' + m_nPageNumber;
                strMessage += '|' + ((int)WebServiceConstant.FilterCriteria.TERMINAL_OPERATION_CODE).ToString() + '=' + nSegmentID;
                strMessage += '|' + ((int)WebServiceConstant.FilterCriteria.TERMINAL_NUMBER_OF_RECOREDS).ToString() + '=' + nNumberOfRecords;
                strMessage += '|'.ToString();
                // The filter is sent as ASCII bytes, so any non-ASCII character in a plan or fund
                // option code becomes a question mark.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strMessage);

                // The arguments are not passed on; ProcessFunctionAsync reads m_stRequestStructure
                // from the field set above.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"FormAndProcessRequest()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// This methos is responsible for getting the data form server
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The update text is cleared so that a response without a MaxDateTime row does not
                // keep showing the previous time.
                m_strLastUpdateTime = "";
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"ProcessWebRequest()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// callback on enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxFundOption_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == this.ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Callback  on Painting to inflate font size of bold column.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //Inflate Font size of Change 
            FontStyle objBold = m_dgvGridView.Font.Style;
            // Runs for every painted cell and reassigns the nCurrentIndexValue column fonts at
            // m_nFontSizePainting: the header gets the grid style and the cells get that style
            // plus underline. The underline test reads the style's string form, so Bold becomes
            // Bold, Underline.
            if (!(System.Convert.ToString(objBold).Contains("Underline")))
            {
                objBold = m_dgvGridView.Font.Style | FontStyle.Underline;
            }
            FontStyle objFontStyle = m_dgvGridView.Font.Style;
            if (!(System.Convert.ToString(objFontStyle).Contains("Regular")))
            {
                objFontStyle = m_dgvGridView.Font.Style;
            }
            // A painting size of 0 means no zoom or visual setting has been applied yet, so the
            // grid's own size is taken and kept from then on.
            if (0 == m_nFontSizePainting)
            {
                m_nFontSizePainting = m_dgvGridView.Font.Size;
            }
            if (m_dgvGridView.Columns.Contains("nCurrentIndexValue"))
            {
                m_dgvGridView.Columns["nCurrentIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle);
                m_dgvGridView.Columns["nCurrentIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objBold);
            }

        }

        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string strCompanyName = "";
                // Header clicks, which have row index -1, and blank cells are ignored. Only the
                // nCurrentIndexValue column charts its row, passing the row's Key and its
                // sPolicyName when that column exists. The grid row index is used directly as the
                // DataTable row index.
                if (e.RowIndex != -1)
                {
                    if (Convert.ToString(m_dgvGridView[e.ColumnIndex, e.RowIndex].Value) == "")
                    {
                        return;
                    }
                    if (m_dgvGridView.Columns.Contains("nCurrentIndexValue"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nCurrentIndexValue"].Index)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sPolicyName"))
                            {
                                strCompanyName = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sPolicyName"]);
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Key"]), strCompanyName);
                        }
                    }
                }
                // Cleared on every double-click so the mouse-up that follows leaves the window
                // order alone.
                m_bGridViewBringToFront = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_dgvGridView_CellDoubleClick()", ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// Callback on Chart ToolStrip Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                string strCompanyName = "";
                // Charts the row of the first selected cell; a right-click selects the cell under
                // the pointer. An empty grid, or a blank nCurrentIndexValue cell in that row, does
                // nothing, and F6 is this item's shortcut.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    int nColumnIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;
                    if (Convert.ToString(m_dgvGridView["nCurrentIndexValue", nRowIndex].Value) == "")
                    {
                        return;
                    }
                    if (m_dgvGridView.Columns.Contains("nCurrentIndexValue"))
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sPolicyName"))
                        {
                            strCompanyName = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sPolicyName"]);
                        }
                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["Key"]), strCompanyName);
                    }
                }
                m_bGridViewBringToFront = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemChart_Click()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// Call on Datagridview Mouse down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right-click selects the cell under the pointer so the chart item acts on that
                // row; outside any cell the chart item is disabled. The opening handler is then
                // called directly to refresh the item states, and it does not use its arguments.
                if (e.Button == MouseButtons.Right)
                {
                    m_bIsChartToolStripEnable = true;
                    DataGridView.HitTestInfo hit = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hit.ColumnIndex, hit.RowIndex].Selected = true;
                    }
                    else
                    {
                        m_bIsChartToolStripEnable = false;
                    }
                    //calling event
                    m_ContextMenuStrip_Opening(null, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_dgvGridView_MouseDown()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnInformation);
            }
        }

        /// <summary>
        /// This function is responsibel for rebinding data to grid when enter is pressed in number of record text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtboxNumberOfRecords_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string strNumberOfRecords;

                strNumberOfRecords = m_TxtboxNumberOfRecords.Text;

                // Enter stores the count in the filter criteria, replacing empty or zero entries
                // with 15, then requests the current page again. FormAndProcessRequest then
                // applies its own limit of 100.
                if (e.KeyCode == Keys.Return)
                {
                    if (strNumberOfRecords != "" && strNumberOfRecords != "0" && strNumberOfRecords != "00" && strNumberOfRecords != "000")
                    {
                        m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strNumberOfRecords);
                    }
                    else
                    {
                        m_stFilterCriteria.m_nNoOfRecords = 15;
                        m_TxtboxNumberOfRecords.Text = Convert.ToString(15);
                    }
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"m_TxtboxNumberOfRecords_KeyDown()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        /// <summary>
        /// Callback of form closed event. Which stops the  timer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmInsuranceTopGainers_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the base-class refresh timer when the form closes.
            m_objRefreshTimer.Stop();
        }

        #region Multithreaded implementation

        #region ProcessFunctionAsync

        public override void ProcessFunctionAsync()
        {
            // Fills the dataset under a lock that CallBackOnMainThread also takes, so the callback
            // does not read it while it is being filled. RaiseBaseEvent fills m_objDataSet by
            // reference from the current request, and zeros are blanked before the grid sees them.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        SetZeroToBlank();
                    }
                }
            }
        }

        #endregion

        #region CallBackOnMainThread

        public override void CallBackOnMainThread()
        {
            try
            {
                // Only a non-empty table 0 is bound. An empty result keeps the previous rows on
                // screen and shows the no-data message, unless this is the first request.
                lock (m_objDataSet)
                {
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                                //MaxDateTime
                                if (m_objDataSet.Tables.Count > 2)
                                {
                                    // MaxDateTime is shifted by the time zone offset in seconds
                                    // and formatted as day, full month name, four-digit year and
                                    // 24-hour time, with a LUT prefix. IST is appended only when
                                    // the offset is 0, and an empty value clears the text.
                                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[2].Columns.Contains("MaxDateTime"))
                                        {
                                            if (Convert.ToString(m_objDataSet.Tables[2].Rows[0]["MaxDateTime"]) != "")
                                            {
                                                m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["MaxDateTime"].ToString())).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");

                                                m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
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
                            else
                            {
                                if (!m_bIsFirstTime)
                                {
                                    CTopMostMessageBox.Show(TERMINAL_DATASET_NULL_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            // Table 1 carries the paging figures: the total page count bounds Next
                            // and Last, and the range text follows the form start To end Of total,
                            // for example 16 To 30 Of 42.
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    m_nTotalPageCount = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nTotalPageCount"]);
                                    int nLowerBound = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nCurrentPageStartNumber"]);
                                    int nUpperBound = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nCurrentPageLastNumber"]);
                                    int nTotalRecord = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nTotalRowCount"]);
                                    string strPageText = Convert.ToString(nLowerBound) + " To " + Convert.ToString(nUpperBound) + " Of " + Convert.ToString(nTotalRecord);
                                }
                            }
                        }
                    }
                    // Title and Tag are reset to the form type after every response. The
                    // first-time flag is cleared so that later empty results are reported.
                    if (this.IsTitleVisible)
                    {
                        this.Text = m_strFormType;
                    }
                    this.Tag = m_strFormType;
                    m_bIsFirstTime = false;
                }
                // The base overlay panel is hidden after every response, and also in the catch, so
                // a failed callback does not leave it showing.
                m_PanelFront.Visible = false;
            }
            catch (Exception ex)
            {
                m_PanelFront.Visible = false;
                CErrorLog.WriteLog(m_strFormName,"CallBackOnMainThread()",ex.Message,(short)CErrorLog.enumErrorMessageType.EnError);
            }
        }

        #endregion

        #endregion
    }
}
