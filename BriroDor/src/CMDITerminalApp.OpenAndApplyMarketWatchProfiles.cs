/*
 * Opens saved portfolio profiles into the terminal's MDI child windows and captures a window for
 * copy and paste. The market watch, market eye and insurance openers follow one pattern: build
 * per-user paths under the startup folder, read a default column profile from Preferences.dat,
 * read the profile's own column profile from its .pf file, then create and wire a new child window
 * or refill an existing one through the matching Process...PortfolioInfo call. Counters such as
 * m_nMarketWatch and m_nMarketEye decide between creating and reusing, and the create path first
 * checks the worksheet's window limit. New windows get live data because each window's
 * ProcessMessage is added to a shared multicast delegate. CopyObject stores the chosen form, its
 * key collection and its layout in fields, then shows the paste menu item.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Configuration;
using System.IO.Compression;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TordaVia;
using MeldaNor;
using SelveLor;
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Loads the named profile into the insurance window that is already open. Returns 0 on
        /// success, and also returns 0 when the worksheet window limit refuses the open. Returns -1
        /// when ProcessInsurancePortfolioInfo fails or an exception escapes; in the second case the
        /// profile file is deleted and the user is warned.
        /// </summary>
        public short OpenProfileBasedInsurance(string f_strProfileName)
        {
            
            // A zero counter means no insurance window is open yet, so the worksheet limit is
            // checked first. A -1 from CheckMaxWindowsLimitInWorkSheet ends the call quietly with
            // 0, not with -1.
            if (m_nInsurancePorfolio == 0)
            {
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return 0;
                }
            }

            string l_strFilePath = "";string l_strWindowProfileName, l_strDefaultColumnPrflName, l_strColumnProfileName;
            XmlDocument l_objXmlDocument, l_objXmlDocument1; XmlDocument l_objXmlDocument2; string l_strFilePath1, l_strColumnPrfltPath; XmlElement l_objXmlElement;
            try
            {
                l_strDefaultColumnPrflName = "";
                l_strColumnProfileName = "";
                if (f_strProfileName != "" || f_strProfileName != null)
                {
                    l_objXmlDocument = new XmlDocument();
                    l_objXmlDocument1 = new XmlDocument();
                    l_objXmlDocument2 = new XmlDocument();
                    string l_strColumnPrflName = "";

                    l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Default.dat";
                    // Every path is per user: the logged-on user id, with trailing null characters
                    // removed, is a folder under the startup path. For example, user U1 and
                    // profile Gold give <startup>\U1\Portfolio\Market Watch\Gold.pf. This is the
                    // file the outer catch deletes.
                    l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio\\Market Watch\\" + f_strProfileName + ".pf";
                    l_strFilePath1 = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Preferences.dat";
                    l_strColumnPrfltPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE";

                    if (File.Exists(l_strFilePath1))
                    {
                        try
                        {
                            // Preferences.dat is parsed as XML. Under its root, a Portfolio node's
                            // first child, when it is a Setting element, carries a Marketwatch
                            // attribute. A ColumnProfile node's first Setting child carries
                            // DefaultColumnProfile. Only the first child of each node is looked
                            // at.
                            l_objXmlDocument1.LoadXml(File.ReadAllText(l_strFilePath1));
                            l_objXmlElement = l_objXmlDocument1.DocumentElement;

                            if (l_objXmlElement.ChildNodes.Count > 0)
                            {
                                foreach (XmlNode lt_Node in l_objXmlElement.ChildNodes)
                                {
                                    if (lt_Node.Name == "Portfolio")
                                    {
                                        if (lt_Node.HasChildNodes)
                                        {
                                            if (lt_Node.ChildNodes[0].Name == "Setting")
                                            {
                                                l_strWindowProfileName = lt_Node.ChildNodes[0].Attributes["Marketwatch"].Value;
                                            }
                                        }
                                    }
                                    else if (lt_Node.Name == "ColumnProfile")
                                    {
                                        if (lt_Node.HasChildNodes)
                                        {
                                            if (lt_Node.ChildNodes[0].Name == "Setting")
                                            {
                                                l_strDefaultColumnPrflName = lt_Node.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Malformed XML lands here, and so does a missing attribute, because
                            // Attributes[...] then returns null and .Value throws. Preferences.dat
                            // is deleted so the bad file is not read again. The open goes on with
                            // whatever default was read before the failure.
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedInsurance()", ex.Message, 1);
                            File.Delete(l_strFilePath1);
                        }
                    }
                    if (File.Exists(l_strFilePath))
                    {

                        // A failure while loading the profile is not caught locally. It reaches
                        // the outer catch, which deletes the profile file and returns -1.
                        l_objXmlDocument.LoadXml(File.ReadAllText(l_strFilePath));

                        // The root element's name must equal the profile name, or no column
                        // profile is taken from the file. With several ColumnProfile nodes, the
                        // last one wins.
                        if (l_objXmlDocument.DocumentElement.Name == f_strProfileName)
                        {
                            foreach (XmlNode lt_Node in l_objXmlDocument.FirstChild.ChildNodes)
                            {
                                if (lt_Node.Name == "ColumnProfile")
                                {
                                    // A ColumnProfile node without the WORKSPACE_XML_PROFILENAME
                                    // attribute throws here and ends in the outer catch.
                                    l_strColumnProfileName = lt_Node.Attributes[WORKSPACE_XML_PROFILENAME].Value;
                                
                                }
                            
                            }
                        }                        
                    }
                    // The profile's own column profile is used only if COLUMNPROFILE\<name>.pf
                    // exists on disk. Otherwise the name stays empty, so the default below can
                    // fill it in.
                    if (l_strColumnProfileName != "")
                    {

                        string l_strColmnPFltFillPath = l_strColumnPrfltPath + "\\" + l_strColumnProfileName + ".pf";
                        if (!File.Exists(l_strColmnPFltFillPath))
                        {
                            l_strColumnPrflName = "";
                        }
                        else
                        {
                            l_strColumnPrflName = l_strColumnProfileName;
                        }
                    }
                    // NONE in Preferences.dat means no default layout. The default applies only
                    // when the profile named no column profile or its file was absent.
                    if (l_strDefaultColumnPrflName != "" && l_strDefaultColumnPrflName != "NONE" && l_strColumnPrflName == "")
                    {
                        l_strColumnPrflName = l_strDefaultColumnPrflName;

                    }

                    // A value of 1 means the insurance window is open. The profile is then loaded
                    // into it and added to its combo box. Any other value loads nothing here.
                    if (m_nInsurancePorfolio == 1)
                    {
                        if (m_objFrmProfileBasedInsurance != null)
                        {

                            m_objFrmProfileBasedInsurance.PortfolioName = f_strProfileName;


                            // The combo box entry is added only after processing succeeds. On -1
                            // the method returns before touching the combo box, although
                            // PortfolioName already holds the new name.
                            if (-1 == ProcessInsurancePortfolioInfo(m_objFrmProfileBasedInsurance, f_strProfileName))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedInsurance()", "ProcessInsurancePortfolioInfo() failed.", 1);
                                return -1;
                            }
                            m_objFrmProfileBasedInsurance.AddInInsuranceComboBox();

                        }
                    }


                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any escaped exception, including one from a malformed profile file, deletes the
                // file at l_strFilePath and warns the user with a topmost message box.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedInsurance()", ex.Message, 1);
                File.Delete(l_strFilePath);

                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !","PortFolio",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Opens a market eye profile. When m_nMarketEye is 0 it opens in a new MDI child;
        /// otherwise it opens in the existing m_objFrmProfileBasedMarketEye. Return values match
        /// the insurance opener: 0 on success or on a window-limit refusal, -1 on a processing
        /// failure or an escaped exception.
        /// </summary>
        public short OpenProfileBasedMarketEye(string f_strProfileName)
        {
            
            // The window limit is checked only when a new window would be created, that is, when
            // no market eye is counted yet.
            if (m_nMarketEye == 0)
            {
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return 0;
                }
            }

            string l_strFilePath = ""; string l_strWindowProfileName, l_strDefaultColumnPrflName, l_strColumnProfileName;
            XmlDocument l_objXmlDocument, l_objXmlDocument1; XmlDocument l_objXmlDocument2; string l_strFilePath1, l_strColumnPrfltPath; XmlElement l_objXmlElement;
            try
            {
                l_strDefaultColumnPrflName = "";
                l_strColumnProfileName = "";
                if (f_strProfileName != "" || f_strProfileName != null)
                {
                    l_objXmlDocument = new XmlDocument();
                    l_objXmlDocument1 = new XmlDocument();
                    l_objXmlDocument2 = new XmlDocument();
                    string l_strColumnPrflName = "";
                    l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Default.dat";
                    l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio\\Market Eye\\" + f_strProfileName + ".pf";
                    l_strFilePath1 = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Preferences.dat";
                    l_strColumnPrfltPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE";

                    if (File.Exists(l_strFilePath1))
                    {
                        try
                        {
                            // Same Preferences.dat parsing as the insurance opener. Failures are
                            // logged under this method's name, and the file is deleted.
                            l_objXmlDocument1.LoadXml(File.ReadAllText(l_strFilePath1));
                            l_objXmlElement = l_objXmlDocument1.DocumentElement;

                            if (l_objXmlElement.ChildNodes.Count > 0)
                            {
                                foreach (XmlNode lt_Node in l_objXmlElement.ChildNodes)
                                {
                                    if (lt_Node.Name == "Portfolio")
                                    {
                                        if (lt_Node.HasChildNodes)
                                        {
                                            if (lt_Node.ChildNodes[0].Name == "Setting")
                                            {
                                                l_strWindowProfileName = lt_Node.ChildNodes[0].Attributes["Marketwatch"].Value;
                                            }
                                        }
                                    }
                                    else if (lt_Node.Name == "ColumnProfile")
                                    {
                                        if (lt_Node.HasChildNodes)
                                        {
                                            if (lt_Node.ChildNodes[0].Name == "Setting")
                                            {
                                                l_strDefaultColumnPrflName = lt_Node.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedMarketEye()", ex.Message, 1);
                            File.Delete(l_strFilePath1);
                        }
                    }

                    if (File.Exists(l_strFilePath))
                    {

                        // A profile file that cannot be parsed throws to the outer catch, which
                        // deletes this .pf file from the Market Eye folder.
                        l_objXmlDocument.LoadXml(File.ReadAllText(l_strFilePath));

                        if (l_objXmlDocument.DocumentElement.Name == f_strProfileName)
                        {
                            foreach (XmlNode lt_Node in l_objXmlDocument.FirstChild.ChildNodes)
                            {
                                if (lt_Node.Name == "ColumnProfile")
                                {
                                    l_strColumnProfileName = lt_Node.Attributes[WORKSPACE_XML_PROFILENAME].Value;

                                }

                            }
                        }
                    }
                    // Column profile resolution works as in the insurance opener: first the
                    // profile's own column profile if its file exists, then a default that is not
                    // NONE, otherwise empty.
                    if (l_strColumnProfileName != "")
                    {

                        string l_strColmnPFltFillPath = l_strColumnPrfltPath + "\\" + l_strColumnProfileName + ".pf";
                        if (!File.Exists(l_strColmnPFltFillPath))
                        {
                            l_strColumnPrflName = "";
                        }
                        else
                        {
                            l_strColumnPrflName = l_strColumnProfileName;
                        }
                    }
                    if (l_strDefaultColumnPrflName != "" && l_strDefaultColumnPrflName != "NONE" && l_strColumnPrflName == "")
                    {
                        l_strColumnPrflName = l_strDefaultColumnPrflName;

                    }

                    // New-window path. The form is parented to this MDI form, subscribed to
                    // event-tracker data and wired to the terminal's handlers, and only then are
                    // its contents processed and the form shown.
                    if (m_nMarketEye == 0)
                    { //marketeye

                        CFrmProfileBasedMarketEye lt_frmProfileBasedMarketEye = new CFrmProfileBasedMarketEye();

                        lt_frmProfileBasedMarketEye.MdiParent = this;

                        lt_frmProfileBasedMarketEye.PortfolioName = f_strProfileName;

                        // The master delegate is multicast. The first form's ProcessMessage
                        // becomes the delegate and each later form is appended, so one invocation
                        // feeds every market eye window registered here.
                        if (m_objMasterDelegateToPumpDataToEventTracker == null)
                        {
                            m_objMasterDelegateToPumpDataToEventTracker = lt_frmProfileBasedMarketEye.ProcessMessage;
                        }
                        else
                        {
                            m_objDelegateToPumpDataToEventTracker l_objLocalDelegateToPumpData = new m_objDelegateToPumpDataToEventTracker(lt_frmProfileBasedMarketEye.ProcessMessage);
                            m_objMasterDelegateToPumpDataToEventTracker += l_objLocalDelegateToPumpData;
                        }
                        // AttachUIFormEvents covers the common UI events. The lines below add the
                        // handlers specific to market eye.
                        AttachUIFormEvents(lt_frmProfileBasedMarketEye);

                        lt_frmProfileBasedMarketEye.m_eventApplyProfile += new CFrmProfileBasedMarketEye.m_objApplyProfile(f_objFrmProfileBasedMarketEye_m_eventApplyProfile);

                        // Broadcast add and delete requests raised by the form are forwarded to
                        // the terminal's event-tracker request senders.
                        lt_frmProfileBasedMarketEye.SendEventBCastRequestEvnt += new CFrmProfileBasedMarketEye.SendEventBCastRequest(SendEventTrackerRequestToInfoFeedServer);
                        lt_frmProfileBasedMarketEye.SendEventDelBCastRequestEvnt += new CFrmProfileBasedMarketEye.SendEventDelBCastRequest(SendDelEventTrackerRequest);

                        lt_frmProfileBasedMarketEye.m_eventFilteredScripPortfolioProcess += new CFrmProfileBasedMarketEye.m_objFilteredScripPortfolioProcess(l_objfrmMarketWatch_m_eventFilteredScripPortfolioProcess);
                        lt_frmProfileBasedMarketEye.m_eventRowDoubleClick += new frmUIBase.m_DelRowDoubleClick(f_objfrmMarketWatch_m_eventRowDoubleClick);
                        lt_frmProfileBasedMarketEye.m_eventLinked += new CFrmProfileBasedMarketEye.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                        lt_frmProfileBasedMarketEye.m_eventUnlinked += new CFrmProfileBasedMarketEye.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                        lt_frmProfileBasedMarketEye.m_eventGetScripCode += new frmUIBase.m_DelGetScripCode(GetScripCode);

                        // Processing runs before Show, so the window appears with its portfolio
                        // already filled in. On failure, -1 is returned before the form is shown.
                        if (-1 == ProcessMarketEyePortfolioInfo(lt_frmProfileBasedMarketEye, f_strProfileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedMarketEye()", "ProcessPortfolioInfo() failed.", 1);
                            return -1;
                        }
                        this.Refresh();
                        // The profile name is stored as the filter description in both the
                        // new-window path and the reuse path, after processing.
                        lt_frmProfileBasedMarketEye.m_stFilterCriteria.m_strDescr = f_strProfileName;
                        lt_frmProfileBasedMarketEye.Show();

                        // Only the local reference is cleared. The form stays reachable through
                        // its MDI parent and through the delegate and events it was wired to.
                        lt_frmProfileBasedMarketEye = null;


                    }
                    else if (m_objFrmProfileBasedMarketEye != null)
                    {
                        // Reuse path. The existing window is renamed, its broadcast interest is
                        // dropped, its contents are reloaded, and then a fresh broadcast request
                        // is sent at the end.
                        m_objFrmProfileBasedMarketEye.PortfolioName = f_strProfileName;
                        m_objFrmProfileBasedMarketEye.SendDeleteBCastRequestToServer();
                        // Names beginning with '#' do not go through the .pf reader. They go to
                        // the filtered-profile handler with the view type "Predefined Market Eye".
                        if (f_strProfileName.StartsWith("#"))
                        {
                            l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess(f_strProfileName, null, "Predefined Market Eye");
                        }
                        else
                        {
                            // If reloading fails, -1 is returned before the closing broadcast
                            // request is sent.
                            if (-1 == ProcessMarketEyePortfolioInfo(m_objFrmProfileBasedMarketEye, f_strProfileName))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedMarketEye()", "ProcessMarketEyePortfolioInfo() failed.", 1);
                                return -1;
                            }
                        }
                        m_objFrmProfileBasedMarketEye.m_stFilterCriteria.m_strDescr = f_strProfileName;
                        m_objFrmProfileBasedMarketEye.AddInMarketEyeComboBox();
                        // Sent last, after the new contents and combo entry are in place, as the
                        // counterpart to the delete request sent earlier.
                        m_objFrmProfileBasedMarketEye.SendEventBCastRequestToServer();

                    }

                    

                    
                }
                else
                {
                    this.Close();
                }



            }
            catch(Exception ex)
            {
                // Same recovery as the other openers: log, delete the market eye profile file,
                // warn, return -1.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedMarketEye()",ex.Message, 1);
                File.Delete(l_strFilePath);

                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Loads a profile into an arbitrage watch window supplied by the caller. The Arbitrage
        /// Watch profile is tried first. If that file is absent, the Market Watch profile of the
        /// same name is loaded through ProcessPortfolioInfo instead. Returns 0 when neither file
        /// exists.
        /// </summary>
        public short OpenArbitrageWatch(string f_strProfileName,object f_objArbitrageWatch)
        {
           
            string l_strFilePath;
            l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio\\Arbitrage Watch\\" + f_strProfileName + ".pf";


            CfrmArbitrageWatch l_objCfrmArbitrageWatch;
            // The cast throws InvalidCastException for any other object type. There is no
            // try/catch in this method, so such errors, like failures inside processing, propagate
            // to the caller.
            l_objCfrmArbitrageWatch = (CfrmArbitrageWatch)f_objArbitrageWatch;
            // The window is recorded as the current arbitrage watch and its workspace flag is
            // cleared before any file check, so both take effect even when no profile file is
            // found.
            m_objfrmArbitrageWatch = l_objCfrmArbitrageWatch;
            l_objCfrmArbitrageWatch.m_bLoadedFromWorkSpace = false;
            if (System.IO.File.Exists(l_strFilePath))
            {

                if (-1 == ProcessArbitrageWatchPortfolioInfo(l_objCfrmArbitrageWatch, f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenArbitrageWatch()", "ProcessPortfolioInfo() failed.", 1);
                    return -1;
                }
            }
            else
            {
                // Fallback path. An ordinary market watch profile of the same name is read through
                // the general portfolio loader, with an empty third argument.
                l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio\\Market Watch\\" + f_strProfileName + ".pf";
                if (System.IO.File.Exists(l_strFilePath))
                {
                    if (-1 == ProcessPortfolioInfo(l_objCfrmArbitrageWatch, f_strProfileName, ""))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenArbitrageWatch()", "ProcessPortfolioInfo() failed.", 1);
                        return -1;
                    }

                }
            }
            return 0;
        }
        /// <summary>
        /// Opens a market watch profile. When m_nMarketWatch is 0, a new window is created.
        /// Otherwise the profile is loaded into f_objMarketWatch, or into m_objfrmMarketWatch when
        /// f_objMarketWatch is null. Returns 0 on success or on a window-limit refusal, and -1 on
        /// failure.
        /// </summary>
        public short OpenMarketWatch(string f_strProfileName, object f_objMarketWatch)
        {
            
            // As in the other openers, the window limit matters only when a new window is about to
            // be created.
            if (m_nMarketWatch == 0)
            {
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return 0;
                }
            }

            string l_strFilePath = ""; string l_strWindowProfileName, l_strDefaultColumnPrflName, l_strColumnProfileName;
            
            XmlDocument l_objXmlDocument, l_objXmlDocument1; XmlDocument l_objXmlDocument2; string l_strFilePath1, l_strColumnPrfltPath; XmlElement l_objXmlElement;
            try
            {
                l_strDefaultColumnPrflName = "";
                l_strColumnProfileName = "";
                if (f_strProfileName != "" || f_strProfileName != null)
                {
                    l_objXmlDocument = new XmlDocument();
                    l_objXmlDocument1 = new XmlDocument();
                    l_objXmlDocument2 = new XmlDocument();
                    string l_strColumnPrflName="";

                    l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Default.dat";
                    l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio\\Market Watch\\" + f_strProfileName + ".pf";
                    l_strFilePath1 = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Preferences.dat";
                    l_strColumnPrfltPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE";

                    if (File.Exists(l_strFilePath1))
                    {
                        try
                        {
                            // Same Preferences.dat parsing as the other openers. Here the
                            // resulting default column profile decides the columns of the window.
                            l_objXmlDocument1.LoadXml(File.ReadAllText(l_strFilePath1));
                            l_objXmlElement = l_objXmlDocument1.DocumentElement;

                            if (l_objXmlElement.ChildNodes.Count > 0)
                            {
                                foreach (XmlNode lt_Node in l_objXmlElement.ChildNodes)
                                {
                                    if (lt_Node.Name == "Portfolio")
                                    {
                                        if (lt_Node.HasChildNodes)
                                        {
                                            if (lt_Node.ChildNodes[0].Name == "Setting")
                                            {
                                                l_strWindowProfileName = lt_Node.ChildNodes[0].Attributes["Marketwatch"].Value;
                                            }
                                        }
                                    }
                                    else if (lt_Node.Name == "ColumnProfile")
                                    {
                                        if (lt_Node.HasChildNodes)
                                        {
                                            if (lt_Node.ChildNodes[0].Name == "Setting")
                                            {
                                                l_strDefaultColumnPrflName = lt_Node.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;



                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenMarketWatch()", ex.Message, 1);
                            File.Delete(l_strFilePath1);
                        }
                    }

                    if (File.Exists(l_strFilePath))
                    {
                       
                            // A parse failure here goes to the outer catch, which deletes the
                            // profile and de-initialises the current market watch.
                            l_objXmlDocument.LoadXml(File.ReadAllText(l_strFilePath));
                       
                            if (l_objXmlDocument.DocumentElement.Name == f_strProfileName)
                            {
                                foreach (XmlNode lt_Node in l_objXmlDocument.FirstChild.ChildNodes)
                                {
                                    if (lt_Node.Name == "ColumnProfile")
                                    {
                                        l_strColumnProfileName = lt_Node.Attributes[WORKSPACE_XML_PROFILENAME].Value;
                                    
                                    }
                                
                                }
                            }                        
                        }
                    // Example: Gold.pf names column profile Metals. If COLUMNPROFILE\Metals.pf
                    // exists, Metals is used. If it does not and Preferences.dat gives Basic,
                    // Basic is used. If Preferences.dat gives NONE or nothing, the name stays
                    // empty.
                    if (l_strColumnProfileName != "")
                    {

                        string l_strColmnPFltFillPath = l_strColumnPrfltPath + "\\" + l_strColumnProfileName + ".pf";
                        if (!File.Exists(l_strColmnPFltFillPath))
                        {
                            l_strColumnPrflName = "";
                        }
                        else
                        {
                            l_strColumnPrflName = l_strColumnProfileName;
                        }
                    }
                    if (l_strDefaultColumnPrflName != "" && l_strDefaultColumnPrflName != "NONE" && l_strColumnPrflName == "")
                    {
                        l_strColumnPrflName = l_strDefaultColumnPrflName;

                    }



                    // The attribute object carries the portfolio name and the resolved column
                    // profile name. The new-window path uses it directly. The reuse path swaps it
                    // for the window's own attribute object.
                    CMarketWatchAttribute l_objMarketWatchAttribute = new CMarketWatchAttribute();
                    l_objMarketWatchAttribute.ColumnProfileName="";
                    l_objMarketWatchAttribute.PortFolioName = f_strProfileName;
                    CColumnInfo lt_objColumnInfo = new CColumnInfo();
                    // The resolved name fills lt_objColumnInfo, which both the new-window path and
                    // the reuse path pass on.
                    CColumnProfileReader lt_CColumnProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, l_strColumnPrflName);
                   lt_CColumnProfileReader.GetColumnInfo(l_strColumnPrflName, ref  lt_objColumnInfo);
                    l_objMarketWatchAttribute.ColumnProfileName = l_strColumnPrflName;
                    // New-window path. The grid setting and tick colour come from the shared UI
                    // settings, and the market watch properties come from
                    // m_stMarketWatchProperties.
                    if (m_nMarketWatch == 0)
                    { //marketwatch
                        l_objMarketWatchAttribute.ShowGrid = CUIFunctions.ShowGrid;
                        CfrmMarketWatch lt_frmMarketWatch = new CfrmMarketWatch(lt_objColumnInfo,l_objMarketWatchAttribute,0,m_stMarketWatchProperties);
                     
                        lt_frmMarketWatch.MdiParent = this;
                        lt_frmMarketWatch.TickColorForBackGround = CUIFunctions.MktWatchTickColorForBackGround;
                        // A multicast delegate, as for market eye. Each new market watch window's
                        // ProcessMessage is appended, so every window receives the data that is
                        // pumped.
                        if (m_objMasterDelegateToPumpData == null)
                        {
                            m_objMasterDelegateToPumpData = lt_frmMarketWatch.ProcessMessage;
                        }
                        else
                        {
                            m_objDelegateToPumpData l_objLocalDelegateToPumpData = new m_objDelegateToPumpData(lt_frmMarketWatch.ProcessMessage);
                            m_objMasterDelegateToPumpData += l_objLocalDelegateToPumpData;
                        }
                        // Both news add requests are sent each time this path creates a window,
                        // using the fixed argument pairs shown.
                        SendDJNewsAddRequestToInfofeedServer(6, 1);

                        SendTPNewsAddRequestToInfofeedServer(11, 1);

                        // Handlers are attached before ProcessPortfolioInfo runs. The window is
                        // shown only if processing succeeds.
                        AttachMarketWatchEvents(lt_frmMarketWatch);
                        if (-1 == ProcessPortfolioInfo(lt_frmMarketWatch, f_strProfileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenMarketWatch()", "ProcessPortfolioInfo() failed.", 1);
                            return -1;
                        }
                        this.Refresh();
                        lt_frmMarketWatch.Show();
                        m_objfrmMarketWatch = null;
                        // The new window becomes m_objfrmMarketWatch, which is the target a later
                        // call falls back to when it passes no window.
                        m_objfrmMarketWatch = lt_frmMarketWatch;
                        
                    }

                    else
                    {
                        if (f_objMarketWatch != null)
                        {

                            // Reuse path. The window keeps its own attribute object, so settings
                            // such as ShowGrid are kept. Only the portfolio and column profile
                            // names change before InitializeMarketWatch runs with the newly read
                            // columns.
                            CfrmMarketWatch lt_frmMarketWatch = (CfrmMarketWatch)f_objMarketWatch;
                            l_objMarketWatchAttribute = lt_frmMarketWatch.m_objMarketWatchAttribute;
                            l_objMarketWatchAttribute.PortFolioName = f_strProfileName;
                            l_objMarketWatchAttribute.ColumnProfileName = l_strColumnPrflName;
                            lt_frmMarketWatch.InitializeMarketWatch(lt_objColumnInfo, l_objMarketWatchAttribute );
                            // The workspace flag is cleared before processing, as in
                            // OpenArbitrageWatch.
                            lt_frmMarketWatch.m_bLoadedFromWorkSpace= false;



                            if (-1 == ProcessPortfolioInfo(lt_frmMarketWatch, f_strProfileName))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenMarketWatch()", "ProcessPortfolioInfo() failed.", 1);
                                return -1;
                            }
                            // The combo box entry is added only after processing succeeds.
                            lt_frmMarketWatch.AddInMktWatchComboBox();
                        }
                        else
                        {
                            // No window was passed, so the current m_objfrmMarketWatch is refilled
                            // the same way. If it is null too, nothing is loaded and 0 is
                            // returned.
                            if (m_objfrmMarketWatch != null)
                            {
                                l_objMarketWatchAttribute = m_objfrmMarketWatch.m_objMarketWatchAttribute;
                                l_objMarketWatchAttribute.PortFolioName = f_strProfileName;
                                l_objMarketWatchAttribute.ColumnProfileName = l_strColumnPrflName;
                                m_objfrmMarketWatch.InitializeMarketWatch(lt_objColumnInfo, l_objMarketWatchAttribute);
                                m_objfrmMarketWatch.m_bLoadedFromWorkSpace = false;

                                if (-1 == ProcessPortfolioInfo(m_objfrmMarketWatch, f_strProfileName))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenMarketWatch()", "ProcessPortfolioInfo() failed.", 1);
                                    return -1;
                                }
                                m_objfrmMarketWatch.AddInMktWatchComboBox();

                            }
                        }
                    }
                }
                else
                {
                    this.Close();
                }



            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenMarketWatch()", ex.Message, 1);
                File.Delete(l_strFilePath);

                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Besides deleting the profile file, the window held in m_objfrmMarketWatch, if
                // any, is de-initialised with true before -1 is returned.
                if (m_objfrmMarketWatch != null)
                {
                    m_objfrmMarketWatch.DeInitializeMarketWatch(true);
                }
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Forwards the keys to ExportToMarketWatch with an empty first argument.
        /// </summary>
        private void ApplyToMarketWatch(ArrayList f_objArrayKeyCollection)
        {

            ExportToMarketWatch("", f_objArrayKeyCollection);

        }
        /// <summary>
        /// Forwards the keys to ExportToBondView with an empty first argument.
        /// </summary>
        private void ApplyToBondView(ArrayList f_objArrayKeyCollection)
        {

            ExportToBondView("", f_objArrayKeyCollection);

        }

        /// <summary>
        /// Passes the profile name, cell event arguments and view type unchanged to the
        /// filtered-profile handler.
        /// </summary>
        private void ApplyFilteredProfileToMarketWatch(string f_strProfileName, DataGridViewCellEventArgs e, string f_strViewType)
        {



            l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess(f_strProfileName, e, f_strViewType);
        }
        /// <summary>
        /// Passes its arguments unchanged to the index-watch filtered-profile handler.
        /// </summary>
        private void ApplyIndexWatchFilteredProfileToMarketWatch(string f_strProfileName, DataGridViewCellEventArgs e, string f_strViewType)
        {



            m_objFrmFilteredMarketWatch_m_eventIndexWatchFilteredProfileProcess(f_strProfileName, e, f_strViewType);
        }
        /// <summary>
        /// Captures a form for a later paste. The form, its z-order position and the current
        /// worksheet tab name are stored in fields. For the form kinds that hold symbols, their
        /// keys are collected into a new m_objArrayListKeyCollection. Errors are logged and not
        /// rethrown.
        /// </summary>
        private void CopyObject(object f_objWindow)
        {
           
            try
            {
                Form l_objForm = (Form)f_objWindow;
                // A new record replaces any previous copy, so only one form is held for pasting at
                // a time.
                m_stCopiedFormsInfo = new tagTerminalFormsInfo();
                m_stCopiedFormsInfo.m_ObjForm = l_objForm;
                m_stCopiedFormsInfo.l_nZOrder = GetObjectPositionInZOrder(l_objForm);
                m_stCopiedFormsInfo.l_bDeleteForm = false;
                // The worksheet name comes from the tab selected at the time of copying.
                // SelectedTab being null would throw into the catch below.
                m_strCopiedObjectWorkSheetName = ((TabControl)m_TabControlWorkSheet).SelectedTab.Text;
                // The branch is chosen by the Form.Name property, not by the runtime type. A form
                // whose Name matches none of these strings still gets the common fields captured
                // and the paste item shown.
                if(l_objForm.Name=="CfrmMarketWatch")
                {
                    // For market watch, keys are collected, message codes are inserted into the
                    // same list by reference, and the column selection is kept in m_objColumnInfo
                    // for pasting.
                    m_objArrayListKeyCollection = new ArrayList();
                    ((CfrmMarketWatch)l_objForm).GetKeyCollection(m_objArrayListKeyCollection);
                    ((CfrmMarketWatch)l_objForm).InsertMsgCode(ref m_objArrayListKeyCollection);
                    m_objColumnInfo=((CfrmMarketWatch)l_objForm).FillSelectFields();

                }
                else if (l_objForm.Name == "CFrmParityCalculator")
                {
                    // The parity calculator, bulk deal and market eye forms each fill a fresh list
                    // by reference. No column info is captured for them.
                    m_objArrayListKeyCollection = new ArrayList();
                    ((CFrmParityCalculator)l_objForm).GetKeyCollection(ref m_objArrayListKeyCollection);
                }
                else if (l_objForm.Name == "CFrmOnlineBulkDeal")
                {
                        m_objArrayListKeyCollection = new ArrayList();
                        ((CFrmOnlineBulkDeal)l_objForm).GetKeyCollection(ref m_objArrayListKeyCollection);

                }
                else if (l_objForm.Name == "CFrmProfileBasedMarketEye")
                {
                    m_objArrayListKeyCollection = new ArrayList();
                    
                    ((CFrmProfileBasedMarketEye)l_objForm).GetKeyCollection(ref m_objArrayListKeyCollection);
                }
                else if (l_objForm.Name== "CFrmWPIReport")
                {
                    CUIColumnInfo l_objcolumnInfo = new CUIColumnInfo();
                    string report = "";
                    report = ((CFrmWPIReport)l_objForm).m_stFilterCriteria.m_strReportType;
                    int type = ((CFrmWPIReport)l_objForm).m_stFilterCriteria.m_nIndexCode;
                    if(report == "Wholesale Price Index (WPI) - Weekly" || report == "Wholesale Price Index (WPI) - Monthly" || report == "Wholesale Price Index (WPI) - Yearly")
                    {
                        l_objcolumnInfo = ((CFrmWPIReport)l_objForm).ColumnInfoDefault;
                    }
                    else if(report == "Gross Domestic Products(GDP)")
                    {
                        l_objcolumnInfo = ((CFrmWPIReport)l_objForm).ColumnInfoDefaultGDP;
                    }
                    else if (report == "Indian government's finances")
                    {
                        l_objcolumnInfo = ((CFrmWPIReport)l_objForm).ColumnInfoDefaultGOI;
                    }
                    else if (report == "Indian Foreign Merchandise Trade")
                    {
                        l_objcolumnInfo = ((CFrmWPIReport)l_objForm).ColumnInfoDefaultIFMT;
                    }
                    else if (report == "India's Index of Industrial Production(IIP)")
                    {
                        l_objcolumnInfo = ((CFrmWPIReport)l_objForm).ColumnInfoMulti;
                    }
                    else if (report == "Reserve Bank of India(RBI)")
                    {
                        l_objcolumnInfo = ((CFrmWPIReport)l_objForm).ColumnInfoDefaultRBI;
                    }
                    else if (report == "Consumer Price Index(CPI)")
                    {
                        l_objcolumnInfo = ((CFrmWPIReport)l_objForm).ColumnInfoDefaultINCPI;
                    }
                    
                }
                else if (l_objForm.Name == "CFrmCorporateInfo")
                {
                    CUIColumnInfo l_objcolumnInfo = new CUIColumnInfo();
                    l_objcolumnInfo = ((CFrmCorporateInfo)l_objForm).m_objColumnInfo;

                    int index = ((CFrmCorporateInfo)l_objForm).m_stFilterCriteria.m_nTabIndex;
                }

                // The paste item becomes visible only when every step above succeeded. An
                // exception leaves the menu as it was, although m_stCopiedFormsInfo may already
                // hold the new form.
                m_ToolStripMenuItemPasteObject.Visible = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " CopyObject()", ex.Message, 1);
            }
        }
    }   
}
