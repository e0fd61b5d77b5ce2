/*
 * Shows a warehouse report grid for one commodity symbol, filtered by grade and location, and asks
 * for the report again whenever the selection changes. Load fills the symbol combo from the list
 * given to the constructor and selects the given symbol. Choosing a symbol sets the metal code
 * (GetMetalCode) and fills the grades (FillGradeComboBox); choosing a grade fills the locations
 * (FillLocationComboBox) and calls FormAndProcessRequest. That method builds a pipe-delimited
 * filter from m_strMetalCode, the grade and location values and m_nLastUpdateTime.
 * ProcessWebRequest then raises m_objEventProcessRequest so a subscriber fills m_objDataSet, binds
 * its first table to the grid and reads the last-update time from its second table.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Class Name     : CFrmCommodityWareHouseDetails
    /// Description    : This file contains the method to show the WareHouse Details  
    /// </summary>
    public partial class CFrmCommodityWareHouseDetails : frmUIBase
    {


        #region Constructor

        /// <summary>
        /// Takes the list of symbols for the symbol combo, the symbol to preselect and an
        /// instrument type ("METAL", "PLASTIC" or "STEEL" are the values FormAndProcessRequest
        /// maps). Nothing is requested here; the first request happens in the Load handler.
        /// </summary>
        public CFrmCommodityWareHouseDetails(ArrayList f_objSymbolArrayList, string f_strSymbol, string f_strInstrumentType)
        {
            // Must run first, because every later step works on m_dgvGridView, which only exists
            // after the designer code has built it.
            InitializeComponent();

            try
            {
                // Set default settings
                this.m_objColumnInfo = new CUIColumnInfo();
                // Both settings objects are created before the Read calls below, which fill them
                // through ref parameters keyed by this form's Name.
                this.m_objVisualSetting = new CVisualSettingStructure();

                this.ReadWebUISettings(Name, ref m_objColumnInfo);
                this.ReadWebVisualSettings(Name, ref m_objVisualSetting);

                // m_nWidth and m_nHeight are not set in this class; their values come from the
                // base form and are applied before the grid is set up.
                Width = m_nWidth;
                Height = m_nHeight;

                // The grid is set up in this order: base grid properties, then colours and font,
                // then the column profile. The column profile clears and rebuilds every column, so
                // any column work done before it would be lost.
                SetGridProperties(m_dgvGridView, false);
                SetVisualSetting(m_objVisualSetting);
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // Stored only after the grid setup. If that setup throws, these fields stay at
                // their defaults: an empty symbol list, so Load issues no request.
                m_objArrayListSymbol = f_objSymbolArrayList;
                m_strSymbol = f_strSymbol;
                m_strInstrumentType = f_strInstrumentType;
            }
            catch (Exception objException)
            {
                // Failures are only logged, so the form is still created, possibly without its
                // saved settings or columns.
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseDetails()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }

        #endregion Constructor

        /// <summary>
        /// The only path to data: ProcessWebRequest raises this event and expects the handler to
        /// fill the DataSet passed by ref. With no subscriber, m_objDataSet keeps its previous
        /// contents and is bound again.
        /// </summary>
        public event m_objProcessRequest m_objEventProcessRequest;
        /// <summary>
        /// The window argument is this form, the request holds the message code, segment,
        /// instrument type and filter, and the DataSet is replaced or filled by the handler.
        /// </summary>
        public delegate void m_objProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet);

        #region Class Variable Declaration
        public string m_strFormName = "CFrmCommodityWareHouseDetails";
        /// <summary>
        /// Holds the latest response: table 0 holds the report rows bound to the grid, and table 1
        /// holds MaxTimeStamp and MaxDateTime.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        ArrayList m_objArrayListSymbol = new ArrayList();
        /// <summary>
        /// Stays false until FillLocationComboBox has bound the location list for the first time,
        /// so location selection changes raised before that do not send requests.
        /// </summary>
        bool m_bLocationStatusFlag = false;
        private string m_strSymbol = "";
        /// <summary>
        /// Set by GetMetalCode and read by FillFilterCriteria as the metal-type value of the
        /// filter; an empty value is still sent.
        /// </summary>
        private string m_strMetalCode = "";
        private string m_strInstrumentType = "";
        int m_nCurrentFont;
        /// <summary>
        /// Suffix added to the window title, the Tag and the Excel heading; it is empty until a
        /// response carries a non-empty MaxDateTime.
        /// </summary>
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Sent as the last-update-time field of the filter. It is -1 on first use and after each
        /// grade or location change; otherwise it holds the MaxTimeStamp of the last response.
        /// </summary>
        long m_nLastUpdateTime = -1;
        #endregion Class Variable Declaration
        
        #region Private Functions

        /// <summary>
        /// Function Name    : SetVisualSetting
        /// Description      : This function sets the visual Settings of the grid
        /// Parameters       : 
        /// M/d              : CVisualSettingStructure f_objVisualSettings
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Even rows use m_stColorEvenColor and odd rows m_stColorOddColor. The grid background
            // also takes the even colour, so the empty area below the rows matches the first row.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // If the font name, size or style is invalid, the constructor throws; the error is
                // logged and the grid keeps its current font.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }
        /// <summary>
        /// Function Name    : UpdateColumnProfileInGridView
        /// Parameters       : 
        /// M/d              : CUIColumnInfo f_objColumnInfo
        /// Return Value     : Null
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the columns from the saved profile. Only the first m_nNoOfSelectedColumns
            // attributes are used, in the order they are stored.
            try
            {
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, only the profile columns appear when a DataTable is
                // bound later. Columns of the table that the profile does not name stay hidden.
                m_dgvGridView.AutoGenerateColumns = false;

                for (int n = 0; n < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; n++)
                {
                    // The column name and header text are decoded from ASCII bytes. The name is
                    // also the DataPropertyName, so it must match a column name in the report
                    // table for that column to show data.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[n].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[n].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[n].m_Alignment;

                    if (m_bIsSortingAllowed == false)
                    {
                        // Columns[n] is the column just added, because the grid was cleared before
                        // the loop and columns are added in loop order.
                        m_dgvGridView.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }

        #endregion Private Functions
        /// <summary>
        /// Returns a fixed name, the same text as m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmCommodityWareHouseDetails";
        }

        #region Event Handler
        private void CFrmCommodityWareHouseDetails_Load(object sender, EventArgs e)
        {
            try
            {
                #region Load Method
                // Gives the Tag its base text; ProcessWebRequest later appends the last-update
                // suffix.
                this.Tag = "Commodities - Warehouse Report Details";
                // Reset so that location changes raised while the first lists are being bound do
                // not send requests.
                m_bLocationStatusFlag = false;
                this.ContextMenuStrip = m_ContextMenuStrip;
                // With an empty symbol list the combos stay empty and no request is sent.
                if (m_objArrayListSymbol.Count != 0)
                {
                    for (int nIndex = 0; nIndex < m_objArrayListSymbol.Count; nIndex++)
                    {
                        m_TPSymbolComboBox.Items.Add(m_objArrayListSymbol[nIndex]);
                    }
                    // Setting the text selects the matching item, which raises the symbol handler
                    // and fills grades and locations. If the symbol is not in the list, nothing is
                    // selected, the grade combo stays empty, and FillFilterCriteria returns -1, so
                    // the request below is skipped.
                    if (m_TPSymbolComboBox.Items.Contains(m_strSymbol))
                    {
                        m_TPSymbolComboBox.Text = m_strSymbol;
                    }
                    // Sends a request for the selection made above.
                    FormAndProcessRequest();
                }
                #endregion Load Method
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseDetails_Load()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }

        private void m_TPSymbolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores changes while the symbol list is still empty.
                if (m_TPSymbolComboBox.Items.Count <= 0)
                {
                    return;
                }
                
                // An empty text keeps the previous m_strSymbol, which the Excel heading uses.
                if(m_TPSymbolComboBox.Text != "")
                {
                    m_strSymbol = m_TPSymbolComboBox.Text;
                }

                // GetMetalCode runs first so m_strMetalCode is current before the grade binding
                // below sends a request. If it fails, the grade, location and grid bindings have
                // already been cleared inside it.
                if (-1 == GetMetalCode())
                {
                    return;
                }

                if (-1 == FillGradeComboBox())
                {
                    return;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPSymbolComboBox_SelectedIndexChanged()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }

        private void m_TPGradeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes while DataSource is null (for example, while FillGradeComboBox clears
                // it) are ignored.
                if (m_TPGradeComboBox.DataSource != null)
                {
                    if (m_TPGradeComboBox.Items.Count <= 0)
                    {
                        return;
                    }

                    // The location list is reloaded and rebound on each grade change. After the
                    // first call m_bLocationStatusFlag is true.
                    if (-1 == FillLocationComboBox())
                    {
                        return;
                    }
                    // A new grade starts a full refresh: -1 tells the filter that no previous
                    // timestamp applies.
                    m_nLastUpdateTime = -1;

                    FormAndProcessRequest();
                } 
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPGradeComboBox_SelectedIndexChanged()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }

        private void m_TPLocationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TPLocationComboBox.DataSource != null)
                {
                    if (m_TPLocationComboBox.Items.Count <= 0)
                    {
                        return;
                    }

                    // Requests are sent only after FillLocationComboBox has run once, so the first
                    // location binding does not send a request of its own.
                    if (m_bLocationStatusFlag)
                    {
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPLocationComboBox_SelectedIndexChanged()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }

        #endregion Event Handler

        #region Helper Functions
        /// <summary>
        /// Function Name  : FillLocationComboBox
        /// </summary>
        /// <returns></returns>
        private short FillLocationComboBox()
        {
            try
            {
                DataSet objLocationDatSet = new DataSet();
                // The location master does not depend on the symbol or grade, so the same list is
                // loaded on every grade change.
                CUIFunctions.GetLMEWareHouseLocationMaster(ref objLocationDatSet);

                if (objLocationDatSet.Tables.Count<=0 || objLocationDatSet == null || objLocationDatSet.Tables[0].Rows.Count<=0)
                {

                    return -1;
                }

                if (objLocationDatSet.Tables.Count != 0)
                {
                    // An "ALL" row with code -1 is added at the top unless the first row's first
                    // column already reads "-1". This way a list that already starts with such a
                    // row does not get a second one.
                    if (objLocationDatSet.Tables[0].Rows[0].ItemArray[0].ToString() != (-1).ToString())
                    {
                        DataRow objNewRow = objLocationDatSet.Tables[0].NewRow();

                        objNewRow["sLocationDesc"] = "ALL";
                        objNewRow["sLocationCode"] = -1;
                        objLocationDatSet.Tables[0].Rows.InsertAt(objNewRow, 0);
                    }

                    m_TPLocationComboBox.DisplayMember = "sLocationDesc";
                    m_TPLocationComboBox.ValueMember = "sLocationCode";
                    // Binding selects the first row, which is "ALL" in the usual case, so a new
                    // list starts unfiltered by location.
                    m_TPLocationComboBox.DataSource = objLocationDatSet.Tables[0].DefaultView;
                }
                // Set only after a successful bind; an empty master returns -1 above, and the flag
                // keeps its old value.
                m_bLocationStatusFlag = true;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillLocationComboBox()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Loads the grades for the selected symbol and binds them. The first row is "ALL" with
        /// grade code -1, and the two aluminium-alloy symbols each see only their own grades.
        /// </summary>
        private short FillGradeComboBox()
        {
            string strSymbolName;
            try
            {
                strSymbolName = m_TPSymbolComboBox.Text;
                DataSet objGradeDataSet = new DataSet();
                objGradeDataSet = null;
                string strOriginalSymbol = strSymbolName;

                // The combo texts are mapped to the names the grade master uses. Both
                // aluminium-alloy entries share one master name and are told apart by the row
                // filters below.
                if (strSymbolName == "ALUMINALLOY" || strSymbolName == "ALUMINALLOY (NASAAC)")
                {
                    strSymbolName = "ALUMINIUM ALLOY";
                }
                else if (strSymbolName == "LINEAR LOW")
                {
                    strSymbolName = "LOW DENSITY POLYETHYLENE";
                }
                else if (strSymbolName == "POLYPROPLENE")
                {
                    strSymbolName = "POLYPROPYLENE";
                }

                CUIFunctions.GetLMEWareHouseGradeCodeInfo(strSymbolName, ref objGradeDataSet);

                if (objGradeDataSet == null)
                {
                    return -1;
                }
                try
                {
                    if (objGradeDataSet.Tables.Count > 0)
                    {
                        if (objGradeDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (objGradeDataSet.Tables[0].Rows[0].ItemArray[0].ToString() != (-1).ToString())
                            {
                                DataRow objNewRow = objGradeDataSet.Tables[0].NewRow();
                                objNewRow["CodeDesc"] = "ALL";
                                objNewRow[TERMINAL_COLUMN_SGRADE_CODE] = -1;
                                objGradeDataSet.Tables[0].Rows.InsertAt(objNewRow, 0);
                            }
                        }

                        // Clearing DataSource first makes the grade handler see null and return
                        // until the new list is bound. Only the final bind below then triggers a
                        // grade change.
                        m_TPGradeComboBox.DataSource=null;
                        m_TPGradeComboBox.DisplayMember = "CodeDesc";
                        m_TPGradeComboBox.ValueMember = TERMINAL_COLUMN_SGRADE_CODE;
                        if (strOriginalSymbol == "ALUMINALLOY")
                        {
                            DataView dv = objGradeDataSet.Tables[0].DefaultView;
                            // For ALUMINALLOY, rows whose sMetalCode is 'NA' are hidden and the
                            // ALL row is kept. GetMetalCode uses "AA" for this symbol.
                            dv.RowFilter = "sMetalCode <> 'NA' or CodeDesc = 'ALL'";
                            m_TPGradeComboBox.DataSource = dv;
                        }
                        else if (strOriginalSymbol == "ALUMINALLOY (NASAAC)")
                        {
                            DataView dv = objGradeDataSet.Tables[0].DefaultView;
                            // For ALUMINALLOY (NASAAC), rows whose sMetalCode is 'AA' are hidden.
                            // This matches the "NA" metal code GetMetalCode uses for it.
                            dv.RowFilter = "sMetalCode <> 'AA' or CodeDesc = 'ALL'";
                            m_TPGradeComboBox.DataSource = dv;
                        }
                        else 
                        {
                            m_TPGradeComboBox.DataSource = objGradeDataSet.Tables[0].DefaultView;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                catch (Exception objException)
                {
                    CErrorLog.WriteLog(m_strFormName, "FillGradeComboBox()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
                    return -1;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillGradeComboBox()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Sets m_strMetalCode for the selected symbol. The two aluminium-alloy symbols get fixed
        /// codes ("AA" and "NA"); any other symbol takes the second column of the first row of its
        /// grade master. If the master has no tables, the combos and grid are unbound and -1 is
        /// returned.
        /// </summary>
        private short GetMetalCode()
        {
            string strSymbolName;
            string strOrSymbolName = "";
            try
            {
                strSymbolName = m_TPSymbolComboBox.Text;
                string strOriginalSymbol = strSymbolName;

                if (strSymbolName == "ALUMINALLOY" || strSymbolName == "ALUMINALLOY (NASAAC)")
                {
                    strSymbolName = "ALUMINIUM ALLOY";
                }
                else if (strSymbolName == "LINEAR LOW")
                {
                    strSymbolName = "LOW DENSITY POLYETHYLENE";
                }
                else if (strSymbolName == "POLYPROPLENE")
                {
                    strSymbolName = "POLYPROPYLENE";
                }
            
                DataSet objGradeDataSet = new DataSet();
                CUIFunctions.GetLMEWareHouseGradeCodeInfo(strSymbolName, ref objGradeDataSet);

                if (objGradeDataSet.Tables.Count <= 0 || objGradeDataSet == null)
                {

                    // Unbinding grade, location and grid clears the old symbol's data. The grade
                    // and location handlers ignore null data sources, so no request follows.
                    m_TPGradeComboBox.DataSource = null;
                    m_TPLocationComboBox.DataSource = null;
                    m_dgvGridView.DataSource = null;
                    return -1;
                }
                if (strOriginalSymbol == "ALUMINALLOY")
                {
                    if (objGradeDataSet.Tables.Count != 0)
                    {
                        strOrSymbolName = "AA";
                    }
                }
                else if (strOriginalSymbol == "ALUMINALLOY (NASAAC)")
                {
                    if (objGradeDataSet.Tables.Count != 0)
                    {
                        strOrSymbolName = "NA";
                    }
                }
                else
                {
                    if (objGradeDataSet.Tables.Count != 0)
                    {
                        // Both branches read the same cell, so any non-empty grade table gives the
                        // second column of row 0. With no rows the code stays "".
                        if (objGradeDataSet.Tables[0].Rows.Count > 1)
                        {
                            strOrSymbolName = objGradeDataSet.Tables[0].Rows[0].ItemArray[1].ToString();
                        }
                        else if (objGradeDataSet.Tables[0].Rows.Count > 0)
                        {
                            strOrSymbolName = objGradeDataSet.Tables[0].Rows[0].ItemArray[1].ToString();
                        }
                    }
                }
                // Always overwritten here, so a symbol with no grade rows leaves an empty metal
                // code instead of the previous symbol's code.
                m_strMetalCode = strOrSymbolName;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetMetalCode()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function Name  : FormAndProcessRequest
        /// Description    : This method form the tagInfoRequest structure and process that
        /// </summary>
        private void FormAndProcessRequest()
        {
            try
            {
                tagInfoFeedRequestStructure stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
                string strFilterCriteria = "";

                stInfoFeedRequestStructure.l_btUserId = null;
                stInfoFeedRequestStructure.l_btUserKey = null;
                // Every request uses the warehouse-report message code and the MCX segment; only
                // the instrument type and the filter change.
                stInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_WAREHOUSE_REPORT);
                stInfoFeedRequestStructure.l_nSegmentId = (int)(DefaultSegment.MCX);
                
                // Maps the constructor's instrument type: METAL to 1, PLASTIC to 2, STEEL to 3.
                // Any other text leaves l_nInstrumentType as the new request set it.
                if (m_strInstrumentType == "METAL")
                {
                    stInfoFeedRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_strInstrumentType == "PLASTIC")
                {
                    stInfoFeedRequestStructure.l_nInstrumentType = 2;
                }
                else if (m_strInstrumentType == "STEEL")
                {
                    stInfoFeedRequestStructure.l_nInstrumentType = 3;
                }
                int nRetValue = -1;
                // The return value is not checked. When FillFilterCriteria fails or returns early,
                // the string stays "", and the check below stops the request.
                nRetValue = FillFilterCriteria(ref strFilterCriteria);
                stInfoFeedRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterCriteria);
                if (strFilterCriteria != "")
                {
                    ProcessWebRequest(this, stInfoFeedRequestStructure);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }


        /// <summary>
        /// Function Name  : ProcessWebRequest
        /// Description    : This method Process the Web request
        /// Parameters     : object f_objWindow,tagInfoFeedRequestStructure f_stInfoFeedRequestStructure
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                if (m_objEventProcessRequest != null)
                {
                    // The handler runs synchronously and replaces or fills m_objDataSet through
                    // ref, so the code below reads the new response.
                    m_objEventProcessRequest(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
                }
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    // Bound before the deletions below. Deleted rows drop out of the table's
                    // default view that the grid shows.
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                            // A location description of exactly one space marks a row that is not
                            // shown. Other blank forms, such as an empty string, are kept.
                            if (" " == m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SLOCATION_DESCRIPTION].ToString())
                            {
                                m_objDataSet.Tables[0].Rows[i].Delete();
                            }
                    }

                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Table 1 holds the timestamps. It is read only when table 0 still has
                        // rows, so an empty response keeps the previous m_nLastUpdateTime and
                        // m_strLastUpdateTime.
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "" && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                    {
                                        // Stored so the next request sends this timestamp in its
                                        // filter, until a grade or location change resets it to
                                        // -1.
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }
                                }
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                    {
                                        // The server time is shifted by
                                        // TICKERPLANT_TIME_ZONE_OFFSET seconds and formatted as
                                        // day, full month name, year, hours and minutes.
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                        // The " IST" label is added only when no offset was
                                        // applied.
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

                    // Runs after binding so the cleared values apply to the cells the grid now
                    // shows.
                    SetZeroToBlank();
                }
                if (IsTitleVisible == true)
                {
                    // The title is updated only when the title is visible; the Tag below is always
                    // updated.
                    this.Text = "Commodities - Warehouse Report Details" + m_strLastUpdateTime;
                }
                this.Tag = "Commodities - Warehouse Report Details" + m_strLastUpdateTime;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }

         /// <summary>
        /// Function Name  : FillFilterCriteria
        /// Description    : This method Sets the filter criteria according to the user input
        /// Parameters     :  f_strFilterCriteria
        /// &ref     : ref string f_strFilterCriteria
        /// </summary>
        /// <param name="f_strFilterCriteria"></param>
        private Int16 FillFilterCriteria(ref string f_strFilterCriteria)
        {
            // Builds the pipe-delimited filter sent with each request. Each field is written as
            // "|field=value", and the string also ends with "|". The metal-type field is always
            // present; grade and location codes are added only when they are not -1 (ALL); the
            // last-update-time field always comes last.
            try
            {
                string strFilterCriteria = "";
                string strGradeCriteria = "";
                string strLocationCriteria = "";

                string strMetalCode = m_strMetalCode;
                // Both combos must be bound. With either empty, -1 is returned, the output stays
                // "", and no request is sent.
                if (m_TPGradeComboBox.Items.Count <= 0)
                {
                    return -1;
                }
                if (m_TPLocationComboBox.Items.Count <= 0)
                {
                    return -1;
                }
                if (m_TPGradeComboBox.SelectedValue != null)
                {
                    strGradeCriteria = m_TPGradeComboBox.SelectedValue.ToString();
                }
                if (m_TPLocationComboBox.SelectedValue != null)
                {
                    strLocationCriteria = m_TPLocationComboBox.SelectedValue.ToString();
                }
                if ((strLocationCriteria == "-1") && (strGradeCriteria == "-1"))
                {
                    // Example with both combos on ALL:
                    // "|<METAL_CODE>=<EQUAL_TO>|<METAL_TYPE>=AA|", then "<LAST_UPDATE_TIME>=-1|"
                    // after a reset. Each <...> is the number of the named enum member.
                    strFilterCriteria = "|" + ((Int16)MCXScripInfo.METAL_CODE).ToString() + "=" + ((Int16)RelationParameters.EQUAL_TO) + "|" + ((Int16)DefaultSegmentInstrumentScrip.NTLTPFEED_SCRIP_NCDEX_METAL_TYPE).ToString() + "=" + strMetalCode + "|";
                }
                else if (strLocationCriteria == "-1")
                {
                    strFilterCriteria = "|" + ((Int16)MCXScripInfo.METAL_CODE).ToString() + "=" + ((Int16)RelationParameters.EQUAL_TO) + "|" + ((Int16)DefaultSegmentInstrumentScrip.NTLTPFEED_SCRIP_NCDEX_METAL_TYPE).ToString() + "=" + strMetalCode + "|" + ((Int16)DefaultSegmentInstrumentScrip.NTLTPFEED_SCRIP_NCDEX_GRADE_CODE).ToString() + "=" + strGradeCriteria + "|";
                }
                else if (strGradeCriteria == "-1")
                {
                    strFilterCriteria = "|" + ((Int16)MCXScripInfo.METAL_CODE).ToString() + "=" + ((Int16)RelationParameters.EQUAL_TO) + "|" + ((Int16)DefaultSegmentInstrumentScrip.NTLTPFEED_SCRIP_NCDEX_METAL_TYPE).ToString() + "=" + strMetalCode + "|" + ((Int16)DefaultSegmentInstrumentScrip.NTLTPFEED_SCRIP_NCDEX_LOCATION_CODE).ToString() + "=" + strLocationCriteria + "|";
                }
                else
                {
                    strFilterCriteria = "|" + ((Int16)MCXScripInfo.METAL_CODE).ToString() + "=" + ((Int16)RelationParameters.EQUAL_TO) + "|" + ((Int16)DefaultSegmentInstrumentScrip.NTLTPFEED_SCRIP_NCDEX_METAL_TYPE).ToString() + "=" + strMetalCode + "|" + ((Int16)DefaultSegmentInstrumentScrip.NTLTPFEED_SCRIP_NCDEX_GRADE_CODE).ToString() + "=" + strGradeCriteria + "|" + ((Int16)DefaultSegmentInstrumentScrip.NTLTPFEED_SCRIP_NCDEX_LOCATION_CODE).ToString() + "=" + strLocationCriteria + "|";
                }
                // m_nLastUpdateTime is added as a decimal number, so -1 appears as "-1".
                strFilterCriteria = strFilterCriteria + ((Int16)FieldIndex.FIELD_LAST_UPDATE_TIME).ToString() + "=" + m_nLastUpdateTime +"|";
                f_strFilterCriteria = strFilterCriteria;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Function Name   : SetZeroToBlank()
        /// Description     : This function replaces the numeric 0 value to blanks in the grid
        /// </summary>
        private void SetZeroToBlank()
        {
            // Clears cells whose value converts to 0, so zero amounts show as blank. A cell whose
            // value cannot be converted, such as text or DBNull, throws, and its catch skips just
            // that cell.
            for (int nRowIndex = 0; nRowIndex < m_dgvGridView.Rows.Count; nRowIndex++)
            {
                for (int nColumnIndex = 0; nColumnIndex < m_dgvGridView.Columns.Count; nColumnIndex++)
                {
                    try
                    {
                        // Convert.ToDecimal returns 0 for a null value, so null cells are also set
                        // to DBNull. A string such as "0.00" converts to 0 and is cleared too.
                        if (Convert.ToDecimal(m_dgvGridView.Rows[nRowIndex].Cells[nColumnIndex].Value) == 0)
                        {
                            m_dgvGridView.Rows[nRowIndex].Cells[nColumnIndex].Value = System.DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void CFrmCommodityWareHouseDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region OnKeyDown
                // KeyPreview is on in the designer, so these keys reach the form even when the
                // grid has focus. After Escape the method still goes on to test the zoom keys.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                // Ctrl with the numeric-keypad plus or the main-keyboard plus zooms in; Ctrl with
                // either minus zooms out. Both reuse the button handlers.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
                #endregion OnKeyDown
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseDetails", "CFrmCommodityWareHouseDetails_KeyDown()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.EXCEPTION);
            }
        }

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            #region m_btnZoomIn_Click event

            try
            {
                this.BringToFront();
                // Convert.ToInt32 rounds the float size, so 8.25 becomes 8 and the zoomed size is
                // a whole number.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // The size grows by 2 while it is at or below MAX_SIZE, so a size exactly at
                // MAX_SIZE still grows once more. Example: 8 becomes 10.
                if (m_nCurrentFont <= (Convert.ToInt32(ENUM_INFOFEED_FONT_SIZE.MAX_SIZE)))
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }

            #endregion m_btnZoomIn_Click event
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            #region m_btnZoomOut_Click event

            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // The size shrinks by 2 while it is at or above MIN_SIZE, so a size exactly at
                // MIN_SIZE can still go one step lower.
                if (m_nCurrentFont >= (Convert.ToInt32(ENUM_INFOFEED_FONT_SIZE.MIN_SIZE)))
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }

            #endregion m_btnZoomOut_Click event
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                #region Grid Columm changed Handling
                // The width is stored at the column's DisplayIndex, so the profile's attribute
                // order is expected to match the display order. An index outside the array throws
                // and is logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                #endregion Grid Columm changed Handling
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }

        /// <summary>
        /// Clicks on the header panel or the grid bring this window to the front.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            #region Mouse Click Event
            this.BringToFront();
            #endregion Mouse Click Event
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            #region Mouse Click Event

            this.BringToFront();

            #endregion Mouse Click Event
        }
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the export heading from the symbol, then adds the grade and the location
                // only when they are not "ALL". Example: "Commodity >>WareHouse Report >> SYMBOL
                // >> <grade label>: <grade>" followed by " >>" and the last-update suffix.
                String strWindowText = "Commodity >>WareHouse Report >> " + m_strSymbol;
                if (m_TPGradeComboBox.Text.ToUpper() != "ALL")
                {
                    strWindowText = strWindowText + " >> " + m_LabelGrade.Text + ": " + m_TPGradeComboBox.Text;
                }
                if (m_TPLocationComboBox.Text.ToUpper() != "ALL")
                {
                    strWindowText = strWindowText + " >> " + m_LabelLocation.Text + ": " + m_TPLocationComboBox.Text;
                }
                SetExcelDataForProcess(this.m_dgvGridView, "Commodity -WareHouse Report", strWindowText + " >>" + m_strLastUpdateTime);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", objException.Message, (Int16)ENUM_MESSAGE_TYPES.ERROR);
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            #region Context menu Opening event
            // Export is allowed only when the user has the terminal export right, the grid has at
            // least one row and one column, and CUIFunctions.ExportToExcel is true. The checks run
            // each time the menu opens.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)(CUIFunctions.ENUM_EXCHANGE_TYPE.ENUM_AGGREGATED), (int)(CUIFunctions.USER_RIGHTS.TERMINAL_EXPORT)) == clsUIConstants.FALSE)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
                return;
            }
            if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
                return;
            }
            if (CUIFunctions.ExportToExcel == true)
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            else
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            #endregion Context menu Opening event
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed characters search the grid by the exchange-symbol column. Errors are
                // ignored so a failed search does not disturb typing.
                CCommonFunctions.SearchSymbolInGrid(this.m_dgvGridView, e, TERMINAL_COLUMN_SEXCHANGE_SYMBOL);
            }
            catch (Exception)
            {
            }
        }
        #endregion Helper Functions
    }
}
