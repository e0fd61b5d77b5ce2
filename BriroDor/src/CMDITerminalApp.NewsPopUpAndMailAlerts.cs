/*
 * Filters incoming news items against the pop-up filters stored in the user's NewsFilter.dat.
 * Items that match are shown in a pop-up, saved in an alert history and can be sent as an HTML
 * mail. ReadNewsPopUp must run first, because it fills the per-section ArrayLists of filter
 * XmlNodes that CheckNorviNorPopUp and CheckTPContentsNewsPopUp scan; both report the first
 * matching filter through ref parameters. ShowPopUp then queues the item, displays it, calls
 * CallMailSenderMethod and stores a CAlertHistoryForNews keyed by the news key.
 * CallMailSenderMethod rereads the Mail section of Preferences.dat on every call and sends only
 * when a send flag is set by IsSendMail, IsSendMailDetail or the NewsSendMail preference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.IO;
using System.Threading;

using TickerPlant_NSE;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NYMEX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_Tullett;
using TickerPlant_AgriWatch;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_BSEINX;
using TickerPlant_CCIL;
using TickerPlant_NSECOM;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_ICEX;
using TickerPlant_NMCE;
using TickerPlant_ICE;
using TickerPlant_ECOIND;
using TickerPlant_GeneralFeed;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_DCE;
using TickerPlant_BFX;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_SMX;
using TickerPlant_MCX_SE;

using TickerPlant_GBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LME;

using TickerPlant_INTL_FOREX;

using TickerPlant_BSECOM;

using TickerPlant_TPContributors;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_LIFFE;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_DowJonesNews;
using TickerPlant_CMOTSNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

using NorviNor;

using TickerPlant_USE;

using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;
using System.Collections;

using System.Configuration.Install;

using VelviNor;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Check And Show News Popup Methods.

        /// <summary>
        /// This function checks LorvaDex News parameters on arrived news and
        /// popup alert for matched filter.
        /// </summary>
        public short CheckNorviNorPopUp(string f_strInstrumentList, string f_strCategory, string f_strFTCode, string f_strSectorCode, string f_strSchemeCode,
                                               string f_strHouseCode, string f_strHeadLine, ref short f_nAddFlag, ref string f_strFilterName, string f_strActiveFlag, string f_strUpdateFlag)
        {
            // Returns 0 when the scan completes and -1 when an exception is caught. The real
            // answer is in f_nAddFlag: 1 means some filter matched, 0 means none did.
            // f_strFilterName names the matching filter, or the last filter tried when none
            // matched.
            try
            {
                // Filters from the NorviNor section take precedence. The AllNews filters are
                // tried only when no NorviNor pop-up filter is loaded.
                if (m_ArrayListTPNPopUp.Count > 0)
                {
                    // Each filter starts as a match, and the field checks below set the flag to 0
                    // on a mismatch. The loop stops at the first filter whose flag is still 1
                    // after all checks, so list order decides which filter name is reported.
                    for (int i = 0; i < m_ArrayListTPNPopUp.Count; i++)
                    {
                        string l_strTagName = ((System.Xml.XmlElement)(m_ArrayListTPNPopUp[i])).Name;
                        // The name is written on every pass, so after a break it names the
                        // matching filter, and after a full scan without a match it names the last
                        // filter in the list.
                        f_strFilterName = ((System.Xml.XmlElement)(m_ArrayListTPNPopUp[i])).Name;

                        XmlNode l_objXmlNode = ((System.Xml.XmlNode)(m_ArrayListTPNPopUp[i]));

                        f_nAddFlag = 1;
                        // Presence is tested as a substring of the element's whole outer XML text,
                        // not through the attribute collection, before the attribute value is read
                        // directly.
                        if (l_objXmlNode.OuterXml.Contains(WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY) == true)
                        {
                            string l_strCategoryCode = l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY].Value;
                            // A category of "-1" or an empty string means the filter places no
                            // limit on category, so the flag stays as it is.
                            if (l_strCategoryCode != "-1" && l_strCategoryCode != "")
                            {
                                // Codes are space-separated and each one is tested as a substring
                                // of the item's category. For example, filter "T/ONE P/ONE"
                                // against category "T/ONE,X" matches on the first token. Empty
                                // tokens from double spaces are skipped, since Contains("") would
                                // always be true.
                                string[] l_strArray = l_strCategoryCode.Split(' ');
                                bool l_bFound = false;
                                foreach (string LStr in l_strArray)
                                {
                                    if (f_strCategory.Contains(LStr) == true && LStr != "")
                                    {
                                        l_bFound = true; break;
                                    }
                                }

                                // The category check only clears the flag and does not skip the
                                // later checks, which still run for this filter.
                                if (l_bFound == false) { f_nAddFlag = 0; }
                            }
                        }
                        if (l_objXmlNode.OuterXml.Contains("NewsType") == true &&
                              l_objXmlNode.Attributes["NewsType"] != null &&
                              l_objXmlNode.Attributes["NewsType"].Value != null)
                        {
                            string l_strNewsSourceId = "";
                            // The NewsType value is wrapped in pipes so that it matches a whole id
                            // inside the pipe-delimited instrument list. For example, "12" becomes
                            // "|12|", which is found in "|5|12|" but not in "|120|".
                            l_strNewsSourceId = "|" + l_objXmlNode.Attributes["NewsType"].Value + "|";


                            // A NewsType mismatch rejects this filter right away, and the next
                            // filter in the list is tried for this item.
                            if (l_strNewsSourceId != "-1" && (l_objXmlNode.Attributes["NewsType"].Value != System.Convert.ToString(-1)) && !(f_strInstrumentList.Contains(l_strNewsSourceId)))
                            {

                                f_nAddFlag = 0;
                                continue;
                            }
                        }
                        // The Company attribute is matched by substring against the item's FT code
                        // list, and "-1" means any company is accepted.
                        if (l_objXmlNode.OuterXml.Contains("Company") == true)
                        {
                            string l_strNewsCode = l_objXmlNode.Attributes["Company"].Value;
                            if (l_strNewsCode != "-1" && f_strFTCode.Contains(l_strNewsCode) == false)
                            {
                                f_nAddFlag = 0;
                            }
                        }
                        // The sector code follows the same rule: "-1" accepts any sector, and any
                        // other value must appear as a substring of the item's sector codes.
                        if (l_objXmlNode.OuterXml.Contains(WORKSPACE_MVP_XML_ATTRIBUTE_SECTOR_CODE) == true)
                        {
                            string l_strSectorCode = l_objXmlNode.Attributes[WORKSPACE_MVP_XML_ATTRIBUTE_SECTOR_CODE].Value;
                            if (l_strSectorCode != "-1" && f_strSectorCode.Contains(l_strSectorCode) == false)
                            {
                                f_nAddFlag = 0;
                            }
                        }
                        // SchemeCode and HouseCode below use the same substring rule against their
                        // own item fields, with "-1" meaning no limit.
                        if (l_objXmlNode.OuterXml.Contains("SchemeCode") == true)
                        {
                            string l_strSchemeCode = l_objXmlNode.Attributes["SchemeCode"].Value;
                            if (l_strSchemeCode != "-1" && f_strSchemeCode.Contains(l_strSchemeCode) == false)
                            {
                                f_nAddFlag = 0;
                            }
                        }
                        if (l_objXmlNode.OuterXml.Contains("HouseCode") == true)
                        {
                            string l_strHouseCode = l_objXmlNode.Attributes["HouseCode"].Value;
                            if (l_strHouseCode != "-1" && f_strHouseCode.Contains(l_strHouseCode) == false)
                            {
                                f_nAddFlag = 0;
                            }
                        }
                        // Search text is applied only when both the filter text and the headline
                        // are non-empty. ProcessSearchText receives the flag by reference and
                        // decides it from the headline, so an empty search term leaves the earlier
                        // result standing.
                        if (l_objXmlNode.OuterXml.Contains("Search") == true)
                        {
                            string l_strSearchText = l_objXmlNode.Attributes["Search"].Value;
                            if (l_strSearchText != "" && f_strHeadLine != "")
                            {
                                ProcessSearchText(f_strHeadLine, l_strSearchText, ref f_nAddFlag);

                            }
                        }

                        // A filter that passed every field check is still rejected unless the item
                        // is active ("Y") and not an update ("N"). Both flags are compared after
                        // trimming and upper-casing, so " y " counts as "Y".
                        if (f_nAddFlag == 1)
                        {
                            bool l_bIsActiveNews = false;
                            if (f_strActiveFlag.ToUpper().Trim() == "Y" && f_strUpdateFlag.ToUpper().Trim() == "N")
                            {
                                // Categories containing T/FLR are rejected unless they also
                                // contain T/ONE or P/ONE. For example, "T/FLR" alone is rejected,
                                // "T/FLR T/ONE" is accepted and "X/ABC" is accepted.
                                if (!f_strCategory.Trim().Contains("T/FLR") || f_strCategory.Trim().Contains("T/ONE") || f_strCategory.Trim().Contains("P/ONE"))
                                {
                                    l_bIsActiveNews = true;
                                }
                            }
                            if (l_bIsActiveNews == false)
                            {
                                f_nAddFlag = 0;
                            }
                        }
                        // The first filter that survives every rule wins, and the break keeps
                        // f_strFilterName on it.
                        if (f_nAddFlag == 1)
                        {
                            break;
                        }
                    }
                }
                else if (m_ArrayListAllNewsPopUp.Count > 0)
                {
                   
                    // The AllNews filters are scanned with the same first-match rule, but only
                    // category and search text are checked.
                    for (int i = 0; i < m_ArrayListAllNewsPopUp.Count; i++)
                    {

                        XmlNode l_objXmlNode = ((System.Xml.XmlNode)(m_ArrayListAllNewsPopUp[i]));
                        f_strFilterName = ((System.Xml.XmlElement)(m_ArrayListAllNewsPopUp[i])).Name;

                        f_nAddFlag = 1;
                        if (l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY] != null)
                        {
                            Hashtable l_objHashTableCategoryAndFilter = new Hashtable();
                            ArrayList l_objlstCAtegoryAndFilter = new ArrayList();
                            // Category matching here uses a precomputed list looked up by filter
                            // name in m_objHashforMappedCategoryAndFilter, not the attribute text
                            // itself. When the filter name has no entry, the list stays empty and
                            // any restricted category fails. For example, a category of "5" with
                            // no mapped entry gives a flag of 0.
                            if (m_objHashforMappedCategoryAndFilter.ContainsKey(f_strFilterName))
                            {
                                l_objHashTableCategoryAndFilter = (Hashtable)m_objHashforMappedCategoryAndFilter[f_strFilterName];
                                // The inner Hashtable is indexed by the integer key 2. If that key
                                // is absent the cast yields null, and the null test below handles
                                // it.
                                l_objlstCAtegoryAndFilter = (ArrayList)l_objHashTableCategoryAndFilter[2];

                            }

                            string l_strCategoryCode = l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY].Value;

                            // The attribute value is only used to decide whether the filter
                            // restricts category at all; "-1" or empty means no restriction.
                            if (l_strCategoryCode != "-1" && l_strCategoryCode != "")
                            {

                                bool l_bFound = false;
                                if (l_objlstCAtegoryAndFilter != null && l_objlstCAtegoryAndFilter.Count > 0)
                                {
                                    foreach (string l_strCategoryFilterCriteria in l_objlstCAtegoryAndFilter)
                                    {
                                        // Each mapped criterion is tested as a substring of the
                                        // item's category, and empty criteria are skipped so that
                                        // they cannot match everything.
                                        if (l_strCategoryFilterCriteria != "" && f_strCategory.Contains(l_strCategoryFilterCriteria) == true)
                                        {
                                            l_bFound = true; break;
                                        }
                                    }
                                }


                                if (l_bFound == false) { f_nAddFlag = 0; }
                            }
                        }
                        // Unlike the NorviNor path, this checks for the attribute itself, so
                        // the branch is entered only when a Search attribute exists.
                        if (l_objXmlNode.Attributes["Search"] != null)
                        {
                            string l_strSearchText = l_objXmlNode.Attributes["Search"].Value;
                            if (l_strSearchText != "" && f_strHeadLine != "")
                            {
                                ProcessSearchText(f_strHeadLine, l_strSearchText, ref f_nAddFlag);
                            }
                        }

                        if (f_nAddFlag == 1)
                        {
                            bool l_bIsActiveNews = false;
                            // The same active/update and T/FLR rules apply as for NorviNor
                            // filters.
                            if (f_strActiveFlag.ToUpper().Trim() == "Y" && f_strUpdateFlag.ToUpper().Trim() == "N")
                            {
                                if (!f_strCategory.Trim().Contains("T/FLR") || f_strCategory.Trim().Contains("T/ONE") || f_strCategory.Trim().Contains("P/ONE"))
                                {
                                    l_bIsActiveNews = true;
                                }
                            }
                            if (l_bIsActiveNews == false)
                            {
                                f_nAddFlag = 0;
                            }
                        }
                        // As in the NorviNor loop, the first surviving filter ends the scan.
                        if (f_nAddFlag == 1)
                        {
                            break;
                        }

                    }

                }
                else
                {
                   
                    // When neither list holds a filter no pop-up is raised, and f_strFilterName is
                    // left with the value the caller passed in.
                    f_nAddFlag = 0;
                }

                // A result of 0 only means the scan ran without error, so callers must read
                // f_nAddFlag to learn whether a filter matched.
                return 0;

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CheckNorviNorPopUp()",
                                                l_objException.Message, 1);
                // On an exception the flag and filter name may hold values from a partly checked
                // filter, so callers should treat -1 as no decision.
                return -1;
            }
        }
        /// <summary>
        /// Matches a TPContents item against the pop-up filters from the TPContentsNews section,
        /// using category and search text only. The return values and flag follow the same rules as
        /// CheckNorviNorPopUp. No active or update check is applied here.
        /// </summary>
        public short CheckTPContentsNewsPopUp(string f_strInstrumentList, string f_strCategory, string f_strHeadLine,
                                              ref short f_nAddFlag, ref string f_strFilterName)
        {
            try
            {
                if (m_ArrayListTPContentsPopUp.Count > 0)
                {

                    // Each filter starts at 1, may be cleared by the category and search checks,
                    // and the first filter still at 1 ends the loop. f_strFilterName follows the
                    // same last-tried rule as the NorviNor scan.
                    for (int i = 0; i < m_ArrayListTPContentsPopUp.Count; i++)
                    {
                        string l_strTagName = ((System.Xml.XmlElement)(m_ArrayListTPContentsPopUp[i])).Name;
                        f_strFilterName = ((System.Xml.XmlElement)(m_ArrayListTPContentsPopUp[i])).Name;

                        XmlNode l_objXmlNode = ((System.Xml.XmlNode)(m_ArrayListTPContentsPopUp[i]));

                        f_nAddFlag = 1;
                        if (l_objXmlNode.OuterXml.Contains(WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY) == true)
                        {
                            string l_strCategoryCode = l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY].Value;
                            // Same category rule as the NorviNor path: space-separated codes
                            // with any substring match, where "-1" or empty means no limit.
                            if (l_strCategoryCode != "-1" && l_strCategoryCode != "")
                            {
                                string[] l_strArray = l_strCategoryCode.Split(' ');
                                bool l_bFound = false;
                                foreach (string LStr in l_strArray)
                                {
                                    if (f_strCategory.Contains(LStr) == true && LStr != "") { l_bFound = true; break; }
                                }

                                if (l_bFound == false) { f_nAddFlag = 0; }
                            }
                        }
                        // The search term is applied only when both it and the headline are
                        // non-empty, with ProcessSearchText deciding the flag by reference.
                        if (l_objXmlNode.OuterXml.Contains("Search") == true)
                        {
                            string l_strSearchText = l_objXmlNode.Attributes["Search"].Value;
                            if (l_strSearchText != "" && f_strHeadLine != "")
                            {
                                ProcessSearchText(f_strHeadLine, l_strSearchText, ref f_nAddFlag);
                            }
                        }
                        if (f_nAddFlag == 1)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Without any TPContentsNews pop-up filter the item never raises a pop-up.
                    f_nAddFlag = 0;
                }

                return 0;

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CheckTPContentsNewsPopUp()",
                                                l_objException.Message, 1);
                return -1;
            }
        }

        /// <summary>
        /// This function check whether character is whitespace or not.
        /// </summary>
        private bool isWhiteSpace(char f_cCharacter)
        {
            // Only the space character counts; tabs and line breaks are treated as word characters
            // by TruncateAtWord.
            return f_cCharacter == ' ';
        }
        /// <summary>
        /// This function truncates sentence.
        /// </summary>
        private string TruncateAtWord(string f_strValue, int f_nLength)
        {
            // Upper-case bold tags are lowered first, so a single search for "<b>" and "</b>"
            // finds either spelling.
            f_strValue = f_strValue.Replace("<B>", "<b>");
            f_strValue = f_strValue.Replace("</B>", "</b>");
            // When a bold pair exists, only the text from "<b>" up to the next "</b>" is kept. For
            // example, "Alert <b>Big move</b> today" gives start 6 and end 17, so the substring is
            // "<b>Big move", which becomes "Big move" once the tag is stripped.
            int l_nStart = f_strValue.IndexOf("<b>") != -1 ? f_strValue.IndexOf("<b>") : f_strValue.IndexOf("<B>");
            int l_nEnd = f_strValue.IndexOf("</b>", Math.Max(l_nStart, 0)) != -1 ? f_strValue.IndexOf("</b>", Math.Max(l_nStart, 0)) : f_strValue.IndexOf("</B>", Math.Max(l_nStart, 0));
            string strString = "";

            // Without both a start and an end tag, the whole text is used.
            if (l_nStart != -1 && l_nEnd != -1)
            {
                strString = f_strValue.Substring(l_nStart, l_nEnd - l_nStart);
            }
            else
            {
                strString = f_strValue;
            }
            strString = strString.Replace("<b>", "").Replace("<B>", "");

            // Text that already fits is returned as it is, with no ellipsis.
            if (f_nLength >= strString.Length) return strString;

            // The loop walks back from index f_nLength to the nearest word end. For example,
            // "Markets rally on strong data" with length 10 steps down from 'l' at 10 to the space
            // at 7, so l_nEnd1 becomes 7 and the result is "Markets...". If the character after
            // index i is a space, the cut is made just after i.
            int l_nEnd1 = f_nLength;

            for (int i = l_nEnd1; i > 0; i--)
            {
                if (isWhiteSpace(strString[i])) break;
                if (strString.Length == i + 1 || strString[i + 1] == ' ') { l_nEnd1 = i + 1; break; }

                l_nEnd1--;
            }

            // If no space is found down to index 1, l_nEnd1 reaches 0 and the text is cut hard at
            // f_nLength. For example, a single 40-character word with length 30 keeps its first 30
            // characters.
            if (l_nEnd1 == 0) l_nEnd1 = f_nLength;

            // The ellipsis is added only on this truncating path.
            return strString.Substring(0, l_nEnd1) + "...";
        }
        /// <summary>
        /// This function calls the mail sender method
        /// </summary>
        public void CallMailSenderMethod(string f_strNewsHeadLine, string f_strISTDate, string f_strISTTime)
        {
            try
            {
                // The mail subject is this prefix followed by the headline cut at a word boundary
                // near 30 characters by TruncateAtWord.
                string l_strHeadline = "Ticker MVT™ Alert : ";
                StringBuilder l_objSb = new StringBuilder();
                l_strHeadline = l_strHeadline + TruncateAtWord(f_strNewsHeadLine, 30);

                // The date and time template is used only when both values are non-empty;
                // otherwise the headline goes on its own line without them. StringBuilder.Replace
                // fills every occurrence of each placeholder.
                if (f_strISTDate != "" && f_strISTTime != "")
                {
                    string l_strBody = "<table  cellpadding='3' >\r\n" +
                                       "                                     <tr>\r\n" +
                                       "                                        <td><b></b>\r\n" +
                                       "                                        <b><b>\r\n" +
                                       "                                        <td><p style='font-family:Calibri;size='10px''  ><font color='blue' >TickerNews : @@date : @@time : </font>@@Message</p><td/>\r\n" +
                                       "                                     </tr>\r\n" +
                                       "                                    <tr>\r\n" +
                                       "                                        <td colspan=3></td>\r\n" +
                                       "                                    </tr>\r\n" +
                                       "                                 </table><br/><br/><br/>  <font face='Calibri' size='3'  > \r\n" +
                                       "                                <b>POWERED BY LORVADEX </b></font><br/>\r\n" +
                                       "                              <font size='2' > @@Signature</font>";
                    // @@Signature is left in place here and filled only after the preferences file
                    // has been read further down.
                    l_objSb.Append(l_strBody);
                    l_objSb.Replace("@@date", f_strISTDate);
                    l_objSb.Replace("@@time", f_strISTTime);
                    l_objSb.Replace("@@Message", f_strNewsHeadLine);
                }
                else
                {
                    string l_strBody = "<table  cellpadding='3' >\r\n" +
                                       "                                     <tr>\r\n" +
                                       "                                        <td><b></b>\r\n" +
                                       "                                        <b><b>\r\n" +
                                       "                                        <td><p style='font-family:Calibri;size='10px''  ><font color='blue' >TickerNews : </font>\r\n" +
                                       "                                        <br/>@@Message</p></td>\r\n" +
                                       "                                     </tr>\r\n" +
                                       "                                    <tr>\r\n" +
                                       "                                        <td colspan=3></td>\r\n" +
                                       "                                    </tr>\r\n" +
                                       "                                 </table><br/><br/><br/>\r\n" +
                                       "                                <font face='Calibri' size='3'  > \r\n" +
                                       "                                <b>POWERED BY LORVADEX </b><br/>\r\n" +
                                       "                               @@Signature</font>";
                    l_objSb.Append(l_strBody);
                    l_objSb.Replace("@@Message", f_strNewsHeadLine);
                }
              
                XmlDocument doc_Preferences = new XmlDocument();
                // With no resolver, external references in the preferences XML are not fetched
                // while it loads.
                doc_Preferences.XmlResolver = null;

                // The signature, the news-send flag and SSL are reset on every call, so they come
                // only from the file read now and stay empty or false when the file is missing.
                // The SMTP host, port, sender, password and addresses are not reset here, so they
                // keep earlier values until the file overwrites them.
                m_strMailSignature = "";
                  m_bIsNewsSendMail  = false ;
                EnableSSL = false;

                // With an empty user id, the path keeps whatever value it held before this call.
                if (m_strUserId!= "")
                {
                    l_strPreferencesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";
                }
                if (File.Exists(l_strPreferencesFilePath) == true)
                {
                    // Through a file stream, as LoadPreferences reads it (XmlDocument.Load(string) takes the name as a URL).
                    using (FileStream l_objPreferencesStream = new FileStream(l_strPreferencesFilePath, FileMode.Open, FileAccess.Read))
                    {
                        doc_Preferences.Load(l_objPreferencesStream);
                    }
                    XmlElement l_objpreferences = doc_Preferences.DocumentElement;
                    if (l_objpreferences.ChildNodes.Count > 0)
                    {
                        int l_nChartNode = l_objpreferences.GetElementsByTagName("Chart").Count;
                        foreach (System.Xml.XmlNode l_objTree in l_objpreferences.ChildNodes)
                        {
                            string l_strNode = l_objTree.Name;
                            // Only the "Mail" section is read here; every other preferences
                            // section is ignored.
                            switch (l_strNode)
                            {
                                case "Mail":
                                    // Children are read by position, and each value is taken only
                                    // when the element at that index has the expected name. With
                                    // fewer than nine children the indexing throws, the catch
                                    // below logs it and no mail is sent.
                                    if (l_objTree.HasChildNodes == true)
                                    {
                                        if (l_objTree.ChildNodes[0].Name == "SMTPIP") { m_strSMTPIP = l_objTree.ChildNodes[0].InnerText; }
                                        if (l_objTree.ChildNodes[1].Name == "SMTPPort") { m_strSMTPPort = l_objTree.ChildNodes[1].InnerText; }
                                        if (l_objTree.ChildNodes[2].Name == "FromMailAddress") { m_strFromMailAddress = l_objTree.ChildNodes[2].InnerText; }
                                        // The general To address is taken only while the field is
                                        // still empty, so once it is set it persists across calls
                                        // unless the news-specific address below overrides it.
                                        if (l_objTree.ChildNodes[3].Name == "ToMailAddress" && m_strToMailAddress == "") { m_strToMailAddress = l_objTree.ChildNodes[3].InnerText; }
                                        if (l_objTree.ChildNodes[4].Name == "Signature") { m_strMailSignature = l_objTree.ChildNodes[4].InnerText; }
                                        // The password is stored encrypted in the file and is
                                        // decrypted with CUIFunctions.DecryptData before use.
                                        if (l_objTree.ChildNodes[5].Name == "Password") { m_strMailPassword = CUIFunctions.DecryptData(l_objTree.ChildNodes[5].InnerText); }
                                        // Convert.ToBoolean accepts "True" or "False" in any case;
                                        // any other text throws, which ends this call through the
                                        // catch.
                                        if (l_objTree.ChildNodes[6].Name == "EnableSSL") { EnableSSL = System.Convert.ToBoolean(l_objTree.ChildNodes[6].InnerText); }
                                        if (l_objTree.ChildNodes[7].Name == "CCMailAddress" && m_strCcMailAddress == "") { m_strCcMailAddress = l_objTree.ChildNodes[7].InnerText; }
                                        if (l_objTree.ChildNodes[8].Name == "BCCMailAddress" && m_strBccMailAddress == "") { m_strBccMailAddress = l_objTree.ChildNodes[8].InnerText; }

                                        // The news-specific addresses are read only when more than
                                        // ten children exist, and they replace the general To, CC
                                        // and BCC values unconditionally. NewsSendMail at index 13
                                        // needs more than thirteen children.
                                        if (l_objTree.ChildNodes.Count > 10)
                                        {
                                            if (l_objTree.ChildNodes[9].Name == "ToNewsMailAddress") { m_strToMailAddress = l_objTree.ChildNodes[9].InnerText; }
                                            if (l_objTree.ChildNodes[10].Name == "CCNewsMailAddress") { m_strCcMailAddress = l_objTree.ChildNodes[10].InnerText; }
                                            if (l_objTree.ChildNodes.Count > 11 && l_objTree.ChildNodes[11].Name == "BCCNewsMailAddress") { m_strBccMailAddress = l_objTree.ChildNodes[11].InnerText; }
                                            if (l_objTree.ChildNodes.Count > 13 && l_objTree.ChildNodes[13].Name == "NewsSendMail") { m_bIsNewsSendMail = Convert.ToBoolean(l_objTree.ChildNodes[13].InnerText); }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                // Line breaks in the stored signature become HTML breaks, because the body is sent
                // as HTML.
                m_strMailSignature = m_strMailSignature.Replace("\r\n", "<br/>");
                l_objSb.Replace("@@Signature", m_strMailSignature);

               
                bool l_bIsMailSent = false;
                // Mail is sent when any one of the manual flags or the NewsSendMail preference is
                // set; otherwise l_bIsMailSent stays false.
                if (m_isSendMailDetail == true || m_isSendMail == true || m_bIsNewsSendMail == true)
                {
                    l_bIsMailSent = l_objMailSenderApp.SendCustomMail(m_strFromMailAddress, l_strHeadline, l_objSb, m_strToMailAddress,
                                                                         m_strSMTPIP, m_strSMTPPort, EnableSSL, m_strMailPassword, m_strCcMailAddress, m_strBccMailAddress);
                }
                // The confirmation appears only for manual sends, not for NewsSendMail-only sends.
                // m_isSendMail is cleared so that it acts once, but m_isSendMailDetail stays set.
                if (l_bIsMailSent == true && (m_isSendMailDetail == true || m_isSendMail == true))
                {
                    m_isSendMail = false;
                    // The message box runs on its own thread, so showing it does not block the
                    // pop-up flow that called this method.
                    Thread l_objThread = new Thread(displayMsg);
                    l_objThread.Start();
                }
            }
            catch (System.Exception ex)
            {
                // Failures while reading preferences or sending are logged and not rethrown, so
                // ShowPopUp carries on recording the alert.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CallMailSenderMethod()", "ErrorMsg==>" + ex.Message, 1);
            }
            
           
        }
        /// <summary>
        /// Started on a separate thread by CallMailSenderMethod; MessageBox.Show blocks only that
        /// thread until the user closes it.
        /// </summary>
        public void displayMsg()
        {
            System.Windows.Forms.MessageBox.Show("Mail has sent successfully");
        }
        public void NewsAttachmentFileList(ArrayList f_objNewsAttachmentFileList)
        {
            // The attachment list and user id are stored on the shared mail sender object and used
            // by its later SendCustomMail calls.
            l_objMailSenderApp.NewsAttachmentFile = f_objNewsAttachmentFileList;
            l_objMailSenderApp.UserId = m_strUserId;
        }
        public void IsSendMail(bool f_isSendMail)
        {
            // This one-shot flag is cleared by CallMailSenderMethod after a successful send.
            m_isSendMail = f_isSendMail;
        }
        public void IsSendMailDetail(bool f_isSendMail)
        {
            // Unlike m_isSendMail, this flag is not cleared after a send, so it keeps enabling
            // mail until it is set to false here.
            m_isSendMailDetail = f_isSendMail;
        }
        public void IsNewsAlertLabelClick(string f_strNewsSource, string f_strNewsKey, string f_strNewsHeadLine)
        {
            // Passes the clicked alert's source, key and headline to the news-detail handler, with
            // this form as the last argument.
            f_objFrmFilteredNewsBuzz_m_eventNewsDetail(f_strNewsSource, f_strNewsKey, f_strNewsHeadLine, this);
        }

        /// <summary>
        /// Each call adds one item to m_QueueElements and then drains the queue. An item is removed
        /// only after it has been shown, mailed and recorded, so if an exception occurs it stays at
        /// the head and is shown again on the next call.
        /// </summary>
        public short ShowPopUp(string f_strNewsHeadLine, string f_strISTDate, string f_strISTTime, string f_strNewsSource, string f_strNewsKey,
                               string f_strFilterName)
        {
            try
            {
                string[] l_strArr;
                if (m_QueueElements == null)
                {
                    // The queue is created on first use and then shared across calls.
                    m_QueueElements = new Queue<string[]>();
                }
                // The array order (headline, date, time, source, key, filter) is the index order
                // read back from l_strArr below.
                string[] l_strElements = { f_strNewsHeadLine, f_strISTDate, f_strISTTime, f_strNewsSource, f_strNewsKey, f_strFilterName };
                m_QueueElements.Enqueue(l_strElements);
                while (m_QueueElements.Count != 0)
                {
                    l_strArr = m_QueueElements.Peek();
                    CFrmNewsPopUp.ShowMessage(l_strArr[0], l_strArr[1], l_strArr[2], l_strArr[3], l_strArr[4]);//show popuup following format: Headline, Date, Time, NewsSourceID, NewsSourceIdKey
                    CallMailSenderMethod(f_strNewsHeadLine, f_strISTDate, f_strISTTime);

                    CAlertHistoryForNews l_objAlertHistoryNews = new CAlertHistoryForNews();
                    // The stored headline swaps the typographic apostrophe and en dash for ASCII
                    // characters, drops line breaks and removes the literal text "' '".
                    l_objAlertHistoryNews.m_strHeadLine = (l_strArr[0].Replace('’', '\''))
                                                                      .Replace('–', '-').Replace("\n", "")
                                                                      .Replace("\r", "").Replace("' '", "").Replace("\r\n", "");
                    l_objAlertHistoryNews.m_strExchange = l_strArr[3];
                    l_objAlertHistoryNews.m_strDate = l_strArr[1];
                    l_objAlertHistoryNews.m_strTime = l_strArr[2];
                    l_objAlertHistoryNews.m_strKey = l_strArr[4];
                    l_objAlertHistoryNews.m_strFilter = l_strArr[5];
                    string key = Convert.ToString(l_strArr[4]);
                    // Items with an empty key are shown and mailed but are not kept in the alert
                    // history.
                    if (key != "" && key != null)
                    {
                        // A new key is added, and a row is appended only while the history window
                        // is open and visible.
                        if (m_objHashTableAlertHistoryNews.ContainsKey(key) == false)
                        {
                            m_objHashTableAlertHistoryNews.Add(key, l_objAlertHistoryNews);
                            if (m_objFrmAlertHistoryNews != null && m_objFrmAlertHistoryNews.Visible == true)
                            {
                                m_objFrmAlertHistoryNews.AddItemInListView(l_objAlertHistoryNews);
                            }
                        }
                        else
                        {
                            // A repeated key replaces the older entry, and its visible grid row is
                            // deleted before the new one is added, so the history holds one row
                            // per key.
                            m_objHashTableAlertHistoryNews.Remove(key);
                            m_objHashTableAlertHistoryNews.Add(key, l_objAlertHistoryNews);
                            if (m_objFrmAlertHistoryNews != null && m_objFrmAlertHistoryNews.Visible == true)
                            {
                                m_objFrmAlertHistoryNews.DeleteItemFromGrid(l_objAlertHistoryNews.m_strKey);
                                m_objFrmAlertHistoryNews.AddItemInListView(l_objAlertHistoryNews);
                            }
                        }
                    }
                    m_QueueElements.Dequeue();
                }

                // The label-click flag is reset on both the success and the failure path.
                CFrmNewsPopUp.m_isMsgLabelClick = false;
                return 0;
            }
            catch (Exception l_objException)
            {
                CFrmNewsPopUp.m_isMsgLabelClick = false;
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ShowPopUp()",
                                            l_objException.Message, 1);
                return -1;
            }
        }


        /// <summary>
        /// Rebuilds every pop-up filter list from NewsFilter.dat, so filters removed from the file
        /// disappear. Returns 0 when the file is missing, leaving all lists empty so that no item
        /// matches. Returns -1 on any exception without logging it.
        /// </summary>
        public short ReadNewsPopUp()
        {
            try
            {
                // m_ArrayListPopUp collects the pop-up filters of every section, while the
                // per-section lists hold the subsets that the Check methods scan.
                m_ArrayListPopUp = new ArrayList();
                m_ArrayListDJPopUp = new ArrayList();
                m_ArrayListTPNPopUp = new ArrayList();
                m_ArrayListTPContentsPopUp = new ArrayList();
                m_ArrayListAllNewsPopUp = new ArrayList();

                m_strNewsFilterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "NewsFilter.dat";
                XmlDocument l_doc = new XmlDocument();
                l_doc.XmlResolver = null;

                if (File.Exists(m_strNewsFilterFilePath) == false)
                {
                    return 0;
                }
               
                // The file text is parsed as an XML string; a missing or unreadable root ends in
                // the catch and returns -1.
                l_doc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                XmlElement l_objNewsFilter = l_doc.DocumentElement;

                string l_strChildNodes;
                XmlNode l_objXmlNode;
                XmlNode l_objXmlNode1;
                string l_strNode;
                bool l_isPopUp;
                if (l_objNewsFilter.HasChildNodes)
                {
                    int l_nchildNodes = l_objNewsFilter.ChildNodes.Count;
                    if (l_nchildNodes > 0)
                    {
                        // Top-level sections are dispatched by element name, and unknown sections
                        // are skipped by the default case.
                        for (int i = 0; i < l_nchildNodes; i++)
                        {
                            switch (l_objNewsFilter.ChildNodes[i].Name)
                            {
                                // A child counts as a pop-up filter only when its outer XML
                                // contains "PopUp" and that attribute parses to true. For example,
                                // PopUp="true" is added and PopUp="False" is skipped.
                                case "AllNews":
                                    {
                                        l_strNode = "AllNews";
                                        l_objXmlNode = l_objNewsFilter.ChildNodes[i];
                                        if (l_objXmlNode.ChildNodes.Count > 0)
                                        {
                                            for (int j = 0; j < l_objXmlNode.ChildNodes.Count; j++)
                                            {
                                                l_strChildNodes = l_objXmlNode.ChildNodes[j].Name;
                                                // The child is looked up again by name from the root
                                                // through SelectSingleNode, which returns the first
                                                // element of that name in the section.
                                                l_objXmlNode1 = l_objNewsFilter.SelectSingleNode(l_strNode);
                                                l_objXmlNode1 = l_objXmlNode1.SelectSingleNode(l_strChildNodes);
                                                if (l_objXmlNode1 != null && l_objXmlNode1.OuterXml.Contains("PopUp") == true)
                                                {
                                                    l_isPopUp = Convert.ToBoolean(l_objXmlNode1.Attributes["PopUp"].Value);
                                                    if (l_isPopUp == true)
                                                    {
                                                        m_ArrayListPopUp.Add(l_objXmlNode1);
                                                        m_ArrayListAllNewsPopUp.Add(l_objXmlNode1);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                // DJNews pop-up filters go into the combined list and into
                                // m_ArrayListDJPopUp.
                                case "DJNews":
                                    {
                                        l_strNode = "DJNews";
                                        l_objXmlNode = l_objNewsFilter.ChildNodes[i];
                                        if (l_objXmlNode.ChildNodes.Count > 0)
                                        {
                                            for (int j = 0; j < l_objXmlNode.ChildNodes.Count; j++)
                                            {
                                                l_strChildNodes = l_objXmlNode.ChildNodes[j].Name;
                                                l_objXmlNode1 = l_objNewsFilter.SelectSingleNode(l_strNode);
                                                l_objXmlNode1 = l_objXmlNode1.SelectSingleNode(l_strChildNodes);
                                                if (l_objXmlNode1 != null && l_objXmlNode1.OuterXml.Contains("PopUp") == true)
                                                {
                                                    l_isPopUp = Convert.ToBoolean(l_objXmlNode1.Attributes["PopUp"].Value);
                                                    if (l_isPopUp == true)
                                                    {
                                                        m_ArrayListPopUp.Add(l_objXmlNode1);
                                                        m_ArrayListDJPopUp.Add(l_objXmlNode1);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                // NorviNor filters fill m_ArrayListTPNPopUp, which
                                // CheckNorviNorPopUp scans before it tries the AllNews list.
                                case "NorviNor":
                                    {
                                        l_strNode = "NorviNor";
                                        l_objXmlNode = l_objNewsFilter.ChildNodes[i];
                                        if (l_objXmlNode.ChildNodes.Count > 0)
                                        {
                                            for (int j = 0; j < l_objXmlNode.ChildNodes.Count; j++)
                                            {
                                                l_strChildNodes = l_objXmlNode.ChildNodes[j].Name;
                                                l_objXmlNode1 = l_objNewsFilter.SelectSingleNode(l_strNode);
                                                l_objXmlNode1 = l_objXmlNode1.SelectSingleNode(l_strChildNodes);
                                                if (l_objXmlNode1 != null && l_objXmlNode1.OuterXml.Contains("PopUp") == true)
                                                {
                                                    l_isPopUp = Convert.ToBoolean(l_objXmlNode1.Attributes["PopUp"].Value);
                                                    if (l_isPopUp == true)
                                                    {
                                                        m_ArrayListTPNPopUp.Add(l_objXmlNode1);
                                                        m_ArrayListPopUp.Add(l_objXmlNode1);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                // TPContentsNews filters fill m_ArrayListTPContentsPopUp, the only
                                // list CheckTPContentsNewsPopUp reads.
                                case "TPContentsNews":
                                    {
                                        l_strNode = "TPContentsNews";
                                        l_objXmlNode = l_objNewsFilter.ChildNodes[i];
                                        if (l_objXmlNode.ChildNodes.Count > 0)
                                        {
                                            for (int j = 0; j < l_objXmlNode.ChildNodes.Count; j++)
                                            {
                                                l_strChildNodes = l_objXmlNode.ChildNodes[j].Name;
                                                l_objXmlNode1 = l_objNewsFilter.SelectSingleNode(l_strNode);
                                                l_objXmlNode1 = l_objXmlNode1.SelectSingleNode(l_strChildNodes);
                                                if (l_objXmlNode1 != null && l_objXmlNode1.OuterXml.Contains("PopUp") == true)
                                                {
                                                    l_isPopUp = Convert.ToBoolean(l_objXmlNode1.Attributes["PopUp"].Value);
                                                    if (l_isPopUp == true)
                                                    {
                                                        m_ArrayListTPContentsPopUp.Add(l_objXmlNode1);
                                                        m_ArrayListPopUp.Add(l_objXmlNode1);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                // PTINews, and the AgriWatchNews and BSENews sections below, add
                                // their pop-up filters only to the combined m_ArrayListPopUp.
                                case "PTINews":
                                    {
                                        l_strNode = "PTINews";
                                        l_objXmlNode = l_objNewsFilter.ChildNodes[i];
                                        if (l_objXmlNode.ChildNodes.Count > 0)
                                        {
                                            for (int j = 0; j < l_objXmlNode.ChildNodes.Count; j++)
                                            {
                                                l_strChildNodes = l_objXmlNode.ChildNodes[j].Name;
                                                l_objXmlNode1 = l_objNewsFilter.SelectSingleNode(l_strNode);
                                                l_objXmlNode1 = l_objXmlNode1.SelectSingleNode(l_strChildNodes);
                                                if (l_objXmlNode1 != null && l_objXmlNode1.OuterXml.Contains("PopUp") == true)
                                                {
                                                    l_isPopUp = Convert.ToBoolean(l_objXmlNode1.Attributes["PopUp"].Value);
                                                    if (l_isPopUp == true)
                                                    {
                                                        m_ArrayListPopUp.Add(l_objXmlNode1);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                case "AgriWatchNews":
                                    {
                                        l_strNode = "AgriWatchNews";
                                        l_objXmlNode = l_objNewsFilter.ChildNodes[i];
                                        if (l_objXmlNode.ChildNodes.Count > 0)
                                        {
                                            for (int j = 0; j < l_objXmlNode.ChildNodes.Count; j++)
                                            {
                                                l_strChildNodes = l_objXmlNode.ChildNodes[j].Name;
                                                l_objXmlNode1 = l_objNewsFilter.SelectSingleNode(l_strNode);
                                                l_objXmlNode1 = l_objXmlNode1.SelectSingleNode(l_strChildNodes);
                                                if (l_objXmlNode1 != null && l_objXmlNode1.OuterXml.Contains("PopUp") == true)
                                                {
                                                    l_isPopUp = Convert.ToBoolean(l_objXmlNode1.Attributes["PopUp"].Value);
                                                    if (l_isPopUp == true)
                                                    {
                                                        m_ArrayListPopUp.Add(l_objXmlNode1);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                case "BSENews":
                                    {
                                        l_strNode = "BSENews";
                                        l_objXmlNode = l_objNewsFilter.ChildNodes[i];
                                        if (l_objXmlNode.ChildNodes.Count > 0)
                                        {
                                            for (int j = 0; j < l_objXmlNode.ChildNodes.Count; j++)
                                            {
                                                l_strChildNodes = l_objXmlNode.ChildNodes[j].Name;
                                                l_objXmlNode1 = l_objNewsFilter.SelectSingleNode(l_strNode);
                                                l_objXmlNode1 = l_objXmlNode1.SelectSingleNode(l_strChildNodes);
                                                if (l_objXmlNode1 != null && l_objXmlNode1.OuterXml.Contains("PopUp") == true)
                                                {
                                                    l_isPopUp = Convert.ToBoolean(l_objXmlNode1.Attributes["PopUp"].Value);
                                                    if (l_isPopUp == true)
                                                    {
                                                        m_ArrayListPopUp.Add(l_objXmlNode1);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                    }

                }
                return 0;
            }
            catch (Exception)
            {
                // The exception is swallowed, and any lists filled before the failure keep their
                // entries.
                return -1;
            }
        }
       
        /// <summary>
        /// Replaces m_objDataSetDowJoneNews with a new DataSet on every call. Because it is created
        /// just before the table-count test, that test always passes and a fresh empty table is
        /// built each time.
        /// </summary>
        private void CheckAndCreateDowJonesDataSet()
        {
            try
            {
                m_objDataSetDowJoneNews = new DataSet();
                if (m_objDataSetDowJoneNews.Tables.Count == 0)
                {
                    DataTable l_objTable = new DataTable("Table");

                    // RowNumber is the only Int64 column, and every other column holds strings.
                    DataColumn l_RowNumber = new DataColumn("RowNumber", System.Type.GetType("System.Int64"));
                    DataColumn l_Headline = new DataColumn("sHeadline", System.Type.GetType("System.String"));
                    DataColumn l_IstDate = new DataColumn("sIstDate", System.Type.GetType("System.String"));
                    DataColumn l_IstTime = new DataColumn("sIstTime", System.Type.GetType("System.String"));
                    DataColumn l_Key = new DataColumn("sKey", System.Type.GetType("System.String"));
                    DataColumn l_NewsSourceid = new DataColumn("NewsSourceId", System.Type.GetType("System.String"));
                    DataColumn l_Category = new DataColumn("sCategory", System.Type.GetType("System.String"));

                    DataColumn l_Active = new DataColumn("Active", System.Type.GetType("System.String"));
                    DataColumn l_Update = new DataColumn("Update", System.Type.GetType("System.String"));
                    DataColumn l_ISIN = new DataColumn("ISIN", System.Type.GetType("System.String"));
                    DataColumn l_CompanyName = new DataColumn("sCompanyName", System.Type.GetType("System.String"));

                    // Columns are added in this order, with sKey third after sHeadline, which
                    // differs from the declaration order above, so positional access must follow
                    // this list.
                    l_objTable.Columns.Add(l_RowNumber);
                    l_objTable.Columns.Add(l_Headline);
                    l_objTable.Columns.Add(l_Key);
                    l_objTable.Columns.Add(l_IstDate);
                    l_objTable.Columns.Add(l_IstTime);
                    l_objTable.Columns.Add(l_NewsSourceid);
                    l_objTable.Columns.Add(l_Category);
                    l_objTable.Columns.Add(l_Active);
                    l_objTable.Columns.Add(l_Update);
                    l_objTable.Columns.Add(l_ISIN);
                    l_objTable.Columns.Add(l_CompanyName);

                    m_objDataSetDowJoneNews.Tables.Add(l_objTable);
                    // Making sKey the primary key means that adding a row whose key already exists
                    // throws, and rows can be looked up with Rows.Find by key.
                    m_objDataSetDowJoneNews.Tables[0].PrimaryKey = new DataColumn[1] { m_objDataSetDowJoneNews.Tables[0].Columns["sKey"] };
                }
            }
            catch (System.Exception)
            {

            }
        }

        #endregion
    }
}
