/*
 * Sets up a bond calculator window and the grid data behind it. The constructor sizes the form,
 * reads segment, instrument type and symbol from a pipe-separated key, and builds a typed
 * DataTable that becomes the grid's columns. On Load, Excel automation starts if Excel is
 * available. A normal open then runs SetAttributes, which loads column and visual settings, binds
 * the table, hides the key columns and sends the first request. BondCalcArrayList turns each grid
 * row back into a key string, putting live price or yield into "SB" rows. The menu handlers toggle
 * float, title and header, and keep the flags that SetAttributes reads back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Runtime.CompilerServices;
using TickerPlant_Common;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region " Private Members  "

        /// <summary>
        /// Every catch block in this file passes this value as the source name to
        /// CErrorLog.WriteLog. It matches the string returned by GetWindowName.
        /// </summary>
        public string m_strFormName = "CFrmBondCalculator";
        private string m_strLastUpdateTime = "";
        private int m_nRowNumber = -1;
        private int m_nRowNumberDeleteToolStrip = -1;
        /// <summary>
        /// The constructor fills this with a BondSensitivityAnalysis.xml path under the application
        /// folder inside the startup path.
        /// </summary>
        private string m_strBondSensitivityAnalysisFilePath = "";
        public ArrayList m_objKeyArray = new ArrayList();
        public DataTable m_dtTable = new DataTable();
        public DataSet m_objDataSet = new DataSet();
        private System.Text.StringBuilder m_strHolidayList = new System.Text.StringBuilder();
        private string m_strCheckColumnIndex = "";
        private ArrayList m_ArrKeys = new ArrayList();
        /// <summary>
        /// These three tables are keyed by a row's "Key" column value and read by
        /// BondCalcArrayList. The LTPorLTY table holds a flag: "P" takes the value from the LTP
        /// table and "Y" from the LTY table.
        /// </summary>
        private Hashtable m_objLTPHashTable = new Hashtable();
        private Hashtable m_objLTYHashTable = new Hashtable();
        private Hashtable m_objLTPorLTYStringHashTable = new Hashtable();
        private Hashtable m_objScripCountHashTable = new Hashtable();
        private Hashtable m_objNSEWDMPriceMultiplierHashTable = new Hashtable();
        private ArrayList m_objArrayListKeyCheck = new ArrayList();
        private Hashtable m_objDayConventionHashTable = new Hashtable();
        private ArrayList m_objArrayListWorkspaceKey = new ArrayList();
        private string m_strPortFolioFolderPath = "";
        private string m_strBondPortFolioFolderPath = "";
        /// <summary>
        /// The event starts unsignaled, so a WaitOne on it blocks until some code calls Set. After
        /// one waiter is released it resets itself.
        /// </summary>
        private AutoResetEvent m_objAREvent = new AutoResetEvent(false);
        private string m_strProfileName = "";

        /// <summary>
        /// The getter and setter are not symmetric. The getter builds a new list from
        /// m_objDataTable on every read. The setter stores into m_objArrayListWorkspaceKey, so
        /// reading the property back does not return the list that was assigned.
        /// </summary>
        public ArrayList BondCalcArrayList
        {
            get
            {
                // Condense the array and send it

                ArrayList objArrayList = new ArrayList();

                for (int i = 0; i < m_objDataTable.Rows.Count; i++)
                {
                    // KeyForIndex holds pipe-separated fields, and field 0 is the segment. Key is
                    // the row identifier that the live price and yield tables use as their key.
                    string strKeyForIndex = Convert.ToString(m_objDataTable.Rows[i]["KeyForIndex"]);
                    string strKey = Convert.ToString(m_objDataTable.Rows[i]["Key"]);

                    string[] strArrCol = strKeyForIndex.Split('|');
                    string strSegment = "";

                    string strLTPorLTY = "";
                    double dLTP = 0.0;
                    double dLTY = 0.0;

                    // Split always returns at least one element. An empty KeyForIndex gives [""],
                    // so the segment is empty and the row passes through with no live values.
                    if (strArrCol.Length > 0)
                    {
                        strSegment = strArrCol[0];
                    }

                    // Only "SB" rows receive live values. Their KeyForIndex must have at least 19
                    // fields. Writing to index 18 otherwise throws IndexOutOfRangeException, and
                    // this getter has no catch.
                    if (strSegment == "SB")
                    {
                        if (m_objLTPorLTYStringHashTable.ContainsKey(strKey) == true)
                        {
                            strLTPorLTY = Convert.ToString(m_objLTPorLTYStringHashTable[strKey]);
                            // The flag is written into field 18 even when it is neither "P" nor
                            // "Y". In that case field 3 keeps its stored value.
                            strArrCol[18] = strLTPorLTY;

                            if (strLTPorLTY == "P")
                            {
                                if (m_objLTPHashTable.ContainsKey(strKey) == true)
                                {
                                    dLTP = Convert.ToDouble(m_objLTPHashTable[strKey]);

                                    // Convert.ToString formats the double with the current
                                    // culture. For example, 101.25 becomes "101,25" under a
                                    // culture that uses a decimal comma.
                                    strArrCol[3] = Convert.ToString(dLTP);
                                }
                            }
                            else if (strLTPorLTY == "Y")
                            {
                                if (m_objLTYHashTable.ContainsKey(strKey) == true)
                                {
                                    dLTY = Convert.ToDouble(m_objLTYHashTable[strKey]);

                                    strArrCol[3] = Convert.ToString(dLTY);
                                }
                            }
                        }
                    }


                    // Rejoins the fields with '|'. A field only gets a separator once the joined
                    // text is non-empty, so empty leading fields are dropped. For example, "|A|B"
                    // splits to ["","A","B"] and rejoins as "A|B", not "|A|B".
                    strKeyForIndex = "";

                    for (int j = 0; j < strArrCol.Length; j++)
                    {
                        if (strKeyForIndex == "")
                        {
                            strKeyForIndex = strArrCol[j];
                        }
                        else
                        {
                            strKeyForIndex = strKeyForIndex + '|' + strArrCol[j];
                        }
                    }

                    // Each entry has the form rebuiltIndexKey +
                    // TERMINAL_BOND_KEYS_SEPARATOR_CONSTANTS + Key. Splitting on that separator
                    // gives both parts back.
                    string strValue = strKeyForIndex + TERMINAL_BOND_KEYS_SEPARATOR_CONSTANTS + strKey;

                    objArrayList.Add(strValue);
                }
                return objArrayList;
            }
            set
            {
                m_objArrayListWorkspaceKey = value;
            }
        }

        /// <summary>
        /// This pattern repeats for every event below. Synchronized on an instance accessor locks
        /// the form instance, so concurrent add and remove calls cannot lose a handler. Removing
        /// the last handler sets the backing delegate to null, so code that raises the event must
        /// check for null first.
        /// </summary>
        public event GetEventIsBondScheduleKeyExist GetEventIsBondScheduleKeyExistEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delGetEventIsBondScheduleKeyExist = (GetEventIsBondScheduleKeyExist)Delegate.Combine(m_delGetEventIsBondScheduleKeyExist, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delGetEventIsBondScheduleKeyExist = (GetEventIsBondScheduleKeyExist)Delegate.Remove(m_delGetEventIsBondScheduleKeyExist, value);
            }
        }

        public event GetBondSearchWindow m_eventGetBondSearchWindow
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delGetBondSearchWindow = (GetBondSearchWindow)Delegate.Combine(m_delGetBondSearchWindow, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delGetBondSearchWindow = (GetBondSearchWindow)Delegate.Remove(m_delGetBondSearchWindow, value);
            }
        }

        public event GetEventBondScheduleInfo GetEventBondScheduleInfoEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delGetEventBondScheduleInfo = (GetEventBondScheduleInfo)Delegate.Combine(m_delGetEventBondScheduleInfo, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delGetEventBondScheduleInfo = (GetEventBondScheduleInfo)Delegate.Remove(m_delGetEventBondScheduleInfo, value);
            }
        }

        public event EventScheduleDateInfoformShow EventScheduleDateInfoformShowEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delEventScheduleDateInfoformShow = (EventScheduleDateInfoformShow)Delegate.Combine(m_delEventScheduleDateInfoformShow, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delEventScheduleDateInfoformShow = (EventScheduleDateInfoformShow)Delegate.Remove(m_delEventScheduleDateInfoformShow, value);
            }
        }
        public event GetEventBCastRequest GetEventBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delGetEventBCastRequest = (GetEventBCastRequest)Delegate.Combine(m_delGetEventBCastRequest, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delGetEventBCastRequest = (GetEventBCastRequest)Delegate.Remove(m_delGetEventBCastRequest, value);
            }
        }

        public event m_objGetTimeStamp m_eventGetTimeStamp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delGetTimeStamp = (m_objGetTimeStamp)Delegate.Combine(m_delGetTimeStamp, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delGetTimeStamp = (m_objGetTimeStamp)Delegate.Remove(m_delGetTimeStamp, value);
            }
        }

        public event SendEventBCastRequest SendEventBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delSendEventBCastRequest = (SendEventBCastRequest)Delegate.Combine(m_delSendEventBCastRequest, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delSendEventBCastRequest = (SendEventBCastRequest)Delegate.Remove(m_delSendEventBCastRequest, value);
            }
        }

        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delSendEventDelBCastRequest = (SendEventDelBCastRequest)Delegate.Combine(m_delSendEventDelBCastRequest, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delSendEventDelBCastRequest = (SendEventDelBCastRequest)Delegate.Remove(m_delSendEventDelBCastRequest, value);
            }
        }

        #endregion

        #region " Constructor  "

        /// <summary>
        /// f_strKey is pipe-separated: field 0 is the segment id, field 1 the instrument type and
        /// field 3 the symbol. A blank key keeps the defaults (segment 4, instrument 4, empty
        /// symbol). A null or non-numeric key throws inside the try and is only logged.
        /// </summary>
        public CFrmBondCalculator(string f_strKey)
        {

            InitializeComponent();

            try
            {
                m_bIsSortingAllowed = false;
                // Width is fixed at 900 and height is 60% of the MDI area. For example, an MDI
                // height of 1000 gives a 900×600 window.
                this.Size = new System.Drawing.Size(900, Convert.ToInt32(CUIFunctions.MDISize.Height * 0.6));
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objDefaultSize = this.Size;
                m_objDefaultLocation = new Point(265, 56);

                // m_objSavedWindowSize holds the size that the title toggle puts back after hiding or showing the
                // title bar changes the client area.
                m_objSavedWindowSize = this.Size;

                // Both date pickers start at the current local date and time.
                m_TPDateTimePickerSettDate.Value = System.DateTime.Now;
                m_TPDateTimePickerRedeemDate.Value = System.DateTime.Now;
                m_strBondSensitivityAnalysisFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + Terminal_Application_Folder_Name + @"\BondSensitivityAnalysis.xml";

                m_objSingleTonThread = SingleTonThread.GetObjSingleTonThread();

                // Trim on a null key throws NullReferenceException. The catch below logs it, and
                // the DataTable after the try is still built.
                if ((string)f_strKey.Trim() != "")
                {
                    m_strKeyInfo = f_strKey;

                    string[] strKeys = f_strKey.Split('|');
                    m_nSegmentId = Convert.ToInt32(strKeys[0]);
                    m_nInstrumentType = Convert.ToInt32(strKeys[1]);

                    // Only segment 4 with instrument 4 or 5, and segment 26 with instrument 2, set
                    // a symbol. For example, "4|5|x|ABC" gives ABC, while "26|3|x|ABC" leaves the
                    // symbol empty. A key with fewer than four fields throws and is logged.
                    switch (m_nSegmentId)
                    {
                        case 4:
                            {
                                switch (m_nInstrumentType)
                                {
                                    case 4:
                                        {
                                            m_strSymbol = Convert.ToString(strKeys[3]);
                                        }
                                        break;
                                    case 5:
                                        {
                                            m_strSymbol = Convert.ToString(strKeys[3]);
                                        }
                                        break;
                                }
                            }
                            break;
                        case 26:
                            {
                                switch (m_nInstrumentType)
                                {
                                    case 2:
                                        {
                                            m_strSymbol = Convert.ToString(strKeys[3]);
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBondCalculator()", ex.Message, 3);
            }

            // Tool Tip Needed for Schedule Date Info Button

            ToolTip ttip = new ToolTip();
            ttip.SetToolTip(m_btnScheduleDateInfo, "Schedule Date Info");


            // The table is built outside the try, so the grid gets its schema even if key parsing
            // failed. Column order here becomes grid column order once bound. Typed DateTime,
            // Double and Int32 columns sort by value; untyped columns are strings. Key and
            // KeyForIndex come last, are hidden in SetAttributes and are read by
            // BondCalcArrayList.
            m_objDataTable = new DataTable();

            m_objDataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_BOND_DESC);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_SETT_DATE, System.Type.GetType("System.DateTime"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NPRICE, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CUR_YLD, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NYTM, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ANN_EQ_YLD, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_DURATION, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_M_DURATION, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CONVEXITY, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_RISK, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_PVPB, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_PVPB_UP, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_PVPB_DN, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ACC_DAYS, System.Type.GetType("System.Int32"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ACC_AMT, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_PRINCIPAL, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_TOT_PRINCIPAL, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NXT_CPN_PAY, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_TOT_CPN_PAY, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_REDEM_AMT, System.Type.GetType("System.Double"));
            // These columns are added by literal name instead of a constant. Any code that looks
            // them up must use exactly the same text.
            m_objDataTable.Columns.Add("Reinvest.Int.", System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_TOT_RECEV, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_INCOME, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_LC_DT, System.Type.GetType("System.DateTime"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NC_DT, System.Type.GetType("System.DateTime"));
            m_objDataTable.Columns.Add("sISIN");
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ISS_DT, System.Type.GetType("System.DateTime"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ISS_TYPE);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_FACE_VAL, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_REDEM_DT, System.Type.GetType("System.DateTime"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_REDEM_TYPE);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CPN_TYPE);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CPN_FREQ);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CPN_RATE, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_STEP_DATE, System.Type.GetType("System.DateTime"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_STEP_RATE, System.Type.GetType("System.Double"));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_DAY_CONV);
            m_objDataTable.Columns.Add("sOptionType");
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CUSTOM);
            m_objDataTable.Columns.Add("Key");
            m_objDataTable.Columns.Add("KeyForIndex");
        }
        #endregion
        #region " Public Methods  "

        /// <summary>
        /// Returns the same identifier as the static GetBondCalculatorString, so callers get one
        /// name whether or not they hold an instance.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmBondCalculator";
        }

        public Rectangle GetWindowRectangle()
        {
            // Rebuilding from the four edges gives a Rectangle equal to Bounds. Rectangle is a
            // struct, so callers get a copy.
            return Rectangle.FromLTRB(this.Bounds.Left, this.Bounds.Top, this.Bounds.Right, this.Bounds.Bottom);
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        public static string GetBondCalculatorString()
        {
            return "CFrmBondCalculator";
        }
        #endregion

        #region " Private Methods  "

        private void CFrmBondCalculator_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The title toggle restores this size, so toggling the title after load brings
                // back the load-time size, not the constructor size.
                m_objSavedWindowSize = this.Size;

                // Excel automation is started only when the Excel ProgID is registered. Without
                // Excel, m_objExcelApplication stays unset, so any code that uses it has to allow for that.
                officeType = CUIFunctions.GetExcelApplicationType();
                // When Excel is not registered, m_objExcelApplication stays unset.
                if (officeType != null)
                {
                    this.m_objExcelApplication = new Excel.ApplicationClass();
                }
                // A normal open runs SetAttributes. A workspace-restored window skips it, and only
                // a maximized one gets the default restore size and location. The flag is cleared
                // afterwards, so the workspace branch applies to this load only.
                if (CheckWorkSpaceLoad == false)
                    SetAttributes();
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }

                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBondCalculator_Load()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Step order matters. Settings are loaded before the grid is bound. DataSource is assigned
        /// before the Key columns are hidden, because the grid creates those columns only when it
        /// is bound. The first request is sent once the grid shows the table.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Keeps a delegate to ProcessCompleted in m_objDelProcessStatus.
                m_objDelProcessStatus = new DelegateProcessCompleted(ProcessCompleted);

                this.m_CheckBoxYTM.Enabled = false;


                // Tag holds the title text. The title toggle copies it into Text, so Tag must be
                // set before that toggle can run without error.
                this.Tag = "Bond Sensitivity Analysis";

                m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + Terminal_Application_Folder_Name + @"\Portfolio\Market Watch";
                m_strBondPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + Terminal_Application_Folder_Name + @"\Portfolio\Bond Sensitivity Analysis";

                // The null check keeps column info that a workspace load already supplied.
                // Settings are read only when none exist yet.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // With workspace visual settings, the stored workspace structure is applied.
                // Otherwise settings are read by form name and also saved as the workspace copy,
                // so a later workspace save has values to store.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure m_objVss3 = (CVisualSettingStructure)m_objVisualSettingWorkSpace;
                    SetVisualSetting(m_objVss3);

                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;

                    SetVisualSetting(m_objVisualSetting);
                }
                this.m_PanelHeader.Size = new System.Drawing.Size(692, 144);
                // For a workspace load, the profile panel flag is set from the inverse of
                // DownSideGap. The symbol box click handler is then called directly with null
                // sender and event args.
                if (CheckWorkSpaceLoad == true)
                {
                    m_bIsProfilePanelVisible = !DownSideGap;
                    this.m_ButtonDisplaySymbolBox_Click(null, null);
                }
                m_dgvGridView.DataSource = m_objDataTable;

                // The Contains checks prevent an exception if the grid did not generate these
                // columns.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("KeyForIndex"))
                {
                    m_dgvGridView.Columns["KeyForIndex"].Visible = false;
                }

                AddInProfileComboBox();

                // Sends the initial request with argument 0 once the grid is bound.
                FormAndProcessRequest(0);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // Setting Checked to a different value raises CheckedChanged. Restoring these
                // flags can therefore re-run the float, title and header handlers below, which
                // then apply the saved state to the form.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, 3);
            }
        }



        /// <summary>
        /// Floating saves the MDI-child location, detaches the form from its parent and records the
        /// flag. Unchecking puts back the saved location before FloatChildWindow(false) runs.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 3);
            }

        }

        /// <summary>
        /// Showing the title copies Tag into Text. If Tag is null, ToString throws and the change
        /// is only logged. Both branches end by restoring m_objSavedWindowSize, so toggling the
        /// title does not change the window's outer size.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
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
                this.Size = m_objSavedWindowSize;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 3);
            }

        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    // m_bIsHeaderVisible mirrors whether the header is visible, and SetAttributes reads it to
                    // restore the check state.
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 3);
            }

        }

        /// <summary>
        /// These defaults stay in place when the constructor receives a blank key.
        /// </summary>
        private int m_nSegmentId = 4;

        private int m_nInstrumentType = 4;

        /// <summary>
        /// m_nToken is never assigned in this file, so it keeps its default of 0 here.
        /// </summary>
        private int m_nToken;

        private string m_strKeyInfo = "";

        private string m_strActualKeyInfo = "";

        private string m_strSymbol = "";

        #endregion
        private string m_strIssueDesc = "";




        private string m_strSecurityType = "";

        private string m_strRedemptionType = "";

        private string m_strISIN = "";

        private string m_strCouponFreq = "";

        private string m_strCouponType = "";

        private string m_strDayCountConv = "";

        /// <summary>
        /// The integer constant and the "0.0000" format string are separate values. The format
        /// gives four decimal places no matter what the integer is set to.
        /// </summary>
        private int m_nRoundOffConstant = 6;

        private string m_strRoundOffConstant = "0.0000";

        private string m_strExchangeName = "";

        private string m_strOptionType = "";


    }
}
