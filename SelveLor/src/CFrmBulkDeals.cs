/*
 * Shows bulk-deal records for one exchange in a grid, with a combo of history dates, on top of the
 * asynchronous base form. Choosing an exchange calls FillViewHistoryComboBox, which sets operation
 * code 1 and m_bIsFillViewHistCombo; FormAndProcessRequest then builds m_stRequestStructure with a
 * filter string, and ProcessWebRequest starts the base's async process. ProcessFunctionAsync
 * passes m_objDataSet by reference to RaiseBaseEvent, and CallBackOnMainThread binds the result.
 * Both take a lock on m_objDataSet, and the flag decides whether the result fills the history
 * combo or the grid. After a history fill, the first date is selected and a second request with
 * operation code 2 and that date loads the grid. The other handlers cover column profiles, visual
 * settings, zoom, printing, export and window options.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using TickerPlant_Common;
using TickerPlant_UI;
namespace SelveLor
{
    public partial class CFrmBulkDeals : frmUIBaseAsync
    {
        /// <summary>
        /// Holds the request last built by FormAndProcessRequest. ProcessFunctionAsync reads this
        /// field rather than a parameter, so each new request replaces the previous one completely.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        /// <summary>
        /// True while the next reply should fill the history combo rather than the grid.
        /// FillViewHistoryComboBox sets it and CallBackOnMainThread clears it. While it is set,
        /// m_ComboBoxViewHistory_SelectedIndexChanged sends no request of its own, so rebinding the
        /// combo does not trigger a duplicate fetch.
        /// </summary>
        bool m_bIsFillViewHistCombo = false;
        /// <summary>
        /// Used as the source name in error-log entries.
        /// </summary>
        public string m_strFormName = "CFrmBulkDeals";
        /// <summary>
        /// Operation code written into the filter. 1 asks for the list of history dates and 2 asks
        /// for the deals of the selected date. Until an exchange is chosen it stays 0, which makes
        /// FillFilterCriteria produce an empty filter.
        /// </summary>
        public int m_nOperationCode = 0;
        /// <summary>
        /// Whole-point size of the grid cell font, recomputed by the zoom handlers before each
        /// step.
        /// </summary>
        int m_nCurrentFont = 0;

        /// <summary>
        /// Receives every reply and also serves as the lock object shared by ProcessFunctionAsync
        /// and CallBackOnMainThread, so a fill and a bind never overlap.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Default view of the first result table, sorted by sSymbol when that column exists, and
        /// used as the grid's data source.
        /// </summary>
        public DataView m_objDataView = new DataView();
        public string m_strSelectedDate = "";

        CFrmUISelectFields m_objFrmUISelectFields;
        Size l_ObjRestoreSize;
        Point l_objLocation;
        DataView m_objBookClosureDataView = new DataView();
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);
        public event m_objGetTimeStamp m_eventGetTimeStamp;
        public delegate void m_objUnFloatWindow(object f_objWindow);

        #region Constructor...

        /// <summary>
        /// Sizes the form from the base's m_nWidth and m_nHeight and applies the base grid
        /// properties. It then records the grid's starting Y position and the window size, which
        /// the base reads for layout.
        /// </summary>
        public CFrmBulkDeals()
        {
            InitializeComponent();

            this.Size = new Size(m_nWidth, m_nHeight);
            base.SetGridProperties(m_dgvGridView, false);

            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = this.Size;
        }
        #endregion

        #region Private Functions..
        
        /// <summary>
        /// On a fresh open, SetAttributes loads the stored column and visual settings. When the
        /// form is restored from a workspace that was maximized, the restore size and location fall
        /// back to the defaults instead. Either way the workspace-load flag is cleared at the end
        /// so later loads take the normal path.
        /// </summary>
        private void CFrmBulkDeals_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (!base.CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        this.m_objRestoreSize = m_objDefaultSize;
                        this.m_objLocation = m_objDefaultLocation;
                    }

                }
                String exchange = this.m_TPExchangeComboBox.Text;
                // The caption is copied from Tag only when the title is shown; SetAttributes sets
                // Tag beforehand.
                if (this.m_bIsTitileVisible)
                {
                    this.Text = Convert.ToString(this.Tag);
                }
                base.CheckWorkSpaceLoad = false;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CFrmBulkDeals_Load()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Applies the stored column profile, the menu check states, the visual settings, the
        /// exchange list, the heading text and the scrollbar mode, in that order. The exchange list
        /// comes after the grid setup because selecting an exchange sends the first request.
        /// </summary>
        public void SetAttributes()
        {
            this.Tag = "Bulk Deals " ;
            
            // A null profile means no workspace supplied one, so it is read from the saved UI
            // settings under this form's name. Otherwise the existing profile is kept and the
            // workspace flag is set.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }
            // Columns are built before any data is bound. Because AutoGenerateColumns is turned
            // off there, only profile columns ever appear.
            this.UpdateColumnProfileInGridView(m_objColumnInfo);

            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            // When VisualSettings is set, the workspace copy is applied. Otherwise the settings
            // are read for this form name and also stored as the workspace copy, which LostFocus
            // and the zoom handlers read later.
            if (VisualSettings != null)
            {
                CVisualSettingStructure stVisualSettingStructure = m_objVisualSettingWorkSpace;
                this.SetVisualSetting(stVisualSettingStructure);
            }

            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                this.SetVisualSetting(m_objVisualSetting);

            }

            this.ContextMenuStrip = this.m_ContextMenuStrip;
            
            // Selecting an item in the exchange combo raises SelectedIndexChanged, and that
            // handler sends the first history request.
            FillExchangeComboBox();
            
            // Assigning user setting for Heading
            m_TxtBoxHeading.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            if (!m_bIsHeaderVisible)
            {
                m_PanelHeader.Visible = false;
            }

            // Setting scrollbar
            SetScrollBars(base.ScrollBars);
        }

        /// <summary>
        /// Adds NSE and then BSE, each only when the user holds access privilege for that segment;
        /// when both are allowed, index 0 is NSE. It returns -1 when neither is allowed or on an
        /// exception, and 0 otherwise. nSegmentId records whether the preferred exchange was among
        /// the added items.
        /// </summary>
        short FillExchangeComboBox()
        {
            try
            {
                short nSegmentId = -1;
                String strSegment = "";

                //nse segment check
                if (CUIFunctions.IsUserPrivilegesAllowed((short)CUICommonFunctions.UserMenu.UserMenuNSECM, (int)CUICommonFunctions.OperationPrivilege.OperationPrivilegeAccess) == 1)
                {
                    strSegment = TickerPlant_Common.CCommonFunctions.GetStringForSegment((short)Constants.NSECM);
                    this.m_TPExchangeComboBox.Items.Add(strSegment);

                    // CompareTo returns 0 only on an exact, culture-sensitive match with
                    // m_strPreferredExchange.
                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nSegmentId = (short)Constants.NSECM;
                    }
                }

                //bse segment check
                if (CUIFunctions.IsUserPrivilegesAllowed((short)CUICommonFunctions.UserMenu.UserMenuBSE, (int)CUICommonFunctions.OperationPrivilege.OperationPrivilegeAccess) == 1)
                {
                    strSegment = TickerPlant_Common.CCommonFunctions.GetStringForSegment((short)Constants.BSECM);
                    this.m_TPExchangeComboBox.Items.Add(strSegment);

                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nSegmentId = (short)Constants.BSECM;
                    }
                }

                // With an empty list nothing can be selected, so no request is ever triggered.
                if (this.m_TPExchangeComboBox.Items.Count<= 0)
                {
                    return -1;
                }

                // Order of precedence: the base ExchangeName if it is in the list, otherwise the
                // first item. With no ExchangeName, the preferred exchange is used when it
                // matched, and index 0 otherwise. For example, with ExchangeName "BSE" and only
                // NSE allowed, index 0 (NSE) is selected.
                if (base.ExchangeName != "" && base.ExchangeName != null)
                {
                    if (this.m_TPExchangeComboBox.Items.Contains(base.ExchangeName))
                    {
                        this.m_TPExchangeComboBox.Text = base.ExchangeName;
                    }
                    else
                    {
                        m_TPExchangeComboBox.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (nSegmentId == (-1))
                    {
                        m_TPExchangeComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        if (0 == m_strPreferredExchange.CompareTo(""))
                        {
                            m_TPExchangeComboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            m_TPExchangeComboBox.Text = m_strPreferredExchange;
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "FillExchangeComboBox()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Sets operation code 1 and raises the fill flag, then sends the request. Exchange names
        /// other than BSE and NSE leave the operation code as it was. Returns -1 only when an
        /// exception was logged.
        /// </summary>
        short FillViewHistoryComboBox(string f_strExchangename)
        {
            try
            {
                if (f_strExchangename == "BSE")
                {
                    m_nOperationCode = 1;
                }

                else if (f_strExchangename == "NSE")
                {
                    m_nOperationCode = 1;
                }

                m_bIsFillViewHistCombo = true;

                FormAndProcessRequest();

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillViewHistoryComboBox()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Process Request

        /// <summary>
        /// Builds a new request from the exchange text and the current operation code and hands it
        /// to ProcessWebRequest. It is the single path every fetch takes: exchange change, history
        /// change, column re-selection, refresh tick and the second step of CallBackOnMainThread.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string strFilterCoriteria = "";
                string strExchangeName = this.m_TPExchangeComboBox.Text;
               
               
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                //find intermarket, segmentid
                Int16 nmsgcode;
                Int32 segid;
                Int32 insttype;
                // Only "BSE" and "NSE" set the message code, segment and instrument type. Any
                // other text leaves those fields at the default values of the new request.
                if (strExchangeName == "BSE")
                {
                    segid = Constants.BSECM;
                    insttype = Constants.BSEEQTYCASH;
                    nmsgcode = Convert.ToInt16(WebServiceConstant.MsgCode.WebGetBulkDeal);
                    
                    
                    m_stRequestStructure.l_nMsgCode = nmsgcode;
                    m_stRequestStructure.l_nSegmentId = segid;
                    m_stRequestStructure.l_nInstrumentType = insttype;
                }
                else if (strExchangeName == "NSE")
                {
                    segid = Constants.NSECM;
                    insttype = Constants.NSEEQ;
                    nmsgcode = Convert.ToInt16(WebServiceConstant.MsgCode.WebGetBulkDeal);
                 
                    

                    m_stRequestStructure.l_nMsgCode = nmsgcode;
                    m_stRequestStructure.l_nSegmentId = segid;
                    m_stRequestStructure.l_nInstrumentType = insttype;
                }

               
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                // A -1 from FillFilterCriteria stops here before anything is sent.
                if (-1 == FillFilterCriteria(ref strFilterCoriteria))
                {
                    return;
                }
                // The filter travels as ASCII bytes, so characters outside ASCII become '?'.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCoriteria);
                
                // The base reaches the request through m_stRequestStructure in
                // ProcessFunctionAsync, not through these arguments.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }

        }

        /// <summary>
        /// Writes the filter for m_nOperationCode into f_strFilter. Code 1 gives "&lt;Operation
        /// id&gt;=1". Code 2 gives "&lt;Operation id&gt;=2", then the column separator, then
        /// "&lt;Operation id&gt;=&lt;date&gt;", where the date is column 0 of the selected history
        /// row. Any other code gives "". On an exception the caller's string is left as it was and
        /// 0 is still returned.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string FilterCriteria = "";

                // Worked example: if the Operation field id were 5, code 1 would give "5=1".
                if (m_nOperationCode == 1)
                {
                    // for combobox filling(first time)
                    FilterCriteria = Convert.ToString((int)CUIConstants.FilterCriteriaFieldsIdWeb.Operation) + "=" + m_nOperationCode ;
                }


                else if (m_nOperationCode == 2)
                {
                    // for combobox filling(Later)
                    string strDate = Convert.ToString(((DataRowView)(m_ComboBoxViewHistory.SelectedItem)).Row.ItemArray[0]);

                    // The date comes from the combo's bound row, so it assumes the combo is bound
                    // to a DataTable, as CallBackOnMainThread arranges. With nothing selected the
                    // cast throws and the catch logs it.
                    FilterCriteria = Convert.ToString((int)CUIConstants.FilterCriteriaFieldsIdWeb.Operation) + "=" + m_nOperationCode + Convert.ToString(CUIConstants.Delimeter.COLUMN_SEPERATOR) +
                                    Convert.ToString((int)CUIConstants.FilterCriteriaFieldsIdWeb.Operation) + "=" + strDate;

                }

                f_strFilter = FilterCriteria;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
            return 0;
        }

        /// <summary>
        /// Only starts the base's async process. Which request is sent depends on the
        /// m_stRequestStructure field at that moment.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                base.StartAsyncProcess();

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }

        }

        #endregion

        /// <summary>
        /// A new history date switches to operation code 2. The request is sent only outside a
        /// history fill, because during a fill CallBackOnMainThread sends it itself after selecting
        /// index 0.
        /// </summary>
        private void m_ComboBoxViewHistory_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                m_nOperationCode = 2;
                // The cast is kept ahead of the request so that a selected item that is not a
                // DataRowView throws here, gets logged, and sends nothing.
                String strDate = Convert.ToString(((DataRowView)(m_ComboBoxViewHistory.SelectedItem)).Row.ItemArray[0]);

                if (!m_bIsFillViewHistCombo)
                {
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboViewHistory_SelectedIndexChanged()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }

        }

        /// <summary>
        /// Showing the title restores the control box and the caption from Tag. Hiding it blanks
        /// the caption and removes the control box. m_bIsTitileVisible records the choice for
        /// m_TPExchangeComboBox_SelectedIndexChanged and Load.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    base.ControlBox = true;
                    string exchange = this.m_TPExchangeComboBox.Text;
                    this.Text = Convert.ToString(this.Tag);
                    m_bIsTitileVisible = true;

                }

                else
                {
                    this.Text = "";
                    base.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Before floating, the docked size and location are saved and the form is detached from
        /// its MDI parent. Docking again restores only the saved location. FloatChildWindow does
        /// the rest of the work in both directions.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemFloat.Checked)
                {
                    m_objDockSize = base.Size;
                    m_objDockLocation = base.Location;

                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    base.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                  
                }

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }

        }

        /// <summary>
        /// Shows or hides the heading text box and keeps m_bIsLabelVisible in step.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemLabel.Checked == true)
                {
                    m_bIsLabelVisible = true;
                    this.m_TxtBoxHeading.Visible = true;

                }
                else
                {
                    m_bIsLabelVisible = false;
                    this.m_TxtBoxHeading.Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeading_CheckedChanged()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
 
        /// <summary>
        /// Assigning Checked to the value it already has raises no further CheckedChanged, so the
        /// assignments here do not recurse.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemHeader.Checked)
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
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
     
        /// <summary>
        /// Rebuilds the grid columns from the profile, one per selected column, for the first
        /// m_nNoOfSelectedColumns entries of m_objColumnAttr. The array needs at least that many
        /// entries. Each column's Name and DataPropertyName both come from m_btName, so it binds to
        /// the result column of that name, and m_btDisplayName becomes the header text.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_dgvGridView.Columns.Clear();
                this.m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                                              System.Text.Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    // Setting Width here raises ColumnWidthChanged, which writes the same width
                    // back into the profile entry at this column's display index.
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;

                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                                              
                    // Columns[i] is the column just added, because the collection was cleared
                    // before the loop.
                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "UpdateColumnProfileInGridView()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        #region Visual Setting

        /// <summary>
        /// Applies a settings structure at load time. Even rows and the empty grid area share the
        /// even colour, and odd rows take the odd colour. Heading colours fall back to the
        /// CUIConstants defaults when they are Color.Empty. Header colours change only when they
        /// are set.
        /// </summary>
        void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor; ;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // Only the grid Font changes here; DefaultCellStyle and the column header fonts
                // keep whatever they already had.
                Font m_objFontResult = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);    
                m_dgvGridView.Font = m_objFontResult;
               
                
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                }              
                else
                {
                    m_TxtBoxHeading.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxHeading.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // With a missing font name or a size of 0, the heading falls back to Tahoma 12
                // with style 1 (Bold).
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font m_objFontHead = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxHeading.Font = m_objFontHead;
                   
                }

                else
                {
                    Font m_objFontHead = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxHeading.Font = m_objFontHead;
                    
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "SetVisualSetting()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Takes a snapshot of the current grid and heading look for the visual-settings dialog.
        /// The font size is read from DefaultCellStyle, which the zoom buttons change, while the
        /// font name and style come from the grid Font. After an exception the partly filled
        /// structure is still returned.
        /// </summary>
        CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure stVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                stVisualSettingStructure.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                stVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                stVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                stVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                stVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                stVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                stVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                stVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                stVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                stVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
               
                stVisualSettingStructure.m_stLblBackColor = m_TxtBoxHeading.BackColor;
                stVisualSettingStructure.m_stLblForeColor = m_TxtBoxHeading.ForeColor;
                stVisualSettingStructure.m_strLblFontName = m_TxtBoxHeading.Font.Name;
                stVisualSettingStructure.m_nLblFontSize = m_TxtBoxHeading.Font.Size;
                stVisualSettingStructure.m_nLblFontStyle = m_TxtBoxHeading.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "FillSettingStructure()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
            return stVisualSettingStructure;

        }

        /// <summary>
        /// Opens a modal settings dialog seeded with the current look. The dialog applies its
        /// result through m_objVisualSettings_SetNewVisualSettings.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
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
                }

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Applies the dialog's settings to the rows, the grid, the header and the heading. Unlike
        /// SetVisualSetting, it also sets the DefaultCellStyle and header fonts, and it applies
        /// header and heading colours even when they are empty. The result becomes the workspace
        /// copy; the dialog is then closed, and the settings are written to XML only when f_bSave
        /// is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {

            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor; ;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                System.Drawing.Font m_objFontResult = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = m_objFontResult;
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            
                // The workspace copy is what LostFocus uses to restore the heading colours and
                // what the zoom buttons update.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
        #endregion
        
        /// <summary>
        /// Refreshes the form, then previews the grid with Tag as the title. When a history date is
        /// shown, an extra line "&lt;Tag&gt; &lt;date&gt;" is added.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreView_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Refresh();
                string strAdditionalInfo = "";
                string exchange = this.m_TPExchangeComboBox.Text;
                

                if (this.m_ComboBoxViewHistory.Text != "")
                {
                    strAdditionalInfo = Convert.ToString(this.Tag) + " " + Convert.ToString(this.m_ComboBoxViewHistory.Text) + "\n";
                }

                base.SetPrinterParameters(this.m_dgvGridView, Convert.ToString(this.Tag), strAdditionalInfo);
                base.PrintPreview();
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Prints the grid like the preview, but the extra line reads "&lt;Tag&gt; &gt;&gt;
        /// &lt;date&gt;".
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            try
            {

                string strAdditionalInfo = "";
                if (this.m_ComboBoxViewHistory.Text != "")
                {
                    strAdditionalInfo = Convert.ToString(this.Tag) + " >> " + Convert.ToString(this.m_ComboBoxViewHistory.Text) + "\n";
                }

                base.SetPrinterParameters(this.m_dgvGridView, Convert.ToString(this.Tag), strAdditionalInfo);
                base.Print();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemPrint_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
        
        /// <summary>
        /// The form has KeyPreview set, so these keys reach it even when a child control has focus.
        /// Esc closes the form, Ctrl with numpad plus or the plus/equals key zooms in, and Ctrl
        /// with numpad minus or the minus key zooms out. Because &amp;&amp; binds tighter than ||,
        /// each pair is tested as Ctrl-and-key.
        /// </summary>
        private void CFrmBulkDeals_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
              
                if ((e.Control) && (e.KeyCode == Keys.Add) || (e.Control) && (e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }

                else if ((e.Control) && (e.KeyCode == Keys.Subtract) || (e.Control) && (e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "CFrmBulkDeals_KeyDown()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
   
        /// <summary>
        /// Puts back the heading colours from the workspace settings after the editing colours set
        /// in MouseDown. If no workspace settings exist, the exception is logged.
        /// </summary>
        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxHeading.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_TxtBoxHeading_LostFocus()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }


        /// <summary>
        /// A click on the placeholder text selects all of it so typing replaces it, and the box
        /// switches to menu colours while being edited. The text box forces upper case, so
        /// comparing with the upper-cased placeholder is exact.
        /// </summary>
        private void m_TxtBoxHeading_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {

                if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxHeading.SelectAll();


                this.m_TxtBoxHeading.BackColor = SystemColors.Menu;
                this.m_TxtBoxHeading.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_TxtBoxHeading_MouseDown()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
    
        /// <summary>
        /// Keeps m_strLabel in step with the heading so SetAttributes can restore it later.
        /// </summary>
        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxHeading.Text;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_TxtBoxHeading_TextChanged()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }


        }
    
        /// <summary>
        /// Enter moves focus to m_PanelBody, which ends editing and brings LostFocus. Any other key
        /// clears the placeholder first; KeyDown runs before the character is inserted, so the
        /// key's character becomes the first one in the box.
        /// </summary>
        private void m_TxtBoxHeading_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {


                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }

                if (m_TxtBoxHeading.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxHeading.Text = "";


            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_TxtBoxHeading_KeyDown()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
   
        private void m_ToolStripMenuItemScrollBarsNone_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None); 
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
    
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal); 
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
   
        private void m_ToolStripMenuItemScrollBarsVertical_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
      
        private void m_ToolStripMenuItemScrollBarsBoth_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both); 
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Applies one scrollbar mode to the grid, keeps it in base.ScrollBars, and leaves exactly
        /// one submenu item checked. Every item is unchecked first, because CheckOnClick has
        /// already toggled the clicked one.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }
                base.ScrollBars = f_objScrollBar;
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
                CErrorLog.WriteLog("CFrmBulkDeals", "SetScrollBars()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
    
        /// <summary>
        /// Exports the grid through the base with a fixed title. When a history date is shown, the
        /// extra text joins the parts without spaces; for example, exchange NSE with date D gives
        /// "Corp Info. &gt;&gt;NSEBulk Deals&gt;&gt;D".
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, System.EventArgs e)
        {
            try
            {
                String strAdditionalInfo = "";
                String exchange = this.m_TPExchangeComboBox.Text;
               
                if (this.m_ComboBoxViewHistory.Text != "")
                {
                    strAdditionalInfo = "Corp Info. >>" + exchange + "Bulk Deals>>" + m_ComboBoxViewHistory.Text;
                }

                base.OpenExcelForCsvvString(this.m_dgvGridView, this, "Corp Info. >> Bulk Deals", strAdditionalInfo, "");
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemExportExcel_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Snapshots the grid's current profile and the default profile for this form name, then
        /// shows the field chooser modally and disposes of it once it closes. Choices come back
        /// through m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;

                CUIColumnInfo objDefaultSelectedData = new CUIColumnInfo();
                base.ReturnDefaultProfile(ref objDefaultSelectedData,this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultSelectedData, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_MenuItemSelectFields_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
      
        /// <summary>
        /// The grid is unbound before its columns are rebuilt. The data is fetched again and
        /// rebound only if an earlier reply produced a table; before any data exists, only the
        /// columns change.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;

                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                             
                if (m_objDataSet.Tables.Count > 0)
                {
                    FormAndProcessRequest();
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Saves the grid's current column order and widths as this form's UI settings, then
        /// confirms with a message box.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;

                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemSaveColumnProfile_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Attaches the Tick handler and sets the interval. Each call adds one more subscription,
        /// so calling it twice would send two requests per tick.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // 90000 ms is 90 seconds between ticks while the timer runs.
                m_objRefreshTimer.Interval = Convert.ToInt32(90000L);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "StartRefreshTimer()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }

        }

        /// <summary>
        /// Each tick sends a request built from the current exchange and operation code.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                FormAndProcessRequest();
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_objRefreshTimer_Tick()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }

        }

        /// <summary>
        /// Stops the refresh timer so no tick sends a request after the form has closed.
        /// </summary>
        public void CFrmBulkDeals_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "CFrmBulkDeals_FormClosed()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Records a resized column's width in the profile entry at its display index. With no try
        /// block, a profile array shorter than the grid's columns makes this throw.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth =e.Column.Width;
        }

        /// <summary>
        /// Clicking the header panel brings this window to the front among its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBulkDeals", "m_PanelHeader_MouseUp()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }

        }

        /// <summary>
        /// Export is disabled without the export privilege, when the grid is empty, or when
        /// CUIFunctions.ExportToExcel is off. The window size is also recorded each time the menu
        /// opens.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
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

            m_objWindowTitleSize = this.Size;
        }
      
        /// <summary>
        /// A new exchange updates Tag and the caption to "&lt;exchange&gt; Bulk Deals", but only
        /// while the title is visible. The history is then refetched, which starts the two-step
        /// load again.
        /// </summary>
        private void m_TPExchangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strExchange = this.m_TPExchangeComboBox.Text;
                if (m_bIsTitileVisible)
                {
                    this.Tag = strExchange + " Bulk Deals";
                    this.Text = Convert.ToString(this.Tag);

                }

                FillViewHistoryComboBox(strExchange);
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Pressing Enter in the history combo refetches the date list for the current exchange,
        /// again with operation code 1.
        /// </summary>
        private void m_ComboBoxViewHistory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
               string exchange= this.m_TPExchangeComboBox.Text;
                FillViewHistoryComboBox(exchange);
            }
        }

        /// <summary>
        /// Rounds the cell font size to a whole number and adds 2 points, refusing when it is
        /// already above 20, so the largest size reached is 22. For example, the designer's 8.25
        /// rounds to 8 and becomes 10. The new size also goes into the workspace settings, so a
        /// later FillSettingStructure or save keeps it.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont > 20)
                {
                    return;
                }
                m_nCurrentFont += 2;
                this.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);

                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        /// <summary>
        /// The mirror of zoom in: subtracts 2 points, refusing below 10, so the smallest size
        /// reached is 8. For example, 10 becomes 8, and a further click is refused.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont < 10)
                {
                    return;
                }
                m_nCurrentFont -= 2;
                this.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
    
        /// <summary>
        /// Hands this window to the base's copy-object event.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
 
        /// <summary>
        /// Hands this window to the base's cut-object event.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
  
        /// <summary>
        /// Takes a fresh snapshot of the profile after a column is moved, so display indexes used
        /// by ColumnWidthChanged match the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBulkDeals", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }
    
        private void m_ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
 
        private void m_ToolStripMenuItemMinimize_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
     
        private void m_ToolStripMenuItemMaximize_Click(object sender, System.EventArgs e)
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
                this.Size = this.m_objRestoreSize;
                this.Location = this.m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// The first Restore after a workspace load returns the window to its default size and
        /// location and clears the flag. Later, a maximized window returns to its saved restore
        /// size and location.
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
                    base.Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                this.Size = this.m_objRestoreSize;
                this.Location = this.m_objLocation;
                m_bMaximize = false;
            }
        }
      
        /// <summary>
        /// Runs the base fetch for m_stRequestStructure while holding the lock on m_objDataSet, so
        /// CallBackOnMainThread cannot read a table that is half filled.
        /// </summary>
        public override void  ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure,ref m_objDataSet);
            }
        }
        /// <summary>
        /// Binds the reply while holding the same lock. In history mode it fills the date combo and
        /// sends the grid request; otherwise it binds the deals, sorted by symbol, to the grid.
        /// m_PanelFront is hidden after either branch.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_bIsFillViewHistCombo)
                    {
                        // The date combo shows and returns dtDateTime, and column 0 of its rows is
                        // what FillFilterCriteria reads.
                        m_ComboBoxViewHistory.DataSource = m_objDataSet.Tables[0];
                        m_ComboBoxViewHistory.DisplayMember = "dtDateTime";
                        m_ComboBoxViewHistory.ValueMember = "dtDateTime";
                        // Selecting index 0 raises SelectedIndexChanged, which sets operation code
                        // 2. Because the fill flag is still set, that handler sends nothing, and
                        // the call below sends the request for the first date instead. An empty
                        // table makes this throw, and the exception is logged.
                        m_ComboBoxViewHistory.SelectedIndex = 0;
                        FormAndProcessRequest();
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            }
                        }
                        m_stFilterCriteria.m_strSegmentName = m_TPExchangeComboBox.Text;
                        // The flag is cleared before this callback returns, so the reply to the
                        // request just sent is handled by the grid branch.
                        m_bIsFillViewHistCombo = false;
                    }
                    else
                    {

                        // Unbinding first makes the grid pick up a changed column set from the new
                        // table.
                        m_dgvGridView.DataSource = null;
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                // Adds an empty sPurposeTmp column once; later replies that
                                // already have it are left alone.
                                if (!m_objDataSet.Tables[0].Columns.Contains("sPurposeTmp"))
                                {
                                    m_objDataSet.Tables[0].Columns.Add("sPurposeTmp");
                                }
                                m_objDataView = m_objDataSet.Tables[0].DefaultView;
                                long nTSMain = 0;
                                // The first row is read only when the result table has rows, so
                                // an empty result still binds the grid and hides m_PanelFront.
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                String strDtime = m_objDataSet.Tables[0].Rows[0]["dtDateTime"].ToString();
                                DateTime dtmGivenDate = Convert.ToDateTime(strDtime);
                                DateTime dtmDesiredDate = new DateTime(1980, 1, 1);

                                // Ticks count 100-nanosecond units, so dividing by 10,000,000
                                // gives whole seconds since the base date; a row one day after it
                                // gives 86400. Convert.ToInt32 throws once the count passes
                                // Int32.MaxValue, and the catch logs that.
                                nTSMain = Convert.ToInt32((dtmGivenDate.Ticks - dtmDesiredDate.Ticks) / 10000000);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                {
                                    m_objDataView.Sort = "[sSymbol] ASC";
                                }
                                m_dgvGridView.DataSource = m_objDataView;

                                // With rows present, the grid is unbound and bound again to a
                                // freshly sorted default view.
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    m_objDataView = m_objDataSet.Tables[0].DefaultView;
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                    {
                                        m_objDataView.Sort = "[sSymbol] ASC";
                                    }
                                    m_dgvGridView.DataSource = null;
                                    m_dgvGridView.DataSource = m_objDataView;
                                }
                            }
                        }
                    }
                }

                // Runs after either branch, and also when the reply had no tables.
                m_PanelFront.Visible = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)Constants.VERBOSE_LEVEL_FATAL_ERROR);
            }
        }

        #region Windows Form Designer generated code
        private ContextMenuStrip m_ContextMenuStrip;
        private Panel m_PanelHeader;
        private Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private System.Windows.Forms.TextBox m_TxtBoxHeading;
        private DataGridView m_dgvGridView;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarsNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarsVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarsBoth;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private Label m_LabelViewHistory;
        /// <summary>
        /// Bound at runtime to the history-date table; its selection drives operation code 2.
        /// </summary>
        private ComboBox m_ComboBoxViewHistory;
        /// <summary>
        /// Filled at runtime with the exchanges the user may access; its selection starts every
        /// history fetch.
        /// </summary>
        private ComboBox m_TPExchangeComboBox;
        private Label m_LabelExchange;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
         private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components, then defers to the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every handler used above. Only the grid, the
        /// header panel and the heading box are added to the form. Docked controls added later are
        /// laid out first, so the heading sits at the top, the header panel below it, and the grid
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmBulkDeals));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_TPExchangeComboBox = new System.Windows.Forms.ComboBox();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_ComboBoxViewHistory = new System.Windows.Forms.ComboBox();
            this.m_LabelViewHistory = new System.Windows.Forms.Label();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_TxtBoxHeading = new System.Windows.Forms.TextBox();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreView,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreView
            // 
            this.m_ToolStripMenuItemPrintPreView.Name = "m_ToolStripMenuItemPrintPreView";
            this.m_ToolStripMenuItemPrintPreView.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreView.Text = "Print PreView";
            this.m_ToolStripMenuItemPrintPreView.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreView_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarsNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarsVertical,
            this.m_ToolStripMenuItemScrollBarsBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarsNone
            // 
            this.m_ToolStripMenuItemScrollBarsNone.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarsNone.Name = "m_ToolStripMenuItemScrollBarsNone";
            this.m_ToolStripMenuItemScrollBarsNone.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemScrollBarsNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarsNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarsNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarsVertical
            // 
            this.m_ToolStripMenuItemScrollBarsVertical.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarsVertical.Name = "m_ToolStripMenuItemScrollBarsVertical";
            this.m_ToolStripMenuItemScrollBarsVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarsVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarsVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarsBoth
            // 
            this.m_ToolStripMenuItemScrollBarsBoth.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarsBoth.Name = "m_ToolStripMenuItemScrollBarsBoth";
            this.m_ToolStripMenuItemScrollBarsBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarsBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarsBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemClose,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_TPExchangeComboBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxViewHistory);
            this.m_PanelHeader.Controls.Add(this.m_LabelViewHistory);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(770, 29);
            this.m_PanelHeader.TabIndex = 18;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(40, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(33, 22);
            this.m_btnZoomOut.TabIndex = 9;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(7, 3);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(33, 22);
            this.m_btnZoomIn.TabIndex = 8;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_TPExchangeComboBox
            // 
            this.m_TPExchangeComboBox.FormattingEnabled = true;
            this.m_TPExchangeComboBox.Location = new System.Drawing.Point(353, 5);
            this.m_TPExchangeComboBox.Name = "m_TPExchangeComboBox";
            this.m_TPExchangeComboBox.Size = new System.Drawing.Size(121, 21);
            this.m_TPExchangeComboBox.TabIndex = 3;
            this.m_TPExchangeComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPExchangeComboBox_SelectedIndexChanged);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(286, 8);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(61, 13);
            this.m_LabelExchange.TabIndex = 2;
            this.m_LabelExchange.Text = "Exchange :";
            // 
            // m_ComboBoxViewHistory
            // 
            this.m_ComboBoxViewHistory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboBoxViewHistory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxViewHistory.FormattingEnabled = true;
            this.m_ComboBoxViewHistory.Location = new System.Drawing.Point(157, 5);
            this.m_ComboBoxViewHistory.Name = "m_ComboBoxViewHistory";
            this.m_ComboBoxViewHistory.Size = new System.Drawing.Size(123, 21);
            this.m_ComboBoxViewHistory.TabIndex = 1;
            this.m_ComboBoxViewHistory.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxViewHistory_SelectedIndexChanged);
            this.m_ComboBoxViewHistory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxViewHistory_KeyPress);
            // 
            // m_LabelViewHistory
            // 
            this.m_LabelViewHistory.AutoSize = true;
            this.m_LabelViewHistory.Location = new System.Drawing.Point(78, 8);
            this.m_LabelViewHistory.Name = "m_LabelViewHistory";
            this.m_LabelViewHistory.Size = new System.Drawing.Size(73, 13);
            this.m_LabelViewHistory.TabIndex = 0;
            this.m_LabelViewHistory.Text = "View History :";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(892, 27);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(892, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(892, 212);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_TxtBoxHeading
            // 
            this.m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxHeading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxHeading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxHeading.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxHeading.MaxLength = 30;
            this.m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            this.m_TxtBoxHeading.Size = new System.Drawing.Size(770, 27);
            this.m_TxtBoxHeading.TabIndex = 22;
            this.m_TxtBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxHeading.LostFocus += new System.EventHandler(this.m_TxtBoxHeading_LostFocus);
            this.m_TxtBoxHeading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxHeading_MouseDown);
            this.m_TxtBoxHeading.TextChanged += new System.EventHandler(this.m_TxtBoxHeading_TextChanged);
            this.m_TxtBoxHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxHeading_KeyDown);
            // 
            // m_dgvGridView
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 56);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.RowTemplate.Height = 23;
            this.m_dgvGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.Size = new System.Drawing.Size(770, 233);
            this.m_dgvGridView.TabIndex = 23;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // CFrmBulkDeals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(770, 289);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_TxtBoxHeading);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmBulkDeals";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " BulkDeals";
             this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmBulkDeals_FormClosed);
            this.Load += new System.EventHandler(this.CFrmBulkDeals_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBulkDeals_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
