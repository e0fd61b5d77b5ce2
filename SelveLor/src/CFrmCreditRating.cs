/*
 * Credit-rating query window: it turns the criteria controls into a pipe-delimited filter, sends
 * it through the asynchronous request support of frmUIBaseAsync, and shows the returned rows in a
 * paged grid. The first, default request comes from SetAttributes, and its response also carries
 * the master tables that fill the agency, rating, outlook, action, instrument and sector check
 * lists and the two date boxes. Later requests come from Apply, from Enter in any criteria field,
 * or from the paging buttons, and are sent only after ValidationCheck passes. m_objDataSet is the
 * shared result: ProcessFunctionAsync writes it and CallBackOnMainThread reads it, each under a
 * lock on it. Each check list is mirrored by a Hashtable of code to name and an ArrayList of
 * ticked names, and FillFilterCriteria joins the two into code lists. When GeneralConfig.xml turns
 * on ExportToExcelAll, the whole result is fetched at once and paged locally 50 rows at a time;
 * otherwise the server returns one page per request.
 */
#region USING DIRECTIVES

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

#endregion

namespace SelveLor
{
    public partial class CFrmCreditRating 
        :
        frmUIBaseAsync
    {

        #region DECLARATIONS

        #region Constants

        /// <summary>
        /// Text of the first entry of every check list, and the marker FillFilterCriteria looks for
        /// in each ArrayList: while "All" is present in a list, that criterion is sent as -1 and
        /// none of its codes are sent.
        /// </summary>
        private const string TERMINAL_COMBOBOX_SELECT_ALL           = "All";
        /// <summary>
        /// Messages shown by ValidationCheck when a check list has nothing ticked at all, not even
        /// "All"; each one names the list that is empty.
        /// </summary>
        private const string TERMINAL_AGENCY_SELECTION_MESSAGE      = "Please select atleast one Agency Name";
        private const string TERMINAL_ACTION_SELECTION_MESSAGE      = "Please select atleast one Action Name";
        private const string TERMINAL_RATING_SELECTION_MESSAGE      = "Please select atleast one Rating Code";
        private const string TERMINAL_INSTRUMENT_SELECTION_MESSAGE  = "Please select atleast one Instrument Name";
        private const string TERMINAL_OUTLOOK_SELECTION_MESSAGE     = "Please select atleast one Outlook Name";
        /// <summary>
        /// Shown when the company search box is ticked but no company has been chosen.
        /// </summary>
        private const string TERMINAL_COMPANY_SELECTION_MESSAGE     = "Please select company";
        /// <summary>
        /// Shown when either date box is blank or when a date falls after the latest date allowed
        /// by the time stamp.
        /// </summary>
        private const string TERMINAL_DATE_SELECTION_MESSAGE        = "Invalid Date";
        /// <summary>
        /// Shown when the From date is later than the To date; equal dates pass.
        /// </summary>
        private const string TERMINAL_DATE_COMPARE_MESSAGE          = "From date cannot be greater than To date";
        private const string TERMINAL_DATE_COMPARE_MESSAGE_YEAR     = "Date range should not exceed 1 year";
        /// <summary>
        /// Shown when, without a company search, the To date lies more than three months after the
        /// From date.
        /// </summary>
        private const string TERMINAL_DATE_COMPARE_MESSAGE_MONTH    = "Date range should not exceed 3 months";
        /// <summary>
        /// Shown by CallBackOnMainThread when table 0 of a response has no rows; the grid is then
        /// left unbound.
        /// </summary>
        private const string TERMINAL_DATASET_NULL_STRING           = "Data not available for selected criteria";
        private const string TERMINAL_SECTOR_SELECTION_MESSAGE      = "Please select atleast one Sector ";

        #endregion
            
        #region Forms       /* Forms */

        /// <summary>
        /// Signature of the event raised by m_btnBrowseCompany_Click with this form as argument;
        /// ShowCompanyProfileInfo is the public method that takes a chosen company back into the
        /// form.
        /// </summary>
        public delegate void m_objDelegateCompSearchWindow(CFrmCreditRating l_objCreditRating);
        public event m_objDelegateCompSearchWindow m_objEventCompSearchWindow;

        #region Structures

        /// <summary>
        /// Request built by FormAndProcessRequest and read again by ProcessFunctionAsync; this
        /// field, not the arguments given to ProcessWebRequest, is what reaches RaiseBaseEvent, so
        /// it must be filled before StartAsyncProcess runs.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;

        #endregion

        #region variables

        /// <summary>
        /// Result of the latest request. Table 0 holds the rows shown, table 1 the paging counts
        /// and, on default requests, the date range, and tables 2 to 7 the agency, rating, outlook,
        /// action, instrument and sector masters read by the Fill methods. It is also the lock
        /// object shared by ProcessFunctionAsync and CallBackOnMainThread.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Holds a copy of table 3 from the last default response, so FillRatingComboBox can
        /// refilter ratings by agency after later responses have replaced the contents of
        /// m_objDataSet.
        /// </summary>
        private DataSet m_objRatingMasterDataSet = new DataSet();
        /// <summary>
        /// View over the copied rating table; FillRatingComboBox sets its row filter and sort on
        /// each call and reads the entries from it.
        /// </summary>
        private DataView m_objRatingMasterDataView = new DataView();
        private CFrmUISelectFields                                  m_objFrmUISelectFields                      = null;
        public string m_strFormName                       = "CFrmCreditRating";
        private int m_nCurrentFont = 0;
        private string m_strLastUpdateTime = "";        
        /// <summary>
        /// True for the request sent by SetAttributes and false after Apply. Only a default
        /// response refills the date boxes and the check lists, and the flag also goes to the
        /// server as the request type, 0 for default and 1 otherwise.
        /// </summary>
        private bool m_bIsDefaultRequest = true;

        /// <summary>
        /// Each Hashtable maps a code string to the display name of a check-list entry, with key
        /// "0" for "All"; the sector table uses the sector name as both key and value.
        /// </summary>
        private Hashtable m_HashTableAgencyInfo = new Hashtable();
        private Hashtable m_HashTableRatingInfo = new Hashtable();
        private Hashtable m_HashTableActionInfo = new Hashtable();
        private Hashtable m_HashTableOutlookInfo = new Hashtable();
        private Hashtable m_HashTableInstrumentInfo = new Hashtable();
        private Hashtable m_HashTableSectorInfo = new Hashtable();

        /// <summary>
        /// Each ArrayList holds the Tags, that is the unescaped names, of the entries currently
        /// ticked in its check list, "All" included when it is ticked. FillFilterCriteria matches
        /// them against the Hashtable values and ValidationCheck rejects a list that is empty.
        /// </summary>
        private ArrayList m_ArraylistSectorInfo = new ArrayList();
        private ArrayList m_ArraylistAgencyInfo = new ArrayList();
        private ArrayList m_ArraylistRatingInfo = new ArrayList();
        private ArrayList m_ArraylistActionInfo = new ArrayList();
        private ArrayList m_ArraylistOutlookInfo = new ArrayList();
        private ArrayList m_ArraylistInstrumentInfo = new ArrayList();

        /// <summary>
        /// Scratch item reused by the Fill methods and the ItemCheck handlers; it carries no state
        /// between calls.
        /// </summary>
        private CTPCheckComboBoxItemMVT l_objTickerPlantCheckComboBoxItem;

        /// <summary>
        /// Dates last written into the From and To boxes by the calendars, by a default response or
        /// by the company text handler.
        /// </summary>
        private string m_strSelectedFromDate = "";
        private string m_strSelectedToDate = "";
        /// <summary>
        /// Date range of the first default response, kept so that clearing the company text can put
        /// the original range back into both boxes.
        /// </summary>
        string m_strStartDate = "";
        string m_strEndDate = "";
        /// <summary>
        /// Set once the first default response has filled m_strStartDate and m_strEndDate, so later
        /// default responses leave that saved range alone.
        /// </summary>
        private bool l_bLoad = false;

        /// <summary>
        /// Company text remembered when a request is built, so ticking the company search box again
        /// shows the last company used.
        /// </summary>
        private string m_strSelectedCompanyText = "";
        /// <summary>
        /// Company code set by ShowCompanyProfileInfo and sent as the security id only while the
        /// company search box is ticked and the company text is not blank.
        /// </summary>
        private int m_nSelectedCompanyFTCode = 0;
        /// <summary>
        /// One-based page number asked for; the paging buttons move it and every Apply resets it to
        /// 1.
        /// </summary>
        private int m_nPageNumber = 1;
        /// <summary>
        /// Page count taken from table 1 of the response or computed by FilterGridViewPaging; Next
        /// stops below it and Last jumps to it.
        /// </summary>
        private int m_nTotalPageCount = 0;
        /// <summary>
        /// Lets a handler supply a time stamp in seconds counted from the base date in
        /// ValidationCheck; the result is the latest date the user may pick.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);
        public event m_objGetTimeStamp m_eventGetTimeStamp;
        /// <summary>
        /// Last time stamp received; it keeps its previous value, 0 at first, whenever no handler
        /// is attached to m_eventGetTimeStamp.
        /// </summary>
        private int m_nTimeStamp = 0;
        /// <summary>
        /// Settings file read by SetAttributes for the EXCEL_CONFIGURATION/ExportToExcelAll value.
        /// </summary>
        private string m_strGeneralConfigFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\GeneralConfig.xml";
        /// <summary>
        /// True when that setting is "YES" in any letter case. Then the whole result is fetched
        /// with page number -1, the visible grid is paged locally, and the hidden Excel grid holds
        /// every row for export.
        /// </summary>
        private bool m_bIsExportToExcelAll = false;

        #endregion
        
        #endregion forms

        #region external forms

        /// <summary>
        /// Calendar dialogs created anew on each click of the From or To date button and shown
        /// modally.
        /// </summary>
        private CFrmCalender m_objFrmCalenderFrom            = null;
        private CFrmCalender m_objFrmCalenderTo              = null;

        #endregion

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Builds the designer controls, sizes the window from the inherited width and height,
        /// applies the inherited grid settings, then records the grid's top and the window size;
        /// that recorded size is what the Title toggle restores.
        /// </summary>
        public CFrmCreditRating()
        {
            InitializeComponent();
            Size = new System.Drawing.Size(m_nWidth, m_nHeight);

            SetGridProperties(m_dgvGridView, false);

            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = Size;
        }

        #endregion

        #region FUNCTIONS

        /// <summary>
        /// Returns the same fixed name held in m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmCreditRating";
        }

