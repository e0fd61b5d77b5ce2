/*
 * Shows book-closure rows in a read-only grid, chosen by a date from a history combo box, with
 * context-menu actions for printing, Excel export, field selection, visual settings, scroll bars,
 * zoom, show/hide and window layout. Loading calls SetAttributes, which rebuilds the grid columns
 * from the column profile, applies visual settings and then calls FillViewHistoryComboBox to ask
 * for the list of dates with operation code 1. FormAndProcessRequest builds each request into
 * m_stRequestStructure and starts the base class's async cycle. ProcessFunctionAsync fills
 * m_objDataSet off the UI thread, and CallBackOnMainThread binds the result under the same lock.
 * The flags m_bIsFillViewHistCombo, m_bIsSendRequest and m_bIsViewHistComboIdxChg decide whether a
 * reply fills the combo box or the grid. A filled combo box leads straight to the request for the
 * selected date's rows, which uses operation code 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;


namespace SelveLor
{
    public partial class CFrmBookClosure : frmUIBaseAsync
    {
        #region "Controls"

        #region "ToolStrip"
        /// <summary>
        /// Assigned as the form's ContextMenuStrip both by the designer and again in SetAttributes;
        /// its Opening handler decides whether Excel export is enabled.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        /// <summary>
        /// Editable heading docked at the top. Its text is mirrored into m_strLabel, the Label menu
        /// item controls its visibility, and the mouse and key handlers select or clear the
        /// upper-case placeholder "ENTER HEADING HERE".
        /// </summary>
        private TextBox m_TxtBoxHeading;
        #endregion

        #region "Grid and Label"
        /// <summary>
        /// Read-only grid that shows only the columns named in the column profile, because
        /// UpdateColumnProfileInGridView turns AutoGenerateColumns off. Data is bound from table 0
        /// of m_objDataSet.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dgvGridView;
        #endregion

        #region "ToolStripMenuItem"
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        #endregion
        #endregion

        #region "Variable"
        private System.Windows.Forms.Label m_LabelViewHistory;
        private System.Windows.Forms.ComboBox m_ComboBoxViewHistory;
        /// <summary>
        /// Set by FillViewHistoryComboBox and cleared by CallBackOnMainThread. While it is set, the
        /// next reply is bound to the date combo box instead of the grid.
        /// </summary>
        private bool m_bIsFillViewHistCombo = false;
        /// <summary>
        /// Marks the next reply as grid rows. The date handler sets it, and so does
        /// ProcessFunctionAsync whenever m_bIsSendRequest is true. CallBackOnMainThread clears it
        /// once the grid branch runs.
        /// </summary>
        private bool m_bIsViewHistComboIdxChg = false;
        /// <summary>
        /// Stays false while the combo box is being bound, so SelectedIndexChanged events raised by
        /// binding record the date without sending a request. It becomes true once the date list is
        /// in place.
        /// </summary>
        private bool m_bIsSendRequest = false;
        /// <summary>
        /// Source name written into most of the CErrorLog entries from this form.
        /// </summary>
        public string m_strFormName = "CFrmBookClosure";
        /// <summary>
        /// Chooses the filter that FillFilterCriteria builds: 1 asks for the list of dates, and 2
        /// asks for the rows of the selected date. ProcessFunctionAsync cleans purpose text only
        /// when the code is 2.
        /// </summary>
        public int m_nOperationCode = 0;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        /// <summary>
        /// Grid cell font size as a whole number, as last read or set by the zoom buttons.
        /// </summary>
        private int m_nCurrentFont = 0;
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

        #endregion

        #region "Constructor/ Initializer"

        /// <summary>
        /// Shared by the worker and UI halves of every request. The base call in
        /// ProcessFunctionAsync fills it, and both the combo box and the grid bind to its first
        /// table.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// A separate, fixed lock object is used because the ref call in ProcessFunctionAsync can
        /// replace the m_objDataSet reference itself.
        /// </summary>
        private readonly object m_objDataSetLock = new object();
        public string m_strSelectedDate = "";
        /// <summary>
        /// Holds the last request built by FormAndProcessRequest. ProcessFunctionAsync hands it to
        /// the base event, so it must be filled before the async cycle starts.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        private DataView m_objBookClosureDataView = new DataView();
        public event m_objGetTimeStamp m_eventGetTimeStamp;
        CFrmUISelectFields m_objFrmUISelectFields;
        Size l_ObjRestoreSize;
        Point l_objLocation;

        /// <summary>
        /// Sets the size from the base class's m_nWidth and m_nHeight, replacing the designer's
        /// client size. The tag set here is later replaced by SetAttributes; the tag serves as
        /// title text and print heading.
        /// </summary>
        public CFrmBookClosure()
        {
            //Required for windows desiner support
            InitializeComponent();
            Size = new Size(m_nWidth, m_nHeight);
            Tag = " Book Closure ";
        }

        #endregion

        #region "Delegates"
        /// <summary>
        /// Handlers receive the time stamp by reference and can overwrite the caller's value.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);
        public delegate void m_objUnFloatWindow(object f_objWindow);
        #endregion

        #region "Events"
        private void CFrmBookClosure_Load(object sender, EventArgs e)
        {
            try
            {
                // During a workspace load this handler does not call SetAttributes. It only resets
                // the restore size and location to the defaults when the form is marked maximized.
                if (false == CheckWorkSpaceLoad)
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
            }
            catch (Exception f_objException)
            {
                // Errors are logged and swallowed here, as in most handlers of this form, so a
                // failed load leaves the form open.
                CErrorLog.WriteLog(m_strFormName, "CFrmBookClosure_Load()", f_objException.Message, 1);

            }
                       
        }
        /// <summary>
        /// Applies the saved layout and look, then starts the first data request. It must run after
        /// InitializeComponent, because it rewrites grid columns and menu check states.
        /// </summary>
        public void SetAttributes()
        {
            Tag = "Book Closure ";

            // A column profile that is already present sets m_bCheckWorkSpaceLoad.
            // CallBackOnMainThread then shows the stored MonthYear instead of selecting the first
            // date, and it clears the flag after the first grid reply.
            if (null == m_objColumnInfo)
            {
                m_objColumnInfo = new CUIColumnInfo();
                // Without a profile, one is read from the settings stored under the form's Name.
                ReadWebUISettings(Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }

            // Columns must exist before any data is bound, because binding maps table columns to
            // grid columns only through DataPropertyName.
            UpdateColumnProfileInGridView(m_objColumnInfo);

            ContextMenuStrip = m_ContextMenuStrip;

            // With visual settings already present, the workspace copy is applied. Otherwise the
            // settings are read by form Name and also kept as the workspace copy that later
            // handlers read.
            if (null != VisualSettings)
            {
                CVisualSettingStructure l_stVisualSetting = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_stVisualSetting);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();

                ReadWebVisualSettings(Name,ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            ContextMenuStrip = m_ContextMenuStrip;

            // Starts the request chain. The date list comes back first, and its callback sends the
            // request for the selected date's rows.
            FillViewHistoryComboBox();
            // Each assignment raises that menu item's CheckedChanged handler when the value
            // differs from the designer default, which applies the saved choice. For example, a
            // saved float state of true makes the Float handler detach the form from its MDI
            // parent, and a saved title state of false clears the caption.
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            m_TxtBoxHeading.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;

            if (false == m_bIsHeaderVisible)
            {
                m_PanelHeader.Visible = false;
            }
            // Reapplies the scroll bar mode stored in the base ScrollBars property and updates the
            // matching check mark.
            SetScrollBars(ScrollBars);
        }


        /// <summary>
        /// Sets operation code 1 and m_bIsFillViewHistCombo so the reply fills the combo box, then
        /// sends the request. Returns 0, or -1 after logging an exception.
        /// </summary>
        private short FillViewHistoryComboBox()
        {
            try
            {

                m_nOperationCode = 1;
                m_bIsFillViewHistCombo = true;
                FormAndProcessRequest();

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillViewHistoryComboBox()", e.Message, 1);
                return -1;
            }
            return 0;
        }

        /************************************************************************************/
        //C601   :Sending Specific Request.
        /************************************************************************************/
        public void FormAndProcessRequest()
        {
            // Builds a new request for segment 1 and instrument type 1 with null user id and key,
            // adds the filter as ASCII bytes and starts the async cycle. Any exception is logged,
            // and then no request goes out.
            try
            {
                string l_strFilter = "";
                int l_nSegmentId = 1;
                int l_nInstrumentType = 1;

                // Stored in a field rather than passed along, because ProcessFunctionAsync reads
                // m_stRequestStructure later, off the UI thread.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.SEND);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

                // FillFilterCriteria returns -1 when building the filter throws, and then no
                // request is sent.
                if (-1 == FillFilterCriteria(ref l_strFilter))
                {
                    return;
                }

                // Encoding.ASCII turns each non-ASCII character of the filter into '?'.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);

                // The request reaches the worker through m_stRequestStructure; this call only
                // starts the cycle.
                ProcessWebRequest(this, m_stRequestStructure);
            }

            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", e.Message, 1);
            }

        }

        //C601   :Forming Filter Criteria 
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                // With K standing for the integer value of eFilterCriteria.OperationCode, code 1
                // gives "K=1". Code 2 gives "K=2|K=<date>", where the date is the first column of
                // the selected combo row. Any other code leaves the filter as an empty string.
                string l_strFilterCriteria = "";
                string l_strDate;
                if (m_nOperationCode == 1)
                {
                    l_strFilterCriteria = (Convert.ToInt32(eFilterCriteria.OperationCode)).ToString() + "=" + m_nOperationCode;

                }
                else if (m_nOperationCode == 2)
                {
                    // The cast throws when nothing is selected. The method then returns -1, and
                    // FormAndProcessRequest sends nothing.
                    l_strDate = Convert.ToString(((System.Data.DataRowView)this.m_ComboBoxViewHistory.SelectedItem).Row.ItemArray[0]);

                    l_strFilterCriteria = Convert.ToString((Convert.ToInt32(eFilterCriteria.OperationCode)))
                    + "=" + m_nOperationCode + Convert.ToString('|') + Convert.ToString((Convert.ToInt32(eFilterCriteria.OperationCode)))
                    + "=" + l_strDate;
                }
                // The caller's string is only written once the whole filter has been built without
                // an exception.
                f_strFilter = l_strFilterCriteria;
            }

            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", e.Message, 1);
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// StartAsyncProcess starts the base class cycle that ProcessFunctionAsync and
        /// CallBackOnMainThread override. The request data is read from m_stRequestStructure, not
        /// from these parameters.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_RadioButtonForthcomingBoardMeeting_CheckedChanged()", e.Message, 1);
            }
        }

        private void m_ComboBoxViewHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The code becomes 2 even when no request is sent. That way the next
                // FormAndProcessRequest, including the one in CallBackOnMainThread, asks for the
                // rows of the shown date.
                m_nOperationCode = 2;
                string l_strDate = Convert.ToString(((System.Data.DataRowView)this.m_ComboBoxViewHistory.SelectedItem).Row.ItemArray[0]);
                // The date is kept in m_strFromdate, and CallBackOnMainThread copies it to
                // m_strMonthYear after the grid reply is handled.
                m_stFilterCriteria.m_strFromdate = l_strDate;

                // While the combo box is being bound, m_bIsSendRequest is false, so binding-raised
                // index changes only record the date. A change made by the user sends a grid
                // request at once.
                if (m_bIsSendRequest)
                {
                    m_bIsViewHistComboIdxChg = true;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboViewHistory_SelectedIndexChanged()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When checked, the Tag becomes the caption and the control box returns. When
                // unchecked, both text and control box are removed. The choice is kept in
                // m_bIsTitileVisible for SetAttributes.
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    Text = Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // Size and location are saved before MdiParent is cleared, so unchecking can
                    // put the form back at its docked location. Only the location is restored on
                    // uncheck, not the size.
                    m_objDockSize = Size;
                    m_objDockLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    // The docked location saved when floating began is reapplied before
                    // FloatChildWindow(false) runs.
                    Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This menu item drives the heading textbox, and m_bIsLabelVisible keeps the
                // choice for SetAttributes.
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxHeading.Visible = true;
                }
                else
                {
                    m_bIsLabelVisible = false;
                    m_TxtBoxHeading.Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeading_CheckedChanged()", ex.Message, 1);
            }
        }

        /************************************************************************************/
        //C601   :ProcessFunctionAsync
        /************************************************************************************/
       public override void ProcessFunctionAsync()
         {
            // Runs off the UI thread, so it must touch only the data set and never a control.
            // Locking m_objDataSetLock serialises it against CallBackOnMainThread, which reads the
            // same data set.
            lock (m_objDataSetLock)
            {
                // The base call may replace m_objDataSet through the ref parameter. The lock above
                // is on a fixed object, so it still covers the new data set.
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                // Once the date list is in place, every reply is marked as grid data.
                // CallBackOnMainThread still tests m_bIsFillViewHistCombo first, so a refreshed
                // date list still goes to the combo box.
                if (m_bIsSendRequest)
                {
                    m_bIsViewHistComboIdxChg = true;
                }

                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // sPurposeTmp is added to any reply that has a table, even one with no
                        // rows, so the data column exists whatever the operation code.
                        if (!m_objDataSet.Tables[0].Columns.Contains("sPurposeTmp"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("sPurposeTmp");
                        }

                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Purpose text is rebuilt only for date-row replies (code 2) whose
                            // table carries an xPurpose column.
                            if (m_nOperationCode == 2)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xPurpose"))
                                {


                                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                    {
                                        // xPurpose holds the text as bytes and is decoded as
                                        // ASCII. A cell that is not a byte array makes this cast
                                        // throw.
                                        byte[] l_btPurpose = (byte[])m_objDataSet.Tables[0].Rows[i]["xPurpose"];
                                        string l_strStr = Encoding.ASCII.GetString(l_btPurpose);
                                        string l_strIn1 = "";
                                        string l_strIn2 = "";
                                        int l_nCount = 0;
                                        int l_nCount1 = 0;

                                        // Line breaks become spaces. Splitting on spaces with
                                        // empty entries removed, then rejoining with single
                                        // spaces, collapses every run. For example, "Final\n
                                        // Dividend " becomes "Final   Dividend ", splits into
                                        // Final and Dividend, and is stored as "Final Dividend".
                                        // Only "\n" is replaced, so a "\r" stays attached to the
                                        // word before it.
                                        if (l_strStr.Contains("\n"))
                                        {
                                            l_strStr = l_strStr.Replace("\n", " ");
                                        }

                                        string[] l_strTemp = l_strStr.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                        string l_strTempPurpose = "";
                                        int totElement = l_strTemp.Length;

                                        // Each word is appended after a leading space, so the
                                        // joined text starts with one extra space, which the
                                        // TrimStart below removes.
                                        for (int L_Count = 0; L_Count < totElement; L_Count++)
                                        {
                                            l_strTempPurpose = l_strTempPurpose + " " + Convert.ToString(l_strTemp[L_Count]);
                                        }

                                        l_strStr = l_strTempPurpose.TrimStart();
                                        // The cleaned text goes into sPurposeTmp, and the raw
                                        // xPurpose bytes stay in their own column.
                                        m_objDataSet.Tables[0].Rows[i]["sPurposeTmp"] = Convert.ToString(l_strStr);
                                    }
                                }
                            }
                        }                                               
                    }                    
                }
            }
         }

       public override void CallBackOnMainThread()
         {
             try
             {
                 // Holding the lock keeps ProcessFunctionAsync from replacing or changing
                 // m_objDataSet while controls bind to it.
                 lock (m_objDataSetLock)
                 {
                     if (m_objDataSet != null)
                     {
                         if (m_objDataSet.Tables.Count > 0)
                         {
                             // The date-list branch is tested first and its flag is cleared at
                             // once, so a date-list reply is never bound to the grid.
                             if (m_bIsFillViewHistCombo)
                             {
                                 m_bIsFillViewHistCombo = false;
                                 m_bIsSendRequest = false;
                                 // Setting DataSource to null first makes the combo box rebind
                                 // even when the same table object comes back. m_bIsSendRequest
                                 // stays false meanwhile, so index changes raised by binding only
                                 // store the date and set operation code 2.
                                 m_ComboBoxViewHistory.DataSource = null;
                                 m_ComboBoxViewHistory.DataSource = m_objDataSet.Tables[0];
                                 // The first column, dtDateTime, is both shown and used as the
                                 // value. The date handlers read the date from ItemArray[0], which
                                 // relies on dtDateTime being that first column.
                                 m_ComboBoxViewHistory.DisplayMember = "dtDateTime";
                                 m_ComboBoxViewHistory.ValueMember = "dtDateTime";
                                 m_bIsSendRequest = true;
                                 // Without a workspace, the first date is selected. Because
                                 // m_bIsSendRequest is already true, this raises the date handler
                                 // and a request only if the index actually changes.
                                 if (false == m_bCheckWorkSpaceLoad)
                                 {
                                     m_ComboBoxViewHistory.SelectedIndex = 0;
                                 }
                                 else
                                 {
                                     // In a workspace load, the current selection is recorded in
                                     // m_strMonthYear, and then the stored MonthYear is written
                                     // back as the combo box text.
                                     string l_strDate = Convert.ToString(((System.Data.DataRowView)this.m_ComboBoxViewHistory.SelectedItem).Row.ItemArray[0]);
                                     m_stFilterCriteria.m_strMonthYear = l_strDate;
                                     m_ComboBoxViewHistory.Text = MonthYear;

                                 }
                                 // Uses the current operation code, which the date handler sets to
                                 // 2 whenever binding or selection changes the row. The request
                                 // then asks for the rows of the shown date.
                                 FormAndProcessRequest();
                             }

                             else if (m_bIsViewHistComboIdxChg)
                             {
                                 // The raw xPurpose and nFTCode columns are removed from the grid
                                 // if the profile added them. The cleaned purpose text is
                                 // available in sPurposeTmp.
                                 if (m_dgvGridView.Columns.Contains("xPurpose"))
                                 {
                                     m_dgvGridView.Columns.Remove("xPurpose");
                                 }

                                 if (m_dgvGridView.Columns.Contains("nFTCode"))
                                 {
                                     m_dgvGridView.Columns.Remove("nFTCode");
                                 }


                                 m_bIsViewHistComboIdxChg = false;


                                 if (m_objDataSet.Tables.Count > 0)
                                 {
                                     // An empty reply leaves the previous rows bound, so the grid
                                     // keeps showing the last non-empty result.
                                     if (m_objDataSet.Tables[0].Rows.Count > 0)
                                     {
                                         // Setting DataSource to null first makes the grid rebind
                                         // even when table 0 is the same object as before.
                                         m_dgvGridView.DataSource = null;
                                         m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                     }
                                 }

                                 // The filter record takes the shown date, with segment "1"
                                 // matching the segment id sent by FormAndProcessRequest. During a
                                 // workspace load, MonthYear replaces the date once. The flag is
                                 // then cleared, so later replies use the selected date.
                                 m_stFilterCriteria.m_strMonthYear = m_stFilterCriteria.m_strFromdate;
                                 m_stFilterCriteria.m_strBoardMeetingType = "";
                                 m_stFilterCriteria.m_strSegmentName = "1";
                                 if (m_bCheckWorkSpaceLoad)
                                 {
                                     m_stFilterCriteria.m_strMonthYear = MonthYear;
                                 }
                                 m_bCheckWorkSpaceLoad = false;


                                 // m_PanelFront is hidden once grid data has been handled, and
                                 // again in the catch, so a failure does not leave it showing.
                                 m_PanelFront.Visible = false; 
                             }
                         }
                     }
                 }
             }
             catch(Exception ex)
             {
                 CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 1);
                 m_PanelFront.Visible = false;
             }
         }
        #endregion

        #region "Private Function"


        /************************************************************************************/
        //C601   : Updation Of Column Profiles
        /************************************************************************************/
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // All columns are removed first, so the grid ends up with exactly the profile's
                // m_nNoOfSelectedColumns columns, in profile order.
                m_dgvGridView.Columns.Clear();

                // With automatic columns off, any table column not named in the profile is never
                // shown.
                m_dgvGridView.AutoGenerateColumns = false;
                for (int l_nCount = 0; l_nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCount++)
                {
                    // The column name and DataPropertyName both come from the ASCII-decoded
                    // m_btName, which ties each grid column to the table column of that name. The
                    // header text comes from m_btDisplayName.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                    if (!m_bIsSortingAllowed)
                    {
                        // The sort mode is set by position. Position l_nCount is the column just
                        // added, because the collection was cleared before the loop.
                        m_dgvGridView.Columns[l_nCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "UpdateColumnProfileInGridView()", ex.Message, 1);
            }
        }

        /************************************************************************************/
        //C601   : Setting Of Visual Settings
        /************************************************************************************/
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows and the grid background share m_stColorEvenColor, and both row styles
                // share a single fore colour.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

                // Empty heading colours fall back to the CUIConstants defaults, so a settings
                // record without label colours still gives a readable heading.
                if (false == f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxHeading.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (false == f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxHeading.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A missing label font name or a size of 0 gives Tahoma 12 bold, since FontStyle
                // value 1 is Bold.
                if (null == f_objVisualSettings.m_strLblFontName || 0 == f_objVisualSettings.m_nLblFontSize)
                {
                    Font l_objFontLabel = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxHeading.Font = l_objFontLabel;
                }
                else
                {
                    Font l_objFontLabel = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxHeading.Font = l_objFontLabel;
                }

                // Empty header colours leave the designer's header colours in place.
                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "SetVisualSetting()", ex.Message, 1);
            }

        }

        /************************************************************************************/
        //C601   : Fill Settings For Visual Settings
        /************************************************************************************/
        private CVisualSettingStructure FillSettingStructure()
        {

            // Captures the current look so the visual settings dialog opens with it. If an
            // exception occurs, the partly filled structure is still returned.
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();
            try
            {
                l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The size is read from DefaultCellStyle, which the zoom buttons change, while the
                // name and style come from the grid's own Font.
                l_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                // The label part is read from the heading textbox. If this runs while the menu
                // colours from a mouse down are showing, those are the colours captured.
                l_objVisualSetting.m_stLblBackColor = m_TxtBoxHeading.BackColor;
                l_objVisualSetting.m_stLblForeColor = m_TxtBoxHeading.ForeColor;
                l_objVisualSetting.m_strLblFontName = m_TxtBoxHeading.Font.Name;
                l_objVisualSetting.m_nLblFontSize = m_TxtBoxHeading.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = m_TxtBoxHeading.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "FillSettingStructure()", ex.Message, 1);
            }
            return l_objVisualSetting;
        }

        #endregion

        #region"Event Handlers"

        #region"Function Relevent To Context Menu"

        /************************************************************************************/
        //C601   event:This event user is able to display custom visual settings form
        /************************************************************************************/
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != m_dgvGridView)
                {
                    //Visual setting object instanciating
                    m_objVisualSettings = new CFrmUIVisualSettings();

                    m_objVisualSettings.Owner = this;
                    // The dialog is seeded with a snapshot of the current look, not with the
                    // stored workspace settings.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    
                    //event for set new visual setting
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks until the dialog closes. New settings arrive through the
                    // subscribed handler, which closes the dialog itself.
                    m_objVisualSettings.ShowDialog();
                    
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 1);
            }
        }

        /************************************************************************************/
        //C601   event:This event user is setting visual setting which will be applied
        /************************************************************************************/
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            // Unlike SetVisualSetting, every value is applied as given, with no fallback for empty
            // colours or label fonts. The font is also set on DefaultCellStyle and the column
            // headers, which replaces any zoomed size.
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
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                // This workspace copy is what the heading's LostFocus handler and the zoom buttons
                // read and update.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

               
                //Close the visual setting form.
                m_objVisualSettings.Close();
                // The dialog is closed before the optional save, so an exception from Close means
                // the XML settings are not written.
                if (f_bSave)
                {
                    //C601   :Saving visual setting to XML file
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 1);

            }
        }



        /************************************************************************************/
        //C601   event:This event user is able to PrintPreview the form which is shown data in grid
        /************************************************************************************/
        private void m_ToolStripMenuItemPrintPreView_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh repaints the form before the preview is prepared.
                Refresh();
                String l_strPrintMsg = "";
                // The date line is added only when the combo box shows a date. With Tag "Book
                // Closure " and date D, the message is "Book Closure  D" followed by a newline.
                if (m_ComboBoxViewHistory.Text != "")
                {
                    l_strPrintMsg = (Convert.ToString(Tag) + " " + Convert.ToString(m_ComboBoxViewHistory.Text)) + "\n";
                }
                SetPrinterParameters(m_dgvGridView, Convert.ToString(Tag), l_strPrintMsg);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 1);
            }
        }

        /***********************************************************************************************/
        //C601   event:This event user is able to print the form which is shown data in grid
        /***********************************************************************************************/
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                String l_strPrintMsg = "";
                if (m_ComboBoxViewHistory.Text != "")
                {                    
                    // Printing puts " >> " between the title and the date, where the preview uses
                    // a plain space.
                    l_strPrintMsg = (Convert.ToString(Tag) + " >> " + Convert.ToString(m_ComboBoxViewHistory.Text)) + "\n";

                }
                SetPrinterParameters(m_dgvGridView, Convert.ToString(Tag), l_strPrintMsg);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemPrint_Click()", ex.Message, 1);
            }
        }

        #endregion

        /************************************************************************************/
        //C601   event:This event user is able to handle KeyDown event
        /************************************************************************************/
        private void CFrmBookClosure_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys reach the form even when the grid or a textbox
                // has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                // && binds tighter than ||, so each test means Ctrl with either the keypad key or
                // the main-keyboard key. Ctrl and plus zooms in, and Ctrl and minus zooms out.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "CFrmBookClosure_KeyDown()", ex.Message, 1);
            }
        }

        /************************************************************************************/
        //C601   event:This event for when setting lost its focus
        /************************************************************************************/
        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Leaving the heading restores the colours kept in m_objVisualSettingWorkSpace,
                // undoing the menu colours set on mouse down. If that object is null, the error is
                // only logged.
                m_TxtBoxHeading.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_TxtBoxHeading_LostFocus()", ex.Message, 1);
            }
        }

        /*********************************************************************/
        //C601   event:This event for when setting mouse down
        /*********************************************************************/

        private void m_TxtBoxHeading_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The textbox upper-cases its input, so the placeholder is compared in upper case.
                // Clicking selects it so that typing replaces it. The menu colours mark the
                // heading as being edited.
                if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxHeading.SelectAll();
                m_TxtBoxHeading.BackColor = SystemColors.Menu;
                m_TxtBoxHeading.ForeColor = SystemColors.MenuText;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_TxtBoxHeading_MouseDown()", ex.Message, 1);
            }
        }

        /*********************************************************************/
        //C601   event:This event for when setting changed
        /*********************************************************************/
        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps m_strLabel in step with the heading, and SetAttributes writes it back into
                // the textbox.
                m_strLabel = m_TxtBoxHeading.Text;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_TxtBoxHeading_TextChanged()", ex.Message, 1);
            }
        }

        /*********************************************************************/
        //C601   event:This event for when key is release
        /*********************************************************************/
        private void m_TxtBoxHeading_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter ends editing by moving focus to m_PanelBody and returns before the
                // placeholder check.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }

                // Any other key first clears text that is exactly the placeholder, so typed
                // characters do not get appended to it.
                if (m_TxtBoxHeading.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxHeading.Text = "";
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_TxtBoxHeading_KeyDown()", ex.Message, 1);
            }
        }

        /*********************************************************************/
        //C601   event:For not showing the scrollbar
        /*********************************************************************/
        private void m_ToolStripMenuItemScrollBarsNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Each scroll bar menu item passes its own mode to SetScrollBars, which also
                // updates the check marks.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 1);
            }
        }

        /*********************************************************************/
        //C601   event:For visible horizontal scroll bar
        /*********************************************************************/
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, 1);
            }
        }

        /*********************************************************************/
        //C601   event:For visible vertical scroll bar
        /*********************************************************************/
        private void m_ToolStripMenuItemScrollBarsVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, 1);
            }
        }

        /*****************************************************************************/
        //C601   event:For visible horizontal and vertical scroll bar
        /*****************************************************************************/
        private void m_ToolStripMenuItemScrollBarsBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, 1);
            }
        }

        /*****************************************************************************/
        //C601   event:Setting ScrollBar
        /*****************************************************************************/
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The grid and the base ScrollBars property get the same mode, so SetAttributes
                // can reapply it on the next load.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Every item is unchecked first. Whatever CheckOnClick did to the clicked item,
                // only the item that matches f_objScrollBar ends up checked.
                foreach (ToolStripMenuItem l_objToolStrtipItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStrtipItem.Checked = false;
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
                CErrorLog.WriteLog("CFrmBookClosure", "SetScrollBars()", ex.Message, 1);
            }
        }

        /************************************************************************************/
        //C601   event:This event user is able to export excel form which is shown data in grid
        /************************************************************************************/
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string l_MenuPath = "";
                // The date is added to the path only when the combo box shows one. For example,
                // date D gives "Corp Info. >>BookClosure>>D".
                if (m_ComboBoxViewHistory.Text != "")
                {
                    l_MenuPath = "Corp Info. >>BookClosure>>" + m_ComboBoxViewHistory.Text;
                }

                // Exports the grid as shown, with the fixed menu title and the path built above.
                OpenExcelForCsvvString(m_dgvGridView, this, "Corp Info. >>BookClosure", l_MenuPath, "");

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemExportExcel_Click()", ex.Message, 1);
            }
        }


        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Checked to the value it already has does not raise CheckedChanged again,
                // so these assignments do not call this handler recursively.
                if (m_ToolStripMenuItemHeader.Checked)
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
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {

            try
            {
                // Before the dialog opens, the current grid layout, including user reordering and
                // widths, becomes the column profile.
                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref l_objDefaultColumnInfo);
                m_objColumnInfo = l_objDefaultColumnInfo;

                CUIColumnInfo l_objDefaultProfile = new CUIColumnInfo();
                // The default profile looked up by form Name is given to the dialog alongside the
                // current one.
                base.ReturnDefaultProfile(ref l_objDefaultProfile ,base.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultProfile, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields +=new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;

                // ShowDialog blocks until the user closes the dialog. Changes come back through
                // the subscribed handler, and the dialog is disposed afterwards.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_MenuItemSelectFields_Click()", ex.Message, 1);
            }

        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Unbinding first stops the grid from binding old data to columns that are about
                // to be rebuilt.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Only when earlier data exists is a new request sent and the current table
                // rebound at once. The reply is bound again by CallBackOnMainThread if it has
                // rows.
                if (m_objDataSet.Tables.Count > 0)
                {
                    FormAndProcessRequest();
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The designer hides this menu item, so this handler runs only if the item is made
        /// visible. It saves the grid's current column layout under the form's Name.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {

                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref l_objDefaultColumnInfo);
                m_objColumnInfo = l_objDefaultColumnInfo;
                WriteXmlUISettings(Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemSaveColumnProfile_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Subscribes the tick handler and sets a 90,000 ms (90 second) interval. It does not call
        /// Start. Each call adds another handler, so two calls would make each tick send two
        /// requests.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(90000L);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "StartRefreshTimer()", ex.Message, 1);
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Resends a request with whatever operation code and selection are current.
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_objRefreshTimer_Tick()", ex.Message, 1);
            }
        }
        public void CFrmBookClosure_FormClosed(Object sender, FormClosedEventArgs e)
        {
            try
            {

                // Stopping the timer on close prevents further requests for this form.
                m_objRefreshTimer.Stop();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "CFrmBookClosure_FormClosed()", ex.Message, 1);
            }
        }


        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The width is stored at the column's display position in m_objColumnAttr, so that
            // array has to follow the grid's display order. This handler has no exception
            // handling.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the header panel brings this form in front of its sibling windows.
                BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_PanelHeader_MouseUp()", ex.Message, 1);
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Export is disabled when the user lacks the privilege, and also when the grid has no
            // rows. Otherwise it is enabled.
            if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.eModules.INFOFEED_BOOKCLOSURE, (int)CUIConstants.CapabilitiesINFO.NavVisualViewDetail))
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
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
            }
            // The current size is recorded in m_objWindowTitleSize each time the menu opens.
            m_objWindowTitleSize = Size;

        }

        private void m_ComboBoxViewHistory_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the date box fetches the date list again with operation code 1. The reply
            // refills the combo box and triggers a new grid request.
            if (e.KeyChar == '\r')
            {
                FillViewHistoryComboBox();
            }
        }

        /************************************************************************************/
        //C601   event:This event user is able to increase contents in grid
        /************************************************************************************/
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                // The font size is rounded to a whole number. Convert.ToInt32 rounds 8.25 to 8, so
                // one zoom-in from the designer font gives 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // Sizes up to 20 grow by 2, so the largest reachable size is 22. A size of 21
                // stays unchanged.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The workspace setting takes the new size so later uses of the workspace copy
                    // carry the zoom.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, 1);
            }
        }

        /************************************************************************************/
        //C601   event:This event user is able to decrease contents in grid
        /************************************************************************************/
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                // Rounds the current size as zoom-in does. A size of 8 or 9 is below the limit and
                // is left as it is.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // Sizes of 10 and above shrink by 2, so the smallest size this can produce is 8.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The base class receives this form as the object to copy, and the Cut item below
                // does the same for cut.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // After a column is moved, the profile is rebuilt from the grid so its order
                // matches the display order that the width handler indexes by.
                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref l_objDefaultColumnInfo);
                m_objColumnInfo = l_objDefaultColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBookClosure", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Closing also raises FormClosed, which stops the refresh timer.
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimizing sets m_bMinimize and clears m_bMaximize, and the Restore handler reads
            // both flags.
            WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;


        }

        /// <summary>
        /// Clears m_bMinimize, sets m_bMaximize and hands the form to Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;

            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }

        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // During a workspace load, Restore returns to the default size and location whatever
            // the flags say.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
            }
            else
            {
                // A minimized form that was not maximized is maximized again, not returned to a
                // saved size.
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        this.m_bMinimize = false;
                        this.m_bMaximize = true;
                        Maximise(this);
                    }

                }
                else
                {
                    // A maximized form returns to the saved restore size and location, and both
                    // flags end up cleared.
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }

                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        #endregion
    }
}
