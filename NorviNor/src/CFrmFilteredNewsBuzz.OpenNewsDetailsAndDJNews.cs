/*
 * Handles the detail side of a filtered news grid form: applying the checked filters with an
 * optional date range, and turning a clicked headline into a full story. The Apply Filter handler
 * joins the checked filter names and decides whether a typed date range applies. It checks that
 * range through ValidateDate, stores the outcome in NumberOfDays and finally calls OnApplyFilter.
 * A headline click goes either to OpenNewsDetails, which raises the news detail event, or to
 * OpenNewsDetailsInPane, which calls ProcessNewsDetail to fetch the story by key and render it in
 * the embedded browser. In "ALL" mode both openers look up the row's NewsSourceId in
 * m_objDataSetNews to learn which feed to ask, and DisplayDJNews turns one feed's story into HTML
 * while filling the symbol combo and lookup tables shared with the rest of the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;


namespace NorviNor
{
    /// <summary>
    ///  This class is used to display news headlines, with filter name, source, filtered headlines,
    ///  date range selection, and launch news detail
    /// </summary>

    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region Form Methods

        // p-Start-Date-Issue Fix
        // Time: 05-10-2009[2:30]

        /// <summary>
        /// This function is used to validate Date
        /// </summary>
        private short ValidateDate(DateTime f_dtFromDate, DateTime f_dtToDate, ref int f_nDays)
        {
            DateTime l_dtTodayDate = DateTime.Now;

            
            // The lower bound of the allowed window is today's midnight minus 60 days; every bound
            // check below compares against this value, and the same value is shown in the
            // earliest-date message.
            DateTime l_dtMonthBackDate;
            l_dtMonthBackDate = DateTime.Now.Date;
            l_dtMonthBackDate = l_dtMonthBackDate.AddDays(-60);

            // The caller passes a to-date already moved one day forward, so the extra day is taken
            // off again here. f_nDays is then the whole-day gap between the two dates as entered:
            // entries 9 days apart give 9, equal entries give 0, and a to-date 3 days before the
            // from-date gives -3.
            TimeSpan l_dfDaysOffset = f_dtToDate.Date.AddDays(-1) - f_dtFromDate.Date;
            f_nDays = l_dfDaysOffset.Days;
            // The first branch covers both dates lying inside the window, from 60 days back up to
            // today, and only checks span and order. A date outside the window falls to the else
            // branch, which reports just the first bound that fails.
            if (f_dtToDate >= l_dtMonthBackDate.Date && f_dtToDate.AddDays(-1) <= DateTime.Today
                && f_dtFromDate.Date >= l_dtMonthBackDate.Date && f_dtFromDate.Date <= DateTime.Today)
            {
                // A gap of exactly 60 days passes and 61 fails. Both text boxes are cleared and
                // focus goes back to the from-date, so the user re-enters the whole range rather
                // than one end.
                if (f_nDays > 60)
                {
                    InitialiseCounter();
                    CTopMostMessageBox.Show("Date Range Cannot Exceed 2 Months", "Ticker MVT™", 
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                    m_TxtBoxFromDate.Text = "";
                    m_TxtBoxToDate.Text = "";
                    m_TxtBoxFromDate.Focus();
                    return -1;
                }
                // A negative gap can only come from a from-date later than the to-date, since both
                // dates were already found inside the window.
                if (f_nDays<0)
                {
                    InitialiseCounter();
                    CTopMostMessageBox.Show("From date cannot be greater than To date", "Ticker MVT™",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                    m_TxtBoxFromDate.Text = "";
                    m_TxtBoxToDate.Text = "";
                    m_TxtBoxFromDate.Focus();
                    return -1;
                }

            }
            else
            {
                // The bounds are tested in this order: future from-date, from-date before the
                // window, to-date after today, to-date before the window. Only the matching text
                // box is cleared here, unlike the span checks above, which clear both.
                if (f_dtFromDate.Date > DateTime.Today)
                {
                    InitialiseCounter();
                    m_TxtBoxFromDate.Text = "";
                    CTopMostMessageBox.Show("Selected Option is to View Historical News Only",
                        "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    m_TxtBoxFromDate.Focus();
                    return -1;
                }
                else if (f_dtFromDate < l_dtMonthBackDate.Date)
                {
                    InitialiseCounter();
                    m_TxtBoxFromDate.Text = "";
                    CTopMostMessageBox.Show("News Available From " + l_dtMonthBackDate.Date.ToString("ddMMMyyyy"),
                        "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    m_TxtBoxFromDate.Focus();
                    return -1;
                }
                else if (f_dtToDate.Date.AddDays(-1) > DateTime.Today)
                {
                    InitialiseCounter();
                    m_TxtBoxToDate.Text = "";
                    CTopMostMessageBox.Show("News Available Till " + DateTime.Now.Date.ToString("ddMMMyyyy"),
                        "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    m_TxtBoxToDate.Focus();
                    return -1;
                }
                else if (f_dtToDate < l_dtMonthBackDate.Date)
                {
                    InitialiseCounter();
                    m_TxtBoxToDate.Text = "";
                    CTopMostMessageBox.Show("News Available For Last 60 Days", "Ticker MVT™",
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Exclamation);
                    m_TxtBoxToDate.Focus();
                    return -1;
                }
            }
            // 0 means the range is usable. Every rejection path shows its message and returns -1,
            // so callers only need to compare with -1.
            return 0;
        }

	/// <summary>
        /// On Click of Apply Filter
	/// </summary>
        private void m_BtnApplyFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Filled by ReadMultipleSources through ref, then copied into both
                // m_strMultipleSource and the MultipleSource property.
                string l_strAppliedFilter = "";
                // Both grids are unbound before anything else, so stale rows are not shown even
                // when a validation step below returns early.
                m_DataGridViewNews.DataSource = null;
                m_DataGridViewStaticNews.DataSource = null;
                // The checked filter names are joined with '|', so two checked entries A and B
                // give "A|B", and an empty list gives an empty string. FilterName receives this
                // joined text, which is why the name tests below use Contains.
                m_strAppliedFilter = String.Join("|", (string[])(m_ArrayListCheck.ToArray(typeof(string))));
                m_bBtnNextClick = false;

                m_strMultipleSource = "";
                ReadMultipleSources(ref l_strAppliedFilter);

                m_strMultipleSource = l_strAppliedFilter;

                MultipleSource = l_strAppliedFilter;
                FilterName = m_strAppliedFilter;

                string FilterNameSent = m_strAppliedFilter;

                FilterNameSent = m_strAppliedFilter;

                // Predefined filters carry a trailing "_predef". For the title the marker is
                // removed and a '#' is put in front, so "X_predef" becomes "#X". Only the title
                // text changes; m_strAppliedFilter keeps the suffix.
                if (FilterNameSent.EndsWith("_predef") == true) // If predefined then set #
                {
                    char cChar = '#';
                    FilterNameSent = cChar + FilterNameSent.Replace("_predef", "");
                }

                //p-Issue: To Make Form Title dynamic-10June2008
                if (base.m_bIsTitileVisible == true)
                {
                    //If Titlebar is visible then only pass text
                    Text = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + FilterNameSent;
                }
                // Tag always receives the full title text, even when the title bar is hidden and
                // Text is left as it was.
                Tag = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + FilterNameSent;//p-Moneylife-14062011
                //End of changes-10Jun2008

                if (m_ComboFilterProfile.Enabled == true)
                {
                    // Only these filter names allow a typed date range: "NA" must match whole, the
                    // others only need to appear anywhere in the joined list. A match in any one
                    // checked filter therefore enables the date panel for the whole set.
                    if (FilterName.Equals("NA") ||
                        FilterName.Contains("COMMODITY") ||
                        FilterName.Contains("EQUITY") ||
                        FilterName.Contains("BANKERS") ||
                        FilterName.Contains("FLASHNEWS"))
                    {
                        m_PanelSelectDate.Enabled = true;
                    }
                    else
                    {
                        m_PanelSelectDate.Enabled = false;
                        if ((m_ComboSelectPeriod.Items.Count != 0 && FilterName != ""))
                        {
                            // The handler is detached while the period combo is reset to its first
                            // item, so the reset does not run
                            // m_ComboSelectPeriod_SelectedIndexChanged. It is reattached right
                            // after, and NumberOfDays is set to "Current" directly instead.
                            m_ComboSelectPeriod.SelectedIndexChanged -= new
                                EventHandler(this.m_ComboSelectPeriod_SelectedIndexChanged);
                            //206-Display-Current Day-News_Detail_Display 
                            m_ComboSelectPeriod.SelectedIndex = 0;
                            m_ComboSelectPeriod.SelectedIndexChanged += new
                                EventHandler(this.m_ComboSelectPeriod_SelectedIndexChanged);
                            //206-enabled-Current Day-News_Detail_Display
                            m_RdBtnSelectPeriod.Checked = true;
                            NumberOfDays = "Current";
                        }

                    }
                }

                // The same name test runs again outside the profile-combo check, so a typed range
                // is still read and validated when the profile combo is disabled.
                if (FilterName.Equals("NA") ||
                    FilterName.Contains("COMMODITY") ||
                    FilterName.Contains("EQUITY") ||
                    FilterName.Contains("BANKERS") ||
                    FilterName.Contains("FLASHNEWS"))
                {
                    if (m_RdBtnEnterDate.Checked)
                    {
                        // Blank boxes and the placeholder texts "From Date" and "To Date" are
                        // rejected before parsing. Convert.ToDateTime would throw on them, and the
                        // catch below only logs, so the user would get no message.
                        if (m_TxtBoxFromDate.Text == "" || m_TxtBoxToDate.Text == "")
                        {
                            InitialiseCounter();
                            CTopMostMessageBox.Show("Date can not be blank", "Ticker MVT™",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }

                        if (m_TxtBoxFromDate.Text == "From Date")
                        {
                            InitialiseCounter();
                            CTopMostMessageBox.Show("From Date is not Selected", "Ticker MVT™",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }

                        if (m_TxtBoxToDate.Text == "To Date")
                        {
                            InitialiseCounter();
                            CTopMostMessageBox.Show("To Date is not Selected", "Ticker MVT™",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }

                        int nDays = 0;
                        DateTime l_pdtFromDate = Convert.ToDateTime(m_TxtBoxFromDate.Text);
                        // One day is added to the to-date so the range takes in the whole last
                        // day. Both validators receive this shifted value and subtract the day
                        // again where they compare with today.
                        DateTime l_pdtToDate = Convert.ToDateTime(m_TxtBoxToDate.Text).AddDays(1);
                        //p-lorvadex_FlashNews-02Apr2010
                        if (m_strNewsSource == "TickerNews")
                        {
                            // The "TickerNews" source has its own validator. Every other source
                            // goes through ValidateDate and its 60-day window, and either one
                            // returning -1 stops the apply before OnApplyFilter.
                            if (-1 == ValidateLorvaDexDate(l_pdtFromDate, l_pdtToDate, ref nDays))
                                return;
                        }
                        else
                        {
                            if (-1 == ValidateDate(l_pdtFromDate, l_pdtToDate, ref nDays))
                                return;
                        }


                        if (m_TxtBoxFromDate.Text != "From Date" || m_TxtBoxToDate.Text != "To Date")
                        {

                            // The range is handed on as "FromToDateNews|<from>|<to>", built from
                            // the trimmed text as typed and not from the parsed dates. The to-part
                            // therefore has no extra day, e.g. typed a and b give
                            // "FromToDateNews|a|b".
                            NumberOfDays = "FromToDateNews" + '|' + m_TxtBoxFromDate.Text.Trim() + '|' + m_TxtBoxToDate.Text.Trim();
                        }
                    }
                    else
                    {
                        // When the enter-date option is not chosen, the date fields are reset
                        // before the filter is applied.
                        ClearDateFields();
                    }
                }
                else
                {
                    ClearDateFields();
                }
                // Runs only after every check above has passed. Each failure path returned early
                // and left the grids unbound.
                OnApplyFilter();
            }
            catch (Exception l_oException)
            {
                // Any exception ends here, including a date text that Convert.ToDateTime cannot
                // parse. It is logged at debug level and the user sees no message.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_BtnApplyFilter_Click()",
                    l_oException.Message, (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
            }
        }

        /// <summary>
        /// On Click of Filter Manager
        /// </summary>
        private void m_BtnFilterManager_Click(object sender, EventArgs e)
        {
            try
            {
                // The event is raised only when a listener is attached. It receives the current
                // source and the joined filter string, and afterwards the source combo is set back
                // to NewsSource.
                if (m_eventNewsFilterManager != null)
                {
                    m_eventNewsFilterManager(NewsSource, m_strAppliedFilter);
                    m_ComboNewsSource.SelectedItem = NewsSource;
                }
            }
            catch (Exception m_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_BtnFilterManager_Click()",
                    m_objException.Message, (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
            }
        }

        /// <summary>
        /// This function gets the column Id of Headline
        /// </summary>
        private short GetHeadLineColumnID(ref int f_nColumnID)
        {
            int l_nColNo;
            string l_strColumnHeaderText;

            try
            {
                // Only the first m_nNoOfSelectedColumns grid columns are scanned, and the loop
                // keeps going after a match. With several "Subject" headers the last one wins, and
                // with none f_nColumnID keeps whatever value the caller passed in.
                for (l_nColNo = 0;
                     l_nColNo < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                     l_nColNo++)
                {
                    l_strColumnHeaderText = m_DataGridViewNews.Columns[l_nColNo].HeaderText;
                    switch (l_strColumnHeaderText)
                    {
                        case "Subject":
                            f_nColumnID = l_nColNo;
                            break;
                    }
                }

            }
            catch (Exception m_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_BtnFilterManager_Click()",
                    m_objException.Message, (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                // Any exception gives -1, for example when the selected-column count exceeds the
                // number of columns the grid holds.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function is triggered on Click of Headline, to Open News Detail
        /// </summary>
        private void OpenNewsDetails(string f_strKey, string f_strHeadLine, int f_nNewsType)
        {
            try
            {
                // With a single source, the form's NewsSource is passed to the event. With "ALL",
                // the source of each story has to be recovered from the loaded data set.
                if (NewsSource != "ALL")
                {
                    // To Only check for Flash News, need to Skip if News is not flash news
                    if (f_strKey != "")
                    {
                        // A headline starting with '*' or a news type of 2 counts as flash news
                        // and is forwarded only when m_nFlashNews is 1. Other headlines are
                        // forwarded whenever a listener is attached, and an empty key forwards
                        // nothing.
                        if (f_strHeadLine.StartsWith("*") || f_nNewsType == 2)
                        {
                            //p-Issue-Flashnews Size no changed-28/04/2010
                            if (m_nFlashNews == 1 && m_eventNewsDetail != null)
                            {
                                m_eventNewsDetail(NewsSource, f_strKey, f_strHeadLine, this);
                            }
                        }
                        else if (m_eventNewsDetail != null)
                        {
                            m_eventNewsDetail(NewsSource, f_strKey, f_strHeadLine, this);
                        }
                    }
                }

                else
                {
                    if (f_strKey != "")
                    {
                        if (m_objDataSetNews != null)
                        {
                            if (m_objDataSetNews.Tables.Count != 0)
                            {
                                if (m_objDataSetNews.Tables[0].Columns.Contains("sKey"))
                                {
                                    DataView l_objDataView = m_objDataSetNews.Tables[0].DefaultView;
                                    // Single quotes in the key are doubled so it stays one string
                                    // literal inside the DataView filter expression: key O'K
                                    // becomes sKey='O''K', and a null key becomes an empty
                                    // literal.
                                    l_objDataView.RowFilter = "sKey='" + (f_strKey ?? "").Replace("'", "''") + "'"; // tmp to pass only key
                                    // With no row matching the key, no event is raised and nothing
                                    // else happens.
                                    if (l_objDataView.Count != 0)
                                    {
                                        // The first matching row's NewsSourceId is read as text,
                                        // converted to an int and passed to GetNewsSource, which
                                        // writes the source name back into the same variable
                                        // through ref.
                                        string l_strNewsSource = l_objDataView.ToTable().Rows[0]["NewsSourceId"].ToString();
                                        //based on headline invoke according source
                                        GetNewsSource(Convert.ToInt32(l_strNewsSource), ref l_strNewsSource);
                                        if (f_strHeadLine.StartsWith("*") || f_nNewsType == 2)
                                        {
                                            //p-Issue-Flashnews Size no changed-28/04/2010
                                            if (m_nFlashNews == 1 && m_eventNewsDetail != null)
                                            {
                                                m_eventNewsDetail(l_strNewsSource, f_strKey, f_strHeadLine, this);
                                            }
                                        }
                                        else if (m_eventNewsDetail != null)
                                        {
                                            m_eventNewsDetail(l_strNewsSource, f_strKey, f_strHeadLine, this);
                                        }

                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception l_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " OpenNewsDetails()",
                    l_objException.Message, (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
            }
        }

        /// <summary>
        /// This function is triggered on Click of Headline, to Open News Detail in Reading Pane
        /// </summary>
        private void OpenNewsDetailsInPane(string f_strKey, string f_strHeadLine, int f_nNewsType)
        {
           
            try
            {
                // Routes the same way as OpenNewsDetails, but the story is rendered in this form's
                // reading pane through ProcessNewsDetail instead of being handed to the news
                // detail event.
                if (NewsSource != "ALL")
                {
                    // To Only check for Flash News, need to Skip if News is not flash news
                    if (f_strKey != "" && f_strKey != null)
                    {
                        if (f_strHeadLine.StartsWith("*") || f_nNewsType == 2)
                        {
                            if (m_nFlashNews == 1)
                            {
                                // m_strNewsHeadline must be set before ProcessNewsDetail runs,
                                // because that method falls back to showing this headline when no
                                // story text comes back.
                                m_strNewsHeadline = f_strHeadLine;
                                // In single-source mode the feed name comes from m_strNewsSource,
                                // not from NewsSource as in OpenNewsDetails.
                                ProcessNewsDetail(m_strNewsSource, f_strKey);
                            }
                        }
                        else
                        {
                            m_strNewsHeadline = f_strHeadLine;
                            ProcessNewsDetail(m_strNewsSource, f_strKey);
                        }
                    }
                }

                else
                {
                    if (f_strKey != "" && f_strKey != null)
                    {
                        if (m_objDataSetNews != null)
                        {
                            if (m_objDataSetNews.Tables.Count != 0)
                            {
                                if (m_objDataSetNews.Tables[0].Columns.Contains("sKey"))
                                {
                                    DataView l_objDataView = m_objDataSetNews.Tables[0].DefaultView;
                                    //p7673-02-09-2009-News replaced
                                    //p7044
                                    l_objDataView.RowFilter = "sKey='" + f_strKey.Replace("'", "''") + "'"; // tmp to pass only key
                                                                        
                                    // The first matching row's NewsSourceId decides which feed is
                                    // asked for the story, and is turned into a source name by
                                    // GetNewsSource just as in OpenNewsDetails.
                                    string l_strNewsSource = l_objDataView.ToTable().Rows[0]["NewsSourceId"].ToString();
                                    //based on headline invoke according source
                                    GetNewsSource(Convert.ToInt32(l_strNewsSource), ref l_strNewsSource);
                                    //p-Issue-Flashnews Size no changed-28/04/2010
                                    if (f_strHeadLine.StartsWith("*") || f_nNewsType == 2)
                                    {
                                        if (m_nFlashNews == 1)
                                        {
                                            m_strNewsHeadline = f_strHeadLine;
                                            ProcessNewsDetail(l_strNewsSource, f_strKey);
                                        }
                                    }
                                    else
                                    {
                                        m_strNewsHeadline = f_strHeadLine;
                                        ProcessNewsDetail(l_strNewsSource, f_strKey);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception l_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " OpenNewsDetails()",
                    l_objException.Message, (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
            }
        }

        /// <summary>
        /// This function gets the news details based on newssource, newskey 
        /// recived from datagridview mulitclick event
        /// </summary>
        private short ProcessNewsDetail(string f_strNewsSource, string f_strNewsKey)
        {
            DataSet l_DataSetDetailNews;
            string l_strDetailNews;
            try
            {
                // The attachment label, download panel and attachment panel are hidden and the
                // progress bar zeroed before each story. Together with the emptied mail text and
                // the cleared RTF flag, this keeps nothing from the previous story if this fetch
                // fails.
                m_labelAttachment.Visible = false;
                m_PanelDownloadStatus.Visible = false;
                m_PanelAttachment.Visible = false;
                m_ProgressbarDownloading.Value = 0;
                m_strMailMessage = "";
                //p-Issue: Wrong RTF attachement for WELNORIX_DMS/Contents-18Nov2008
                m_bContainsRTF = false;
                l_DataSetDetailNews = new DataSet();
                l_strDetailNews = "";
                //////////////////////////////////////////////////////////////////////////////
                // Delete the existing Temp File as it is not deleted,
                // Need to delete it as it will create multiple files 
                // on the disk when user clicks multiple news.

                if (m_strTempMhtFilePath != "" && File.Exists(m_strTempMhtFilePath) == true)
                    File.Delete(m_strTempMhtFilePath);

                // Each story gets a new temp path under the user's folder below the application
                // startup path, made unique by the current tick count. The file from the previous
                // call was deleted just above, so repeated clicks do not pile up files from this
                // method.
                m_strTempMhtFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" +
                                        m_strUserId + "\\" + System.DateTime.Now.Ticks.ToString() + "NewsView.mht";
                /////////////////////////////////////////////////////////////////////////////

                string l_strRequest = "";
                // An empty source name skips fetching and rendering. m_strMailMessage then ends up
                // empty, and AttachNavigation still runs.
                if (f_strNewsSource != "")
                {
                    // Every case builds the same request, the eNewsKey sub-request number, '=',
                    // then the key. The cases differ only in feed profile, message code and
                    // display method. An unmatched source name leaves l_strDetailNews empty, so
                    // only the headline is shown.
                    switch (f_strNewsSource)
                    {
                        case "TickerNews"://p-lorvadex_FlashNews-02Apr2010
                            //p-DMSConnect-related -18Nov2008-- 20(messagecode/bit field) expansion of fnNewsRequest
                            l_strRequest = ((int)CCommonConstants.ESubRequest.eNewsKey).ToString() + "=" + f_strNewsKey;
                            // FillNewsRequestStructure fills l_DataSetDetailNews through ref, and
                            // -1 signals failure.
                            if (-1 == FillNewsRequestStructure(m_strUserId, null,
                                                                (int)CCommonConstants.ProfileInfoFeedTypeId.ETKRPLNTPROF,
                                                                (byte)CCommonConstants.EAVDataType.eTypeHeadline,
                                                                (short)CCommonConstants.EInfoMessageCode.emcTkrPlntGetHeadline,
                                                                l_strRequest, ref l_DataSetDetailNews))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ,
                                     " ProcessNewsDetail() :FillNewsRequestStructure",
                                    "FillNewsRequestStructure() failed",
                                    (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                                // A failed request is logged and returns 0, not -1, so callers see
                                // success while the browser keeps the page it last showed.
                                return 0;
                            }
                            // Each display method turns the returned data set into the HTML string
                            // written back through ref. It may leave that string empty, which
                            // triggers the headline fallback below.
                            DisplayNorviNor(l_DataSetDetailNews, ref l_strDetailNews);
                            break;
                        case "Moneylife":
                            //p-DMSConnect-related -18Nov2008-- 20(messagecode/bit field) expansion of fnNewsRequest
                            l_strRequest = ((int)CCommonConstants.ESubRequest.eNewsKey).ToString() + "=" + f_strNewsKey;
                            if (-1 == FillNewsRequestStructure(m_strUserId, null,
                                                                (int)CCommonConstants.ProfileInfoFeedTypeId.ETPCONTENTS_NEWSPROF,
                                                                (byte)CCommonConstants.EAVDataType.eTypeHeadline,
                                                                (short)CCommonConstants.EInfoMessageCode.emcTkrPlntGetContents,
                                                                l_strRequest, ref l_DataSetDetailNews))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ,
                                     " ProcessNewsDetail() :FillNewsRequestStructure",
                                    "FillNewsRequestStructure() failed",
                                    (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                                return 0;
                            }
                            DisplayTPContentsNews(l_DataSetDetailNews, ref l_strDetailNews);
                            break;

                        case "DowJones":
                            //p-DMSConnect-related -18Nov2008-- 20(messagecode/bit field) expansion of fnNewsRequest
                            l_strRequest = ((int)CCommonConstants.ESubRequest.eNewsKey).ToString() + "=" + f_strNewsKey;
                            if (-1 == FillNewsRequestStructure(m_strUserId, null,
                                                                (int)CCommonConstants.ProfileInfoFeedTypeId.EDJNEWSPROF,
                                                                (byte)CCommonConstants.EAVDataType.eTypeHeadline,
                                                                (short)CCommonConstants.EInfoMessageCode.emcDJNewsGetHeadline,
                                                                l_strRequest, ref l_DataSetDetailNews))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ,
                                     " ProcessNewsDetail() :FillNewsRequestStructure",
                                    "FillNewsRequestStructure() DowJone failed",
                                    (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                                return 0;
                            }

                            DisplayDJNews(l_DataSetDetailNews, ref l_strDetailNews);
                            break;

                        case "PTI":
                            //p-DMSConnect-related -18Nov2008-- 20(messagecode/bit field) expansion of fnNewsRequest
                            l_strRequest = ((int)CCommonConstants.ESubRequest.eNewsKey).ToString() + "=" + f_strNewsKey;
                            if (-1 == FillNewsRequestStructure(m_strUserId, null,
                                                                (int)CCommonConstants.ProfileInfoFeedTypeId.EPTI_INDIA_NEWSPROF,
                                                                (byte)CCommonConstants.EAVDataType.eTypeHeadline,
                                                                (short)CCommonConstants.EInfoMessageCode.emcPTINewsGetHeadline,
                                                                l_strRequest, ref l_DataSetDetailNews))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ,
                                     " ProcessNewsDetail() :FillNewsRequestStructure",
                                    "FillNewsRequestStructure() PTI failed",
                                    (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                                return 0;
                            }

                            DisplayPTINews(l_DataSetDetailNews, ref l_strDetailNews);
                            break;

                        case "AgriWatch":
                            //p-DMSConnect-related -18Nov2008-- 20(messagecode/bit field) expansion of fnNewsRequest
                            l_strRequest = ((int)CCommonConstants.ESubRequest.eNewsKey).ToString() + "=" + f_strNewsKey;
                            if (-1 == FillNewsRequestStructure(m_strUserId, null,
                                                                (int)CCommonConstants.ProfileInfoFeedTypeId.EAGRI_WATCHPROF,
                                                                (byte)CCommonConstants.EAVDataType.eTypeHeadline,
                                                                (short)CCommonConstants.EInfoMessageCode.emcAgriGetHeadline,
                                                                l_strRequest, ref l_DataSetDetailNews))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ,
                                     " ProcessNewsDetail() :FillNewsRequestStructure",
                                    "FillNewsRequestStructure() AgriWatch failed",
                                    (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                                return 0;
                            }

                            DisplayAgriWatchNews(l_DataSetDetailNews, ref l_strDetailNews);
                            break;

                        case "BSE":
                            //p-BSENews on 02Mar2009
                            //p-DMSConnect-related -18Nov2008-- 20(messagecode/bit field) expansion of fnNewsRequest
                            l_strRequest = ((int)CCommonConstants.ESubRequest.eNewsKey).ToString() + "=" + f_strNewsKey;
                            if (-1 == FillNewsRequestStructure(m_strUserId, null,
                                                                (int)CCommonConstants.ProfileInfoFeedTypeId.EBSE_NEWSPROF,
                                                                (byte)CCommonConstants.EAVDataType.eTypeHeadline,
                                                                (short)CCommonConstants.EInfoMessageCode.emcBSENewsGetHeadline,
                                                                l_strRequest, ref l_DataSetDetailNews))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ,
                                     " ProcessNewsDetail() :FillNewsRequestStructure",
                                    "FillNewsRequestStructure() BSE News failed",
                                    (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                                return 0;
                            }

                            DisplayBSENews(l_DataSetDetailNews, ref l_strDetailNews);
                            break;
                            // p-CMOTS-News starts here
                            //p-Moneylife-17062011
                        case "CMOTS":
                            l_strRequest = ((int)CCommonConstants.ESubRequest.eNewsKey).ToString() + "=" + f_strNewsKey;
                            if (-1 == FillNewsRequestStructure(m_strUserId, null,
                                                                (int)CCommonConstants.ProfileInfoFeedTypeId.EINF_CMOTSEX_NEWSPROF ,
                                                                (byte)CCommonConstants.EAVDataType.eTypeHeadline,
                                                                (short)CCommonConstants.EInfoMessageCode.emcCMOTSNewsGetHeadline,
                                                                l_strRequest, ref l_DataSetDetailNews))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ,
                                     " ProcessNewsDetail() :FillNewsRequestStructure",
                                    "FillNewsRequestStructure() BSE News failed",
                                    (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                                return 0;
                            }
                            DisplayCMOTSNews(l_DataSetDetailNews, ref l_strDetailNews);
                            break;
                            // p-CMOTS- Stops Here
                    }


                    // Fallback when no story text was produced: the HTML-encoded headline alone.
                    // It is shown in a 12pt fixed-width bold block for "TickerNews" and simply
                    // bold for other sources.
                    if (l_strDetailNews == "")
                    {
                        if (f_strNewsSource == "TickerNews")
                        {
                            l_strDetailNews = "<div style=\"font-family: Courier New;font-size: 12pt\"><b>" + System.Net.WebUtility.HtmlEncode(m_strNewsHeadline) + "</b></div>";
                        }
                        else
                        {
                            l_strDetailNews = "<B>" + System.Net.WebUtility.HtmlEncode(m_strNewsHeadline) + "</B>";
                        }
                    }

                    //p-Issue: Wrong RTF attachement for WELNORIX_DMS/Contents-18Nov2008
                    if (f_strNewsSource != "TickerNews" || m_bContainsRTF == false)
                    {
                        if (m_WebBrowserNewsDetail.Document != null)
                        {
                            // Below settings are used instead of Invoke/BeginInvoke to avoid 
                            // exceptions while memory allocation/CreateIntance for Frmnews buzz 
                            // while running on Windows 7 with 3GB of RAM(Minimum).
                            m_WebBrowserNewsDetail.WebBrowserShortcutsEnabled = false;
                            // Below added to support Repeated News Click
                            // in case of TPContents, Tplus4 News   p-BSENews
                            if (m_bIsColumnHeaderClick)
                            {
                                // After a column header click the document is reopened with
                                // OpenNew(true) before writing. The flag is cleared at once, so
                                // this happens only on the first story shown after each header
                                // click.
                                m_WebBrowserNewsDetail.Document.OpenNew(true);
                                m_bIsColumnHeaderClick = false;
                            }

                            // The text is first written into the existing document and then also
                            // assigned to DocumentText, so both the live document and the stored
                            // text hold the new story.
                            m_WebBrowserNewsDetail.DocumentText = "";
                            m_WebBrowserNewsDetail.Document.Write(l_strDetailNews);

                            m_WebBrowserNewsDetail.DocumentText = l_strDetailNews;
                        }
                        else
                        {
                            // With no document loaded yet, assigning DocumentText is the only way
                            // the story reaches the browser.
                            m_WebBrowserNewsDetail.DocumentText = l_strDetailNews;
                        }
                        m_WebBrowserNewsDetail.Refresh();
                    }
                    else
                    {
                        ClearReadingPane();
                        // ASCII encoding turns each non-ASCII character into '?'. Because it uses
                        // one byte per character, the byte count matches the string length passed
                        // to Write.
                        var dst = System.Text.Encoding.ASCII.GetBytes(l_strDetailNews);
                        var c = File.Create(m_strTempMhtFilePath, 1024, FileOptions.None);
                        c.Write(dst, 0, l_strDetailNews.Length);
                        c.Close();
                        // The browser loads the file just written. Its path stays in
                        // m_strTempMhtFilePath so the next call can delete it first.
                        m_WebBrowserNewsDetail.Navigate(m_strTempMhtFilePath);
                    }
                }
                 // The mail text starts as the same HTML that was rendered in the pane.
                 m_strMailMessage = l_strDetailNews;
                //p-Issue-WaterMark-Removal-18Feb2009-start
                int nIndex = m_strMailMessage.IndexOf("<?xml");
                // Everything before the first "<?xml" is cut off, so "ab<?xml v" becomes "<?xml
                // v". Text without that marker is kept whole.
                if (nIndex != -1)
                    m_strMailMessage = m_strMailMessage.Substring(nIndex, m_strMailMessage.Length - nIndex);
                //p-Issue-WaterMark-Removal-18Feb2009-end
                AttachNavigation();
                // 0 comes back on success and on a failed fetch alike; -1 only when an exception
                // was caught.
                return 0;
            }
            catch (System.Exception l_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ProcessNewsDetail()",
                    l_objException.Message, (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                return -1;
            }
        }

        /// <summary>
        /// This function is used to display the DOW JONES NEWS STORY
        /// </summary>
        private short DisplayDJNews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            string strBody;
            string strHeadline;
            string strTime;
            string strTimeZone;
            string strdate;
            try
            {
                strBody = "";
                strHeadline = "";
                strTime = "";
                strdate = "";
                strTimeZone = "";
                // Only the first row of the first table is used. An empty data set leaves
                // f_strDetailNews untouched and returns 0, so the caller shows the headline
                // fallback.
                if (f_DataViewFilteredNews.Tables.Count > 0)
                    if (f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                    {
                        strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString();
                        strBody = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();
                        strTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();
                        strdate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();

                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                        {
                            strTimeZone = strdate + " " + strTime + " IST";
                        }
                        else
                        {
                            strTimeZone = strdate + " " + strTime;
                        }
                        string l_strTimeZoneString;
                        l_strTimeZoneString = "";

                        int nDateLocation;
                        String strDateString = strBody;
                        // The story is split at the first char 29. Text before it becomes a
                        // separate fixed-width header block, and the body keeps the separator
                        // itself, which turns into <p> below. For "H", separator, "B", the header
                        // is "H" and the body starts with the separator. A separator at index 0,
                        // or none at all, leaves the header empty.
                        nDateLocation = strDateString.IndexOf(((char)29).ToString());
                        if (nDateLocation > 0)
                        {
                            l_strTimeZoneString = strDateString.Substring(0, nDateLocation);
                            strBody = strDateString.Substring(nDateLocation);
                        }

                        // Control characters are mapped to <br> or <p>. Only the headline is
                        // HTML-encoded, so header and body text reach the browser as markup.
                        l_strTimeZoneString = l_strTimeZoneString.Replace(((char)8).ToString(), "<br>");
                        strBody = strBody.Replace(((char)28).ToString(), "<br>");
                        strBody = strBody.Replace(((char)29).ToString(), "<p>");
                        strBody = strBody.Replace("\b", "<br>");
                        //p-HeadLine-Format-Start
                        strHeadline = "<pre style=\"font-size: 9pt \"><B>" + System.Net.WebUtility.HtmlEncode(strHeadline) + "</b>";
                        l_strTimeZoneString = "<div style=\"font-family: Courier New;font-size:9pt\">" + l_strTimeZoneString + "</div>";
                        // p-Issue- Dow Jones Links are not Clickble-24Nov2009-start                        
                        strBody = "<div style=\"word-wrap:break-word; font-family: Courier New;font-size:9pt\">" + strBody + "</div>";
                        // Final layout: the bold headline opens a <pre>, then come the header div
                        // and the word-wrapped body div, and the closing </pre> ends it.
                        strBody = strHeadline + l_strTimeZoneString + strBody + "</pre>";
                        // The formatted story is handed back before symbol processing, so an
                        // exception in the code-lookup part below still leaves it for the caller
                        // to render.
                        f_strDetailNews = strBody;

                        // sFTCode, when present, holds '|'-separated integer codes. For
                        // "12|0||34", only 12 and 34 are looked up, because blank and zero entries
                        // are skipped.
                        if (f_DataViewFilteredNews.Tables[0].Columns.Contains("sFTCode"))
                        {
                            string l_strISIN = f_DataViewFilteredNews.Tables[0].Rows[0]["sFTCode"].ToString().Trim();

                            string[] l_strArrayISIN = l_strISIN.Split(new char[] { '|' });
                            int l_nBSESC = 0;

                            // The symbol list, both lookup tables and the symbol combo are
                            // emptied, so only the current story's symbols remain.
                            m_objFTCodeArrayList.Clear();
                            m_objSymbolFTCodeHashTable.Clear();
                            m_ComboSymbol.Items.Clear();
                            m_objSymbolExchangeHashTable.Clear();

                            string l_szNSEScripId = "";
                            string l_szMCXScripId = "";

                            if (l_strISIN != "")
                            {
                                for (int l_nArrayCounter = 0; l_nArrayCounter < l_strArrayISIN.Length; l_nArrayCounter++)
                                {
                                    if (l_strArrayISIN[l_nArrayCounter].Trim() != "")
                                    {
                                        // Convert.ToInt32 throws on non-numeric text. That ends
                                        // the loop in the catch, returning -1 with the lookup
                                        // tables filled only up to that code.
                                        l_nBSESC = Convert.ToInt32(l_strArrayISIN[l_nArrayCounter]);

                                        if (l_nBSESC != 0)
                                        {
                                            if (l_strISIN != null)
                                                if (!m_objFTCodeArrayList.Contains(l_nBSESC))
                                                {
                                                    // Start MCX:20-FEB-2014:
                                                    // This section will no longer query CST, the delegates will get the data directly from Cache in TP_News and there for there will be NO dependancy on Common/TCP
                                                    l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                                                    string l_strexchSegment = "";
                                                    string l_szScripId = "";
                                                    l_szNSEScripId = "";
                                                    // Each code is resolved through three delegates in
                                                    // turn, and invoking one with no listener attached
                                                    // throws. The first lookup's scrip id decides
                                                    // whether the first segment id starts the segment
                                                    // string.
                                                    m_eventGetDetailFromFTCode(l_nBSESC, ref l_objLorvaDexBSEEQScripInfo);
                                                    l_szScripId = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                                                    if (l_szScripId != "")
                                                    {
                                                        l_strexchSegment = Convert.ToString(Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.BSEEQCASHSEGMENT));
                                                    }

                                                    m_eventGetNSEDetail(l_nBSESC, ref l_szNSEScripId);
                                                    if (l_szNSEScripId != "")
                                                    {
                                                        // The segment string lists, joined by '|', the
                                                        // segment ids of every lookup that found the code.
                                                        // Found by the first two gives "<first>|<second>";
                                                        // found only by the second gives "|<second>" with a
                                                        // leading separator.
                                                        l_strexchSegment = l_strexchSegment + '|' + Convert.ToString(Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.NSEEQCASHSEGMENT));
                                                    }

                                                    m_eventGetMCXSEDetail(l_nBSESC, ref l_szMCXScripId);
                                                    if (l_szMCXScripId != "")
                                                    {
                                                        l_strexchSegment = l_strexchSegment + '|' + Convert.ToString(Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.MCXSXCOMSEGMENT));
                                                    }
                                                    // The first lookup's scrip id is preferred as the
                                                    // display symbol, and the second's is used only when
                                                    // the first is empty. A code that resolves to
                                                    // neither adds nothing to any list.
                                                    if (l_szScripId == "" && l_szNSEScripId != "")
                                                        l_szScripId = l_szNSEScripId;

                                                    if (l_szScripId != "")
                                                    {
                                                        // Three collections are kept in step: display
                                                        // symbols in first-seen order, code to segment
                                                        // string, and symbol to code. Each is added to only
                                                        // once, so duplicates in sFTCode do not repeat.
                                                        if (!(m_objFTCodeArrayList.Contains(l_szScripId)))
                                                            m_objFTCodeArrayList.Add(l_szScripId);

                                                        if (!(m_objSymbolExchangeHashTable.Contains(l_nBSESC)))
                                                        {
                                                            m_objSymbolExchangeHashTable.Add(l_nBSESC, l_strexchSegment);
                                                            //Symbol Vs Exchange
                                                        }

                                                        if (!m_objSymbolFTCodeHashTable.Contains(l_szScripId))
                                                            m_objSymbolFTCodeHashTable.Add(l_szScripId, l_nBSESC);
                                                    }
                                                    // End MCX:20-FEB-2014:
                                                }
                                        }
                                    }
                                }

                                if (m_objFTCodeArrayList.Count > 0)
                                    m_ComboSymbol.Items.AddRange(m_objFTCodeArrayList.ToArray());

                                // The first symbol is selected. With none, the chart toolbar is
                                // cleared and the method returns early, leaving the attachment
                                // panel hidden as ProcessNewsDetail set it.
                                if (m_ComboSymbol.Items.Count > 0)
                                    m_ComboSymbol.SelectedIndex = 0;//p-Issue-ArXCM253257-NeedToHitProperURLInDowJonesNews-12Feb2009
                                else
                                {
                                    ClearChartToolBar();
                                    return 0;
                                }
                                // With symbols present, the attachment panel is docked on top and
                                // the sub container and browser fill the rest, so the symbol
                                // options appear above the story.
                                m_PanelAttachment.Visible = true;
                                m_PanelAttachment.Dock = DockStyle.Top;
                                m_PanelSubContainer.Dock = DockStyle.Fill;
                                m_PanelWebBrowser.Dock = DockStyle.Fill;
                                m_GroupBoxOptions.Visible = true;

                            }
                            else
                            {
                                // An empty sFTCode also clears the chart toolbar, while the story
                                // itself is still shown.
                                ClearChartToolBar();
                            }
                        }
                    }
                return 0;
            }
            catch (System.Exception l_objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayDJNews()",
                    l_objException.Message, (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
                return -1;
            }
        }

        /// <summary>
        /// Function to fill exchanges combobox based on Exchange looked up 
        /// </summary>
        public void FillExchangesCombo()
        {
            try
            {
                // Exchanges are added in a fixed order, one for each lookup flag that is set. With
                // all three set, the combo lists three entries and the first is selected.
                m_ComboExchange.Items.Clear();
                if (m_bIsFoundInBSE)
                    m_ComboExchange.Items.Add("BSE");
                if (m_bIsFoundInNSE)
                    m_ComboExchange.Items.Add("NSE");

                if (m_bIsFoundInMCXSE)
                    m_ComboExchange.Items.Add("MCX-SX");

                // With no flag set the combo is empty, and setting SelectedIndex to 0 throws
                // ArgumentOutOfRangeException, which the catch only logs.
                m_ComboExchange.SelectedIndex = 0;
            }
            catch (System.Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillExchangesCombo()", e.Message,
                    (int)TickerPlant_Common.CErrorLog.ERROR_DESC.LOG_DEBUG_MESSAGE);
            }
        }
        #endregion Form Methods
    }
}