        #region FORM LOAD     /* FORM LOAD */

        /// <summary>
        /// Load handler. A fresh window runs SetAttributes, which also sends the first request; a
        /// window restored from a workspace keeps its settings and, when maximised, points its
        /// restore size and location at the defaults. Exceptions are swallowed here without being
        /// logged.
        /// </summary>
        private void CFrmCreditRating_Load(object sender, EventArgs e)
        {
            try
            {
                // The size at load is what the Title toggle puts back until the context menu
                // records a newer one.
                m_objWindowTitleSize = Size;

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
                // Cleared after either path, so later checks of the flag see an ordinary window.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception)
            {
            }
        }

        #region FORM COMPONENT PROPERITES    /* FORM COMPONENT PROPERITES */

        /// <summary>
        /// Sets up a fresh window: reads the column profile and the export-all setting, builds the
        /// grid columns, applies visual settings and menu states, and sends the default request.
        /// The request is sent only after the columns and settings are in place, so its response
        /// binds to the finished grid.
        /// </summary>
        public void SetAttributes()
        {
            // Tag is the caption restored by the Title toggle and the title and header used when
            // printing.
            Tag = "Credit Rating";
            // A null column profile means a fresh window, so the saved profile for this form name
            // is read; a profile that is already present marks the window as loaded from a
            // workspace, which Restore uses to return to the default size and location once.
            if (null == m_objColumnInfo)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }

            if (File.Exists(m_strGeneralConfigFilePath))
            {
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, no external resources referenced by the document
                // are resolved while it loads.
                doc.XmlResolver = null;
                doc.LoadXml(File.ReadAllText(m_strGeneralConfigFilePath));
                XmlElement rootElement = doc.DocumentElement;

                if (rootElement.HasChildNodes)
                {
                    // Only children named ExportToExcelAll under EXCEL_CONFIGURATION are read;
                    // other elements are ignored, and a missing file or an empty value leaves
                    // export-all off.
                    foreach (XmlNode xmlNodeParent in rootElement)
                    {

                        string strParentName = xmlNodeParent.Name;
                        switch (strParentName)
                        {
                            case "EXCEL_CONFIGURATION":
                                if (xmlNodeParent.HasChildNodes)
                                {
                                    foreach (XmlNode xmlNodeChild in xmlNodeParent)
                                    {
                                        if (xmlNodeChild.Name == "ExportToExcelAll")
                                        {
                                            if (xmlNodeChild != null && xmlNodeChild.InnerXml != "")
                                            {
                                                if (xmlNodeChild.InnerXml.ToString().ToUpper() == "YES")
                                                {
                                                    m_bIsExportToExcelAll = true;
                                                }
                                                else
                                                {
                                                    m_bIsExportToExcelAll = false;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;

                        }
                    }
                }

            }

            // The hidden Excel grid gets the same columns only in export-all mode, the only mode
            // in which it is ever bound to data.
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_bIsExportToExcelAll)
            {
                UpdateColumnProfileInGridViewExcel(m_objColumnInfo);
            }


            // The context menu is attached to the whole form, so right-clicking any area that does
            // not have its own menu opens it.
            ContextMenuStrip = m_ContextMenuStrip;
            // When a value differs from the current menu state, setting Checked raises the
            // matching CheckedChanged handler, which applies the header, title or float state to
            // the window itself.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // A workspace copy of the visual settings wins; otherwise the saved settings for this
            // form are read, kept as the workspace copy that the label and zoom handlers update,
            // and applied.
            if (null != VisualSettings)
            {
                CVisualSettingStructure l_objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettingWorkSpace);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            // The first request is always a default one, so its response fills the check lists and
            // date boxes before the user can press Apply.
            m_bIsDefaultRequest = true;
            FormAndProcessRequest();
            // ScrollBars here is the inherited property; SetScrollBars applies it to the grid and
            // ticks the matching menu entry.
            SetScrollBars(ScrollBars);
            // The label text and its visibility come from the inherited fields filled by the
            // workspace or settings load.
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        #endregion

        #region REQUEST

        /// <summary>
        /// Builds the filter string and the request structure and starts the asynchronous request.
        /// When FillFilterCriteria returns -1, nothing is sent and the grid keeps what it shows;
        /// segment, instrument type and message code are fixed, and the user id and key are left
        /// null.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strFilter = "";

                if (-1 == FillFilterCriteria(ref l_strFilter))
                {
                    return;
                }
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                m_stRequestStructure.l_nSegmentId = (int)WebServiceConstant.MarketType.MARKET_TYPE_Capital;
                m_stRequestStructure.l_nInstrumentType = (int)WebServiceConstant.EnumInstrumentType.EQUITY;
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.REQ_MODERATRING_INFO);

                // ASCII encoding turns any non-ASCII character in the filter, for example in a
                // sector name, into '?'.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);

                // ProcessWebRequest does not use its arguments; the request travels to the server
                // through m_stRequestStructure.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }

        }

        #endregion

        #region - Common Functions

        /// <summary>
        /// Processes the web request.
        /// </summary>
        /// <param name="f_objWindow">The f_obj window.</param>
        /// <param name="f_stInfoFeedRequestStructure">The f_st info feed request structure.</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // StartAsyncProcess comes from frmUIBaseAsync, whose overrides in this class are
            // ProcessFunctionAsync and CallBackOnMainThread; any exception while starting is
            // logged and nothing else happens.
            try
            {
                StartAsyncProcess();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }

        }

        #endregion

        /// <summary>
        /// Converts every cell of table 0 with Convert.ToDecimal; a numeric zero, including a text
        /// cell such as "0.00", becomes DBNull so the grid shows it blank. Cells that cannot be
        /// converted, DBNull among them, throw and are left as they are.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
            {
                for (int nColumnIndex = 0; nColumnIndex < m_objDataSet.Tables[0].Columns.Count; nColumnIndex++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][nColumnIndex]) == 0)
                        {
                            m_objDataSet.Tables[0].Rows[i][nColumnIndex] = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
            }
        }
        
        #region FILTER CRITERIA

        /// <summary>
        /// Builds the key=value filter from the criteria controls; each criterion starts at -1,
        /// meaning no restriction. Returns 0 with the filter in f_strFilter, or -1 after logging
        /// when parsing throws, for example when an amount is not a number or a date box holds text
        /// DateTime.Parse rejects.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                // 1 marks a user request; it becomes 0 below while m_bIsDefaultRequest is set.
                int Requesttype = 1;
                string l_strAgencyCode = "-1";
                string l_strInstruementType = "-1";
                double l_fFromAmtRating = -1;
                double l_ToAmtRating = -1;
                string l_strRatingCode = "-1";
                string l_strOutlook = "-1";
                string l_strActionCode = "-1";
                string l_strActionName = "-1";
                string l_strStartDate = "-1";
                string l_strEndDate = "-1";
                int l_nSecId = -1;
                string l_strSectorCode = "-1";
                int l_nPageNumber = 0;

                // The company id is sent only when the box is ticked and the text is not blank;
                // the text is remembered so ticking the box again shows it.
                if (m_checkBoxSearchCompany.Checked)
                {
                    m_strSelectedCompanyText = m_TPTextBoxCompany.Text;
                    if (m_TPTextBoxCompany.Text.Trim() != "")
                    {
                        l_nSecId = m_nSelectedCompanyFTCode;
                    }
                }
                else
                {
                    m_strSelectedCompanyText = "";
                }

                // The ">=" box is sent as AMOUNTGRTERTHAN and the "<=" box as AMOUNTLESSTHAN, so
                // l_ToAmtRating carries the lower bound; a blank box sends -1.
                if (m_TPTextBoxAmountGraterthan.Text.Trim() != "")
                {
                    l_ToAmtRating = Convert.ToDouble(m_TPTextBoxAmountGraterthan.Text.Trim());
                }
                if (m_TPTextBoxAmountLessthan.Text.Trim() != "")
                {
                    l_fFromAmtRating = Convert.ToDouble(m_TPTextBoxAmountLessthan.Text.Trim());
                }
                // Dates are parsed with the current culture and sent again as dd-MMM-yyyy, with
                // the month abbreviation also taken from the current culture.
                if (m_TPTextBoxFromDate.Text.Trim() != "")
                {
                    l_strStartDate = (DateTime.Parse(m_TPTextBoxFromDate.Text.Trim())).ToString("dd-MMM-yyyy");
                }
                if (m_TPTextBoxToDate.Text.Trim() != "")
                {
                    l_strEndDate = (DateTime.Parse(m_TPTextBoxToDate.Text.Trim())).ToString("dd-MMM-yyyy");
                }

                // For each list with "All" not ticked, the codes of every Hashtable entry whose
                // name is ticked are joined with '^'; agencies 3 and 5 ticked give "3^5". The
                // order follows Hashtable enumeration, not the list order, and key "0" never
                // matches because "All" is absent.
                IDictionaryEnumerator myEnumerator = m_HashTableAgencyInfo.GetEnumerator();
                if (false == m_ArraylistAgencyInfo.Contains(TERMINAL_COMBOBOX_SELECT_ALL))
                {
                    while (myEnumerator.MoveNext())
                    {
                        if (m_ArraylistAgencyInfo.Contains(myEnumerator.Value.ToString()))
                        {
                            if (l_strAgencyCode == "-1")
                            {
                                
                                l_strAgencyCode = myEnumerator.Key.ToString();
                            }
                            else
                            {
                                l_strAgencyCode = l_strAgencyCode + "^" + myEnumerator.Key.ToString();
                            }
                        }
                    }
                }

                // Action Tags keep the original names, so they match the Hashtable values even
                // where the displayed text has doubled '&' signs.
                if (false == m_ArraylistActionInfo.Contains(TERMINAL_COMBOBOX_SELECT_ALL))
                {
                    myEnumerator = m_HashTableActionInfo.GetEnumerator();

                    while (myEnumerator.MoveNext())
                    {
                        if (m_ArraylistActionInfo.Contains(myEnumerator.Value.ToString()))
                        {
                            if (l_strActionName == "-1")
                            {
                                l_strActionName = myEnumerator.Key.ToString();
                            }
                            else
                            {
                                l_strActionName = l_strActionName + "^" + myEnumerator.Key.ToString();
                            }
                        }
                    }
                }

