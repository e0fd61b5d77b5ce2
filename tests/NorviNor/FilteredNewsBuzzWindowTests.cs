/*
 * Drives the filtered news windows (CFrmFilteredNewsBuzz, the filter editor CFrmNewsFiltersTab,
 * the manager CFrmFilterManager and CFrmNewsVisualSetting) through their public members, their
 * events and, via FormFields, their private controls and handlers. Each news window test builds a
 * log-on response and answers GetNewsserviceDataEvent with a DataSet from NewsReply. It routes the
 * Hashtable read/write events to one local table, writes the user's NewsFilter.dat, shows the
 * window and waits with WindowDriver.Wait until the first page is listed. Live headlines go in
 * through ProcessMessage and refreshed pages through OnlineDataSet. The tests then check the grid
 * rows, the recorded requests or the file written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_DowJonesNews;
using TickerPlant_Global;
using Tests.SolveLia;
using Xunit;

namespace Tests.NorviNor
{
    public class FilteredNewsBuzzWindowTests
    {
        // A Dow Jones headline as the Dow Jones part hands it on (its message: segment 6, the news instrument type).
        private static CTickerPlantDJNewsMsg DowJonesHeadline(string f_strHeadline, string f_strSequenceNo, string f_strCompanyCodes)
        {
            // Each text is copied from index 0 into the message's own byte arrays. Array.CopyTo
            // throws if a text is longer than its field, and any bytes not written keep their
            // default value.
            CTickerPlantDJNewsMsg objNews = new CTickerPlantDJNewsMsg();
            objNews.m_objTickerPlantMsgHeader.m_nSegmentId = 6;
            objNews.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            Encoding.ASCII.GetBytes(f_strHeadline).CopyTo(objNews.m_btHeadline, 0);
            Encoding.ASCII.GetBytes("DJ").CopyTo(objNews.m_btProductID, 0);
            Encoding.ASCII.GetBytes("NW").CopyTo(objNews.m_btServiceID, 0);
            Encoding.ASCII.GetBytes("20240105").CopyTo(objNews.m_btMsgDate, 0);
            // The expected grid keys in the first test are product, service, message date and this
            // sequence number joined by '|'. Two headlines with the same sequence number therefore
            // share one key.
            Encoding.ASCII.GetBytes(f_strSequenceNo).CopyTo(objNews.m_btMsgSequenceNo, 0);
            Encoding.ASCII.GetBytes("20240105").CopyTo(objNews.m_btGmtDate, 0);
            Encoding.ASCII.GetBytes("0930").CopyTo(objNews.m_btGmtTime, 0);
            // An empty string leaves the company code field unwritten. The first test expects such
            // rows to show no company name.
            Encoding.ASCII.GetBytes(f_strCompanyCodes).CopyTo(objNews.m_btFTCode, 0);
            return objNews;
        }

        // The news service's reply: the headlines (key, headline, IST date and time), then the page count table.
        private static DataSet NewsReply(params string[][] f_arrRows)
        {
            // The rows go into table 0, "News", and the page counts into table 1, "Pages". The
            // window is given this whole DataSet through the event's ref parameter.
            DataSet objReply = new DataSet();
            DataTable objNews = objReply.Tables.Add("News");
            foreach (string strColumn in new[] { "sKey", "sHeadline", "sIstDate", "sIstTime", "nNewsTime", "sNewsType", "nNoOfAttachment", "NewsSourceId", "sCompanyName", "sCategory", "RowNumber" })
                objNews.Columns.Add(strColumn);
            // nNewsTime counts down from 1000, so rows get 1000, 999, ... in the order passed. The
            // first row passed carries the largest news time.
            int nTime = 1000;
            foreach (string[] arrRow in f_arrRows)
                objNews.Rows.Add(arrRow[0], arrRow[1], arrRow[2], arrRow[3], (nTime--).ToString(), "1", "0", "1", "", "", (objNews.Rows.Count + 1).ToString());
            DataTable objPages = objReply.Tables.Add("Pages");
            objPages.Columns.Add("TotalRecords");
            objPages.Columns.Add("TotalNoOfPages");
            // TotalRecords is the number of rows passed and TotalNoOfPages is always 1, so the
            // window is told there is a single page.
            objPages.Rows.Add(f_arrRows.Length.ToString(), "1");
            return objReply;
        }

        [Fact]
        public void DowJonesNewsFromTheServiceAndTheFeedAreListedOtherSourcesLeftOut()
        {
            WindowDriver.SetVisualDefaults();
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 6, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[1] = new tagInfoFeedSegmentAllowed { SegmentId = 11, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 2;
            // Hands the same two segment and instrument type numbers as the log-on response to the
            // shared test data, so both agree on the user's grants.
            Tests.SolveLia.EquityReports.EquityReportsTestData.LogOnWith(6, 1, 11, 1);

            // Starts from an empty DataSet; the first page comes only from the
            // GetNewsserviceDataEvent handler below.
            global::NorviNor.CFrmFilteredNewsBuzz objWindow = new global::NorviNor.CFrmFilteredNewsBuzz(stLogOn, new DataSet());
            objWindow.IndexName = "FrmFilterNewsBuzz";
            objWindow.NewsSource = "DowJones";
            List<string> objRequests = new List<string>();
            // Records each request as segment id, message code and filter criteria joined by ':'.
            // The ?? turns a null criteria array into empty text. The reply is two service
            // headlines, both without company codes.
            objWindow.GetNewsserviceDataEvent += (object w, tagTerminalNewsRequest st, ref DataSet ds) =>
            {
                objRequests.Add(st.SegmentId + ":" + st.MsgCode + ":" + Encoding.ASCII.GetString(st.FilterCriteria ?? new byte[0]));
                ds = NewsReply(new[] { "DJ|NW|20240104|000090", "Rupee steady ahead of RBI policy", "04-Jan-2024", "17:45" },
                               new[] { "DJ|NW|20240104|000089", "Sensex ends higher led by banks", "04-Jan-2024", "17:30" });
            };
            // Names a company as "Company " plus its codes, so the feed headline with codes 500010
            // is expected to show "Company 500010".
            objWindow.m_eventGetCompanyName += (string f_strCodes, ref string f_strName) => { f_strName = "Company " + f_strCodes; };
            // One Hashtable outlives the window's reads and writes: a write replaces objStatus,
            // and the next read hands that same table back.
            Hashtable objStatus = new Hashtable();
            objWindow.m_eventReadFromHashTable += (ref Hashtable h) => { h = objStatus; };
            objWindow.m_eventWriteFromHashTable += (ref Hashtable h) => { objStatus = h; };
            // The user's saved filters (none yet for Dow Jones), where the window keeps them.
            string strFilterFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + "NEWSUSER" + @"\NewsFilter.dat";
            // An empty DJNews element gives the window no saved DowJones filters, only its default
            // view.
            System.IO.File.WriteAllText(strFilterFile, "<NewsFilter><DJNews /></NewsFilter>");
            objWindow.Show();
            // The window asks the news service for its first page on a worker thread; the page comes back through the message loop.
            WindowDriver.Wait(() => FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews").Rows.Count >= 2);
            try
            {
                // The page the news service gave for the window's Dow Jones request (source 1, news with attachments 100).
                Assert.Equal(1, objRequests.Count);
                Assert.StartsWith("1:100:", objRequests[0]);

                // Two headlines off the feed, as 046 pumps them; then a ticker wire story (another source) and the first
                // headline again: the Dow Jones window shows neither.
                objWindow.ProcessMessage(DowJonesHeadline("Gold rises on softer dollar", "000001", "500010"), 1);
                objWindow.ProcessMessage(DowJonesHeadline("Crude slips as stocks build", "000002", ""), 1);
                // A message of segment 11, the other granted segment, with its caption set; the
                // DowJones window is expected to leave it out.
                TickerPlant_NorviNor.CNorviNorMsg objOtherSource = new TickerPlant_NorviNor.CNorviNorMsg();
                objOtherSource.m_objLorvaDexMsgHeader.m_nSegmentId = 11;
                objOtherSource.m_objLorvaDexMsgHeader.m_nInstrumentType = 1;
                objOtherSource.m_objLorvaDexMsgHeader.m_nMsgCode = 1;
                Encoding.ASCII.GetBytes("Ticker wire story").CopyTo(objOtherSource.m_btCaption, 0);
                objWindow.ProcessMessage(objOtherSource, 1);
                // Same headline and sequence number as the first feed message. The expected rows
                // list it once.
                objWindow.ProcessMessage(DowJonesHeadline("Gold rises on softer dollar", "000001", "500010"), 1);
                Application.DoEvents();

                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews");
                List<string> objShown = new List<string>();
                foreach (DataGridViewRow objRow in objGrid.Rows)
                {
                    objShown.Add(objRow.Cells["sHeadline"].Value + " / " + objRow.Cells["sCompanyName"].Value + " / " + objRow.Cells["sKey"].Value);
                }
                // The later feed headline is on top, then the earlier one, then the two service
                // rows in their reply order. So the rows shown run from newest to oldest as they
                // came in.
                Assert.Equal(new[]
                {
                    "Crude slips as stocks build /  / DJ|NW|20240105|000002",
                    "Gold rises on softer dollar / Company 500010 / DJ|NW|20240105|000001",
                    "Rupee steady ahead of RBI policy /  / DJ|NW|20240104|000090",
                    "Sensex ends higher led by banks /  / DJ|NW|20240104|000089"
                }, objShown);
            }
            finally
            {
                objWindow.Close();
            }
        }

        // News > All for a user with Dow Jones and ticker news but no Moneylife (TPContents) type: the request for the first
        // page claims the user's sources (Dow Jones "1:", ticker news "2:") and not Moneylife's ("7:").
        [Fact]
        public void AllNewsRequestClaimsOnlyTheUsersSources()
        {
            WindowDriver.SetVisualDefaults();
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 6, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[1] = new tagInfoFeedSegmentAllowed { SegmentId = 11, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 2;
            Tests.SolveLia.EquityReports.EquityReportsTestData.LogOnWith(6, 1, 11, 1);

            global::NorviNor.CFrmFilteredNewsBuzz objWindow = new global::NorviNor.CFrmFilteredNewsBuzz(stLogOn, new DataSet());
            objWindow.IndexName = "FrmFilterNewsBuzz";
            objWindow.NewsSource = "ALL";
            List<string> objRequests = new List<string>();
            objWindow.GetNewsserviceDataEvent += (object w, tagTerminalNewsRequest st, ref DataSet ds) =>
            {
                // Records the UserPrivileges bytes instead of the filter criteria. This is the
                // text that names the sources the request claims.
                objRequests.Add(st.SegmentId + ":" + st.MsgCode + ":" + Encoding.ASCII.GetString(st.UserPrivileges ?? new byte[0]));
                // A single service row is enough here; only the recorded request is checked.
                ds = NewsReply(new[] { "DJ|NW|20240104|000090", "Rupee steady ahead of RBI policy", "04-Jan-2024", "17:45" });
            };
            objWindow.m_eventGetCompanyName += (string f_strCodes, ref string f_strName) => { f_strName = ""; };
            Hashtable objStatus = new Hashtable();
            objWindow.m_eventReadFromHashTable += (ref Hashtable h) => { h = objStatus; };
            objWindow.m_eventWriteFromHashTable += (ref Hashtable h) => { objStatus = h; };
            // An empty AllNews element leaves no saved all-news filters.
            System.IO.File.WriteAllText(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + "NEWSUSER" + @"\NewsFilter.dat", "<NewsFilter><AllNews /></NewsFilter>");
            objWindow.Show();
            // Waits for the request alone, not for rows, since only the request text is checked.
            WindowDriver.Wait(() => objRequests.Count > 0);
            try
            {
                // The all-news request goes out on segment id 5, unlike the DowJones request's 1
                // in the first test.
                Assert.StartsWith("5:", objRequests[0]);
                // Takes the text after the second ':' (IndexOf from index 2 skips the one after
                // the single-digit segment id), splits it on '|', and keeps what precedes ':' in
                // each part. For "5:<code>:1:...|2:..." this gives "1" and "2". A part without ':'
                // would make Substring throw.
                Assert.Equal(new[] { "1", "2" }, Array.ConvertAll(objRequests[0].Substring(objRequests[0].IndexOf(':', 2) + 1).Split('|'), p => p.Substring(0, p.IndexOf(':'))));
            }
            finally
            {
                objWindow.Close();
            }
        }

        // The news window's Filter (News > News Filter Manager): a filter made in the editor that the manager's Create
        // opens is saved to the user's NewsFilter.dat and listed by the manager for its source. Both name the file
        // StartupPath + "\<user>\NewsFilter.dat", one file name under Mono (the manager's read took it for a URL and
        // ended the program; the editor's save failed without a font where Tahoma is not installed).
        [Fact]
        public void AFilterSavedInTheEditorIsListedByTheFilterManager()
        {
            // No segment is filled and nNoOfRecord is left at its default, so this user has no
            // grants; the filter file is all these windows share.
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("FMUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            // Starts with no saved filters for FMUSER. File.Delete does nothing when the file is
            // absent.
            System.IO.File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\FMUSER\NewsFilter.dat");
            // Collects the texts of the message boxes the windows show while it is in use, so the
            // save can be checked by its confirmation text.
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            {
                // A null filter name and 0 open the editor to create a filter for "ALL". The
                // Modify case in the next test passes a filter name and 1 instead.
                global::NorviNor.CFrmNewsFiltersTab objEditor = new global::NorviNor.CFrmNewsFiltersTab(stLogOn, null, 0, "ALL", 0);
                objEditor.Show();
                Application.DoEvents();
                FormFields.Get<TextBox>(objEditor, "m_TxtBoxFilterName").Text = "RBIWATCH";
                FormFields.Get<TextBox>(objEditor, "m_TxtBoxSearch").Text = "repo";
                // The OK click saves the filter; DoEvents then lets the confirmation box be raised
                // and caught.
                FormFields.Get<Button>(objEditor, "m_BtnOk").PerformClick();
                Application.DoEvents();
                Assert.Contains("Filter Profile Saved Successfully", objBoxes.Texts);

                // The empty DataSet gives the manager no predefined filters, so its list can hold
                // only what the editor saved.
                global::NorviNor.CFrmFilterManager objManager = new global::NorviNor.CFrmFilterManager(stLogOn, "ALL", "", new DataSet());
                objManager.Show();
                Application.DoEvents();
                try
                {
                    // The list box items are copied into an array to compare; a name listed twice
                    // would fail the check.
                    Assert.Equal(new object[] { "RBIWATCH" }, new ArrayList(FormFields.Get<ListBox>(objManager, "m_ListBoxFilter").Items).ToArray());
                }
                finally
                {
                    objManager.Close();
                }
            }
        }

        // A filter named with the word Search but saved without search text (the editor then writes no Search
        // attribute), opened again with the manager's Modify: the editor shows what was saved, its categories too.
        [Fact]
        public void AFilterNamedSearchWithoutSearchTextOpensForModify()
        {
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("FMUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            System.IO.File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\FMUSER\NewsFilter.dat");
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            {
                global::NorviNor.CFrmNewsFiltersTab objEditor = new global::NorviNor.CFrmNewsFiltersTab(stLogOn, null, 0, "ALL", 0);
                objEditor.Show();
                Application.DoEvents();
                // Only a name holding "Search" and a category are entered, and the search box is
                // left empty for this save.
                FormFields.Get<TextBox>(objEditor, "m_TxtBoxFilterName").Text = "SearchBanks";
                FormFields.Get<TextBox>(objEditor, "m_TxtBoxAllNewsCategories").Text = "Banking";
                FormFields.Get<Button>(objEditor, "m_BtnOk").PerformClick();
                Application.DoEvents();
                Assert.Contains("Filter Profile Saved Successfully", objBoxes.Texts);

                // Reopens the saved filter by name with 1 for Modify. Its categories box must show
                // what was saved, not stay blank.
                global::NorviNor.CFrmNewsFiltersTab objModify = new global::NorviNor.CFrmNewsFiltersTab(stLogOn, "SearchBanks", 1, "ALL", 0);
                objModify.Show();
                Application.DoEvents();
                try
                {
                    Assert.Equal("Banking", FormFields.Get<TextBox>(objModify, "m_TxtBoxAllNewsCategories").Text);
                }
                finally
                {
                    objModify.Close();
                }
            }
        }

        // A news window of f_strSource for a user with Dow Jones and ticker news,
        // its saved filters f_strFilters, the news service answered by f_fnReply; shown with its first page listed.
        private static global::NorviNor.CFrmFilteredNewsBuzz ShownNewsWindow(string f_strSource, string f_strFilters, Func<tagTerminalNewsRequest, DataSet> f_fnReply)
        {
            WindowDriver.SetVisualDefaults();
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 6, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[1] = new tagInfoFeedSegmentAllowed { SegmentId = 11, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 2;
            Tests.SolveLia.EquityReports.EquityReportsTestData.LogOnWith(6, 1, 11, 1);
            global::NorviNor.CFrmFilteredNewsBuzz objWindow = new global::NorviNor.CFrmFilteredNewsBuzz(stLogOn, new DataSet());
            objWindow.IndexName = "FrmFilterNewsBuzz";
            objWindow.NewsSource = f_strSource;
            objWindow.GetNewsserviceDataEvent += (object w, tagTerminalNewsRequest st, ref DataSet ds) => { ds = f_fnReply(st); };
            objWindow.m_eventGetCompanyName += (string f_strCodes, ref string f_strName) => { f_strName = ""; };
            Hashtable objStatus = new Hashtable();
            objWindow.m_eventReadFromHashTable += (ref Hashtable h) => { h = objStatus; };
            objWindow.m_eventWriteFromHashTable += (ref Hashtable h) => { objStatus = h; };
            // Overwrites NEWSUSER's filter file with f_strFilters before Show, so the window reads
            // these saved filters at load.
            System.IO.File.WriteAllText(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\NEWSUSER\NewsFilter.dat", f_strFilters);
            objWindow.Show();
            // Returns only once at least one row is listed, so callers can act on the first page
            // straight away.
            WindowDriver.Wait(() => FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews").Rows.Count > 0);
            return objWindow;
        }

        // A ticker news story clicked in the list with two attachments, one named without an extension: the story's
        // attachments menu lists both (the extension was cut at LastIndexOf('.') = -1, which threw before any was listed).
        [Fact]
        public void AStorysAttachmentsAreListedAlsoOneWithoutAnExtension()
        {
            global::NorviNor.CFrmFilteredNewsBuzz objWindow = ShownNewsWindow("TickerNews", "<NewsFilter><NorviNor /></NewsFilter>", st =>
            {
                // A request whose filter criteria end in "=TP000090" asks for that story. Every
                // other request gets the one-row first page whose key is TP000090.
                if (!Encoding.ASCII.GetString(st.FilterCriteria ?? new byte[0]).EndsWith("=TP000090"))
                    return NewsReply(new[] { "TP000090", "Board approves buyback", "04-Jan-2024", "17:45" });
                DataSet objStory = new DataSet();
                DataTable objNews = objStory.Tables.Add("News");
                foreach (string strColumn in new[] { "sHeadline", "xStory", "sIstDate", "sIstTime", "nNoOfAttachment" })
                    objNews.Columns.Add(strColumn);
                // The story row says it has 2 attachments. The two rows of the "Attachments" table
                // give their names and paths, the first name with no '.'.
                objNews.Rows.Add("Board approves buyback", "The board approved a buyback.", "04-Jan-2024", "17:45", "2");
                DataTable objFiles = objStory.Tables.Add("Attachments");
                objFiles.Columns.Add("sAttachmentName");
                objFiles.Columns.Add("sAttachmentPath");
                objFiles.Rows.Add("README", @"\\files\news\README");
                objFiles.Rows.Add("buyback.pdf", @"\\files\news\buyback.pdf");
                return objStory;
            });
            try
            {
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews");
                // Makes the first row current and selected, as a user's click would leave it,
                // before the click handler is called directly with the grid as sender.
                objGrid.CurrentCell = objGrid.Rows[0].Cells["sHeadline"];
                objGrid.Rows[0].Selected = true;
                FormFields.Call(objWindow, "m_DataGridViewNews_Click", objGrid, EventArgs.Empty);
                List<string> objListed = new List<string>();
                foreach (ToolStripItem objItem in FormFields.Get<ContextMenuStrip>(objWindow, "m_ContextMenuAttachments").Items)
                    objListed.Add(objItem.Text);
                // The menu must hold both names, in the order of the Attachments rows.
                Assert.Equal(new[] { "README", "buyback.pdf" }, objListed);
            }
            finally
            {
                objWindow.Close();
            }
        }

        // A saved Dow Jones filter whose name holds the letters NA ("FINANCE") applied: like any saved filter it has no
        // period choice (it was taken for the default profile "NA", whose date panel stays enabled).
        [Fact]
        public void ASavedFilterNamedWithNAHasNoPeriodChoice()
        {
            // Counts the service requests, so the wait after Apply can tell when a new one has
            // gone out.
            int nRequests = 0;
            // The saved DowJones filter FINANCE has a search text and no SelectPeriod attribute.
            global::NorviNor.CFrmFilteredNewsBuzz objWindow = ShownNewsWindow("DowJones", "<NewsFilter><DJNews><FINANCE Search=\"bank\" /></DJNews></NewsFilter>", st =>
            {
                nRequests++;
                return NewsReply(new[] { "DJ|NW|20240104|000090", "Banks lead the rally", "04-Jan-2024", "17:45" });
            });
            try
            {
                Panel objDates = FormFields.Get<Panel>(objWindow, "m_PanelSelectDate");
                // Before any saved filter is applied, the date panel is enabled.
                Assert.True(objDates.Enabled);
                int nBefore = nRequests;
                // m_ArrayListCheck holds the names of the ticked filters. Clearing it and adding
                // FINANCE leaves that filter as the only one ticked.
                objWindow.m_ArrayListCheck.Clear();
                objWindow.m_ArrayListCheck.Add("FINANCE");
                FormFields.Call(objWindow, "m_BtnApplyFilter_Click", null, EventArgs.Empty);
                // Waits both for a request made after Apply and for the loading picture to be
                // hidden, so the panel is read only after the page has been handled.
                WindowDriver.Wait(() => nRequests > nBefore && !FormFields.Get<PictureBox>(objWindow, "m_PictureBoxLoading").Visible);
                Assert.False(objDates.Enabled);
            }
            finally
            {
                objWindow.Close();
            }
        }

        // News > All, where the user ticks the filter RBIWATCH (search text "repo") and applies it: a Dow Jones headline off
        // the feed that the search misses is left out, one that it finds is listed.
        [Fact]
        public void AllNewsWithASearchFilterLeavesOutLiveHeadlinesTheSearchMisses()
        {
            WindowDriver.SetVisualDefaults();
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 6, InstrumentType = 1 };
            // Only segment 6 is granted here.
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 1;
            Tests.SolveLia.EquityReports.EquityReportsTestData.LogOnWith(6, 1);
            // Saves the all-news filter RBIWATCH with search text "repo", category "-1" and font
            // settings, as the editor would write it.
            System.IO.File.WriteAllText(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\NEWSUSER\NewsFilter.dat",
                "<NewsFilter><AllNews><RBIWATCH Category=\"-1\" SelectPeriod=\"Current\" PopUp=\"False\" Search=\"repo\"><FontSettings FontName=\"Tahoma\" FontSize=\"9\""
                + " Bold=\"False\" HeadlineEvenRow=\"-16777216\" HeadlineOddRow=\"-16777216\" BackgroundEvenRow=\"-1\" BackgroundOddRow=\"-1\" FlashNewsForeColor=\"-65536\""
                + " FlashNewsBackColor=\"-1\" SpecialNewsForeColor=\"-16776961\" SpecialNewsBackColor=\"-1\" /></RBIWATCH></AllNews></NewsFilter>");

            global::NorviNor.CFrmFilteredNewsBuzz objWindow = new global::NorviNor.CFrmFilteredNewsBuzz(stLogOn, new DataSet());
            objWindow.IndexName = "FrmFilterNewsBuzz";
            objWindow.NewsSource = "ALL";
            int nRequests = 0;
            objWindow.GetNewsserviceDataEvent += (object w, tagTerminalNewsRequest st, ref DataSet ds) =>
            {
                nRequests++;
                // Every request, first page and filtered page alike, gets the same service row,
                // whose headline contains "repo".
                ds = NewsReply(new[] { "DJ|NW|20240104|000090", "RBI holds repo rate", "04-Jan-2024", "17:45" });
            };
            objWindow.m_eventGetCompanyName += (string f_strCodes, ref string f_strName) => { f_strName = ""; };
            Hashtable objStatus = new Hashtable();
            objWindow.m_eventReadFromHashTable += (ref Hashtable h) => { h = objStatus; };
            objWindow.m_eventWriteFromHashTable += (ref Hashtable h) => { objStatus = h; };
            objWindow.Show();
            DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews");
            WindowDriver.Wait(() => objGrid.Rows.Count >= 1);
            try
            {
                // Ticking RBIWATCH in the filter list takes "NA" out of the checked filters; then Apply Filter.
                objWindow.m_ArrayListCheck.Remove("NA");
                objWindow.m_ArrayListCheck.Add("RBIWATCH");
                FormFields.Call(objWindow, "m_BtnApplyFilter_Click", null, EventArgs.Empty);
                // Waits for the second request, the one Apply makes, and for its page to be
                // listed.
                WindowDriver.Wait(() => nRequests >= 2 && objGrid.Rows.Count >= 1);

                // The first live headline lacks "repo" and the second contains it. Only the second
                // is expected to be listed.
                objWindow.ProcessMessage(DowJonesHeadline("Gold rises on softer dollar", "000001", ""), 1);
                objWindow.ProcessMessage(DowJonesHeadline("Banks gain after repo cut", "000002", ""), 1);
                Application.DoEvents();

                List<string> objShown = new List<string>();
                foreach (DataGridViewRow objRow in objGrid.Rows)
                    objShown.Add(Convert.ToString(objRow.Cells["sHeadline"].Value));
                // The matching live headline is listed above the service row, and the missed one
                // is absent.
                Assert.Equal(new[] { "Banks gain after repo cut", "RBI holds repo rate" }, objShown);
            }
            finally
            {
                objWindow.Close();
            }
        }

        // News > All, where the user ticks the filter AGRIWHEAT (category AGRI/12 or AGRI/14) and applies it: of the
        // AgriWatch headlines a refresh brings, the one of category AGRI/12 is listed, the one of AGRI/13 left out.
        [Fact]
        public void AllNewsWithACategoryFilterListsRefreshedHeadlinesOfItsCategories()
        {
            WindowDriver.SetVisualDefaults();
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            // Only segment 29, instrument type 2, is granted; the refreshed rows below carry
            // source id 4.
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 29, InstrumentType = 2 };
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 1;
            Tests.SolveLia.EquityReports.EquityReportsTestData.LogOnWith(29, 2);
            // Category holds the filter's categories separated by spaces, with a trailing space
            // after the last.
            System.IO.File.WriteAllText(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\NEWSUSER\NewsFilter.dat",
                "<NewsFilter><AllNews><AGRIWHEAT Category=\"AGRI/12 AGRI/14 \" SelectPeriod=\"Current\" PopUp=\"False\" Search=\"\" /></AllNews></NewsFilter>");

            global::NorviNor.CFrmFilteredNewsBuzz objWindow = new global::NorviNor.CFrmFilteredNewsBuzz(stLogOn, new DataSet());
            objWindow.IndexName = "FrmFilterNewsBuzz";
            objWindow.NewsSource = "ALL";
            int nRequests = 0;
            objWindow.GetNewsserviceDataEvent += (object w, tagTerminalNewsRequest st, ref DataSet ds) =>
            {
                nRequests++;
                // The service row has an empty category; only the refreshed rows are checked
                // below.
                ds = NewsReply(new[] { "AW|20240104|000090", "Sugar output steady", "04-Jan-2024", "17:45" });
            };
            objWindow.m_eventGetCompanyName += (string f_strCodes, ref string f_strName) => { f_strName = ""; };
            Hashtable objStatus = new Hashtable();
            objWindow.m_eventReadFromHashTable += (ref Hashtable h) => { h = objStatus; };
            objWindow.m_eventWriteFromHashTable += (ref Hashtable h) => { objStatus = h; };
            objWindow.Show();
            DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews");
            WindowDriver.Wait(() => objGrid.Rows.Count >= 1);
            try
            {
                objWindow.m_ArrayListCheck.Remove("NA");
                objWindow.m_ArrayListCheck.Add("AGRIWHEAT");
                FormFields.Call(objWindow, "m_BtnApplyFilter_Click", null, EventArgs.Empty);
                // Waits for the request Apply makes; DoEvents then lets its page be listed before
                // the refresh comes in.
                WindowDriver.Wait(() => nRequests >= 2);
                Application.DoEvents();

                DataSet objRefresh = NewsReply(new[] { "AW|20240105|000001", "Wheat arrivals rise", "05-Jan-2024", "09:30" },
                    new[] { "AW|20240105|000002", "Cotton exports slow", "05-Jan-2024", "09:31" });
                // Both refreshed rows are set to source id 4; only their categories differ,
                // AGRI/12 for the first and AGRI/13 for the second.
                foreach (DataRow objRow in objRefresh.Tables[0].Rows)
                    objRow["NewsSourceId"] = "4";
                objRefresh.Tables[0].Rows[0]["sCategory"] = "AGRI/12";
                objRefresh.Tables[0].Rows[1]["sCategory"] = "AGRI/13";
                // Hands the refresh to the window directly, the way refreshed pages arrive,
                // instead of through a request.
                objWindow.OnlineDataSet(objRefresh);
                Application.DoEvents();

                List<string> objShown = new List<string>();
                foreach (DataGridViewRow objRow in objGrid.Rows)
                    objShown.Add(Convert.ToString(objRow.Cells["sHeadline"].Value));
                // AGRI/12 is one of the filter's categories, so that row must be listed; AGRI/13
                // is not, so that row must be absent.
                Assert.Contains("Wheat arrivals rise", objShown);
                Assert.DoesNotContain("Cotton exports slow", objShown);
            }
            finally
            {
                objWindow.Close();
            }
        }

        // News > Moneylife, Visual Settings on the default view, Save ticked and Apply: the settings are written to the
        // user's NewsFilter.dat under Default/DefaultTPCNews, where the Moneylife window reads its defaults.
        [Fact]
        public void MoneylifeVisualSettingsAreSavedWhereTheWindowReadsThem()
        {
            // Both shared fonts are kept and restored in the finally block, so other tests see the
            // values they had before this one.
            WindowDriver.SetVisualDefaults();
            // The news fonts the main program sets from the user's preferences.
            System.Drawing.Font objFont = TickerPlant_UI.CUIFunctions.FontSetting, objLblFont = TickerPlant_UI.CUIFunctions.LblFont;
            TickerPlant_UI.CUIFunctions.FontSetting = TickerPlant_UI.CUIFunctions.LblFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            // The dialog writes into the user's folder, so the folder is made first. Deleting the
            // file means anything read afterwards was written by this Apply.
            System.IO.Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\NEWSUSER");
            System.IO.File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\NEWSUSER\NewsFilter.dat");
            // The dialog opens for the "Moneylife" source on the default view "NA".
            global::NorviNor.CFrmNewsVisualSetting objDialog = new global::NorviNor.CFrmNewsVisualSetting(stLogOn, "Moneylife", "NA");
            objDialog.Show();
            try
            {
                FormFields.Get<CheckBox>(objDialog, "m_ChkBoxSave").Checked = true;
                // The Apply handler is called directly with a null sender once Save is ticked.
                FormFields.Call(objDialog, "m_BtnApply_Click", null, EventArgs.Empty);

                System.Xml.XmlDocument objFilter = new System.Xml.XmlDocument();
                objFilter.LoadXml(System.IO.File.ReadAllText(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\NEWSUSER\NewsFilter.dat"));
                // The file's root element is named after the user id. The NA element under
                // Default/DefaultTPCNews must carry a FontName attribute.
                Assert.NotNull(objFilter.SelectSingleNode("/NEWSUSER/Default/DefaultTPCNews/NA[@FontName]"));
            }
            finally
            {
                objDialog.Close();
                TickerPlant_UI.CUIFunctions.FontSetting = objFont;
                TickerPlant_UI.CUIFunctions.LblFont = objLblFont;
            }
        }

        // The predefined news filters the news service gives (name, where shown, news source id), as the filter manager
        // copies them into the user's NewsFilter.dat.
        private static DataSet PredefinedFilters(params string[] f_arrRows)
        {
            // The table is left unnamed, so it is reached as table 0.
            DataSet objFilters = new DataSet();
            DataTable objTable = objFilters.Tables.Add();
            foreach (string strColumn in new[] { "sFilterName", "nDisplayLocation", "nNewsSourceId", "nNoOfDays", "sCategoryId", "sCompanyCode", "sHouseCode", "sIndustryCode",
                "sNewsSubjectCategory", "sNewsSubjectCode", "sNewsType", "sRegionCode", "sFSNCode", "sSectorCode", "sStateCode", "sStatisticCode", "sSubCategoryId", "sSearchText" })
                objTable.Columns.Add(strColumn);
            foreach (string strRow in f_arrRows)
            {
                // Each row is "name,display location,source id", split on ','. "Gainers,2,5" gives
                // name Gainers, location 2 and source id 5. A comma inside a name would shift the
                // fields.
                string[] arrRow = strRow.Split(',');
                // The remaining columns are fixed for every row: one day, category "-1", and empty
                // codes and search text.
                objTable.Rows.Add(arrRow[0], arrRow[1], arrRow[2], "1", "-1", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            return objFilters;
        }

        // The filters the News Filter Manager lists when opened on f_strSource for user PDUSER (no Preferences.dat yet).
        private static object[] FilterManagerList(string f_strSource, DataSet f_objPredefined)
        {
            // One segment, 6 of type 1, is granted, and Preferences.dat is removed so the manager
            // sees a user with no saved preferences.
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("PDUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 6, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 1;
            System.IO.File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\PDUSER\Preferences.dat");
            // Passes the source, an empty string and the predefined filters, which the manager
            // copies into PDUSER's NewsFilter.dat.
            global::NorviNor.CFrmFilterManager objManager = new global::NorviNor.CFrmFilterManager(stLogOn, f_strSource, "", f_objPredefined);
            objManager.Show();
            Application.DoEvents();
            try
            {
                // The items are copied into an array before the finally block closes the manager.
                return new ArrayList(FormFields.Get<ListBox>(objManager, "m_ListBoxFilter").Items).ToArray();
            }
            finally
            {
                objManager.Close();
            }
        }

        // A user who has not saved preferences yet opens the News Filter Manager: the news service's predefined filter is
        // copied and listed.
        [Fact]
        public void FilterManagerListsPredefinedFiltersForAUserWithoutPreferences()
        {
            // With no NewsFilter.dat, the manager starts from the predefined filters alone.
            // Gainers, source id 5, is listed for "ALL" with a '#' before its name.
            System.IO.File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\PDUSER\NewsFilter.dat");
            Assert.Equal(new object[] { "#Gainers" }, FilterManagerList("ALL", PredefinedFilters("Gainers,2,5")));
        }

        // The user's NewsFilter.dat already holds the Dow Jones predefined filter Markets; the news service now also gives
        // the all-news filter Gainers before it: the manager lists Markets once, not copied again.
        [Fact]
        public void FilterManagerDoesNotCopyAPredefinedFilterTheFileHolds()
        {
            // The file already holds Markets under DJNews as Markets_predef. The root element is
            // the user id, as in the visual settings test.
            System.IO.File.WriteAllText(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\PDUSER\NewsFilter.dat",
                "<PDUSER><DJNews><Markets_predef SelectPeriod=\"Current\" Search=\"\" PopUp=\"False\" /></DJNews></PDUSER>");
            // For "DowJones" only Markets (source id 1) is listed, once, though the file and the
            // service both carry it. Gainers (source id 5) is not listed under this source.
            Assert.Equal(new object[] { "#Markets" }, FilterManagerList("DowJones", PredefinedFilters("Gainers,2,5", "Markets,2,1")));
        }

        // Dow Jones news, where the user ticks the filter RBIWATCH and a filter no longer in the file, and applies them: the
        // request carries RBIWATCH's criteria once.
        [Fact]
        public void DowJonesFiltersAppliedRequestEachFoundFilterOnce()
        {
            WindowDriver.SetVisualDefaults();
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 6, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 1;
            Tests.SolveLia.EquityReports.EquityReportsTestData.LogOnWith(6, 1);
            // RBIWATCH is the only saved DowJones filter, with search text "repo" and news type
            // EQUITY.
            System.IO.File.WriteAllText(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\NEWSUSER\NewsFilter.dat",
                "<NewsFilter><DJNews><RBIWATCH SelectPeriod=\"Current\" PopUp=\"False\" Search=\"repo\" NewsType=\"EQUITY\" /></DJNews></NewsFilter>");

            global::NorviNor.CFrmFilteredNewsBuzz objWindow = new global::NorviNor.CFrmFilteredNewsBuzz(stLogOn, new DataSet());
            objWindow.IndexName = "FrmFilterNewsBuzz";
            objWindow.NewsSource = "DowJones";
            List<string> objRequests = new List<string>();
            objWindow.GetNewsserviceDataEvent += (object w, tagTerminalNewsRequest st, ref DataSet ds) =>
            {
                // Records only the filter criteria text of each request.
                objRequests.Add(Encoding.ASCII.GetString(st.FilterCriteria ?? new byte[0]));
                ds = NewsReply(new[] { "DJ|NW|20240104|000090", "RBI holds repo rate", "04-Jan-2024", "17:45" });
            };
            objWindow.m_eventGetCompanyName += (string f_strCodes, ref string f_strName) => { f_strName = ""; };
            Hashtable objStatus = new Hashtable();
            objWindow.m_eventReadFromHashTable += (ref Hashtable h) => { h = objStatus; };
            objWindow.m_eventWriteFromHashTable += (ref Hashtable h) => { objStatus = h; };
            objWindow.Show();
            WindowDriver.Wait(() => objRequests.Count >= 1);
            try
            {
                objWindow.m_ArrayListCheck.Remove("NA");
                objWindow.m_ArrayListCheck.Add("RBIWATCH");
                // GONE is ticked along with RBIWATCH, but no filter of that name is in the file.
                objWindow.m_ArrayListCheck.Add("GONE");
                FormFields.Call(objWindow, "m_BtnApplyFilter_Click", null, EventArgs.Empty);
                WindowDriver.Wait(() => objRequests.Count >= 2);

                // Exactly two requests: the first page at load and the one Apply makes.
                Assert.Equal(2, objRequests.Count);
                Assert.Contains("repo", objRequests[1]);
                // Split on '#', the criteria give a single part, so RBIWATCH's criteria appear
                // once and nothing is added for GONE.
                Assert.Single(objRequests[1].Split('#'));
            }
            finally
            {
                objWindow.Close();
            }
        }
    }
}
