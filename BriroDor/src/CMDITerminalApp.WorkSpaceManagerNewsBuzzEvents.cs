/*
 * Handles events raised by the workspace manager, market watch and profile forms, column and
 * filter dialogs and news windows on behalf of the main MDI terminal form. Deleting a workspace or
 * worksheet keeps several shared structures in step: the workspace history hash keyed by position,
 * the worksheet tab control, the per-worksheet tables of window hash codes in
 * m_objHashTableWorkSheetInfo, and the worksheet file lists. Deleting the last worksheet of a
 * workspace falls through to deleting the workspace itself. The news detail window is a single
 * shared instance in m_objNewsBuzzDetail: it is rebuilt when hidden or registered under another
 * worksheet, and cleared again by its FormClosed handler. That window calls back into this class
 * to look up NSE, MCXSE and BSE scrip data by FT code, with results returned through ref
 * parameters and failures written to CErrorLog rather than thrown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using DalvaRix;
using SelveLor;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using NorviNor;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using System.Configuration.Install;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {

        /// <summary>
        /// Removes a workspace from the file-menu list and the history hash. When it held history
        /// key 1, it also closes every open window and resets the worksheet tabs to a single
        /// default sheet. The shift below treats the history keys as the contiguous positions 1 to
        /// Count, so deleting an entry moves every later one down a position. For a name not in the
        /// history, only the list removal and the counter update happen.
        /// </summary>
        private void m_objfrmWorkSpaceManager_m_eventDeleteWorkSpaceFromFileMenu(string f_strWorkSpaceName)
        {
            // ArrayList.Remove does nothing when the name is absent, so names never listed pass
            // through this step unchanged.
            m_objArrayListWorkSpaceFiles.Remove(f_strWorkSpaceName);

            // ContainsValue only says whether the name is present; the enumeration below finds
            // which key holds it.
            if (m_objWSPHistoryHash.ContainsValue(f_strWorkSpaceName))
            {
                IDictionaryEnumerator objEnumarator = m_objWSPHistoryHash.GetEnumerator();

                while (objEnumarator.MoveNext())
                {
                    string strWorkSpaceName = (string)objEnumarator.Value;

                    if (strWorkSpaceName == f_strWorkSpaceName)
                    {
                        int nKey = (int)objEnumarator.Key;

                        // Shifts each later entry down by one and drops the top key. Example:
                        // history 1=A, 2=B, 3=C with B deleted gives nKey=2 and i=3; j=2 replaces
                        // key 2 with C, read from key 3, then j=3 equals i and removes key 3,
                        // leaving 1=A, 2=C. The count is read once before the loop, so removals
                        // inside it do not move the end.
                        for (int i = m_objWSPHistoryHash.Count, j = nKey; j <= i; j++)
                        {
                            if (j == i)
                            {
                                m_objWSPHistoryHash.Remove(j);
                            }
                            else
                            {
                                m_objWSPHistoryHash.Remove(j);
                                m_objWSPHistoryHash.Add(j, m_objWSPHistoryHash[j + 1]);
                            }

                        }

                        // Key 1 is the entry tied to m_MenuItemWorkSpace1, which is unchecked
                        // here. Deleting it unloads the open workspace: the first tab is renamed
                        // to the default worksheet name and the file menu is redrawn with false
                        // instead of true.
                        if (nKey == 1)
                        {
                            m_TabControlWorkSheet.TabPages[0].Text = WORKSPACE_WORKSHEET_ONE_STRING;
                            m_strPreviousWorkSheet = m_TabControlWorkSheet.TabPages[0].Text;

                            ShowWorkSpaceInFileMenu(m_objWSPHistoryHash, false);
                            m_MenuItemWorkSpace1.Checked = false;

                            m_statWorkSpaceName.Text = "";
                            m_strSelectedWorkSpace = "";

                            // Closes MDI children from the last one down, re-reading MdiChildren
                            // on each pass. m_bClosingWorkSpace is set to false before every
                            // close, and a hidden child first has its closing logic run through
                            // CallFormClosingEventArtificially. The loop ends only when
                            // MdiChildren is empty, so each Close must actually remove its child.
                            int nMdiChildrenLength = MdiChildren.Length;

                            while (MdiChildren.Length != 0)
                            {
                                Form activeChild = MdiChildren[nMdiChildrenLength - 1];

                                m_bClosingWorkSpace = false;

                                if (!activeChild.Visible)
                                {
                                    CallFormClosingEventArtificially(activeChild);
                                }

                                activeChild.Close();
                                nMdiChildrenLength--;
                            }

                            // Floating windows are closed while walking a cloned table, so a
                            // window that takes itself out of m_objFloatWindowsCollection while
                            // closing cannot disturb the enumeration.
                            Hashtable objFloatWindow = (Hashtable)m_objFloatWindowsCollection.Clone();

                            foreach (DictionaryEntry objEntry in objFloatWindow)
                            {
                                DictionaryEntry objFloatEntry = (DictionaryEntry)objEntry;
                                Form objUserControlWindow = (Form)objFloatEntry.Value;
                                objUserControlWindow.Close();
                            }

                            // terminal is idle
                            EnableWorkSpaceConfiguration(true);

                            // With m_bClosingWorkSpace back to true, tabs are closed from the
                            // highest index down to index 1, keeping the first tab. With four
                            // tabs, indexes 3, 2 and 1 are closed in that order.
                            m_bClosingWorkSpace = true;

                            for (int i = m_TabControlWorkSheet.TabCount; 1 < i; i--)
                            {
                                m_TabControlWorkSheet.CloseTab(i - 1, m_TabControlWorkSheet.TabPages[i - 1].Text);
                            }

                            m_objHashTableWorkSheetInfo.Clear();
                            // The history hash was changed during enumeration, so the enumerator
                            // must not be advanced again; break leaves the while loop at once.
                            break;
                        }

                        // For any other key the open workspace stays loaded, and only the file
                        // menu is rebuilt from the shifted history.
                        ShowWorkSpaceInFileMenu(m_objWSPHistoryHash, true);
                        break;
                    }
                }
            }

            // Workspaces whose names begin with TPDefault are not counted in m_nWorkSpaceCount;
            // both sides are upper-cased, so the test ignores case. This runs whether or not the
            // name was found in the history.
            if (!f_strWorkSpaceName.ToUpper().StartsWith("TPDefault".ToUpper()))
            {
                m_nWorkSpaceCount--;
            }
        }

        /// <summary>
        /// Deletes a worksheet of the workspace currently named in the workspace text box, ignoring
        /// other workspaces with an exact, case-sensitive comparison. With more than one tab, it
        /// removes the matching tab and its stored data. With one tab or none, it deletes the whole
        /// workspace when the folder holds only WorkSpaceInfo.dat, or unloads the open windows when
        /// the lone tab is this worksheet.
        /// </summary>
        private void m_objfrmWorkSpaceManager_m_eventDeleteWorkSheet(string f_strWorkSheetName, string f_strWorkSpaceName)
        {

            if (m_MenuItemTextBoxWrkSpaceName.Text != f_strWorkSpaceName)
            {
                return;
            }

            // Records, before any tab is removed, whether the worksheet is the only open tab; the
            // single-tab branch below relies on this.
            Boolean l_nIsWrkSheet = false;

            if (m_TabControlWorkSheet.TabCount == 1 && m_TabControlWorkSheet.TabPages[0].Text == f_strWorkSheetName)
            {
                l_nIsWrkSheet = true;
            }

            if (m_TabControlWorkSheet.TabCount > 1)
            {
                for (int i = 0; i < m_TabControlWorkSheet.TabCount; i++)
                {
                    if (m_TabControlWorkSheet.TabPages[i].Text == f_strWorkSheetName)
                    {
                        // If the deleted tab is selected, the selection moves to a neighbour
                        // first: to tab 1 when the first tab goes, otherwise to the tab just
                        // before it. With tabs A, B and C, deleting a selected B selects A.
                        if (m_TabControlWorkSheet.SelectedTab.Text == f_strWorkSheetName)
                        {
                            if (i == 0)
                            {
                                m_TabControlWorkSheet.SelectedTab = m_TabControlWorkSheet.TabPages[1];
                            }
                            else
                            {
                                m_TabControlWorkSheet.SelectedTab = m_TabControlWorkSheet.TabPages[i - 1];
                            }
                        }

                        m_TabControlWorkSheet.TabPages.Remove(m_TabControlWorkSheet.TabPages[i]);
                        break;
                    }
                }
                // DeleteWorkSheet runs even if no tab matched the name. When it returns -1, the
                // method logs and returns, leaving the name in m_objArrayListWorkSheetInfo.
                if (-1 == DeleteWorkSheet(f_strWorkSheetName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " m_TabControlWorkSheet_m_EventDeleteFormsWithinWorkSheet()", " DeleteWorkSheet() Failed.", ERROR_USER);
                    return;
                }
                m_objArrayListWorkSheetInfo.Remove(f_strWorkSheetName);
            }
            else
            {
                // Lists the files in the workspace's folder under m_strWorkSpaceFolderPath. The
                // same search runs twice, once for the count and once for the names, and only the
                // first returned name is kept for the check below.
                string strFullFilePath = m_strWorkSpaceFolderPath + "\\" + f_strWorkSpaceName;
                int nCountFiles = Directory.GetFiles(Path.GetDirectoryName(strFullFilePath), Path.GetFileName(strFullFilePath) + "\\*").Length;
                string[] fileEntries = Directory.GetFiles(Path.GetDirectoryName(strFullFilePath), Path.GetFileName(strFullFilePath) + "\\*");
                string l_strChkString = "";


                if (fileEntries.Length > 0)
                {
                    foreach (String file in fileEntries)
                    {
                        l_strChkString = file.Substring(file.LastIndexOf("\\") + 1);
                        break;
                    }
                }

                // A folder holding WorkSpaceInfo.dat and nothing else is treated as having no
                // worksheets left. The whole workspace is then deleted through the workspace
                // handler, using m_strSelectedWorkSpace rather than the name passed in.
                if (nCountFiles == 1 && l_strChkString == "WorkSpaceInfo.dat")
                {
                    m_objfrmWorkSpaceManager_m_eventDeleteWorkSpaceFromFileMenu(m_strSelectedWorkSpace);
                }
                else if (l_nIsWrkSheet)
                {
                    // When the only tab is this worksheet, the workspace selection is cleared, and
                    // every MDI child and floating window is closed as when history key 1 is
                    // deleted; the tab itself stays.
                    m_MenuItemWorkSpace1.Checked = false;

                    m_statWorkSpaceName.Text = "";
                    m_strSelectedWorkSpace = "";

                    int nMdiChildrenLength = MdiChildren.Length;

                    while (MdiChildren.Length != 0)
                    {
                        Form activeChild = MdiChildren[nMdiChildrenLength - 1];

                        m_bClosingWorkSpace = false;

                        if (!activeChild.Visible)
                        {
                            CallFormClosingEventArtificially(activeChild);
                        }

                        activeChild.Close();
                        nMdiChildrenLength--;
                    }

                    Hashtable objFloatWindow = (Hashtable)m_objFloatWindowsCollection.Clone();

                    foreach (DictionaryEntry objEntry in objFloatWindow)
                    {
                        DictionaryEntry objFloatEntry = (DictionaryEntry)objEntry;
                        Form objUserControlWindow = (Form)objFloatEntry.Value;
                        objUserControlWindow.Close();
                    }

                    // terminal is idle
                    EnableWorkSpaceConfiguration(true);
                }

                // The flag is set back to true on every path through this branch, including when
                // neither case above applied.
                m_bClosingWorkSpace = true;

                // When the tab control is hidden, all per-worksheet window registrations are
                // dropped, not just this worksheet's.
                if (!m_bTabCotrolVisible)
                {
                    m_objHashTableWorkSheetInfo.Clear();
                }

                // Removes this worksheet's window registrations and its file-list entry; after the
                // clear above, the first removal finds nothing.
                if (m_objHashTableWorkSheetInfo.Contains(f_strWorkSheetName))
                {
                    m_objHashTableWorkSheetInfo.Remove(f_strWorkSheetName);
                }

                m_objArrayListWorkSheetFiles.Remove(f_strWorkSheetName);
            }
        }

        /// <summary>
        /// Adds a newly saved worksheet name to m_objArrayListWorkSheetFiles when it belongs to the
        /// workspace in the text box. Here the workspace names are compared case-insensitively,
        /// unlike in the delete handler. ArrayList.Add does not check for an existing entry, so a
        /// repeated event adds the name again.
        /// </summary>
        private void m_objfrmWorkSpaceManager_m_eventUpdateWorkSheetStatus(string f_strWorkSheetName, string f_strWorkSpaceName)
        {
            if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().Equals(f_strWorkSpaceName.ToUpper()))
            {
                m_objArrayListWorkSheetFiles.Add(f_strWorkSheetName);
            }
        }

        private void m_objFrmNewsBuzz_m_eventNewsDetail(string f_strNewsKey, string f_strTime, string f_strHeadLine)
        {
        }

        /// <summary>
        /// Clears the shared detail reference only when the closing form is the current instance,
        /// so a closing older window cannot drop a newer one.
        /// </summary>
        private void m_objNewsBuzzDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_objNewsBuzzDetail != null && sender == m_objNewsBuzzDetail)
            {
                m_objNewsBuzzDetail = null;
            }
        }

        /// <summary>
        /// Opens a market watch for the chosen profile. m_nMarketWatch is set to 1 before the call
        /// and stays set even when OpenMarketWatch returns -1, which is only logged.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventApplyProfile(String f_strProfileName, object f_objMarketWatch)
        {
            m_nMarketWatch = 1;
            if (-1 == OpenMarketWatch(f_strProfileName, f_objMarketWatch))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventApplyProfile()", "OpenMarketWatch() Failed.", ERROR_USER);
            }
        }

        /// <summary>
        /// Stores the bulk-deal form in the field before calling OpenProfileBasedBulkDeal, which is
        /// passed only the profile name. The flag and the stored form stay even when the open
        /// fails.
        /// </summary>
        private void f_objFrmOnlineBulkDeal_m_eventApplyProfile(String f_strProfileName, TickerPlant_UI.CFrmOnlineBulkDeal f_objFrmOnlineBulkDeal)
        {
            m_objFrmOnlineBulkDeal = f_objFrmOnlineBulkDeal;
            m_nBulkDeal = 1;
            if (-1 == OpenProfileBasedBulkDeal(f_strProfileName))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmOnlineBulkDeal_m_eventApplyProfile()", "OpenProfileBasedBulkDeal() Failed.", ERROR_USER);
            }
        }

        /// <summary>
        /// Same order as the bulk-deal handler: store the form, set the flag, then open, logging
        /// any failure.
        /// </summary>
        private void f_objFrmProfileBasedMarketEye_m_eventApplyProfile(String f_strProfileName, TickerPlant_UI.CFrmProfileBasedMarketEye f_objFrmProfileBasedMarketEye)
        {
            m_objFrmProfileBasedMarketEye = f_objFrmProfileBasedMarketEye;
            m_nMarketEye = 1;
            if (-1 == OpenProfileBasedMarketEye(f_strProfileName))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmProfileBasedMarketEye_m_eventApplyProfile()", "OpenProfileBasedMarketEye() Failed.", ERROR_USER);
            }
        }

        /// <summary>
        /// Same order as the bulk-deal handler: store the form, set the flag, then open, logging
        /// any failure.
        /// </summary>
        private void f_objFrmProfileBasedMutualFund_m_eventApplyProfile(String f_strProfileName, TorveZo.CFrmProfileBasedMutualFund f_objFrmProfileBasedMutualFund)
        {
            m_objFrmProfileBasedMutualFund = f_objFrmProfileBasedMutualFund;
            m_nMutualFundPorfolio = 1;
            if (-1 == OpenProfileBasedMutualFund(f_strProfileName))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmProfileBasedMutualFund_m_eventApplyProfile()", "OpenProfileBasedMutualFund() Failed.", ERROR_USER);
            }
        }
        /// <summary>
        /// Same order as the bulk-deal handler: store the form, set the flag, then open, logging
        /// any failure.
        /// </summary>
        private void f_objFrmProfileBasedInsurance_m_eventApplyProfile(String f_strProfileName, TordaVia.CFrmProfileBasedInsurance f_objFrmProfileBasedInsurance)
        {
            m_objFrmProfileBasedInsurance = f_objFrmProfileBasedInsurance;
            m_nInsurancePorfolio = 1;
            if (-1 == OpenProfileBasedInsurance(f_strProfileName))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmProfileBasedInsurance_m_eventApplyProfile()", "OpenProfileBasedInsurance() Failed.", ERROR_USER);
            }
        }

        /// <summary>
        /// Creates a new column-configuration dialog for each request and shows it modally,
        /// blocking until it closes. Its save event passes the edited values to
        /// m_objFrmColumnProfile.EditColumnConfiguration.
        /// </summary>
        private void m_objFrmColumnProfile_m_eventConfigureColumn(int f_nColId, string f_strDispName, string f_strFormula)
        {
            m_objConfigureColumn = new TickerPlant_UI.CFrmConfigureColumn(f_nColId, f_strDispName, f_strFormula);
            m_objConfigureColumn.m_eventSaveColumnConfiguration += new TickerPlant_UI.CFrmConfigureColumn.m_objSaveColumnConfiguration(m_objConfigureColumn_m_eventSaveColumnConfiguration);
            m_objConfigureColumn.TopMost = true;

            m_objConfigureColumn.ShowDialog();
        }
        private void m_objConfigureColumn_m_eventSaveColumnConfiguration(int f_nColId, string f_strDispName, string f_strFormula)
        {
            m_objFrmColumnProfile.EditColumnConfiguration(f_nColId, f_strDispName, f_strFormula);
        }

        /// <summary>
        /// Shows news detail in the single shared CFrmNewsBuzzDetail. An existing window that is
        /// hidden, or registered under a worksheet other than the selected one, is closed and
        /// replaced. A remaining window just receives the new source, key and headline, while a new
        /// one is created with all its callbacks wired. The window is then made an MDI child and
        /// floated or docked according to the requester's Form.Name; other names leave it unshown.
        /// Any exception, including a failed cast of f_objWindow, is logged.
        /// </summary>
        private void f_objFrmFilteredNewsBuzz_m_eventNewsDetail(string f_strNewsSource, string f_strNewsKey, string f_strNewsHeadline, Object f_objWindow)
        {
            try
            {
                string l_strselectedworksheet = m_TabControlWorkSheet.SelectedTab.Text;

                if (m_objNewsBuzzDetail != null)
                {
                    // Worksheets register windows by GetHashCode, so the key is taken now, before
                    // the reference may be cleared below.
                    int l_nObjNewsBuzzDetailKey = m_objNewsBuzzDetail.GetHashCode();
                    // A hidden detail window is closed and dropped so that a new one is created below.
                    if (!m_objNewsBuzzDetail.Visible && m_objNewsBuzzDetail != null)
                    {
                        m_objNewsBuzzDetail.Close();
                        m_objNewsBuzzDetail = null;
                    }
                    // Scans the other worksheets with non-empty names. If one lists the detail
                    // window's hash code, that entry is removed and the window closed, so a new
                    // window is built for the selected worksheet. Example: with Sheet1 selected
                    // and Sheet2's table holding the key, Sheet2 loses the entry and a fresh
                    // window is created below. A worksheet missing from
                    // m_objHashTableWorkSheetInfo yields null here and ends in the catch block.
                    for (int i = 0; i < m_TabControlWorkSheet.TabCount; i++)
                    {
                        string m_workSheetName = m_TabControlWorkSheet.TabPages[i].Text;

                        if (l_strselectedworksheet != m_workSheetName && m_workSheetName != "")
                        {
                            Hashtable m_objworkSheetHash = (Hashtable)m_objHashTableWorkSheetInfo[m_workSheetName];

                            if (m_objworkSheetHash.Contains(l_nObjNewsBuzzDetailKey))
                            {
                                // The inner table is updated by removing the outer entry and
                                // adding it back with the same table object.
                                m_objHashTableWorkSheetInfo.Remove(m_workSheetName);
                                m_objworkSheetHash.Remove(l_nObjNewsBuzzDetailKey);
                                m_objHashTableWorkSheetInfo.Add(m_workSheetName, m_objworkSheetHash);

                                if (m_objNewsBuzzDetail != null)
                                {
                                    m_objNewsBuzzDetail.Close();
                                    m_objNewsBuzzDetail = null;
                                }

                            }
                        }
                    }
                }

                if (m_objNewsBuzzDetail != null)
                {
                    // When the request comes from the main form after a click on a news pop-up
                    // label, the static source, key and headline saved by CFrmNewsPopUp are used
                    // instead of the arguments.
                    if (((Form)f_objWindow).Name == "CMDITerminalApp" && NorviNor.CFrmNewsPopUp.m_isMsgLabelClick == true)
                    {
                        m_objNewsBuzzDetail.SetNewsSourceAndKey(NorviNor.CFrmNewsPopUp.m_strNewsSourceOnLabelClick, NorviNor.CFrmNewsPopUp.m_strNewsKeyOnLabelClick, NorviNor.CFrmNewsPopUp.m_strNewsHeadlineOnLabelClick);
                    }
                    else
                    {
                        m_objNewsBuzzDetail.SetNewsSourceAndKey(f_strNewsSource, f_strNewsKey, f_strNewsHeadline);
                    }
                }
                else if (m_objNewsBuzzDetail == null)
                {
                    // A new window receives the logon response and the requested news. Its events
                    // are routed back to this form's handlers: closing, maximizing, news service
                    // data, mail, chart, quote, FT-code lookups for BSE, NSE and MCXSE, time and
                    // sales, market watch export, corporate info, scrip-name lookups, proxy
                    // values, top news, and float and unfloat.
                    m_objNewsBuzzDetail = new NorviNor.CFrmNewsBuzzDetail(m_stInfoFeedUserLogOnResponse, f_strNewsSource, f_strNewsKey, f_strNewsHeadline);
                    m_objNewsBuzzDetail.FormClosed += new FormClosedEventHandler(m_objNewsBuzzDetail_FormClosed);
                    m_objNewsBuzzDetail.MaximizeWindowEvent += new NorviNor.CFrmNewsBuzzDetail.MaximizeWindow(this.ControlWindowSize);
                    m_objNewsBuzzDetail.GetNewsserviceDataEvent += new NorviNor.CFrmNewsBuzzDetail.GetNewsserviceData(GetMessageFromNewsService);
                    m_objNewsBuzzDetail.m_eventSendNewsMail += new NorviNor.CFrmNewsBuzzDetail.m_objSendNewsMail(CallMailSenderMethod);
                    m_objNewsBuzzDetail.m_eventIsDetailSendMail += new NorviNor.CFrmNewsBuzzDetail.m_objIsDetailSendMail(IsSendMailDetail);
                    m_objNewsBuzzDetail.m_eventApplyChart += new NorviNor.CFrmNewsBuzzDetail.m_objApplyChart(ApplyChart);
                    m_objNewsBuzzDetail.m_eventApplygetQuote += new NorviNor.CFrmNewsBuzzDetail.m_objApplyGetQuote(GetGetQuote);
                    m_objNewsBuzzDetail.m_eventGetDetailFromFTCode += new NorviNor.CFrmNewsBuzzDetail.GetDetailFromFTCode(m_objNewsBuzzDetail_m_eventGetDetailFromFTCode);
                    m_objNewsBuzzDetail.m_eventGetDetailFromFTCodeForNSE += new NorviNor.CFrmNewsBuzzDetail.GetDetailFromFTCodeForNSE(m_objNewsBuzzDetail_m_eventGetDetailFromFTCodeForNSE);
                    m_objNewsBuzzDetail.m_eventGetDetailFromFTCodeForMCXSE += new NorviNor.CFrmNewsBuzzDetail.GetDetailFromFTCodeForMCXSE(m_objNewsBuzzDetail_m_eventGetDetailFromFTCodeForMCXSE);
                    m_objNewsBuzzDetail.m_eventApplyTimeAndSales += new NorviNor.CFrmNewsBuzzDetail.m_objApplyTimeAndSales(GetTimeAndSales);
                    m_objNewsBuzzDetail.m_eventExportToMarketWatch += new NorviNor.CFrmNewsBuzzDetail.m_objExportToMarketWatch(ExportToMarketWatch);
                    m_objNewsBuzzDetail.m_eventGetCorporateInfo += new NorviNor.CFrmNewsBuzzDetail.m_objGetCorporateInfo(f_objfrmMarketWatch_m_objEventCompanyProfileProcessFromMarketWatch);
                    m_objNewsBuzzDetail.m_eventGetNSEDetail += new NorviNor.CFrmNewsBuzzDetail.GetNSEDetail(f_objFrmFilteredNewsBuzz_m_eventGetNSEDetail);
                    m_objNewsBuzzDetail.m_eventGetMCXSEDetail += new NorviNor.CFrmNewsBuzzDetail.GetMCXSEDetail(f_objFrmFilteredNewsBuzz_m_eventGetMCXSEDetail);


                    m_objNewsBuzzDetail.m_eventGetProxyRegistryValues += new NorviNor.CFrmNewsBuzzDetail.m_objGetProxyRegistryValues(GetProxyRegistryValues);
                    m_objNewsBuzzDetail.m_objEventGetTopNewsFromDeatilWindow += new NorviNor.CFrmNewsBuzzDetail.m_objGetTopNewsFromDeatilWindow(GetTopNewsFromDeatilWindow);

                    m_objNewsBuzzDetail.m_eventFloatWindow += new TickerPlant_UI.frmUIBase.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
                    m_objNewsBuzzDetail.m_eventUnFloatWindow += new TickerPlant_UI.frmUIBase.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);


                }
                // The main form always shows the window docked. For the three known child windows,
                // matched by fixed Name strings, the detail window is floated exactly when the
                // requester's IsFloat is true.
                if (((Form)f_objWindow).Name == "CMDITerminalApp")
                {
                    m_objNewsBuzzDetail.MdiParent = this;
                    m_objNewsBuzzDetail.Show();
                    m_objNewsBuzzDetail.IsWindowFloat(false);
                }
                if (((Form)f_objWindow).Name == "CFrmFilteredNewsBuzz")
                {
                    CFrmFilteredNewsBuzz l_objFrmFilteredNewsBuzz = (CFrmFilteredNewsBuzz)f_objWindow;
                    if (l_objFrmFilteredNewsBuzz.IsFloat == true)
                    {
                        m_objNewsBuzzDetail.MdiParent = this;
                        m_objNewsBuzzDetail.Show();
                        m_objNewsBuzzDetail.IsWindowFloat(true);
                    }
                    else
                    {
                        m_objNewsBuzzDetail.MdiParent = this;
                        m_objNewsBuzzDetail.Show();
                        m_objNewsBuzzDetail.IsWindowFloat(false);
                    }
                }
                else if (((Form)f_objWindow).Name == "CFrmTopNews")
                {
                    CFrmTopNews l_objCFrmTopNews = (CFrmTopNews)f_objWindow;
                    if (l_objCFrmTopNews.IsFloat == true)
                    {
                        m_objNewsBuzzDetail.MdiParent = this;
                        m_objNewsBuzzDetail.Show();
                        m_objNewsBuzzDetail.IsWindowFloat(true);
                    }
                    else
                    {
                        m_objNewsBuzzDetail.MdiParent = this;
                        m_objNewsBuzzDetail.Show();
                        m_objNewsBuzzDetail.IsWindowFloat(false);
                    }
                }
                else if (((Form)f_objWindow).Name == "CfrmMarketWatch")
                {
                    CfrmMarketWatch l_objCfrmMarketWatch = (CfrmMarketWatch)f_objWindow;
                    if (l_objCfrmMarketWatch.IsFloat == true)
                    {
                        m_objNewsBuzzDetail.MdiParent = this;
                        m_objNewsBuzzDetail.Show();
                        m_objNewsBuzzDetail.IsWindowFloat(true);
                    }
                    else
                    {
                        m_objNewsBuzzDetail.MdiParent = this;
                        m_objNewsBuzzDetail.Show();
                        m_objNewsBuzzDetail.IsWindowFloat(false);
                    }
                }

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmFilteredNewsBuzz_m_eventNewsDetail()", l_objException.Message + "," + l_objException.StackTrace, ERROR_USER);
            }
        }

        /// <summary>
        /// Looks up the NSE equity symbol for an FT code. The series is fetched first; a -1 result
        /// is logged and returns, and an empty or null series also leaves l_strScripName as the
        /// caller passed it. Otherwise the series is ASCII-encoded, the scrip is read with the byte
        /// 'N', and the symbol bytes have their trailing null characters removed.
        /// </summary>
        private void f_objFrmFilteredNewsBuzz_m_eventGetNSEDetail(int f_nFTCode, ref string l_strScripName)
        {
            try
            {
                string l_strSeries = "";
                if (-1 == m_objNSEDataInfo.GetNSEEquitySeries(f_nFTCode, ref l_strSeries))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmFilteredNewsBuzz_m_eventGetNSEDetail()", "GetNSEEquitySeries() Failed.", ERROR_USER);
                    return;
                }
                if (l_strSeries == null)
                {
                    l_strSeries = "";
                }
                if (l_strSeries != null && l_strSeries != "")
                {
                    byte[] l_bSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);
                    CTickerPlantNSEEQScripInfo l_objTickerPlantNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                    m_objNSEDataInfo.GetNSEEQScrip(f_nFTCode, l_bSeries, Convert.ToByte('N'), ref l_objTickerPlantNSEEQScripInfo);
                    l_strScripName = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSymbol);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmFilteredNewsBuzz_m_eventGetNSEDetail()", l_objException.Message, ERROR_USER);
            }
        }

        /// <summary>
        /// Same lookup for MCXSE: it fetches the equity series, reads the scrip with the EQ
        /// instrument type, and returns its instrument code with trailing nulls removed. A failure
        /// or an empty series leaves l_strScripName unchanged.
        /// </summary>
        private void f_objFrmFilteredNewsBuzz_m_eventGetMCXSEDetail(int f_nFTCode, ref string l_strScripName)
        {
            try
            {
                string l_strSeries = "";
                if (-1 == m_objMCXSEDataInfo.GetMCXSEEquitySeries(f_nFTCode, ref l_strSeries))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmFilteredNewsBuzz_m_eventGetMCXSEDetail()", "GetMCXSEEquitySeries() Failed.", ERROR_USER);
                    return;
                }
                if (l_strSeries == null)
                {
                    l_strSeries = "";
                }
                if (l_strSeries != null && l_strSeries != "")
                {
                    byte[] l_bSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);
                    CTickerPlantMCXSEEQScripInfo l_objTickerPlantMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                    m_objMCXSEDataInfo.GetMCXSEEQScrip(f_nFTCode, l_bSeries, Convert.ToByte(CMCXSE.CMCXSEInstrumentType.EQ), ref l_objTickerPlantMCXSEEQScripInfo);
                    l_strScripName = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmFilteredNewsBuzz_m_eventGetMCXSEDetail()", l_objException.Message, ERROR_USER);
            }
        }

        /// <summary>
        /// Fills the segment ID, instrument type and series bytes for an NSE FT code from the
        /// scrip's message header and detail. The ref values are assigned only when a non-empty
        /// series is found; after a failed or empty series lookup, the caller's values stay as they
        /// were.
        /// </summary>
        private void m_objNewsBuzzDetail_m_eventGetDetailFromFTCodeForNSE(int f_nFTCode, ref int f_nSegmentID, ref int InstrumentType, ref byte[] f_bSeries)
        {
            try
            {

                string l_strSeries = "";
                if (-1 == m_objNSEDataInfo.GetNSEEquitySeries(f_nFTCode, ref l_strSeries))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmFilteredNewsBuzz_m_eventGetNSEDetail()", "GetNSEEquitySeries() Failed.", ERROR_USER);
                    return;
                }
                if (l_strSeries == null)
                {
                    l_strSeries = "";
                }
                if (l_strSeries != null && l_strSeries != "")
                {
                    CTickerPlantNSEEQScripInfo l_objTickerPlantNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                    byte[] l_bSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);
                    m_objNSEDataInfo.GetNSEEQScrip(f_nFTCode, l_bSeries, Convert.ToByte('N'), ref l_objTickerPlantNSEEQScripInfo);
                    f_nSegmentID = l_objTickerPlantNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                    InstrumentType = l_objTickerPlantNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    f_bSeries = l_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSeries;
                }

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objNewsBuzzDetail_m_eventGetDetailFromFTCodeForNSE()", l_objException.Message, ERROR_USER);
            }
        }

        /// <summary>
        /// Reads BSE scrip data for an FT code straight into the caller's object. The series index
        /// starts at 0, and its updated value is discarded. Exceptions are logged, leaving the
        /// object as the data call left it.
        /// </summary>
        private void m_objNewsBuzzDetail_m_eventGetDetailFromFTCode(int f_nFTCode, ref TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo)
        {
            try
            {
                short l_shSeriesIndex = 0;
                m_objBSEDataInfo.GetBSEEQScrip(f_nFTCode, ref l_shSeriesIndex, ref l_objTickerPlantBSEEQScripInfo);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objNewsBuzzDetail_m_eventGetDetailFromFTCode()", l_objException.Message, ERROR_USER);
            }
        }

        /// <summary>
        /// MCXSE counterpart of the NSE lookup above, except that the series comes from
        /// GetSeriesForFTCode and the returned series bytes are the instrument series. The scrip is
        /// read with the EQ instrument type.
        /// </summary>
        private void m_objNewsBuzzDetail_m_eventGetDetailFromFTCodeForMCXSE(int f_nFTCode, ref int f_nSegmentID, ref int InstrumentType, ref byte[] f_bSeries)
        {
            try
            {
                string l_strSeries = "";
                if (-1 == m_objMCXSEDataInfo.GetSeriesForFTCode(f_nFTCode, ref l_strSeries))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmFilteredNewsBuzz_m_eventGetMCXSEDetail()", "GetMCXSEEquitySeries() Failed.", ERROR_USER);
                    return;
                }
                if (l_strSeries == null)
                {
                    l_strSeries = "";
                }
                if (l_strSeries != null && l_strSeries != "")
                {
                    CTickerPlantMCXSEEQScripInfo l_objTickerPlantMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                    byte[] l_bSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);
                    m_objMCXSEDataInfo.GetMCXSEEQScrip(f_nFTCode, l_bSeries, Convert.ToByte(CMCXSE.CMCXSEInstrumentType.EQ), ref l_objTickerPlantMCXSEEQScripInfo);
                    f_nSegmentID = l_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                    InstrumentType = l_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    f_bSeries = l_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objNewsBuzzDetail_m_eventGetDetailFromFTCodeForMCXSE()", l_objException.Message, ERROR_USER);
            }
        }

        /// <summary>
        /// Opens the news filter manager only when m_nLoginStatus is non-zero. One instance is kept
        /// in m_objFrmFilterManager: the first request creates it and shows it modally, so this
        /// call blocks until it closes, and a later request while the field is still set only
        /// focuses it.
        /// </summary>
        private void f_objFrmFilteredNewsBuzz_m_eventNewsFilterManager(string f_strNewsSource, string f_strFilterName)
        {
            if (m_nLoginStatus != 0)
            {
                if (m_objFrmFilterManager == null)
                {
                    m_objFrmFilterManager = new NorviNor.CFrmFilterManager(m_stInfoFeedUserLogOnResponse, f_strNewsSource, f_strFilterName, m_objDataSetPredefinedFilter);

                    m_objFrmFilterManager.FormClosed += new FormClosedEventHandler(m_objFrmFilterManger_FormClosed);
                    m_objFrmFilterManager.m_eventFilterProcess += new NorviNor.CFrmFilterManager.m_objFilterProcess(m_objFrmFilterManager_m_eventFilterProcess);
                    m_objFrmFilterManager.m_eventDeleteFilterFromMappedHash += new NorviNor.CFrmFilterManager.m_objDeleteFilterFromMappedHash(DeleteFilterNameFromMappedHash);
                    m_objFrmFilterManager.TopMost = true;
                    m_objFrmFilterManager.ShowDialog();
                }
                else
                {
                    m_objFrmFilterManager.Focus();
                }
            }
        }

        /// <summary>
        /// Reuses one calendar form stored in m_objFrmCalender, creating it on first use. Each call
        /// moves it to the given coordinates and shows it modally as a topmost window.
        /// </summary>
        private void m_objFrmNewsFilter_m_eventCalenderProcess(int f_nLoactionX, int f_nLoactionY)
        {
            if (m_objFrmCalender == null)
            {
                m_objFrmCalender = new CFrmCalender();
                m_objFrmCalender.FormClosed += new FormClosedEventHandler(m_objFrmCalender_FormClosed);
            }
            if (m_objFrmCalender != null)
            {
                m_objFrmCalender.Location = new Point(f_nLoactionX, f_nLoactionY);
                m_objFrmCalender.TopMost = true;
                m_objFrmCalender.ShowDialog();
            }

        }

        /// <summary>
        /// Creates the calendar with a date taken from the logon response, treating MsgTimeStamp as
        /// seconds after 1 January 1980; a timestamp of 86400 gives 2 January 1980. Location and
        /// date are passed only at creation, and this handler does not update them for a reused
        /// form before showing it modally again.
        /// </summary>
        private void f_objFrmFilteredNewsBuzz_m_eventCalenderProcess(int f_nLocationX, int f_nLocationY)
        {
            if (m_objFrmCalender == null)
            {
                DateTime l_dtTime = Convert.ToDateTime("01/01/1980");
                l_dtTime = l_dtTime.AddSeconds(m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp);
                m_objFrmCalender = new CFrmCalender(f_nLocationX, f_nLocationY, l_dtTime);
                m_objFrmCalender.FormClosed += new FormClosedEventHandler(m_objFrmCalender_FormClosed);
            }
            if (m_objFrmCalender != null)
            {
                m_objFrmCalender.TopMost = true;
                m_objFrmCalender.ShowDialog();
            }
        }

    }
}