                if (false == m_ArraylistInstrumentInfo.Contains(TERMINAL_COMBOBOX_SELECT_ALL))
                {
                    myEnumerator = m_HashTableInstrumentInfo.GetEnumerator();

                    while (myEnumerator.MoveNext())
                    {
                        if (m_ArraylistInstrumentInfo.Contains(myEnumerator.Value.ToString()))
                        {
                            if (l_strInstruementType == "-1")
                            {
                                l_strInstruementType = myEnumerator.Key.ToString();
                            }
                            else
                            {
                                l_strInstruementType = l_strInstruementType + "^" + myEnumerator.Key.ToString();
                            }
                        }
                    }
                }

                // Rating keys are nRatingId, so ticking one rating code sends every listed id that
                // carries that code, for example two ids when two ticked agencies both use the
                // code.
                if (false == m_ArraylistRatingInfo.Contains(TERMINAL_COMBOBOX_SELECT_ALL))
                {
                    myEnumerator = m_HashTableRatingInfo.GetEnumerator();
                    
                    while (myEnumerator.MoveNext())
                    {
                        if (m_ArraylistRatingInfo.Contains(myEnumerator.Value.ToString()))
                        {
                            if (l_strRatingCode == "-1")
                            {
                                l_strRatingCode = myEnumerator.Key.ToString();
                            }
                            else
                            {
                                l_strRatingCode = l_strRatingCode + "^" + myEnumerator.Key.ToString();
                            }
                        }
                    }
                }

                if (false == m_ArraylistOutlookInfo.Contains(TERMINAL_COMBOBOX_SELECT_ALL))
                {
                    myEnumerator = m_HashTableOutlookInfo.GetEnumerator();

                    while (myEnumerator.MoveNext())
                    {
                        if (m_ArraylistOutlookInfo.Contains(myEnumerator.Value.ToString()))
                        {
                            if (l_strOutlook == "-1")
                            {
                                l_strOutlook = myEnumerator.Key.ToString();
                            }
                            else
                            {
                                l_strOutlook = l_strOutlook + "^" + myEnumerator.Key.ToString();
                            }
                        }
                    }
                }

                // Sector keys are names, and each is wrapped in single quotes: sectors A and B
                // ticked give "'A'^'B'".
                if (false == m_ArraylistSectorInfo.Contains(TERMINAL_COMBOBOX_SELECT_ALL))
                {
                    myEnumerator = m_HashTableSectorInfo.GetEnumerator();

                    while (myEnumerator.MoveNext())
                    {
                        if (m_ArraylistSectorInfo.Contains(myEnumerator.Value.ToString()))
                        {
                            if (l_strSectorCode == "-1"){
                                l_strSectorCode = "'" + myEnumerator.Key.ToString() + "'";
                            }
                            else{
                                l_strSectorCode = l_strSectorCode + "^" + "'" + myEnumerator.Key.ToString() + "'";
                            }
                        }
                    }
                }

                if (m_bIsDefaultRequest)
                {
                    Requesttype = 0;
                }

                // The filter is '|' followed by key=value pairs each ended by '|', where each key
                // is the integer value of an FN_PARAM member; blank criteria appear as -1 rather
                // than being left out.
                f_strFilter = '|'.ToString() + (int)WebServiceConstant.FN_PARAM.FN_PARAM_USER_REQUEST + "=" + Requesttype + '|'.ToString()
                             + (int)WebServiceConstant.FN_PARAM.FN_PARAM_SECID + "=" + l_nSecId + '|'.ToString()
                            + (int)WebServiceConstant.FN_PARAM.FN_PARAM_STARTDATE + "=" + l_strStartDate + '|'.ToString()
                             + (int)WebServiceConstant.FN_PARAM.FN_PARAM_ENDDATE + "=" + l_strEndDate + '|'.ToString()
                            + (int)WebServiceConstant.FN_PARAM.FN_PARAM_AMOUNTGRTERTHAN + "=" + l_ToAmtRating + '|'.ToString()
                            + (int)WebServiceConstant.FN_PARAM.FN_PARAM_AMOUNTLESSTHAN + "=" + l_fFromAmtRating + '|'.ToString()
                             + (int)WebServiceConstant.FN_PARAM.FN_PARAM_AGENCYCODE + "=" + l_strAgencyCode + '|'.ToString()
                             + (int)WebServiceConstant.FN_PARAM.FN_PARAM_RATINGCODE + "=" + l_strRatingCode + '|'.ToString()
                             + (int)WebServiceConstant.FN_PARAM.FN_PARAM_OUTLOOKCODE + "=" + l_strOutlook + '|'.ToString()
                             + (int)WebServiceConstant.FN_PARAM.FN_PARAM_ACTIONCODE + "=" + l_strActionName + '|'.ToString()
                             + (int)WebServiceConstant.FN_PARAM.FN_PARAM_INSTTPYE + "=" + l_strInstruementType + '|'.ToString()
                             + (int)WebServiceConstant.FN_PARAM.FN_PARAM_FG_SECTORCODE + "=" + l_strSectorCode + '|'.ToString();

                // Page -1 asks for the whole result, which FilterGridViewPaging then splits
                // locally; otherwise the current page number is sent.
                if (m_bIsExportToExcelAll)
                {
                    f_strFilter += (int)WebServiceConstant.FN_PARAM.FN_PARAM_PAGE_NUMBER + "=-1" + '|'.ToString();
                }
                else
                {
                    f_strFilter += (int)WebServiceConstant.FN_PARAM.FN_PARAM_PAGE_NUMBER + "=" + m_nPageNumber + '|'.ToString();
                }

