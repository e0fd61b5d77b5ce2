/*
 * Shows a company's corporate profile inside a tabbed form. ShowCompanyProfileInfo stores the FT
 * code and company name, and when the first tab is selected ShowCorporateInfo switches the layout
 * to the profile table and hands the code to FormAndProcessRequest. FormAndProcessRequest fills
 * the request structure, gets a pipe-delimited filter from FillFilterCriteria, and starts either a
 * top-level or a child asynchronous request depending on l_strParentId and m_strfootnotesvalue2.
 * FillFilterCriteria reads combo boxes and form fields, so their state at call time shapes the
 * filter. FillCompanyProfile turns the first five tables of m_objDataSet into the profile labels
 * and text boxes, after Clear blanks them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace SelveLor
{
    public partial class CFrmCorporateInfo : frmUIBaseAsync
    {
        public event m_objDelegateCorpInfoSearch m_objEventCorpInfoSearch;

        public event m_objDelegateCorpProcessFinanceChildWindow m_objEventCorpProcessFinanceChildWindow;

        private IContainer components = null;
        private string m_strFootNotes = "";
        private string m_strParentInfo = "";
        private bool m_bIsCaseOne = false;
        private bool m_bIsCaseTwo = false;
        /// <summary>
        /// True while the pending request was started through ProcessWebRequestforChild and false
        /// for a top-level one; both start methods set it before calling StartAsyncProcess, so it
        /// already holds the request's kind when that call begins.
        /// </summary>
        private bool m_bIsChildReq = false;
        /// <summary>
        /// Holds the response tables read by FillCompanyProfile: table 0 for the company summary
        /// row, 1 for the registered office, 2 for auditors, 3 for index memberships and 4 for the
        /// registrar.
        /// </summary>
        private DataSet m_objDataSet = new System.Data.DataSet();
        private bool m_bIsWorkingResults = false;
        private string m_strContextMenuText = "";

        public short m_nFlag = 0;
        public string m_strFormName = "CFrmCorporateInfo";
        /// <summary>
        /// Its count decides the FIN_YEAR branches in FillFilterCriteria; a non-empty list makes it
        /// call FillCheckBoxFilterCriteria and send m_strArrlistItem as the year.
        /// </summary>
        private ArrayList m_ArrayList = new System.Collections.ArrayList();
        private ArrayList m_ArrayListCheck = new System.Collections.ArrayList();
        /// <summary>
        /// Value sent as FIN_YEAR when m_ArrayList has items; it is read right after
        /// FillCheckBoxFilterCriteria runs.
        /// </summary>
        private string m_strArrlistItem = "";

        /// <summary>
        /// When non-empty, FormAndProcessRequest uses the child path, and the share-holding and
        /// annual filters add PARENT_GROUP_DESC_ID with this value and ROW_INDEX with
        /// l_strRowIndexID.
        /// </summary>
        private string l_strParentId = "";
        private string l_strRowIndexID = "";
        /// <summary>
        /// When non-empty and no parent id is set, requests also take the child path, and the
        /// annual filter sends DATE_FLAG 5 with this value as FIN_YEAR, taking priority over
        /// m_ArrayList.
        /// </summary>
        private string m_strfootnotesvalue2 = "";
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25f;
        private string m_strFooterPrintPreviewText = "";
        private System.Data.DataSet m_ObjDataSetChild = new System.Data.DataSet();
        public bool m_boolFillViewHistory = true;

        /// <summary>
        /// Order matters: the designer controls must exist before the resize and grid setup, and
        /// the grid's Y position and the window size are captured after both, so the stored values
        /// match the form as it stands after SetGridProperties and the resize.
        /// </summary>
        public CFrmCorporateInfo()
        {
            InitializeComponent();
            this.Size = new Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView,false);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            // Starts with an empty status message so no text shows before the first request.
            this.m_LabelMessage.Text = "";
            m_objWindowTitleSize = this.Size;

        }
        /// <summary>
        /// Returns the same fixed text as the default value of m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmCorporateInfo";
        }

        //-------------------------------------------------------------------

        // Function Name    : ShowCompanyProfileInfo
        //
        // Parameters       : int,string  
        //              
        // Returns          : short  
        // Description      : Showing  Corporate Information 
        //------------------------------------------------------------------

        public short ShowCompanyProfileInfo(int f_nFTCode, string f_strCompanyName)
        {
            // The FT code is kept as text in a hidden text box, so the form holds the current
            // company even on the path where no request is sent from here.
            m_TxtBoxHiddenFTCode.Text = f_nFTCode.ToString();
            m_LabelCompanyName.Text = f_strCompanyName;

            // Only the first tab sends the profile request from this method. Example: f_nFTCode 0
            // makes ShowCorporateInfo show a message box and return -1, which is passed back; any
            // other code returns 0 once the request has been started.
            if (m_TabControlCorpInfo.SelectedIndex == 0)
            {

                if (ShowCorporateInfo(f_nFTCode, "CCorpCompanyProfile.aspx", "") == -1)
                {
                    return -1;
                }
            }
            else
            {
                // Selecting tab 0 from another tab returns 0 without building a request in this
                // method.
                m_TabControlCorpInfo.SelectedIndex = 0;
            }
            return 0;

        }
        //-------------------------------------------------------------------

        // Function Name    : ShowCorporateInfo
        //
        // Parameters       : int,string,string  
        //              
        // Returns          : short  
        //------------------------------------------------------------------
        private short ShowCorporateInfo(int f_nFTCode, string f_strPageName, string f_strVariableInfo)
        {
            // An empty search box is refilled with the prompt text, so it is not left blank while
            // the profile shows.
            if (m_TextBoxSrchSymbol.Text == "")
            {
                m_TextBoxSrchSymbol.Text = "SEARCH COMPANY";
            }

            {
                // The layout switch runs before the FT code check, so even a rejected call leaves
                // the profile table in front, the grid hidden and the decimal, units and
                // view-history controls hidden.
                m_PanelGridView.Visible = true;
                m_PanelTopContainer.Visible = true;
                m_LabelShareHoldingFootNotes.Visible = false;
                m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
                m_PanelCorporateInfo.AutoScroll = true;
                this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tableLayoutPanel1.Visible = true;
                m_dgvGridView.Visible = false;
                m_dgvGridView.SendToBack();
                this.tableLayoutPanel1.BringToFront();
                m_PanelHeader.Visible = false;
                m_LabelDecimalUpto.Visible = false;
                m_TPcomboBoxDecimalUpto.Visible = false;
                m_LabelUnitsIn.Visible = false;
                m_TPcomboBoxUnitsIn.Visible = false;
                m_dgvGridView.Visible = false;
                m_LabelUnitsInText.Visible = false;
                m_TPcomboBoxViewHistory.Visible = false;
                // The context menu stays usable, but its print preview, print, visual settings,
                // export and header items are turned off while the profile table is shown.
                m_ContextMenuStrip.Enabled = true;
                m_ToolStripMenuItemPrintPreview.Enabled = false;
                m_ToolStripMenuItemPint.Enabled = false;
                m_ToolStripMenuItemVisualSettings.Enabled = false;
                m_ToolStripMenuItemExportExcel.Enabled = false;
                m_ToolStripMenuItemHeader.Enabled = false;
            }
            // Zero means no company was chosen: the user is prompted, focus returns to the search
            // box, and -1 tells the caller nothing was requested.
            if (f_nFTCode == 0)
            {
                CTopMostMessageBox.Show("Please Enter Symbol", "Corporate Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TextBoxSrchSymbol.Focus();
                return -1;
            }
            else
            {
                // A fresh request structure is passed by ref so FormAndProcessRequest fills it;
                // the filter bytes come from FillFilterCriteria inside that method, not from the
                // null array argument.
                tagInfoFeedRequestStructure l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
                FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.SELECT_TICK_FEED_MARKET_INDICES_COMPANY_PROFILE), ref l_stInfoFeedRequestStructure, null, f_nFTCode);
            }

            // 0 means the request was handed to FormAndProcessRequest, not that data has arrived;
            // that method can still return early.
            return 0;
        }
        //-------------------------------------------------------------------

        // Function Name    : FormAndProcessRequest
        //
        // Parameters       : short,ref tagInfoFeedRequestStructure,byte[],int  
        //              
        // Returns          : nil
        //------------------------------------------------------------------

        public void FormAndProcessRequest(short f_nMsgCode, ref tagInfoFeedRequestStructure f_stRequestStructure, byte[] f_btFilterCriteria, int f_nFTCode)
        {
            // The stored request is reset first, so if FillFilterCriteria returns -1 the form
            // holds an empty structure rather than the previous request.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            string l_strfilter = "";

            // User id and key are left null, and segment and instrument type are fixed at 14 and 1
            // for every message code; since the parameter is ref, the caller's structure is
            // changed as well.
            f_stRequestStructure.l_btUserId = null;
            f_stRequestStructure.l_btUserKey = null;
            f_stRequestStructure.l_nMsgCode = f_nMsgCode;
            f_stRequestStructure.l_nSegmentId = 14;
            f_stRequestStructure.l_nInstrumentType = 1;

            // The filter is built from the message code, the FT code and current form state; a -1
            // here stops before any request is started.
            if (FillFilterCriteria(ref l_strfilter, f_nMsgCode, f_nFTCode) == -1)
            {
                return;
            }

            // ASCII encoding turns any non-ASCII character, for example in combo box text, into
            // '?'. Example: FT code 500 with the profile message gives the bytes of "|F=500|",
            // where F is the numeric value of FilterCriteria.FT_CODE.
            f_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strfilter);

            // A parent id or a non-empty m_strfootnotesvalue2 sends the request through the child
            // path, which blanks the profile fields and leaves the title alone; only when both are
            // empty does it go through ProcessWebRequest, which sets the title and tag. Either way
            // the filled structure is stored in m_stRequestStructure before the start call.
            if (l_strParentId != "")
            {

                m_stRequestStructure = f_stRequestStructure;
                ProcessWebRequestforChild(this, f_stRequestStructure);
            }
            else if (l_strParentId == "")
            {
                if (m_strfootnotesvalue2 != "")
                {
                    m_stRequestStructure = f_stRequestStructure;
                    ProcessWebRequestforChild(this, f_stRequestStructure);
                }
                else
                {

                    m_stRequestStructure = f_stRequestStructure;
                    ProcessWebRequest(this, f_stRequestStructure);
                }
            }
        }
        //-------------------------------------------------------------------

        // Function Name    : FillFilterCriteria
        //
        // Parameters       : ref string,short,int 
        //              
        // Returns          : short
        //------------------------------------------------------------------

        private short FillFilterCriteria(ref string f_strFilter, short l_nMsgCode, int l_nFTCode)
        {
            // Each branch writes id=value pairs framed by pipes, each id being the short value of
            // a FilterCriteria member; a message code matching no branch leaves the filter empty
            // and still returns 0.
            string l_filter = "";

            if (l_nMsgCode == (short)WebServiceConstant.MsgCode.SELECT_TICK_FEED_MARKET_INDICES_COMPANY_PROFILE ||
                l_nMsgCode == (short)WebServiceConstant.MsgCode.SELECT_QUALITATIVE_HIST)
            {
                // Profile and qualitative history requests need only the FT code.
                l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) + "=" + l_nFTCode + "|";
            }
            else if (l_nMsgCode == (short)WebServiceConstant.MsgCode.SELECT_QUALITATIVE_HIST_COMPANY_FINANCIALS_ANNUAL ||
                l_nMsgCode == (short)WebServiceConstant.MsgCode.SELECT_COMPANY_FINANCIALS)
            {
                // Financial requests add PERIOD from the decimal combo box text and UNITSIN from
                // the units combo box text, sent as they stand with no checks; an empty box gives
                // an empty value, as in "=|".
                l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                            "=" + l_nFTCode + "|" +
                            Convert.ToInt16(WebServiceConstant.FilterCriteria.PERIOD) +
                            "=" + m_TPcomboBoxDecimalUpto.Text + "|" +
                            Convert.ToInt16(WebServiceConstant.FilterCriteria.UNITSIN) +
                            "=" + m_TPcomboBoxUnitsIn.Text + "|";
            }
            else if (l_nMsgCode == (short)WebServiceConstant.MsgCode.SELECT_QUALITATIVE_HIST_COMPANY_FINANCIALS_QUARTERLY_SHARE_HOLDING)
            {
                // Share holding: DATE_FLAG is 1 when no history period is chosen, 2 when one is,
                // and 3 whenever a parent id is set, in which case PARENT_GROUP_DESC_ID and
                // ROW_INDEX are appended.
                if (l_strParentId == "")
                {
                    if (m_TPcomboBoxShareHoldingViewHistory.Text == "")
                    {
                        {
                            l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                                      "=" + l_nFTCode + "|" +
                                       Convert.ToInt16(WebServiceConstant.FilterCriteria.DATE_FLAG) +
                                       "=" + 1 + "|";
                        }
                    }
                    else if (m_TPcomboBoxShareHoldingViewHistory.Text != "")
                    {
                        // Example: FT code 500 and history text P give the pairs FT_CODE=500,
                        // DATE_FLAG=2 and FIN_PERIOD=P in that order, each name sent as its
                        // numeric id.
                        l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                                  "=" + l_nFTCode + "|" +
                                   Convert.ToInt16(WebServiceConstant.FilterCriteria.DATE_FLAG) +
                                   "=" + 2 + "|" +
                                   Convert.ToInt16(WebServiceConstant.FilterCriteria.FIN_PERIOD) + "=" + m_TPcomboBoxShareHoldingViewHistory.Text + "|";
                    }
                }
                else if (l_strParentId != "")
                {

                    if (m_TPcomboBoxShareHoldingViewHistory.Text == "")
                    {
                        // With a parent id the history period is optional; both forms send
                        // DATE_FLAG 3 and end with the parent id and row index.
                        l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                                 "=" + l_nFTCode + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.DATE_FLAG) +
                                  "=" + 3 + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.PARENT_GROUP_DESC_ID) +
                                  "=" + l_strParentId + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.ROW_INDEX) +
                                  "=" + l_strRowIndexID + "|";
                    }
                    else if (m_TPcomboBoxShareHoldingViewHistory.Text != "")
                    {
                        l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                                 "=" + l_nFTCode + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.DATE_FLAG) +
                                  "=" + 3 + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.FIN_PERIOD) + "=" + m_TPcomboBoxShareHoldingViewHistory.Text + "|" +
                                   Convert.ToInt16(WebServiceConstant.FilterCriteria.PARENT_GROUP_DESC_ID) +
                                   "=" + l_strParentId + "|" +
                                   Convert.ToInt16(WebServiceConstant.FilterCriteria.ROW_INDEX) +
                                   "=" + l_strRowIndexID + "|";
                    }
                }
            }
            else if (l_nMsgCode == (short)WebServiceConstant.MsgCode.SELECT_QUALITATIVE_HIST_COMPANY_FINANCIALS_ANNUAL_SHAREHOLDING ||
                l_nMsgCode == (short)WebServiceConstant.MsgCode.SLELECT_FINANCY)
            {
                // Without a parent id the year source is picked in this order: m_ArrayList items,
                // only while m_strfootnotesvalue2 is empty, give DATE_FLAG 2; a non-empty
                // m_strfootnotesvalue2 gives DATE_FLAG 5; otherwise DATE_FLAG 1 with no year.
                if (l_strParentId == "")
                {
                    if (m_ArrayList.Count > 0 && m_strfootnotesvalue2 == "")
                    {
                        // Called before the concatenation, so m_strArrlistItem is read after this
                        // call has run.
                        FillCheckBoxFilterCriteria();
                        l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                             "=" + l_nFTCode + "|" +
                                 Convert.ToInt16(WebServiceConstant.FilterCriteria.PERIOD) +
                                 "=" + m_TPcomboBoxDecimalUpto.Text + "|" +
                                 Convert.ToInt16(WebServiceConstant.FilterCriteria.UNITSIN) +
                                 "=" + m_TPcomboBoxUnitsIn.Text + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.DATE_FLAG) +
                                 "=" + 2 + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.FIN_YEAR) + "=" + m_strArrlistItem + "|";
                    }
                    else
                    {
                        // Reached when the list is empty or a footnote value is set. Example: a
                        // list with two items and footnote value Y still sends DATE_FLAG 5 with
                        // FIN_YEAR=Y.
                        if (m_strfootnotesvalue2 != "")
                        {
                            l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                                 "=" + l_nFTCode + "|" +
                                   Convert.ToInt16(WebServiceConstant.FilterCriteria.PERIOD) +
                                   "=" + m_TPcomboBoxDecimalUpto.Text + "|" +
                                   Convert.ToInt16(WebServiceConstant.FilterCriteria.UNITSIN) +
                                   "=" + m_TPcomboBoxUnitsIn.Text + "|" +
                                    Convert.ToInt16(WebServiceConstant.FilterCriteria.DATE_FLAG) +
                                   "=" + 5 + "|" +
                                    Convert.ToInt16(WebServiceConstant.FilterCriteria.FIN_YEAR) + "=" + m_strfootnotesvalue2 + "|";
                        }
                        else
                        {
                            l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                                  "=" + l_nFTCode + "|" +
                                    Convert.ToInt16(WebServiceConstant.FilterCriteria.PERIOD) +
                                    "=" + m_TPcomboBoxDecimalUpto.Text + "|" +
                                    Convert.ToInt16(WebServiceConstant.FilterCriteria.UNITSIN) +
                                    "=" + m_TPcomboBoxUnitsIn.Text + "|" +
                                     Convert.ToInt16(WebServiceConstant.FilterCriteria.DATE_FLAG) +
                                    "=" + 1 + "|";
                        }
                    }
                }
                else if (l_strParentId != "")
                {

                    // With a parent id the footnote value is not consulted: selected years give
                    // DATE_FLAG 4 with FIN_YEAR, otherwise DATE_FLAG 3, and both end with the
                    // parent id and row index.
                    if (m_ArrayList.Count > 0)
                    {
                        FillCheckBoxFilterCriteria();
                        l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                                 "=" + l_nFTCode + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.PERIOD) +
                                  "=" + m_TPcomboBoxDecimalUpto.Text + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.UNITSIN) +
                                  "=" + m_TPcomboBoxUnitsIn.Text + "|" +
                                 Convert.ToInt16(WebServiceConstant.FilterCriteria.DATE_FLAG) +
                                 "=" + 4 + "|" +
                                 Convert.ToInt16(WebServiceConstant.FilterCriteria.FIN_YEAR) + "=" + m_strArrlistItem + "|" +
                                 Convert.ToInt16(WebServiceConstant.FilterCriteria.PARENT_GROUP_DESC_ID) +
                                  "=" + l_strParentId + "|" +
                                  Convert.ToInt16(WebServiceConstant.FilterCriteria.ROW_INDEX) +
                                  "=" + l_strRowIndexID + "|";
                    }
                    else
                    {
                        l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                                                          "=" + l_nFTCode + "|" +
                                                           Convert.ToInt16(WebServiceConstant.FilterCriteria.PERIOD) +
                                                           "=" + m_TPcomboBoxDecimalUpto.Text + "|" +
                                                           Convert.ToInt16(WebServiceConstant.FilterCriteria.UNITSIN) +
                                                           "=" + m_TPcomboBoxUnitsIn.Text + "|" +
                                                            Convert.ToInt16(WebServiceConstant.FilterCriteria.DATE_FLAG) +
                                                           "=" + 3 + "|" +
                                                           Convert.ToInt16(WebServiceConstant.FilterCriteria.PARENT_GROUP_DESC_ID) +
                                                           "=" + l_strParentId + "|" +
                                                           Convert.ToInt16(WebServiceConstant.FilterCriteria.ROW_INDEX) +
                                                           "=" + l_strRowIndexID + "|";
                    }
                }
            }
            else if (l_nMsgCode == (short)WebServiceConstant.MsgCode.SELECT_INDIA_ECO_SYMBOL_COMPANYLOOKUP)
            {
                // Company lookup sends only the FT code, like the profile request.
                l_filter = "|" + Convert.ToInt16(WebServiceConstant.FilterCriteria.FT_CODE) +
                                  "=" + l_nFTCode + "|";
            }

            // The ref parameter is set on every path, so the caller never sees its earlier
            // contents.
            f_strFilter = l_filter;
            return 0;


        }
        //-------------------------------------------------------------------

        // Function Name    : Clear
        //
        // Parameters       : nil
        //              
        // Returns          : nil
        //------------------------------------------------------------------

        private void Clear()
        {
            // Blanks the fourteen profile fields only; the company name label, the search box and
            // the grid are left as they are. FillCompanyProfile and the child request path call it
            // first, so values from an earlier company do not remain.
            this.m_LabelIncorporationYearValue.Text = "";
            this.m_LabelChairmanValue.Text = "";
            this.m_LabelCompanySecretaryValue.Text = "";
            this.m_RichTextBoxRegisteredOffice.Text = "";
            this.m_RichTextBoxAuditors.Text = "";
            this.m_LabelListingValue.Text = "";
            this.m_LabelBSECodeValue.Text = "";
            this.m_LabelNSESymbolValue.Text = "";
            this.m_LabelBSEGroupValue.Text = "";
            this.m_RichTextBoxIndexConstituentOf.Text = "";
            this.m_LabelFaceValueValue.Text = "";
            this.m_LabelMarketLotValue.Text = "";
            this.m_LabelISINValue.Text = "";
            m_RichTextBoxRegistrarDetails.Text = "";
        }
        //-------------------------------------------------------------------

        // Function Name    : ProcessWebRequestforChild
        //
        // Parameters       : Object,tagInfoFeedRequestStructure
        //              
        // Returns          : nil
        //------------------------------------------------------------------

        private void ProcessWebRequestforChild(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Marks the request as a child request, then blanks the profile fields before
                // starting; any exception from these steps is caught with no action, so the caller
                // gets no sign of it.
                m_bIsChildReq = true;
                Clear();
                StartAsyncProcess();

            }
            catch (Exception)
            {

            }
        }

        //-------------------------------------------------------------------

        // Function Name    : ProcessWebRequest
        //
        // Parameters       : Object,tagInfoFeedRequestStructure  
        //              
        // Returns          : nil
        //------------------------------------------------------------------
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {

                // The window title changes only when the title is visible, while Tag always gets
                // the same text, "Corporate Fundamentals-" followed by the company name label.
                if (IsTitleVisible == true)
                {
                    this.Text = "Corporate Fundamentals-" + m_LabelCompanyName.Text;
                }

                Tag = "Corporate Fundamentals-" + m_LabelCompanyName.Text;
                // Set to false before starting, so the flag reads false for this request; the
                // profile fields are not cleared on this path.
                m_bIsChildReq = false;

                StartAsyncProcess();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the profile from m_objDataSet, which must have at least five tables; with fewer,
        /// only Clear runs and every field stays blank.
        /// </summary>
        private void FillCompanyProfile()
        {
            Clear();
            if (m_objDataSet.Tables.Count == 0)
            {

            }
            else
            {
                string l_Auditors = "";
                string l_IndexConsitituent = "";
                // Keyboard tabbing skips the four multi-line boxes.
                m_RichTextBoxAuditors.TabStop = false;
                m_RichTextBoxIndexConstituentOf.TabStop = false;
                m_RichTextBoxRegisteredOffice.TabStop = false;
                m_RichTextBoxRegistrarDetails.TabStop = false;
                if (m_objDataSet.Tables.Count >= 5)
                {
                    // Only row 0 of table 0 is read. If table 0 has no rows, the registered
                    // office, auditors and index sections below are skipped too, because they sit
                    // inside this check; the registrar section is outside it and still runs.
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Columns.Count > 0)
                        {
                            // Each column is copied only if present, so a missing column leaves
                            // its label blank from Clear.
                            if (m_objDataSet.Tables[0].Columns.Contains("nIncYear"))
                            {
                                m_LabelIncorporationYearValue.Text = m_objDataSet.Tables[0].Rows[0]["nIncYear"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sChairman"))
                            {
                                m_LabelChairmanValue.Text = m_objDataSet.Tables[0].Rows[0]["sChairman"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sCoSec"))
                            {
                                m_LabelCompanySecretaryValue.Text = m_objDataSet.Tables[0].Rows[0]["sCoSec"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("BSECode"))
                            {
                                m_LabelBSECodeValue.Text = m_objDataSet.Tables[0].Rows[0]["BSECode"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("NSECode"))
                            {
                                m_LabelNSESymbolValue.Text = m_objDataSet.Tables[0].Rows[0]["NSECode"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("BSEGroup"))
                            {
                                m_LabelBSEGroupValue.Text = m_objDataSet.Tables[0].Rows[0]["BSEGroup"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nFV"))
                            {
                                m_LabelFaceValueValue.Text = m_objDataSet.Tables[0].Rows[0]["nFV"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nMarketlot"))
                            {
                                m_LabelMarketLotValue.Text = m_objDataSet.Tables[0].Rows[0]["nMarketlot"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("ISIN"))
                            {
                                m_LabelISINValue.Text = m_objDataSet.Tables[0].Rows[0]["ISIN"].ToString();
                            }

                        }
                        // Listing comes from which codes are non-empty: both give "BSE,NSE", only
                        // NSECode gives "NSE", only BSECode gives "BSE", neither leaves it blank.
                        // Example: NSECode "ABC" with an empty BSECode gives "NSE".
                        if (m_objDataSet.Tables[0].Columns.Contains("NSECode") || m_objDataSet.Tables[0].Columns.Contains("BSECode"))
                        {
                            if (m_objDataSet.Tables[0].Rows[0]["NSECode"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["BSECode"].ToString() != "")
                            {
                                m_LabelListingValue.Text = "BSE,NSE";
                            }
                            else if (m_objDataSet.Tables[0].Rows[0]["NSECode"].ToString() != "")
                            {
                                m_LabelListingValue.Text = "NSE";
                            }
                            else if (m_objDataSet.Tables[0].Rows[0]["BSECode"].ToString() != "")
                            {
                                m_LabelListingValue.Text = "BSE";
                            }
                        }

                        #region Registered Office
                        if (m_objDataSet.Tables[1].Rows.Count != 0)
                        {
                            string l_RegisteredOffice = "";
                            if (m_objDataSet.Tables[1].Columns.Contains("sAddress1"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sAddress1"].ToString() != "")
                                {
                                    l_RegisteredOffice = m_objDataSet.Tables[1].Rows[0]["sAddress1"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sAddress2"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sAddress2"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n" + m_objDataSet.Tables[1].Rows[0]["sAddress2"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sAddress3"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sAddress3"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "," + m_objDataSet.Tables[1].Rows[0]["sAddress3"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sAddress4"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sAddress4"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "," + m_objDataSet.Tables[1].Rows[0]["sAddress4"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sCityName"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sCityName"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n" + m_objDataSet.Tables[1].Rows[0]["sCityName"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("nPinCodeId"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nPinCodeId"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n" + m_objDataSet.Tables[1].Rows[0]["nPinCodeId"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sDistName"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sDistName"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n" + m_objDataSet.Tables[1].Rows[0]["sDistName"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sStateName"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sStateName"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n" + m_objDataSet.Tables[1].Rows[0]["sStateName"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sCountryName"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sCountryName"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n" + m_objDataSet.Tables[1].Rows[0]["sCountryName"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sTelephone"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sTelephone"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n" + m_objDataSet.Tables[1].Rows[0]["sTelephone"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sFax"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sFax"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n" + m_objDataSet.Tables[1].Rows[0]["sFax"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sWebUrl"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sWebUrl"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n\n" + m_objDataSet.Tables[1].Rows[0]["sWebUrl"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sEmailAddress"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sEmailAddress"].ToString() != "")
                                {
                                    l_RegisteredOffice = l_RegisteredOffice + "\n" + m_objDataSet.Tables[1].Rows[0]["sEmailAddress"].ToString();
                                }
                            }
                            // Assigned only when table 1 has rows; otherwise the box keeps the
                            // empty text from Clear.
                            m_RichTextBoxRegisteredOffice.Text = l_RegisteredOffice;
                        }
                        #endregion Registered Office
                        #region Auditors
                        if (m_objDataSet.Tables[2].Rows.Count != 0)
                        {

                            // Auditor names from every row are joined with commas. A comma is
                            // added only once the text is non-empty, so leading empty names drop
                            // out but later ones leave a gap: rows "", "X", "Y" give "X,Y", while
                            // "X", "", "Y" give "X,,Y".
                            for (int l_nLoop = 0; l_nLoop < m_objDataSet.Tables[2].Rows.Count; l_nLoop++)
                            {
                                if (l_Auditors != "")
                                {
                                    if (m_objDataSet.Tables[2].Columns.Contains("sAudLName"))
                                    {
                                        l_Auditors = l_Auditors + "," + m_objDataSet.Tables[2].Rows[l_nLoop]["sAudLName"].ToString();
                                    }
                                }
                                else
                                {
                                    if (m_objDataSet.Tables[2].Columns.Contains("sAudLName"))
                                    {
                                        l_Auditors = m_objDataSet.Tables[2].Rows[l_nLoop]["sAudLName"].ToString();
                                    }
                                }
                            }
                            m_RichTextBoxAuditors.Text = l_Auditors;
                        }
                        else
                        {
                            // An empty auditor table clears the box explicitly, matching what
                            // Clear already did.
                            m_RichTextBoxAuditors.Text = "";
                        }
                        #endregion Auditors
                        #region Index Constituent
                        if (m_objDataSet.Tables[3].Rows.Count != 0)
                        {


                            // Index names are joined the same way as auditors; with no rows the
                            // box keeps the empty text set by Clear.
                            for (int l_nLoop = 0; l_nLoop < m_objDataSet.Tables[3].Rows.Count; l_nLoop++)
                            {
                                if (l_IndexConsitituent != "")
                                {
                                    if (m_objDataSet.Tables[3].Columns.Contains("sIndexLName"))
                                    {
                                        l_IndexConsitituent = l_IndexConsitituent + "," + m_objDataSet.Tables[3].Rows[l_nLoop]["sIndexLName"].ToString();
                                    }
                                }
                                else
                                {
                                    if (m_objDataSet.Tables[3].Columns.Contains("sIndexLName"))
                                    {
                                        l_IndexConsitituent = m_objDataSet.Tables[3].Rows[l_nLoop]["sIndexLName"].ToString();
                                    }
                                }
                            }
                            m_RichTextBoxIndexConstituentOf.Text = l_IndexConsitituent;
                        }
                        #endregion Index Constituent

                    }
                    // The registrar block runs whenever table 4 has rows, whether or not table 0
                    // had any.
                    if (m_objDataSet.Tables.Count > 4)
                    {
                        if (m_objDataSet.Tables[4].Rows.Count != 0)
                        {
                            #region Registrar Details

                            string l_RegistrarDetails = "";
                            if (m_objDataSet.Tables[4].Columns.Contains("sRegistrarLName"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sRegistrarLName"].ToString() != "")
                                {
                                    l_RegistrarDetails = m_objDataSet.Tables[4].Rows[0]["sRegistrarLName"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sAddress1"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sAddress1"].ToString() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "," + m_objDataSet.Tables[4].Rows[0]["sAddress1"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sAddress2"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sAddress2"].ToString() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n" + m_objDataSet.Tables[4].Rows[0]["sAddress2"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sAddress3"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sAddress3"].ToString() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "," + m_objDataSet.Tables[4].Rows[0]["sAddress3"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sAddress4"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sAddress4"].ToString() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "," + m_objDataSet.Tables[4].Rows[0]["sAddress4"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sCityName"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sCityName"].ToString() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n" + m_objDataSet.Tables[4].Rows[0]["sCityName"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("nPinIdPinCode"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["nPinIdPinCode"].ToString() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n" + m_objDataSet.Tables[4].Rows[0]["nPinIdPinCode"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sDistName"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sDistName"].ToString() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n" + m_objDataSet.Tables[4].Rows[0]["sDistName"].ToString();
                                }
                            }

                            if (m_objDataSet.Tables[4].Columns.Contains("sStateName"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sStateName"].ToString() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n" + m_objDataSet.Tables[4].Rows[0]["sStateName"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sCountryName"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sCountryName"].ToString() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n" + m_objDataSet.Tables[4].Rows[0]["sCountryName"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sTel"))
                            {
                                // Whitespace-only phone text counts as empty here, but text that
                                // passes is appended untrimmed.
                                if (m_objDataSet.Tables[4].Rows[0]["sTel"].ToString().Trim() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n" + m_objDataSet.Tables[4].Rows[0]["sTel"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sFax"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sFax"].ToString().Trim() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n" + m_objDataSet.Tables[4].Rows[0]["sFax"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sWebUrl"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sWebUrl"].ToString().Trim() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n\nURL : " + m_objDataSet.Tables[4].Rows[0]["sWebUrl"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[4].Columns.Contains("sEmailAddress"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sEmailAddress"].ToString().Trim() != "")
                                {
                                    l_RegistrarDetails = l_RegistrarDetails + "\n" + m_objDataSet.Tables[4].Rows[0]["sEmailAddress"].ToString();
                                }
                            }
                            // Assigned only when table 4 has rows; otherwise the box keeps the
                            // empty text from Clear.
                            m_RichTextBoxRegistrarDetails.Text = l_RegistrarDetails;

                            #endregion Registrar Details
                        }
                    }
                }
            }
        }
    }
}
