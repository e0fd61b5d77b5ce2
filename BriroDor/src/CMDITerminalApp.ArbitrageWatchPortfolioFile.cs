/*
 * Rebuilds an arbitrage watch window from a saved portfolio and collects the instruments that fit
 * the window's selected exchange-pair configuration. ProcessPortfolioInfo takes one of two paths.
 * It either reuses the rows already in the watch, when the watch came from a workspace or no
 * portfolio file applies, or it reads the portfolio's .pf XML file under
 * m_strPortFolioFilePath\Portfolio\Market Watch. Each DATA entry in that file is parsed into a
 * market type, token and spot token. Depending on the market type and configuration, a token or a
 * pipe-joined key is added once to a list. The file path runs that list through
 * CheckPortfolioIntegrity before naming the watch, and both paths hand a non-empty list to
 * ProcessArbitrageWatchConfiguredScrip when a configuration is selected; the method returns -1
 * only when the integrity check fails, otherwise 0.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.Runtime.Remoting.Messaging;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;
using VelviNor;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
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
using TickerPlant_BURSAMALAYSIA;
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
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;


namespace BriroDor
{
    /// <summary>
    /// CMDITerminalApp
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Functions for maintaining Portfolio Data
        //---
        public Int16 ProcessPortfolioInfo(CfrmArbitrageWatch f_objArbitrageWatch, string f_strPortfolioName, string f_strArbitrageConfiguration)
        {

            // Collects what is handed to ProcessArbitrageWatchConfiguredScrip: boxed int spot
            // tokens for equity/futures rows and on the reuse path, and pipe-joined strings for
            // the other market types; a Contains check before each Add keeps every entry unique.
            System.Collections.ArrayList l_objConfiguredTokennumbers = new System.Collections.ArrayList();
            // Becomes false when a non-empty portfolio name has no .pf file, which sends the call
            // down the reuse-existing-rows path instead of the file path.
            bool l_bIsWatchHaveUserPortFile = true;
            int l_iCurrentMarketType;
            int l_iToken =0;
            string l_strProfileXMLPath = "";


            if (f_strPortfolioName != "" || f_strPortfolioName != null)
            {
                // Example: with a portfolio named Gold, the file looked for is
                // m_strPortFolioFilePath followed by \Portfolio\Market Watch\Gold.pf.
                l_strProfileXMLPath = m_strPortFolioFilePath + "\\" + "Portfolio" + "\\" + "Market Watch" + "\\" + f_strPortfolioName + ".pf";

                if (f_strPortfolioName != "" && File.Exists(l_strProfileXMLPath) == false)
                {
                    l_bIsWatchHaveUserPortFile = false;
                }

            }
            // Reuse path: taken when the watch came from a workspace, the name is empty or null,
            // or the named file is missing; the rows already shown are re-checked against the
            // configuration and the method returns 0 without reading any file.
            if (f_objArbitrageWatch.m_bLoadedFromWorkSpace == true || f_strPortfolioName == "" || l_bIsWatchHaveUserPortFile == false || f_strPortfolioName == null)
            {
                if (f_objArbitrageWatch != null)
                {
                    System.Collections.Hashtable l_objMarketPictureHashforVirtualMode;
                    System.Collections.ArrayList l_objList;
                    string l_stritem;
                    int l_iToken2;
                    // Hashtable.Clone is a shallow copy, taken before DeInitializeMarketWatch so
                    // that the keys and ListViewItems read in the loop below don't depend on what
                    // the reset does to the watch's own table.
                    l_objMarketPictureHashforVirtualMode = (System.Collections.Hashtable)f_objArbitrageWatch.m_objMarketPictureHashforVirtualMode.Clone();
                    f_objArbitrageWatch.DeInitializeMarketWatch(true);
                    f_objArbitrageWatch.SetMarketWatchTitle(f_strPortfolioName);


                    // Keys are sorted so tokens are checked and added in key order, which fixes
                    // the order in which the list reaches ProcessArbitrageWatchConfiguredScrip.
                    l_objList = new ArrayList(l_objMarketPictureHashforVirtualMode.Keys);

                    l_objList.Sort();

                    foreach (object o in l_objList)
                    {
                        // Each item's Name holds its token as text; Convert.ToInt32 throws
                        // FormatException if a name is not numeric.
                        l_stritem = ((System.Windows.Forms.ListViewItem)l_objMarketPictureHashforVirtualMode[o]).Name;
                        l_iToken2 = Convert.ToInt32(l_stritem);
                        // Only the token is passed, with zero market type and instrument and an
                        // empty expiry; a result of 0 means the token is listed for the selected
                        // configuration.
                        if (CheckListingOnSelectedConfiguration(0, 0, l_iToken2, 0, "", f_objArbitrageWatch.m_strSelectedConfiguration) == 0)
                        {
                            if (!l_objConfiguredTokennumbers.Contains(l_iToken2))
                            {
                                l_objConfiguredTokennumbers.Add(l_iToken2);
                            }
                        }
                    }
                    // Tokens are forwarded only when a configuration is selected and the list is
                    // not empty; the list is cleared afterwards in either case.
                    if (String.Compare(f_objArbitrageWatch.m_strSelectedConfiguration, "") != 0)
                    {
                        if (l_objConfiguredTokennumbers.Count > 0)
                        {
                            ProcessArbitrageWatchConfiguredScrip(l_objConfiguredTokennumbers);
                        }
                        l_objConfiguredTokennumbers.Clear();
                    }

                }

                return 0;
            }
            // File path: the watch is reset and its title blanked before loading, so any early
            // return below leaves an empty, untitled watch.
            l_objConfiguredTokennumbers.Clear();
            f_objArbitrageWatch.DeInitializeMarketWatch(true);
            f_objArbitrageWatch.SetMarketWatchTitle("");
            System.Xml.XmlDocument l_objDocument = new System.Xml.XmlDocument();
            // A null resolver stops LoadXml from fetching external DTDs or entities referenced by
            // the portfolio file.
            l_objDocument.XmlResolver = null;
            l_strProfileXMLPath = "";

            l_strProfileXMLPath = m_strPortFolioFilePath + "\\" + "Portfolio" + "\\" + "Market Watch" + "\\" + f_strPortfolioName + ".pf";

            // A missing file is logged as a minor error and returns 0 rather than -1.
            if (f_strPortfolioName != "" && File.Exists(l_strProfileXMLPath) == false)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "Profile XML Not Exist .", CErrorLog.LOG_LEVEL.MINOR);
                return 0;
            }
            l_objDocument.LoadXml(File.ReadAllText(l_strProfileXMLPath));


            if (l_objDocument.HasChildNodes == true)
            {
                // The portfolio name is used as the XML element name; only the first matching
                // element is read, and its DATA children become the watch rows.
                System.Xml.XmlNodeList l_objNodeList = l_objDocument.GetElementsByTagName(f_strPortfolioName);

                if (l_objNodeList.Count > 0)
                {
                    System.Xml.XmlNode l_objNode = l_objNodeList.Item(0);
                    if (f_strPortfolioName == l_objNode.Name)
                    {
                        if (f_objArbitrageWatch != null)
                        {
                            // PortfolioName stays empty until the integrity check passes, so a -1
                            // return leaves the watch unnamed.
                            f_objArbitrageWatch.DeInitializeMarketWatch(true);
                            f_objArbitrageWatch.SetMarketWatchTitle("");
                            f_objArbitrageWatch.PortfolioName = "";
                            // l_iBlankRowCount counts the blank rows inserted so far and sets
                            // where the next one goes.
                            int l_iCountCheck = 0, l_iBlankRowCount;
                            if (l_objNode.HasChildNodes == true)
                            {
                                l_iBlankRowCount = 0;
                                foreach (System.Xml.XmlNode node in l_objNode)
                                {
                                    if (node.Name == "DATA")
                                    {
                                        int iAdd = 0;
                                        string l_strData = node.InnerText;
                                        string l_strUpperCaseData = node.InnerText;


                                        // Entries beginning with "Blank" become empty rows and add
                                        // nothing to the list. With l_iCountCheck at its starting
                                        // 0, three Blank entries are placed at rows 0, 1 and 2.
                                        if (l_strData.StartsWith("Blank"))
                                        {

                                            f_objArbitrageWatch.InsertBlankRowInMktWatch(l_iCountCheck + l_iBlankRowCount);
                                            l_iBlankRowCount++;

                                        }
                                        else
                                        {
                                            // An optional prefix before "@@" is read as an integer
                                            // into iAdd and stripped. Example: "5@@3|100|1|200"
                                            // gives iAdd 5 and leaves "3|100|1|200".
                                            if (node.InnerText.Contains("@@".ToString()))
                                            {
                                                iAdd = Convert.ToInt32(l_strData.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                                l_strData = l_strData.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                            }
                                            // Fields by position are 0 market type, 1 token, 2 a
                                            // selection number and 3 spot token; later branches
                                            // also read fields 4 to 9. Fewer than four fields
                                            // throws IndexOutOfRangeException, and non-numeric
                                            // ones throw FormatException. Example: "3|100|1|200"
                                            // gives market type 3, token 100, selection 1 and spot
                                            // token 200.
                                            string[] l_arrName = l_strData.Split('|');

                                            l_iCurrentMarketType = Convert.ToInt32(l_arrName[0]);
                                            l_iToken = Convert.ToInt32(l_arrName[1]);
                                            int l_iSpotToken = Convert.ToInt32(l_arrName[3]);
                                            int l_iSelectedConfig = Convert.ToInt32(l_arrName[2]);

                                            // Equity and futures rows only add their spot token,
                                            // as a plain int, and only for the listed NSE/BSE
                                            // pairings; in the example above, 200 is checked and
                                            // added if listed.
                                            if (l_iCurrentMarketType == 3 || l_iCurrentMarketType == 4)//EQ or FT
                                            {
                                                if (f_objArbitrageWatch.m_strSelectedConfiguration == "BSE/NSE" || f_objArbitrageWatch.m_strSelectedConfiguration == "NSE/BSE" || f_objArbitrageWatch.m_strSelectedConfiguration == "NSE/NSE FAO" || f_objArbitrageWatch.m_strSelectedConfiguration == "NSE FAO/BSE" || f_objArbitrageWatch.m_strSelectedConfiguration == "NSE FAO/NSE" || f_objArbitrageWatch.m_strSelectedConfiguration == "NSE FAO/NSE FAO" || f_objArbitrageWatch.m_strSelectedConfiguration == "BSE/NSE FAO")
                                                {
                                                    if (CheckListingOnSelectedConfiguration(0, 0, l_iSpotToken, 0, "", f_objArbitrageWatch.m_strSelectedConfiguration) == 0)
                                                    {
                                                        if (!l_objConfiguredTokennumbers.Contains(l_iSpotToken))
                                                        {
                                                            l_objConfiguredTokennumbers.Add(l_iSpotToken);
                                                        }
                                                    }

                                                }
                                            }
                                            else if (l_iCurrentMarketType == 34)//MCXSX
                                            {
                                                // For MCX-SX rows, field 4 is the instrument type
                                                // and field 6 the product type; the key stored is
                                                // "34|token|spot|instrument|XX|product".
                                                if (f_objArbitrageWatch.m_strSelectedConfiguration == "FWD ME/MCX-SX" || f_objArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/FWD ME" || f_objArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/NSE-CUR" || f_objArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/MCX-SX")
                                                {
                                                    int l_iProductType = Convert.ToInt32(l_arrName[6]);
                                                    int l_iInstType = Convert.ToInt32(l_arrName[4]);
                                                    if (CheckListingOnSelectedConfiguration(l_iCurrentMarketType, l_iToken, l_iSpotToken, l_iInstType, "", f_objArbitrageWatch.m_strSelectedConfiguration) == 0)
                                                    {
                                                        if (!(l_objConfiguredTokennumbers.Contains(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + l_iInstType + '|' + "XX" + '|' + l_iProductType.ToString())))
                                                            l_objConfiguredTokennumbers.Add(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + l_iInstType + '|' + "XX" + '|' + l_iProductType.ToString());
                                                    }

                                                }
                                            }
                                            else if (l_iCurrentMarketType == 17)//MCXSXFAO
                                            {
                                                if (f_objArbitrageWatch.m_strSelectedConfiguration == "FWD ME/MCX-SX" || f_objArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/FWD ME" || f_objArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/FWD ME" || f_objArbitrageWatch.m_strSelectedConfiguration == "FWD ME/NSE-CUR")
                                                {
                                                    // Field 4 here is an expiry string whose first six
                                                    // characters are the product code; a shorter string
                                                    // makes Substring throw ArgumentOutOfRangeException.
                                                    string l_strexdate = Convert.ToString(l_arrName[4]);
                                                    string l_strPCode = l_strexdate.Substring(0, 6);
                                                    System.Collections.ArrayList l_objAL = new System.Collections.ArrayList();
                                                    int SpotToken = 0;
                                                    // The underlying's FAO identifier found for the
                                                    // product code is passed as the fourth argument of
                                                    // the listing check; the key stored is
                                                    // "17|token|spot|expiry".
                                                    m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(l_iSpotToken, ref SpotToken, l_strPCode);
                                                    m_objMCXSEDataInfo.GetExpiryDates(l_iToken, l_strPCode, ref l_objAL);
                                                    if (CheckListingOnSelectedConfiguration(l_iCurrentMarketType, l_iToken, l_iSpotToken, SpotToken, l_strexdate, f_objArbitrageWatch.m_strSelectedConfiguration) == 0)
                                                    {
                                                        if (!(l_objConfiguredTokennumbers.Contains(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + l_strexdate)))
                                                            l_objConfiguredTokennumbers.Add(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + l_strexdate);
                                                    }
                                                }
                                            }
                                            // NSE-CUR rows read the instrument type from field 5,
                                            // not from field 4 as market types 34 and 2 do.
                                            if (l_iCurrentMarketType == 35)//NSECUR
                                            {
                                                if (f_objArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/MCX-SX" || f_objArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/NSE-CUR" || f_objArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/FWD ME" || f_objArbitrageWatch.m_strSelectedConfiguration == "FWD ME/NSE-CUR")
                                                {
                                                    int l_iInstType = Convert.ToInt32(l_arrName[5]);
                                                    string l_strFOSymbol = "";
                                                    int l_iFOToken = 0;
                                                    // The FO symbol comes from the NCX data for this
                                                    // token and spot, and is then used to look up the
                                                    // MCX-SX FAO identifier of the underlying; both feed
                                                    // the listing check, and the key is
                                                    // "35|token|spot|symbol|instrument".
                                                    m_objNCXDataInfo.GetNCXFAOSymbol(l_iCurrentMarketType, l_iToken, l_iSpotToken, ref l_strFOSymbol);
                                                    m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(l_iSpotToken, ref l_iFOToken, l_strFOSymbol);
                                                    if (CheckListingOnSelectedConfiguration(l_iCurrentMarketType, l_iToken, l_iSpotToken, l_iFOToken, l_strFOSymbol, f_objArbitrageWatch.m_strSelectedConfiguration) == 0)
                                                    {
                                                        if (!(l_objConfiguredTokennumbers.Contains(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + l_strFOSymbol + '|' + l_iInstType)))
                                                            l_objConfiguredTokennumbers.Add(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + l_strFOSymbol + '|' + l_iInstType);
                                                    }
                                                }
                                            }

                                            else if (l_iCurrentMarketType == 2 && l_iToken == 1 && Convert.ToInt32(l_arrName[6]) == 0 && l_arrName[7].ToUpper() == "XX")
                                            {
                                                // Reached only for market type 2 rows whose token is
                                                // 1, field 6 is 0 and field 7 is "XX" in any case,
                                                // and only for MCX FAO/NCDEX FAO pairings.
                                                if (f_objArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/MCX FAO" || f_objArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/NCDEX FAO" || f_objArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/MCX FAO" || f_objArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
                                                {
                                                    // Rows whose field 2 is 2 are skipped, here and in
                                                    // the market type 9 branch.
                                                    if (l_iSelectedConfig != 2)
                                                    {
                                                        // Only the spot token and the field 4 instrument
                                                        // type go to the listing check; the key is
                                                        // "2|1|spot|instrument".
                                                        int iInstType = Convert.ToInt32(l_arrName[4]);
                                                        if (CheckListingOnSelectedConfiguration(0, 0, l_iSpotToken, iInstType, "", f_objArbitrageWatch.m_strSelectedConfiguration) == 0)
                                                        {
                                                            if (!(l_objConfiguredTokennumbers.Contains(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + iInstType)))
                                                                l_objConfiguredTokennumbers.Add(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + iInstType);
                                                        }
                                                    }
                                                }
                                            }

                                            else if (l_iCurrentMarketType == 9 && l_iToken == 1)
                                            {
                                                // Market type 9 rows with token 1 take their FO
                                                // symbol from field 9, so such entries need at least
                                                // ten fields.
                                                if (f_objArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/MCX FAO" || f_objArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/NCDEX FAO" || f_objArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/MCX FAO" || f_objArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
                                                {
                                                    if (l_iSelectedConfig != 2)
                                                    {
                                                        string l_strFOSymbol = Convert.ToString(l_arrName[9]);
                                                        int l_iFOToken = 0;

                                                        // For MCX FAO/MCX FAO no listing check is made; the
                                                        // row counts when the MCX lookup returns 0 with a
                                                        // non-zero FO token, and the key ends with that
                                                        // token.
                                                        if (f_objArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/MCX FAO")
                                                        {
                                                            if (m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(l_iSpotToken, ref l_iFOToken, l_strFOSymbol) == 0)
                                                            {
                                                                if (l_iFOToken != 0)
                                                                {
                                                                    if (!(l_objConfiguredTokennumbers.Contains(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + Convert.ToString(l_iFOToken))))
                                                                        l_objConfiguredTokennumbers.Add(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + Convert.ToString(l_iFOToken));
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // For the other pairings the lookup's return value
                                                            // is ignored and the listing check decides; the key
                                                            // ends with the FO symbol instead of the token.
                                                            m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(l_iSpotToken, ref l_iFOToken, l_strFOSymbol);
                                                            if (CheckListingOnSelectedConfiguration(0, 0, l_iSpotToken, l_iFOToken, l_strFOSymbol, f_objArbitrageWatch.m_strSelectedConfiguration) == 0)
                                                            {
                                                                if (!(l_objConfiguredTokennumbers.Contains(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + l_strFOSymbol)))
                                                                    l_objConfiguredTokennumbers.Add(l_iCurrentMarketType.ToString() + '|' + l_iToken + '|' + l_iSpotToken + '|' + l_strFOSymbol);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Runs after every DATA entry has been read, with the full list
                                // and configuration; a -1 result is logged and returned before the
                                // watch is named or the list forwarded.
                                if (-1 == CheckPortfolioIntegrity(f_objArbitrageWatch, f_strPortfolioName, l_objConfiguredTokennumbers, f_objArbitrageWatch.m_strSelectedConfiguration))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", " CheckPortfolioIntegrity() Failed.", CErrorLog.LOG_LEVEL.MINOR);
                                    return -1;
                                }
                                // Only reached after the integrity check passes, so PortfolioName
                                // and the title are set just for portfolios that passed.
                                f_objArbitrageWatch.PortfolioName = f_strPortfolioName;
                                f_objArbitrageWatch.SetMarketWatchTitle(f_strPortfolioName);
                                // Same forwarding rule as the reuse path: only with a selected
                                // configuration and a non-empty list.
                                if (String.Compare(f_objArbitrageWatch.m_strSelectedConfiguration, "") != 0)
                                {
                                    if (l_objConfiguredTokennumbers.Count > 0)
                                    {
                                        ProcessArbitrageWatchConfiguredScrip(l_objConfiguredTokennumbers);
                                    }
                                    l_objConfiguredTokennumbers.Clear();
                                }


                            }
                        }
                    }
                }
            }
            // Also reached when the document or the named element is empty or missing; those cases
            // return 0, with the watch left reset and untitled.
            return 0;

        }


        #endregion

    }
}