                return (0);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
                return (-1);
            }
        }

        #endregion

        #region DROP DOWNS

        /// <summary>
        /// Fills the agency combo box.
        /// </summary>
        private void FillAgencyComboBox()
        {
            // Rebuilds the agency list from table 2: clears the control and both mirrors, adds a
            // ticked "All" with key "0", then one ticked entry per row, each created with the
            // current item count, which is the index it is added at. A repeated nAgencyCode makes
            // Hashtable.Add throw, which is logged, and the lists stop at that row.
            try
            {
                m_TPComboBoxAgency.Items.Clear();
                m_HashTableAgencyInfo.Clear();
                m_ArraylistAgencyInfo.Clear();

                l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(TERMINAL_COMBOBOX_SELECT_ALL, m_TPComboBoxAgency.Items.Count);
                l_objTickerPlantCheckComboBoxItem.Tag = TERMINAL_COMBOBOX_SELECT_ALL;
                m_TPComboBoxAgency.Items.Add(l_objTickerPlantCheckComboBoxItem);
                m_TPComboBoxAgency.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                m_HashTableAgencyInfo.Add("0", TERMINAL_COMBOBOX_SELECT_ALL);
                m_ArraylistAgencyInfo.Add(TERMINAL_COMBOBOX_SELECT_ALL);

                for (int nCounter = 0; nCounter < m_objDataSet.Tables[2].Rows.Count; nCounter++)
                {
                    l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(Convert.ToString(m_objDataSet.Tables[2].Rows[nCounter]["sAgencyName"]), m_TPComboBoxAgency.Items.Count);
                    m_ArraylistAgencyInfo.Add(Convert.ToString(m_objDataSet.Tables[2].Rows[nCounter]["sAgencyName"]));
                    l_objTickerPlantCheckComboBoxItem.Tag = Convert.ToString(m_objDataSet.Tables[2].Rows[nCounter]["sAgencyName"]);
                    m_TPComboBoxAgency.Items.Add(l_objTickerPlantCheckComboBoxItem);
                    m_TPComboBoxAgency.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                    m_HashTableAgencyInfo.Add(Convert.ToString(m_objDataSet.Tables[2].Rows[nCounter]["nAgencyCode"]), Convert.ToString(m_objDataSet.Tables[2].Rows[nCounter]["sAgencyName"]));
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillAgencyComboBox()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Fills the rating combo box.
        /// </summary>
        private void FillRatingComboBox()
        {
            // Rebuilds the rating list for the ticked agencies from the copied rating table. The
            // codes of ticked agencies are joined with commas, "0" included when "All" is ticked,
            // so agencies 3 and 5 give the row filter "[nAgencyCode] IN (3,5)". With no agency
            // ticked, or no rating table yet, the list is left empty, with no "All" entry.
            try
            {
                string l_strAgencyCode = "";
                m_TPComboBoxRating.Items.Clear();
                m_HashTableRatingInfo.Clear();
                m_ArraylistRatingInfo.Clear();

                if (m_ArraylistAgencyInfo.Count > 0)
                {
                    IDictionaryEnumerator myEnumerator = m_HashTableAgencyInfo.GetEnumerator();
                    while (myEnumerator.MoveNext())
                    {
                        if (m_ArraylistAgencyInfo.Contains(myEnumerator.Value.ToString()))
                        {
                            if (l_strAgencyCode == "")
                            {
                                l_strAgencyCode = myEnumerator.Key.ToString();
                            }
                            else
                            {
                                l_strAgencyCode = l_strAgencyCode + "," + myEnumerator.Key.ToString();
                            }
                        }
                    }

                    if (m_objRatingMasterDataSet.Tables.Count > 0)
                    {
                        // The DefaultView of the copied table is used, so the row filter and sort
                        // set here stay on that table until the next call.
                        m_objRatingMasterDataView = new DataView();
                        m_objRatingMasterDataView = m_objRatingMasterDataSet.Tables[0].DefaultView;
                        m_objRatingMasterDataView.RowFilter = "[" + "nAgencyCode" + "]" + " IN " + "(" + l_strAgencyCode + ")";
                        m_objRatingMasterDataView.Sort = "sRatingCode ASC";

                        l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(TERMINAL_COMBOBOX_SELECT_ALL, m_TPComboBoxRating.Items.Count);
                        l_objTickerPlantCheckComboBoxItem.Tag = TERMINAL_COMBOBOX_SELECT_ALL;
                        m_TPComboBoxRating.Items.Add(l_objTickerPlantCheckComboBoxItem);
                        m_TPComboBoxRating.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                        m_HashTableRatingInfo.Add("0", TERMINAL_COMBOBOX_SELECT_ALL);
                        m_ArraylistRatingInfo.Add(TERMINAL_COMBOBOX_SELECT_ALL);

                        for (int nCounter = 0; nCounter < m_objRatingMasterDataView.Count; nCounter++)
                        {
                            // Rows repeating an nRatingId already added are skipped; different ids
                            // with the same code each get an entry.
                            if (!m_HashTableRatingInfo.ContainsKey(Convert.ToString(m_objRatingMasterDataView[nCounter]["nRatingId"])))
                            {
                                l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(Convert.ToString(m_objRatingMasterDataView[nCounter]["sRatingCode"]), m_TPComboBoxRating.Items.Count);
                                l_objTickerPlantCheckComboBoxItem.Tag = Convert.ToString(m_objRatingMasterDataView[nCounter]["sRatingCode"]);
                                m_TPComboBoxRating.Items.Add(l_objTickerPlantCheckComboBoxItem);
                                m_TPComboBoxRating.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                                m_HashTableRatingInfo.Add(Convert.ToString(m_objRatingMasterDataView[nCounter]["nRatingId"]), Convert.ToString(m_objRatingMasterDataView[nCounter]["sRatingCode"]));
                                m_ArraylistRatingInfo.Add(Convert.ToString(m_objRatingMasterDataView[nCounter]["sRatingCode"]));
                            }
                        }
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillRatingComboBox()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Fills the outlook combo box.
        /// </summary>
        private void FillOutLookComboBox()
        {
            // Rebuilds the outlook list from table 4 in the table's own row order, every entry
            // ticked and "All" first with key "0".
            try
            {
                m_TPComboBoxOutlook.Items.Clear();
                m_HashTableOutlookInfo.Clear();
                m_ArraylistOutlookInfo.Clear();

                l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(TERMINAL_COMBOBOX_SELECT_ALL, m_TPComboBoxOutlook.Items.Count);
                l_objTickerPlantCheckComboBoxItem.Tag = TERMINAL_COMBOBOX_SELECT_ALL;
                m_TPComboBoxOutlook.Items.Add(l_objTickerPlantCheckComboBoxItem);
                m_TPComboBoxOutlook.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                m_HashTableOutlookInfo.Add("0", TERMINAL_COMBOBOX_SELECT_ALL);
                m_ArraylistOutlookInfo.Add(TERMINAL_COMBOBOX_SELECT_ALL);

                for (int nCounter = 0; nCounter < m_objDataSet.Tables[4].Rows.Count; nCounter++)
                {
                    l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(Convert.ToString(m_objDataSet.Tables[4].Rows[nCounter]["sOutLookName"]), m_TPComboBoxOutlook.Items.Count);
                    l_objTickerPlantCheckComboBoxItem.Tag = Convert.ToString(m_objDataSet.Tables[4].Rows[nCounter]["sOutLookName"]);
                    m_TPComboBoxOutlook.Items.Add(l_objTickerPlantCheckComboBoxItem);
                    m_TPComboBoxOutlook.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                    m_HashTableOutlookInfo.Add(Convert.ToString(m_objDataSet.Tables[4].Rows[nCounter]["nOutLookCode"]), Convert.ToString(m_objDataSet.Tables[4].Rows[nCounter]["sOutLookName"]));
                    m_ArraylistOutlookInfo.Add(Convert.ToString(m_objDataSet.Tables[4].Rows[nCounter]["sOutLookName"]));
               }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillOutLookComboBox()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Fills the instrument combo box.
        /// </summary>
        private void FillInstrumentComboBox()
        {
            // Rebuilds the instrument list from table 6 through a view sorted by name, so the list
            // is alphabetical while the table keeps its own order.
            try
            {
                m_TPComboBoxInstrument.Items.Clear();
                m_HashTableInstrumentInfo.Clear();
                m_ArraylistInstrumentInfo.Clear();

                DataView l_objDataView = new DataView(m_objDataSet.Tables[6]);
                l_objDataView.Sort = "sInstrumentName Asc";

                l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(TERMINAL_COMBOBOX_SELECT_ALL, m_TPComboBoxInstrument.Items.Count);
                l_objTickerPlantCheckComboBoxItem.Tag = TERMINAL_COMBOBOX_SELECT_ALL;
                m_TPComboBoxInstrument.Items.Add(l_objTickerPlantCheckComboBoxItem);
                m_TPComboBoxInstrument.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                m_HashTableInstrumentInfo.Add("0", TERMINAL_COMBOBOX_SELECT_ALL);
                m_ArraylistInstrumentInfo.Add(TERMINAL_COMBOBOX_SELECT_ALL);

                for (int nCounter = 0; nCounter < l_objDataView.Count; nCounter++)
                {
                    l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(Convert.ToString(l_objDataView[nCounter]["sInstrumentName"]), m_TPComboBoxInstrument.Items.Count);
                    l_objTickerPlantCheckComboBoxItem.Tag = Convert.ToString(l_objDataView[nCounter]["sInstrumentName"]);
                    m_TPComboBoxInstrument.Items.Add(l_objTickerPlantCheckComboBoxItem);
                    m_TPComboBoxInstrument.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                    m_HashTableInstrumentInfo.Add(Convert.ToString(l_objDataView[nCounter]["nInstrumentId"]), Convert.ToString(l_objDataView[nCounter]["sInstrumentName"]));
                    m_ArraylistInstrumentInfo.Add(Convert.ToString(l_objDataView[nCounter]["sInstrumentName"]));
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Fills the action combo box.
        /// </summary>
        private void FillActionComboBox()
        {
            // Rebuilds the action list from table 5 through a view sorted by name, every entry
            // ticked and "All" first with key "0".
            try
            {
                m_TPComboBoxAction.Items.Clear();
                m_HashTableActionInfo.Clear();
                m_ArraylistActionInfo.Clear();
                DataView l_objDataView = new DataView(m_objDataSet.Tables[5]);
                l_objDataView.Sort = "sActionName Asc";

                l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(TERMINAL_COMBOBOX_SELECT_ALL, m_TPComboBoxAction.Items.Count);
                l_objTickerPlantCheckComboBoxItem.Tag = TERMINAL_COMBOBOX_SELECT_ALL;
                m_TPComboBoxAction.Items.Add(l_objTickerPlantCheckComboBoxItem);
                m_TPComboBoxAction.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                m_HashTableActionInfo.Add("0", TERMINAL_COMBOBOX_SELECT_ALL);
                m_ArraylistActionInfo.Add(TERMINAL_COMBOBOX_SELECT_ALL);

                for (int nCounter = 0; nCounter < l_objDataView.Count; nCounter++)
                {
                    string l_strActionName = Convert.ToString(l_objDataView[nCounter]["sActionName"]);
                    // The display text doubles each '&', so "A & B" is shown from "A && B", while
                    // the Tag, the Hashtable value and the ArrayList keep the original name used
                    // in filtering.
                    if (l_strActionName.Contains("&"))
                    {
                        l_strActionName = l_strActionName.Replace("&", "&&");
                    }

                    l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(l_strActionName, m_TPComboBoxAction.Items.Count);
                    l_objTickerPlantCheckComboBoxItem.Tag = Convert.ToString(l_objDataView[nCounter]["sActionName"]);
                    m_TPComboBoxAction.Items.Add(l_objTickerPlantCheckComboBoxItem);
                    m_TPComboBoxAction.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                    m_HashTableActionInfo.Add(Convert.ToString(l_objDataView[nCounter]["nActionCode"]), Convert.ToString(l_objDataView[nCounter]["sActionName"]));
                    m_ArraylistActionInfo.Add(Convert.ToString(l_objDataView[nCounter]["sActionName"]));
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillActionComboBox()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Fills the sector combo box.
        /// </summary>
        private void FillSectorComboBox()
        {
            // Rebuilds the sector list from table 7; nSecName serves as display text, Tag,
            // Hashtable key and value, so FillFilterCriteria sends names rather than codes.
            try
            {
                m_TPComboBoxSector.Items.Clear();
                m_HashTableSectorInfo.Clear();
                m_ArraylistSectorInfo.Clear();

                l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(TERMINAL_COMBOBOX_SELECT_ALL, m_TPComboBoxSector.Items.Count);
                l_objTickerPlantCheckComboBoxItem.Tag = TERMINAL_COMBOBOX_SELECT_ALL;
                m_TPComboBoxSector.Items.Add(l_objTickerPlantCheckComboBoxItem);
                m_TPComboBoxSector.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                m_HashTableSectorInfo.Add("0", TERMINAL_COMBOBOX_SELECT_ALL);
                m_ArraylistSectorInfo.Add(TERMINAL_COMBOBOX_SELECT_ALL);

                for (int nCounter = 0; nCounter < m_objDataSet.Tables[7].Rows.Count; nCounter++)
                {
                    string l_strActionName = Convert.ToString(m_objDataSet.Tables[7].Rows[nCounter]["nSecName"]);

                    l_objTickerPlantCheckComboBoxItem = new CTPCheckComboBoxItemMVT(l_strActionName, m_TPComboBoxSector.Items.Count);
                    l_objTickerPlantCheckComboBoxItem.Tag = Convert.ToString(m_objDataSet.Tables[7].Rows[nCounter]["nSecName"]);
                    m_TPComboBoxSector.Items.Add(l_objTickerPlantCheckComboBoxItem);
                    m_TPComboBoxSector.SetItemChecked(l_objTickerPlantCheckComboBoxItem.Value, true);
                    m_HashTableSectorInfo.Add(Convert.ToString(m_objDataSet.Tables[7].Rows[nCounter]["nSecName"]), l_strActionName);
                    m_ArraylistSectorInfo.Add(l_strActionName);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSectorComboBox()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        #endregion

        #region - TOOL STRIP MENU ITEMS

        /// <summary>
        /// Ticking Float saves the current location, detaches the window from its MDI parent and
        /// calls the inherited FloatChildWindow(true); unticking moves back to the saved location
        /// and calls FloatChildWindow(false). The location must be saved before detaching, because
        /// that saved value is what unticking restores.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e){
            if (m_ToolStripMenuItemFloat.Checked){
                m_objDockLocation = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;

                FloatChildWindow(true);
            }
            else{
                Location = m_objDockLocation;
                m_bIsFloatWindow = false;

                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Ticking Title brings back the control box and the Tag caption; unticking clears both.
        /// Either way the window is then set to m_objWindowTitleSize, the size recorded at load and
        /// on each context-menu opening.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e){
            if (m_ToolStripMenuItemTitle.Checked){
                ControlBox = true;
                Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else{
                Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }

            Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the m_ToolStripMenuItemHeader control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the criteria panel and records the state in the inherited flag that
            // SetAttributes reads back into the menu.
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

        #region SELECT COLUMN PROFILE    /* SELECT COLUMN PROFILE */

        /// <summary>
        /// Clears and rebuilds the grid columns from the first m_nNoOfSelectedColumns attributes,
        /// in attribute order. Each ASCII name is both column name and DataPropertyName, so a
        /// column binds to the table column of that name, and with AutoGenerateColumns off no other
        /// table columns appear. Column index equals attribute index, which ColumnWidthChanged
        /// relies on; sorting is turned off.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;

            for (int nCounter = 0; nCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCounter++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment;
                m_dgvGridView.Columns[nCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Same column rebuild for the hidden grid that feeds export-all; its column order and
        /// widths follow the same profile.
        /// </summary>
        private void UpdateColumnProfileInGridViewExcel(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridViewExcel.Columns.Clear();
            m_dgvGridViewExcel.AutoGenerateColumns = false;

            for (int nCounter = 0; nCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCounter++)
            {
                m_dgvGridViewExcel.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName));
                m_dgvGridViewExcel.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName);
                m_dgvGridViewExcel.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth;
                m_dgvGridViewExcel.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment;
                m_dgvGridViewExcel.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment;
                m_dgvGridViewExcel.Columns[nCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Snapshots the grid's current layout as the profile, loads the default profile for this
        /// form, and opens the field picker modally; its apply event runs
        /// m_objFrmUISelectFields_m_eventApplySelectFields, and the picker is disposed when it
        /// closes.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnProfile = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objColumnProfile);
            m_objColumnInfo = l_objColumnProfile;

            CUIColumnInfo l_objDefaultColumnProfile = new CUIColumnInfo();
            ReturnDefaultProfile(ref l_objDefaultColumnProfile, Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnProfile, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Snapshots the current layout and writes it to the settings file for this form name; the
        /// designer starts this menu entry hidden.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnProfile = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objColumnProfile);
            m_objColumnInfo = l_objColumnProfile;
            WriteXmlUISettings(Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Applies a new column set: the grid is unbound before its columns are rebuilt and then
        /// rebound. In export-all mode the hidden grid is rebuilt too and the current page is cut
        /// again locally; otherwise the full table 0 is rebound.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_bIsExportToExcelAll)
            {
                UpdateColumnProfileInGridViewExcel(m_objColumnInfo);
                FilterGridViewPaging();
            }
            else
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
            }
        }

        #endregion

        #region EXPORT TO EXCEL 

        /// <summary>
        /// The sheet title gets the last update time appended when there is one. In export-all mode
        /// the hidden grid with every row is exported; otherwise only the rows of the visible grid,
        /// that is the current page, are exported.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string l_strSubFormName = "Corp. Info >>Credit Rating";
            if (m_strLastUpdateTime != "")
            {
                l_strSubFormName = l_strSubFormName + ">>" + m_strLastUpdateTime;
            }
            if (m_bIsExportToExcelAll)
            {
                OpenExcelForCsvvString(m_dgvGridViewExcel, this, "Credit Rating", l_strSubFormName, "");
            }
            else
            {
                OpenExcelForCsvvString(m_dgvGridView, this, "Credit Rating", l_strSubFormName, "");
            }
        }

        #endregion

        #region Visual Setting   /* Visual Setting */

        /// <summary>
        /// Opens the visual settings dialog modally with the current settings; its apply event runs
        /// m_objVisualSettings_SetNewVisualSettings, and the dialog is disposed when it closes.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (null != m_dgvGridView)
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
        /// Sets the visual setting.
        /// </summary>
        /// <param name="f_objVisualSettings">The f_obj visual settings.</param>
        void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies stored settings with fallbacks: row colours, grid colour, border style and
            // grid font are taken as given, while the label colours and font fall back to defaults
            // when unset.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            Font objNewFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objNewFont;

            // An empty Color means no label colour was stored, so the shared default label colours
            // are used instead.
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

            // A null label font name or a size of 0 falls back to Tahoma 12 bold, FontStyle value
            // 1 being Bold.
            if (null == f_objVisualSettings.m_strLblFontName || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font l_objDefaultFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = l_objDefaultFont;
            }
            else
            {
                Font l_objNewFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objNewFont;
            }

            // Header colours are applied only when set, otherwise the grid keeps its current
            // header colours.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // The label panel follows the text box height, which changes with the label font.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Fills the setting structure.
        /// </summary>
        /// <returns></returns>
        CVisualSettingStructure FillSettingStructure()
        {
            // Snapshots the current look for the dialog; the font size comes from
            // DefaultCellStyle.Font because zoom changes that font, while name and style come from
            // the grid's Font.
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();

            l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
            l_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            l_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
            l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            l_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
            l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            l_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            l_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            l_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            l_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            l_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return l_objVisualSetting;
        }

        /// <summary>
        /// Handle the Set visual settings event from Visual setting form
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies settings chosen in the dialog, without the fallbacks of SetVisualSetting.
            // The same font goes to the grid, its cells and its headers, so zoom starts from it;
            // the settings become the workspace copy, the dialog is closed, and they are written
            // to file only when f_bSave is true.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            Font objNewFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objNewFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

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

        #endregion

        #region   PRINT PREVIEW,PRINT,ZOOM AND RIGHT CLICK   /* PRINT PREVIEW, PRINT SETTINGS, ZOOM AND RIGHT CLICK   OPTIONS */

        /// <summary>
        /// Handles the Click event of the m_ToolStripMenuItemPrintPreview control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Repaints before previewing; Tag serves as both title and page header.
            Refresh();
            string l_strPageHeader = Tag.ToString();
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strPageHeader);
            PrintPreview();
        }

        /// <summary>
        /// Handles the Click event of the m_ToolStripMenuItemPrint control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Prints the grid with Tag as title and page header, without a preview.
            string l_strPageHeader = Tag.ToString();
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strPageHeader);
            Print();
        }

        #endregion

        #region FORM SUBCOMPONENTS

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form before the focused
        /// control. Escape closes the window, Ctrl with either plus key zooms in, and Ctrl with
        /// either minus key zooms out.
        /// </summary>
        private void CFrmCreditRating_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if ((e.Control && (e.KeyCode == Keys.Add)) || (e.Control && (e.KeyCode == Keys.Oemplus)))
            {
                m_btnZoomIn_Click(sender, e);
            }
            else if ((e.Control && (e.KeyCode == Keys.Subtract)) || ((e.Control && (e.KeyCode == Keys.OemMinus))))
            {
                m_btnZoomOut_Click(sender, e);
            }
        }

        /// <summary>
        /// Rounds the current cell font size to an integer and adds 2 while it is at most 20, so
        /// the ceiling is 22; a size of 8.25 becomes 8 and then 10. Name and style come from the
        /// grid's Font, and the workspace copy records the new size.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont += 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (!(null == (m_objVisualSettingWorkSpace)))
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Same rounding, subtracting 2 while the size is at least 10, so the floor is 8: a size of
        /// 10 becomes 8, and 8 stays 8.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont -= 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (!(null == (m_objVisualSettingWorkSpace)))
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Handles the Opening event of the m_ContextMenuStrip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export is enabled only when the credit-rating privilege check does not return 0, the
            // grid has both rows and columns, and CUIFunctions.ExportToExcel is set; the other
            // menu entries are not touched here.
            if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)(EnumCOPEModules.EnumCOP_CORP_INFO),(int)(EnumCOP_Corp_SubModules.EnumCOP_CORPINFO_CREDIT_RATING)))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (((m_dgvGridView.RowCount == 0) || (m_dgvGridView.ColumnCount == 0)))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
            }

            // The size recorded on opening is what the Title toggle restores.
            m_objWindowTitleSize = Size;
        }

        /// <summary>
        /// Handles the ColumnWidthChanged event of the m_dgvGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewColumnEventArgs"/> instance containing the event data.</param>
        void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The column's Index matches its attribute position because
            // UpdateColumnProfileInGridView adds columns in attribute order; dragging a column
            // changes its DisplayIndex, not its Index.
            m_objColumnInfo.m_objColumnAttr[e.Column.Index].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Handles the MouseUp event of the m_PanelHeader control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the criteria panel raises the window above its siblings.
            BringToFront();
        }

        /// <summary>
        /// Handles the MouseUp event of the m_dgvGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the grid raises the window above its siblings.
            BringToFront();
        }

        #endregion

        #region scroll bar   /* scroll bar */
        /// <summary>
        /// Applies a scroll-bar choice: the grid gets the value, all four menu entries are
        /// unticked, the inherited ScrollBars property stores it, and the matching entry is ticked,
        /// so exactly one entry ends ticked for each of the four values.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_objToolStripMenuItem.Checked = false;
            }

            ScrollBars = f_objScrollBar;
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

        /// <summary>
        /// Handles the Click event of the m_ToolStripMenuItemScrollBars control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hides the grid scroll bars.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            // Menu entry for hiding both grid scroll bars.
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// Shows the horizontal grid scroll bar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            // Menu entry for the horizontal grid scroll bar only.
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// Shows the vertical grid scroll bar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            // Menu entry for the vertical grid scroll bar only.
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// Shows both grid scroll bars.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            // Menu entry for both grid scroll bars.
            SetScrollBars(ScrollBars.Both);
        }
        #endregion

        #region - Update Grid Columns

        /// <summary>
        /// Handles the ColumnDisplayIndexChanged event of the m_dgvGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewColumnEventArgs"/> instance containing the event data.</param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // After a column is dragged, the profile is taken again from the grid so the new order
            // is kept in m_objColumnInfo.
            CUIColumnInfo l_objColumnProfile = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objColumnProfile);
            m_objColumnInfo = l_objColumnProfile;
        }

        #endregion

        #region Label

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Puts back the label colours from the workspace settings, undoing the editing colours
            // set on MouseDown.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The placeholder heading is selected on click so typing replaces it, and menu colours
            // mark the label as being edited.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }
        
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // The label text is kept in the inherited m_strLabel, which SetAttributes writes back
            // into the box.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and raises LostFocus; any other
        /// key while the placeholder is shown clears it first.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Carriage Return Event Handling by this event handler

            if (e.KeyData == Keys.Return)
                m_PanelBody.Focus();
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                m_TxtBoxLabel.Text = "";
        }

        /// <summary>
        /// Shows or hides the label panel and records the state in the inherited flag read back by
        /// SetAttributes.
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

        #endregion
        
        #region On Acction REQUEST PROCESSING  /* submit button */

        /// <summary>
        /// Apply runs the same path as Enter in any criteria field; exceptions are logged.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                SendReqOnApplyAndEnter();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnApply_Click()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Sends a user request: stops when ValidationCheck returns -1, otherwise marks the request
        /// as non-default so its response leaves the check lists and dates alone, and goes back to
        /// page 1.
        /// </summary>
        private void SendReqOnApplyAndEnter()
        {
            try
            {
                if (-1 == ValidationCheck())
                {
                    return;
                }
                m_bIsDefaultRequest = false;
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SendReqOnApplyAndEnter()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Checks the criteria in a fixed order and stops at the first failure, showing its message
        /// and, in most cases, focusing the offending control. Returns 0 when all pass, or -1 on
        /// failure or after logging an exception such as an unparseable date or amount.
        /// </summary>
        private short ValidationCheck()
        {
            try
            {
                // A handler may supply the current time stamp; without one the previous value is
                // kept.
                if (null != m_eventGetTimeStamp)
                {
                    m_eventGetTimeStamp(ref m_nTimeStamp);
                }
                // The latest allowed date is the base date plus the time stamp in seconds: 86400
                // gives the day after the base date, and 0 gives the base date itself, so every
                // later date is rejected.
                DateTime l_objMinDate = DateTime.Parse("01/01/1980");
                DateTime l_objMaxDate = l_objMinDate.AddSeconds(m_nTimeStamp);
                DateTime l_objStartDate = new DateTime();
                DateTime l_objEndDate = new DateTime();
                // An empty list means nothing is ticked, not even "All".
                if (0 == m_ArraylistAgencyInfo.Count)
                {
                    CTopMostMessageBox.Show(TERMINAL_AGENCY_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TPComboBoxAgency.Focus();
                    return (-1);
                }

                if (0 == m_ArraylistRatingInfo.Count)
                {
                    CTopMostMessageBox.Show(TERMINAL_RATING_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TPComboBoxRating.Focus();
                    return (-1);
                }

                if (0 == m_ArraylistOutlookInfo.Count)
                {
                    CTopMostMessageBox.Show(TERMINAL_OUTLOOK_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TPComboBoxOutlook.Focus();
                    return (-1);
                }

                if (0 == m_ArraylistActionInfo.Count)
                {
                    CTopMostMessageBox.Show(TERMINAL_ACTION_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TPComboBoxAction.Focus();
                    return (-1);
                }

                if (0 == m_ArraylistInstrumentInfo.Count)
                {
                    CTopMostMessageBox.Show(TERMINAL_INSTRUMENT_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TPComboBoxInstrument.Focus();
                    return (-1);
                }

                if (0 == m_ArraylistSectorInfo.Count)
                {
                    CTopMostMessageBox.Show(TERMINAL_SECTOR_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TPComboBoxSector.Focus();
                    return (-1);
                }

                // Amounts are compared only when both boxes are filled; equal amounts pass and a
                // blank box skips the check.
                if (m_TPTextBoxAmountGraterthan.Text != "" && m_TPTextBoxAmountLessthan.Text != "")
                {
                    if (Convert.ToDouble(m_TPTextBoxAmountGraterthan.Text) > Convert.ToDouble(m_TPTextBoxAmountLessthan.Text))
                    {
                        CTopMostMessageBox.Show("From Amount cannot be greater than To Amount", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TPTextBoxAmountGraterthan.Focus();
                        return (-1);
                    }
                }

                if (m_checkBoxSearchCompany.Checked)
                {
                    if (m_TPTextBoxCompany.Text.Trim() == "")
                    {
                        CTopMostMessageBox.Show(TERMINAL_COMPANY_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_btnBrowseCompany.Focus();
                        return (-1);
                    }
                }

                // Both dates are required, even though FillFilterCriteria itself could send a
                // blank date as -1.
                if (m_TPTextBoxToDate.Text.Trim() == "" || m_TPTextBoxFromDate.Text.Trim() == "")
                {

                    CTopMostMessageBox.Show(TERMINAL_DATE_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return (-1);
                }

                // DateTime.Compare returns 1 when its first argument is later; only the date parts
                // are compared.
                if (m_TPTextBoxToDate.Text.Trim() != "" && m_TPTextBoxFromDate.Text.Trim() != "")
                {
                    l_objStartDate = DateTime.Parse(m_TPTextBoxFromDate.Text.Trim());
                    l_objEndDate = DateTime.Parse(m_TPTextBoxToDate.Text.Trim());

                    if (1 == DateTime.Compare(l_objStartDate.Date, l_objMaxDate.Date))
                    {
                        CTopMostMessageBox.Show(TERMINAL_DATE_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TPTextBoxFromDate.Focus();
                        return (-1);
                    }

                    if (1 == DateTime.Compare(l_objEndDate.Date, l_objMaxDate.Date))
                    {
                        CTopMostMessageBox.Show(TERMINAL_DATE_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TPTextBoxToDate.Focus();
                        return (-1);
                    }

                    if (1 == DateTime.Compare(l_objStartDate.Date, l_objEndDate.Date))
                    {
                        CTopMostMessageBox.Show(TERMINAL_DATE_COMPARE_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TPTextBoxFromDate.Focus();
                        return (-1);
                    }

                    // Without a company search the range is limited to three months: the From date
                    // plus three months must not fall before the To date, so a From date on the
                    // 15th passes with a To date on the 15th three months later but fails on the
                    // 16th.
                    if (false == m_checkBoxSearchCompany.Checked)
                    {
                        l_objStartDate = l_objStartDate.AddMonths(3);

                        if (-1 == DateTime.Compare(l_objStartDate.Date, l_objEndDate.Date))
                        {

                            CTopMostMessageBox.Show(TERMINAL_DATE_COMPARE_MESSAGE_MONTH, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TPTextBoxFromDate.Focus();
                            return (-1);
                        }
                    }

                }

                return (0);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidationCheck()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
                return (-1);
            }
        }

        /// <summary>
        /// Opens a new calendar modally at the mouse position; the picked date is read from
        /// CUIFunctions.CalenderDate and written into the From box only when that value is not
        /// null.
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedFromDate = "";
                m_objFrmCalenderFrom = new CFrmCalender();
                m_objFrmCalenderFrom.Focus();
                m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                m_objFrmCalenderFrom.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_objFrmCalenderFrom.TopMost = true;
                m_objFrmCalenderFrom.ShowDialog();
                if (null != CUIFunctions.CalenderDate)
                {
                    m_strSelectedFromDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                    m_TPTextBoxFromDate.Focus();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Opens a new calendar modally at the mouse position; the picked date is read from
        /// CUIFunctions.CalenderDate and written into the To box only when that value is not null.
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedToDate = "";
                m_objFrmCalenderTo = new CFrmCalender();
                m_objFrmCalenderTo.Focus();
                m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                m_objFrmCalenderTo.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_objFrmCalenderTo.TopMost = true;
                m_objFrmCalenderTo.ShowDialog();
                if (null != CUIFunctions.CalenderDate)
                {
                    m_strSelectedToDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxToDate.Text = m_strSelectedToDate;
                    m_TPTextBoxToDate.Focus();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Keeps "All" at index 0 consistent with the other agency entries, then rebuilds the
        /// ticked list and refills ratings. The handler detaches itself so its own SetItemChecked
        /// calls do not re-enter it, and attaches again at the end; the branch runs only while the
        /// list has a selected item.
        /// </summary>
        private void m_TPComboBoxAgency_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                m_TPComboBoxAgency.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxAgency_CheckStateChanged);

                if (sender != null)
                {
                    CheckedListBox l_objCheckedListBox = (CheckedListBox)sender;
                    if (null != l_objCheckedListBox.SelectedItem)
                    {
                        CTPCheckComboBoxItemMVT l_objCheckComboBoxItem = (CTPCheckComboBoxItemMVT)l_objCheckedListBox.SelectedItem;
                        // Ticking "All" ticks every entry, and unticking it calls ClearSelection.
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxAgency.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPComboBoxAgency.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPComboBoxAgency.CheckedIndices.Contains(0)) m_TPComboBoxAgency.SetItemChecked(0, false);
                            m_TPComboBoxAgency.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxAgency.SetItemChecked(e.Index, true);
                            if (m_TPComboBoxAgency.CheckedItems.Count == (m_TPComboBoxAgency.Items.Count - 1))
                                m_TPComboBoxAgency.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPComboBoxAgency.SetItemChecked(e.Index, false);
                        }

                    }
                }
                // The list is rebuilt from the Tags of the checked items after the branch, so the
                // explicit SetItemChecked calls above are already reflected.
                m_ArraylistAgencyInfo.Clear();
                foreach (Object o in m_TPComboBoxAgency.CheckedItems)
                {
                    l_objTickerPlantCheckComboBoxItem = (CTPCheckComboBoxItemMVT)o;

                    m_ArraylistAgencyInfo.Add(l_objTickerPlantCheckComboBoxItem.Tag);
                }

                m_TPComboBoxAgency.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxAgency_CheckStateChanged);
                // An agency change refills the rating list for the ticked agencies, which ticks
                // every rating again.
                FillRatingComboBox();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxAgency_CheckStateChanged()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Same "All" rules for the rating list, with no dependent list to refill.
        /// </summary>
        private void m_TPComboBoxRating_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                m_TPComboBoxRating.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxRating_CheckStateChanged);

                if (sender != null)
                {
                    CheckedListBox l_objCheckedListBox = (CheckedListBox)sender;
                    if (null != l_objCheckedListBox.SelectedItem)
                    {
                        CTPCheckComboBoxItemMVT l_objCheckComboBoxItem = (CTPCheckComboBoxItemMVT)l_objCheckedListBox.SelectedItem;
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxRating.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPComboBoxRating.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPComboBoxRating.CheckedIndices.Contains(0)) m_TPComboBoxRating.SetItemChecked(0, false);
                            m_TPComboBoxRating.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxRating.SetItemChecked(e.Index, true);
                            if (m_TPComboBoxRating.CheckedItems.Count == (m_TPComboBoxRating.Items.Count - 1))
                                m_TPComboBoxRating.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPComboBoxRating.SetItemChecked(e.Index, false);
                        }
                    }
                }
                // Rating Tags are the codes matched later against the rating Hashtable values.
                m_ArraylistRatingInfo.Clear();
                foreach (object o in m_TPComboBoxRating.CheckedItems)
                {
                    l_objTickerPlantCheckComboBoxItem = (CTPCheckComboBoxItemMVT)o;
                    m_ArraylistRatingInfo.Add(l_objTickerPlantCheckComboBoxItem.Tag);
                }

                m_TPComboBoxRating.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxRating_CheckStateChanged);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxRating_CheckStateChanged()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Same "All" rules for the outlook list.
        /// </summary>
        private void m_TPComboBoxOutlook_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                m_TPComboBoxOutlook.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxOutlook_CheckStateChanged);

                if (sender != null)
                {
                    CheckedListBox l_objCheckedListBox = (CheckedListBox)sender;
                    if (null != l_objCheckedListBox.SelectedItem)
                    {
                        CTPCheckComboBoxItemMVT l_objCheckComboBoxItem = (CTPCheckComboBoxItemMVT)l_objCheckedListBox.SelectedItem;
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxOutlook.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPComboBoxOutlook.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPComboBoxOutlook.CheckedIndices.Contains(0)) m_TPComboBoxOutlook.SetItemChecked(0, false);
                            m_TPComboBoxOutlook.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxOutlook.SetItemChecked(e.Index, true);
                            if (m_TPComboBoxOutlook.CheckedItems.Count == (m_TPComboBoxOutlook.Items.Count - 1))
                                m_TPComboBoxOutlook.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPComboBoxOutlook.SetItemChecked(e.Index, false);
                        }
                    }
                }
                // Outlook names ticked after the change, read by FillFilterCriteria and
                // ValidationCheck.
                m_ArraylistOutlookInfo.Clear();
                foreach (object o in m_TPComboBoxOutlook.CheckedItems)
                {
                    l_objTickerPlantCheckComboBoxItem = (CTPCheckComboBoxItemMVT)o;
                    m_ArraylistOutlookInfo.Add(l_objTickerPlantCheckComboBoxItem.Tag);
                }

                m_TPComboBoxOutlook.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxOutlook_CheckStateChanged);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxOutlook_CheckStateChanged()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Same "All" rules for the action list.
        /// </summary>
        private void m_TPComboBoxAction_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                m_TPComboBoxAction.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxAction_CheckStateChanged);

                if (sender != null)
                {
                    CheckedListBox l_objCheckedListBox = (CheckedListBox)sender;
                    if (null != l_objCheckedListBox.SelectedItem)
                    {
                        CTPCheckComboBoxItemMVT l_objCheckComboBoxItem = (CTPCheckComboBoxItemMVT)l_objCheckedListBox.SelectedItem;
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxAction.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPComboBoxAction.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPComboBoxAction.CheckedIndices.Contains(0)) m_TPComboBoxAction.SetItemChecked(0, false);
                            m_TPComboBoxAction.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxAction.SetItemChecked(e.Index, true);
                            if (m_TPComboBoxAction.CheckedItems.Count == (m_TPComboBoxAction.Items.Count - 1))
                                m_TPComboBoxAction.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPComboBoxAction.SetItemChecked(e.Index, false);
                        }
                    }
                }
                // Action Tags hold the names without doubled '&', so they match the Hashtable
                // values.
                m_ArraylistActionInfo.Clear();
                foreach (object o in m_TPComboBoxAction.CheckedItems)
                {
                    l_objTickerPlantCheckComboBoxItem = (CTPCheckComboBoxItemMVT)o;
                    m_ArraylistActionInfo.Add(l_objTickerPlantCheckComboBoxItem.Tag);
                }

                m_TPComboBoxAction.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxAction_CheckStateChanged);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxAction_CheckStateChanged()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Same "All" rules for the sector list.
        /// </summary>
        private void m_TPComboBoxSector_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                m_TPComboBoxSector.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxSector_CheckStateChanged);

                if (sender != null)
                {
                    CheckedListBox l_objCheckedListBox = (CheckedListBox)sender;
                    if (null != l_objCheckedListBox.SelectedItem)
                    {
                        CTPCheckComboBoxItemMVT l_objCheckComboBoxItem = (CTPCheckComboBoxItemMVT)l_objCheckedListBox.SelectedItem;
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxSector.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPComboBoxSector.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPComboBoxSector.CheckedIndices.Contains(0)) m_TPComboBoxSector.SetItemChecked(0, false);
                            m_TPComboBoxSector.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxSector.SetItemChecked(e.Index, true);
                            if (m_TPComboBoxSector.CheckedItems.Count == (m_TPComboBoxSector.Items.Count - 1))
                                m_TPComboBoxSector.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPComboBoxSector.SetItemChecked(e.Index, false);
                        }
                    }
                }
                // Sector names ticked after the change; FillFilterCriteria quotes each one.
                m_ArraylistSectorInfo.Clear();
                foreach (object o in m_TPComboBoxSector.CheckedItems)
                {
                    l_objTickerPlantCheckComboBoxItem = (CTPCheckComboBoxItemMVT)o;
                    m_ArraylistSectorInfo.Add(l_objTickerPlantCheckComboBoxItem.Tag);
                }

                m_TPComboBoxSector.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxSector_CheckStateChanged);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxSector_CheckStateChanged()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Same "All" rules for the instrument list.
        /// </summary>
        private void m_TPComboBoxInstrument_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                m_TPComboBoxInstrument.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxInstrument_CheckStateChanged);

                if (sender != null)
                {
                    CheckedListBox l_objCheckedListBox = (CheckedListBox)sender;
                    if (null != l_objCheckedListBox.SelectedItem)
                    {
                        CTPCheckComboBoxItemMVT l_objCheckComboBoxItem = (CTPCheckComboBoxItemMVT)l_objCheckedListBox.SelectedItem;
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxInstrument.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPComboBoxInstrument.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPComboBoxInstrument.CheckedIndices.Contains(0)) m_TPComboBoxInstrument.SetItemChecked(0, false);
                            m_TPComboBoxInstrument.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxInstrument.SetItemChecked(e.Index, true);
                            if (m_TPComboBoxInstrument.CheckedItems.Count == (m_TPComboBoxInstrument.Items.Count - 1))
                                m_TPComboBoxInstrument.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPComboBoxInstrument.SetItemChecked(e.Index, false);
                        }
                    }
                }
                // Instrument names ticked after the change, read by FillFilterCriteria and
                // ValidationCheck.
                m_ArraylistInstrumentInfo.Clear();
                foreach (object o in m_TPComboBoxInstrument.CheckedItems)
                {
                    l_objTickerPlantCheckComboBoxItem = (CTPCheckComboBoxItemMVT)o;
                    m_ArraylistInstrumentInfo.Add(l_objTickerPlantCheckComboBoxItem.Tag);
                }

                m_TPComboBoxInstrument.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxInstrument_CheckStateChanged);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxInstrument_CheckStateChanged()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }


        /// <summary>
        /// Enter in the company box sends a request the same way as Apply.
        /// </summary>
        private void m_TPTextBoxCompany_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPTextBoxCompany_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the agency list sends a request the same way as Apply.
        /// </summary>
        private void m_TPComboBoxAgency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxAgency_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the rating list sends a request the same way as Apply.
        /// </summary>
        private void m_TPComboBoxRating_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxRating_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the "&gt;=" amount box sends a request the same way as Apply.
        /// </summary>
        private void m_TPTextBoxAmountGraterthan_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPTextBoxAmountGraterthan_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the "&lt;=" amount box sends a request the same way as Apply.
        /// </summary>
        private void m_TPTextBoxAmountLessthan_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPTextBoxAmountLessthan_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the From date box sends a request the same way as Apply.
        /// </summary>
        private void m_TPTextBoxFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPTextBoxFromDate_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the To date box sends a request the same way as Apply.
        /// </summary>
        private void m_TPTextBoxToDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPTextBoxToDate_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the outlook list sends a request the same way as Apply.
        /// </summary>
        private void m_TPComboBoxOutlook_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxOutlook_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the action list sends a request the same way as Apply.
        /// </summary>
        private void m_TPComboBoxAction_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxAction_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the sector list sends a request the same way as Apply.
        /// </summary>
        private void m_TPComboBoxSector_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxSector_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Enter in the instrument list sends a request the same way as Apply.
        /// </summary>
        private void m_TPComboBoxInstrument_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendReqOnApplyAndEnter();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxInstrument_KeyDown()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }
    #endregion

        #endregion

        #region Window Options  /* window options */

        /// <summary>
        /// Menu entry that closes the window, like Escape.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimises the window and records it as minimised and not maximised, the state Restore
        /// reads.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (false == m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
            
        }

        /// <summary>
        /// Clears the minimised flag, records the window as maximised and calls the inherited
        /// Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (false == m_bMaximize)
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
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
           }
        }

        /// <summary>
        /// A window loaded from a workspace returns once to its default size and location.
        /// Otherwise a maximised window returns to its saved size and location, while a minimised
        /// one that is not maximised is maximised again.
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
                if (false == m_bMaximize)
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
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
           }
        }
        #endregion

        #region Browse Company

        /// <summary>
        /// Ticking enables Browse and shows the last company used. Unticking blanks the company
        /// text, which through m_TPTextBoxCompany_TextChanged puts back the first default date
        /// range.
        /// </summary>
        private void m_checkBoxSearchCompany_CheckedChanged(object sender, EventArgs e)
        {
            if (m_checkBoxSearchCompany.Checked)
            {
                m_btnBrowseCompany.Enabled = true;
                m_TPTextBoxCompany.Text = m_strSelectedCompanyText;
            }
            else
            {
                m_TPTextBoxCompany.Text = "";
                m_btnBrowseCompany.Enabled = false;
            }
        }

        /// <summary>
        /// Raises the company search event with this form; with no handler attached, nothing
        /// happens.
        /// </summary>
        private void m_btnBrowseCompany_Click(object sender, EventArgs e)
        {
            if (null != m_objEventCompSearchWindow)
            {
                m_objEventCompSearchWindow(this);
            }
        }

        #endregion

        #region PAGING
        /// <summary>
        /// Takes a chosen company: stores its code and sets the text, which through
        /// m_TPTextBoxCompany_TextChanged moves the From date to one year before the To date.
        /// Returns 0, or -1 after logging an exception.
        /// </summary>
        public short ShowCompanyProfileInfo(int f_nFTCode, string f_strCompanyName)
        {
            try
            {
                m_nSelectedCompanyFTCode = f_nFTCode;
                m_TPTextBoxCompany.Text = f_strCompanyName;
                return (0);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ShowCompanyProfileInfo()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
                return (-1);
            }
        }

        /// <summary>
        /// Goes to page 1 unless already there. In export-all mode the page is cut locally;
        /// otherwise a new request is built from whatever the criteria controls show now and the
        /// current m_bIsDefaultRequest.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nPageNumber != 1)
                {
                    m_nPageNumber = 1;
                    if (m_bIsExportToExcelAll)
                    {
                        FilterGridViewPaging();
                    }
                    else
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }


        /// <summary>
        /// Goes back one page while above page 1, locally or through a new request as for First.
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nPageNumber > 1)
                {
                    m_nPageNumber--;
                    if (m_bIsExportToExcelAll)
                    {
                        FilterGridViewPaging();
                    }
                    else
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }

        }

        /// <summary>
        /// Goes forward one page while below the total page count, locally or through a new request
        /// as for First.
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nPageNumber < m_nTotalPageCount)
                {
                    m_nPageNumber++;
                    if (m_bIsExportToExcelAll)
                    {
                        FilterGridViewPaging();
                    }
                    else
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }

        }

        /// <summary>
        /// Jumps to the total page count unless already there, locally or through a new request as
        /// for First.
        /// </summary>
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nPageNumber != m_nTotalPageCount)
                {
                    m_nPageNumber = m_nTotalPageCount;
                    if (m_bIsExportToExcelAll)
                    {
                        FilterGridViewPaging();
                    }
                    else
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }
        #endregion

        #region Manage Object

        /// <summary>
        /// Passes this window to the inherited copy event; the designer starts the Manage Object
        /// menu hidden.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCopyObject_Click()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }
        /// <summary>
        /// Passes this window to the inherited cut event.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCutObject_Click()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
            }
        }

        #endregion

        #region - TCP RESPONSE PROCESSING    /* TCP RESPONSE PROCESSING */

        /// <summary>
        /// CALLBACKS
        /// </summary>

        public override void ProcessFunctionAsync()
        {
            // Fills m_objDataSet through RaiseBaseEvent with the stored request and blanks zero
            // cells, all under the lock that CallBackOnMainThread also takes before reading.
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

        /// <summary>
        /// Cuts the full table 0 into 50-row pages for export-all mode: sets the page count and the
        /// counter text and binds the visible grid to a copy holding only the current page.
        /// </summary>
        private void FilterGridViewPaging()
        {
            DataSet l_objTempDataSet = new DataSet();
            // Clone copies the columns only; the page's rows are imported below.
            l_objTempDataSet.Tables.Add(m_objDataSet.Tables[0].Clone());

            DataView l_objSourceView = new DataView();
            l_objSourceView = m_objDataSet.Tables[0].DefaultView;

            if (m_objDataSet.Tables[0].Rows.Count > 0)
            {
                // The hidden Excel grid always holds the full table when it has rows.
                m_dgvGridViewExcel.DataSource = m_objDataSet.Tables[0];
            }

            m_nTotalPageCount = 0;
            int l_nFromNumber = 0;
            int l_nToNumber = 0;

            int l_nTotalRowCount = l_objSourceView.Count;
            // 123 rows give 123 % 50 = 23, so 2 + 1 = 3 pages; 100 rows give exactly 2 pages.
            if ((l_nTotalRowCount % 50) == 0)
            {
                m_nTotalPageCount = (int)(l_nTotalRowCount / 50);

            }
            else
            {
                m_nTotalPageCount = (int)(l_nTotalRowCount / 50) + 1;
            }

            // Page 3 of 123 rows runs from row 101 to row 123, because 123 is not above 150; page
            // 2 runs from 51 to 100.
            l_nFromNumber = (m_nPageNumber - 1) * 50 + 1;
            if ((l_nTotalRowCount) > (m_nPageNumber * 50))
                l_nToNumber = (m_nPageNumber) * 50;
            else
                l_nToNumber = l_nTotalRowCount;

            string l_strCounter = Convert.ToString(l_nFromNumber) + " To "
                                                     + Convert.ToString(l_nToNumber) + " Of "
                                                     + Convert.ToString(l_nTotalRowCount);
            m_TxtBoxCounter.Text = l_strCounter;

            // Positions run from from-1 to to-1 in the table's DefaultView. With 0 rows the
            // counter shows "1 To 0 Of 0", the page count is 0 and nothing is imported.
            int l_nStartPosition = l_nFromNumber - 1;
            for (; (l_nStartPosition) < l_nToNumber; l_nStartPosition++)
                l_objTempDataSet.Tables[0].ImportRow(l_objSourceView[l_nStartPosition].Row);

            // The visible grid shows only this page's copy, never the full table.
            m_dgvGridView.DataSource = l_objTempDataSet.Tables[0];
            
        }

        /// <summary>
        /// Fire event handler to process the returned data and dispaly
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Shows a response: binds table 0, sets the page count and counter from table 1 or by
            // local paging, and on a default response also fills the date boxes and every check
            // list. m_PanelFront is hidden whether this succeeds or throws.
            try
            {
                lock (m_objDataSet)
                {
                    // The grid is unbound and the counter cleared first, so an empty or failed
                    // response does not leave the previous rows showing.
                    m_dgvGridView.DataSource = null;
                    m_TxtBoxCounter.Text = "";
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            }
                            else
                            {
                                // An empty table 0 shows a message and leaves the grid unbound;
                                // paging and master tables are still processed below.
                                CTopMostMessageBox.Show(TERMINAL_DATASET_NULL_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                            if (m_objDataSet.Tables.Count > 1)
                            {
                                // In export-all mode server counts are used when table 1 carries
                                // nTotalPageCount; otherwise FilterGridViewPaging replaces the
                                // full-table binding above with the current page.
                                if (m_bIsExportToExcelAll)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("nTotalPageCount"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            m_nTotalPageCount = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nTotalPageCount"]);

                                            int l_nFromNumber = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nCurrentPageStartNumber"]);
                                            int l_nToNumber = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nCurrentPageLastNumber"]);
                                            int l_nTotalRowCount = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nTotalRowCount"]);
                                            string l_strCounter = Convert.ToString(l_nFromNumber) + " To "
                                                                                    + Convert.ToString(l_nToNumber) + " Of "
                                                                                    + Convert.ToString(l_nTotalRowCount);
                                            m_TxtBoxCounter.Text = l_strCounter;
                                        }
                                    }
                                    else
                                    {
                                        FilterGridViewPaging();
                                    }
                                }
                                else
                                {
                                    // In server-paged mode table 1 supplies the page count and the
                                    // "from To to Of total" counter.
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        m_nTotalPageCount = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nTotalPageCount"]);

                                        int l_nFromNumber = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nCurrentPageStartNumber"]);
                                        int l_nToNumber = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nCurrentPageLastNumber"]);
                                        int l_nTotalRowCount = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nTotalRowCount"]);
                                        string l_strCounter = Convert.ToString(l_nFromNumber) + " To "
                                                                                + Convert.ToString(l_nToNumber) + " Of "
                                                                                + Convert.ToString(l_nTotalRowCount);
                                        m_TxtBoxCounter.Text = l_strCounter;
                                    }
                                }
                            }
                            // A default response writes its sStartDate and sMaxDate into the date
                            // boxes; the first one also keeps them for
                            // m_TPTextBoxCompany_TextChanged.
                            if (m_bIsDefaultRequest)
                            {
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        m_strSelectedFromDate = Convert.ToString(m_objDataSet.Tables[1].Rows[0]["sStartDate"]);
                                        m_strSelectedToDate = Convert.ToString(m_objDataSet.Tables[1].Rows[0]["sMaxDate"]);
                                        m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                                        m_TPTextBoxToDate.Text = m_strSelectedToDate;

                                        if (!l_bLoad)
                                        {
                                            m_strStartDate = m_TPTextBoxFromDate.Text;
                                            m_strEndDate = m_TPTextBoxToDate.Text;
                                            l_bLoad = true;
                                        }                                        
                                    }
                                }
                                // The masters need tables 2 to 7. Agencies are filled first and
                                // the rating table is copied before FillRatingComboBox, because
                                // the rating list depends on the ticked agencies.
                                if (m_objDataSet.Tables.Count > 6)
                                {
                                    FillAgencyComboBox();
                                    m_objRatingMasterDataSet.Tables.Clear();
                                    m_objRatingMasterDataSet.Tables.Add(m_objDataSet.Tables[3].Copy());
                                    FillRatingComboBox();
                                    FillInstrumentComboBox();
                                    FillActionComboBox();
                                    FillOutLookComboBox();
                                    FillSectorComboBox();
                                }
                            }
                        }
                    }
                }
                m_PanelFront.Visible = false;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", l_objException.Message, (short)EnumErrorLogType.ERROR_LOG);
                m_PanelFront.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// A company name moves the From date to one year before the To date, written as ddMMMyyyy;
        /// an empty name puts back the date range saved from the first default response.
        /// </summary>
        private void m_TPTextBoxCompany_TextChanged(object sender, EventArgs e)
        {
            if (m_TPTextBoxCompany.Text != "")
            {
                string strToday = m_TPTextBoxToDate.Text;
                DateTime dtTemp = Convert.ToDateTime(strToday).AddYears(-1);

                m_strSelectedFromDate = dtTemp.ToString("ddMMMyyyy");
                m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
            }
            else
            {
                m_TPTextBoxFromDate.Text = m_strStartDate;
                m_TPTextBoxToDate.Text = m_strEndDate;
            }
        }
        #endregion

        #endregion
    }

}
