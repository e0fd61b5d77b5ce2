/*
 * Runs timed reminders for alerts, stacks alert pop-ups in the screen corner, and builds and sends
 * alert e-mails from the user's saved mail settings, alongside event accessors that forward
 * handlers to delegate fields. ProcessAlertReminders arms a one-second timer while any reminder
 * time is pending; each tick checks every reminder, shows a pop-up through ShowAlertPopUps,
 * records history, drops fired entries, then stops the timer and calls ProcessAlertReminders
 * again. The reminder tick shares the reminder key, reminder value, alert data and alert history
 * tables. CallMailSenderMethod gets its subject from MailHeaderAlertApp, fills an HTML template,
 * reads the Mail section of Preferences.dat and sends only when that section's SendMail flag is
 * true.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using System;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NCDEX;
using TorveZo;
using TickerPlant_CSE;
using TickerPlant_ACE;
using NorviNor;
using VelviNor;
using TickerPlant_NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_MCX;
using TickerPlant_ICEX;
using TickerPlant_Global;
using TickerPlant_CCIL;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TordaVia;
using TickerPlant_LME;
using TickerPlant_Tullett;
using TickerPlant_AgriWatch;
using TickerPlant_MCX_SE;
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
using TickerPlant_NSEL;
using SelveLor;
using DalvaRix;
using TickerPlant_DCE;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Each event here has custom add and remove accessors that combine the handler into, or
        /// take it out of, the matching delegate field, so raising is done through that field.
        /// </summary>
        public event m_objGlobalIndicesGetInstrumentType m_eventGetInstrumentType
        {
            add { m_delGetInstrumentType += value; }
            remove { m_delGetInstrumentType -= value; }
        }

        public event m_objIssuerList m_eventIssuerList
        {
            add { m_delIssuerList += value; }
            remove { m_delIssuerList -= value; }
        }

        public event m_objIssuerTypeList m_eventIssuerTypeList
        {
            add { m_delIssuerTypeList += value; }
            remove { m_delIssuerTypeList -= value; }
        }

        public event m_objGetIssuerTypeList m_eventGetIssuerTypeList
        {
            add { m_delGetIssuerTypeList += value; }
            remove { m_delGetIssuerTypeList -= value; }
        }

        public event m_objNSEDEBTInstrumentList m_eventNSEDEBTInstrumentList
        {
            add { m_delNSEDEBTInstrumentList += value; }
            remove { m_delNSEDEBTInstrumentList -= value; }
        }

        public event m_objNSEDEBTIssuerList m_eventNSEDEBTIssuerList
        {
            add { m_delNSEDEBTIssuerList += value; }
            remove { m_delNSEDEBTIssuerList -= value; }
        }

        public event m_objNSEDEBTISINInstrumentList m_eventNSEDEBTISINInstrumentList
        {
            add { m_delNSEDEBTISINInstrumentList += value; }
            remove { m_delNSEDEBTISINInstrumentList -= value; }
        }
        public event m_objGetCountryName m_eventGetCountryName
        {
            add { m_delGetCountryName += value; }
            remove { m_delGetCountryName -= value; }
        }

        public event m_objGetFrequencyName m_eventGetFrequencyName
        {
            add { m_delGetFrequencyName += value; }
            remove { m_delGetFrequencyName -= value; }
        }

        public event m_objGetECOINDIndiaFrequencyName m_eventGetECOINDIndiaFrequencyName
        {
            add { m_delGetECOINDIndiaFrequencyName += value; }
            remove { m_delGetECOINDIndiaFrequencyName -= value; }
        }

        public event m_objGetECOINDIndicatorName m_eventGetECOINDIndicatorName
        {
            add { m_delGetECOINDIndicatorName += value; }
            remove { m_delGetECOINDIndicatorName -= value; }
        }

        /// <summary>
        /// The timer is armed only while at least one reminder time is pending; with an empty table
        /// it stays stopped, because the tick handler stops it before calling back here.
        /// </summary>
        public void ProcessAlertReminders()
        {
            if (m_objHashAlertReminderValues.Count > 0)
                SetTimer(1000);
        }
        /// <summary>
        /// Stopping before setting the interval and starting again restarts the countdown from the
        /// new interval rather than from wherever the running timer was.
        /// </summary>
        public void SetTimer(int f_nInterval)
        {
            m_objAlertTimer.Stop();
            m_objAlertTimer.Interval = f_nInterval;
            m_objAlertTimer.Start();
        }

        /// <summary>
        /// Fired one-shot reminders are gathered in larrTemp and removed after the loop, because
        /// removing from m_objHashAlertReminderKeys while its enumerator is running would
        /// invalidate the enumerator.
        /// </summary>
        private void m_objAlertTimer_Elapsed(object sender, EventArgs e)
        {
            ArrayList larrTemp = new ArrayList();

            // The current time is an integer seconds count, the same count later added to 1 Jan
            // 1980, and stored reminder times are compared against it in that unit.
            int lnCurTime = CCommonFunctions.GetCurrentTime();
            IDictionaryEnumerator ldict = m_objHashAlertReminderKeys.GetEnumerator();
            while (ldict.MoveNext())
            {
                CAlertData larrAlertInfo = (CAlertData)ldict.Value;
                // Only alerts whose ref key still has a pending time are checked; once a reminder
                // fires its time is removed, so a continuous alert stays listed but fires again
                // only after a new time is stored.
                if (m_objHashAlertReminderValues.Contains(larrAlertInfo.m_strRefKey))
                {
                    int lnInterval = 0;
                    int lnReminderTime = Convert.ToInt32(m_objHashAlertReminderValues[larrAlertInfo.m_strRefKey]);
                    // An unlisted label leaves the lead at 0, and then the test below needs the
                    // current time to be both at or past and before the event time, so such a
                    // reminder never fires.
                    switch (larrAlertInfo.m_strValue)
                    {
                        case "1 Min":
                            lnInterval = 60;
                            break;
                        case "5 Mins":
                            lnInterval = 5 * 60;
                            break;
                        case "10 Mins":
                            lnInterval = 10 * 60;
                            break;
                        case "15 Mins":
                            lnInterval = 15 * 60;
                            break;
                        case "30 Mins":
                            lnInterval = 30 * 60;
                            break;
                        case "1 Hr":
                            lnInterval = 60 * 60;
                            break;
                        case "2 Hrs":
                            lnInterval = 120 * 60;
                            break;
                        default:
                            break;
                    }
                    // The reminder fires once the current time plus the lead interval reaches or
                    // passes the stored event time before the event. The timer ticks every 1000 ms,
                    // so an interval of 300 for "5 Mins" with an event at 36300 fires at a current
                    // time of 36000. A tick that skips that second fires this reminder at the
                    // next tick.
                    if (lnCurTime + lnInterval >= lnReminderTime && lnCurTime < lnReminderTime)
                    {
                        // IssueCode stays empty and is what ends up as the history entry's placed
                        // time.
                        string IssueCode = string.Empty;
                        // Whether the current culture reads this as month/day or day/month, both
                        // give 1 January 1980, so the base date does not depend on culture.
                        DateTime ldtAlertPlaced = Convert.ToDateTime("01/01/1980");
                        ldtAlertPlaced = ldtAlertPlaced.AddSeconds(lnCurTime);

                        string strsymbol = "";
                        // strsymbol starts empty and is passed by ref, so the pop-up and history
                        // show whatever GetSymbolInfo leaves in it.
                        GetSymbolInfo(larrAlertInfo.m_strKey, ref strsymbol);
                        string lstrMessage = "";
                        // A message that is blank after trimming counts as none, and the default
                        // text is built from the label, for example "5 Mins Remaining for the
                        // Event".
                        if (larrAlertInfo.m_strMessage.Trim() != "")
                        {
                            lstrMessage = larrAlertInfo.m_strMessage;
                        }
                        else
                        {
                            lstrMessage = larrAlertInfo.m_strValue + " Remaining for the Event";
                        }
                        ShowAlertPopUps(strsymbol, lstrMessage);

                        CAlertHistoryInfo larrAlertHistoryInfo = new CAlertHistoryInfo();
                        // Reminder history entries are always tagged with the exchange "ECOIND".
                        larrAlertHistoryInfo.m_strExchange = "ECOIND";
                        larrAlertHistoryInfo.m_strSymbolInfo = strsymbol;
                        larrAlertHistoryInfo.m_strMessage = lstrMessage;
                        larrAlertHistoryInfo.m_objMatchedTime = ldtAlertPlaced.ToString();
                        larrAlertHistoryInfo.m_strMatchedValue = "";
                        // The criteria joins the lead label and the entity with a space, for
                        // example "5 Mins" followed by the entity text.
                        larrAlertHistoryInfo.m_strCriteria = larrAlertInfo.m_strValue + " " + larrAlertInfo.m_strEntity;
                        if (larrAlertInfo.m_bContinous)
                        {
                            larrAlertHistoryInfo.m_strIsContinous = "Yes";
                        }
                        else
                        {
                            larrAlertHistoryInfo.m_strIsContinous = "No";
                        }
                        larrAlertHistoryInfo.m_objMatchedTime = ldtAlertPlaced.ToString();
                        larrAlertHistoryInfo.m_strPlacedTime = IssueCode;

                        // The open history window gets the new row straight away, while the table
                        // below keeps every entry whether or not that window is shown.
                        if (m_objFrmAlertHistory != null && m_objFrmAlertHistory.Visible == true)
                        {
                            m_objFrmAlertHistory.AddItemInListView(larrAlertHistoryInfo);
                        }
                        // The entry is both key and value; the ContainsKey check guards Add, which
                        // throws on a key already present.
                        if (m_objHashTableAlertHistory.ContainsKey(larrAlertHistoryInfo) == false)
                        {
                            m_objHashTableAlertHistory.Add(larrAlertHistoryInfo, larrAlertHistoryInfo);
                        }

                        // Only one-shot reminders lose their alert data and key entry, while the
                        // pending time is removed for both kinds, so each stored time fires at
                        // most once.
                        if (larrAlertInfo.m_bContinous == false)
                        {
                            larrTemp.Add(larrAlertInfo.m_strRefKey);
                        }
                        m_objHashAlertReminderValues.Remove(larrAlertInfo.m_strRefKey);
                    }
                }
            }
            // Removal happens after enumeration has finished, by the same ref key that was stored
            // in the list.
            foreach (string lstrKey in larrTemp)
            {
                m_objHashAlertReminderKeys.Remove(lstrKey);
                m_objHashTableAlertData.Remove(lstrKey);
            }
            // Stopping and then asking ProcessAlertReminders keeps the one-second tick going only
            // while some reminder time is still pending, including times not yet inside their
            // window.
            m_objAlertTimer.Stop();
            ProcessAlertReminders();
        }
        #region "Alert Triggering"
        /// <summary>
        /// Pop-ups stack upward from the bottom-right of the primary screen's working area: with 0,
        /// 1 or 2 already listed the new one goes one, two or three heights up; with a working-area
        /// bottom of 1040 and height 100 the tops are 940, 840 and 740.
        /// </summary>
        public void ShowAlertPopUps(string f_strSymbol, string f_strMessage)
        {
            CFrmAlertPopUp lfrmAlertPopUp = new CFrmAlertPopUp();
            if (CUIFunctions.AlertPopUpWindows.Count == 0)
            {
                lfrmAlertPopUp.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - lfrmAlertPopUp.Width, Screen.PrimaryScreen.WorkingArea.Bottom - lfrmAlertPopUp.Height);
            }
            else if (CUIFunctions.AlertPopUpWindows.Count == 1)
            {
                lfrmAlertPopUp.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - lfrmAlertPopUp.Width, Screen.PrimaryScreen.WorkingArea.Bottom - (lfrmAlertPopUp.Height * 2));
            }
            else if (CUIFunctions.AlertPopUpWindows.Count == 2)
            {
                lfrmAlertPopUp.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - lfrmAlertPopUp.Width, Screen.PrimaryScreen.WorkingArea.Bottom - (lfrmAlertPopUp.Height * 3));
            }
            else
            {
                // With three or more listed, the oldest entry in the list is closed and the new
                // pop-up takes the third slot.
                CFrmAlertPopUp lfrmAlertPopUp1 = (CFrmAlertPopUp)CUIFunctions.AlertPopUpWindows[0];
                lfrmAlertPopUp1.Close();
                lfrmAlertPopUp.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - lfrmAlertPopUp.Width, Screen.PrimaryScreen.WorkingArea.Bottom - (lfrmAlertPopUp.Height * 3));
            }
            CUIFunctions.AlertPopUpWindows.Add(lfrmAlertPopUp);
            // The shown time comes from the local clock in CUIFunctions.TimeFormat, not from the
            // time the alert matched.
            lfrmAlertPopUp.DisplayMessage(f_strSymbol, f_strMessage, System.DateTime.Now.ToString(CUIFunctions.TimeFormat));
        }
        #endregion "Alert Triggering"
        #region Email

        /// <summary>
        /// Builds the mail subject from a fixed prefix; for BSE and NSE only the text before the
        /// first space of the symbol is kept, so "ABC EQ" with condition "LTP &gt; 100" and LTP
        /// "101" gives "ABC (LTP &gt; 100 ,LTP 101)" after the prefix.
        /// </summary>
        private string MailHeaderAlertApp(string f_strExchange, string f_strSymbol, string f_strCondition, string f_strLtp)
        {
            System.Text.StringBuilder l_strBuilder = new System.Text.StringBuilder("Ticker MVT™ Alert : ");
            try
            {
                if (f_strExchange == "BSE" || f_strExchange == "NSE")
                {
                    String[] symArray = f_strSymbol.Split(' ');
                    f_strSymbol = symArray[0];

                    f_strCondition = "(" + f_strCondition + " ,LTP " + f_strLtp + ")";
                    l_strBuilder.Append(f_strSymbol + " ");
                    l_strBuilder.Append(f_strCondition);
                }
                else
                {
                    f_strCondition = "(" + f_strCondition + " ,LTP " + f_strLtp + ")";
                    l_strBuilder.Append(f_strSymbol + " ");
                    l_strBuilder.Append(f_strCondition);
                }
            }
            catch
            {
            }
            return l_strBuilder.ToString();
        }

        /// <summary>
        /// Sends one HTML alert mail; the Message column of the body is filled from Signal, and
        /// whether anything is sent depends on the user's saved settings read on every call.
        /// </summary>
        public void CallMailSenderMethod(string l_strExchange, string Symbol, string AlertMsg, string condition, string LTP, string Signal)
        {
            try
            {
                AlertMsg = "";
                string l_strMailHeader = MailHeaderAlertApp(l_strExchange, Symbol, condition, LTP);

                System.Text.StringBuilder l_strMailBody = new System.Text.StringBuilder();
                // The @@ placeholders are replaced with every occurrence swapped; @@Signature is
                // left until the saved signature has been read.
                String l_strBody = "<table  cellpadding='5' cellspacing='4'>\r\n                                    <tr>\r\n                                        <td><b>Exchange</b></td>\r\n                                        <td><b>Symbol</b></td>\r\n                                        <td><b>Condition</b><td/>\r\n                                        <td><b>LTP</b></td>\r\n                                        <td><b>Message</b><td>\r\n                                     </tr>\r\n                                     <tr>\r\n                                        <td>@@Exchange</td>\r\n                                        <td>@@Symbol</td>\r\n                                        <td>@@Condition<td/>\r\n                                        <td>@@LTP</td>\r\n                                        <td>@@Message<td>\r\n                                     </tr>\r\n                                 </table><br/><br/><br/><br/><h5>POWERED BY LORVADEX <br/>@@Signature</h5>";
                l_strMailBody.Append(l_strBody);
                l_strMailBody.Replace("@@Exchange", l_strExchange);
                l_strMailBody.Replace("@@Symbol", Symbol);
                l_strMailBody.Replace("@@Condition", condition);
                l_strMailBody.Replace("@@LTP", LTP);
                l_strMailBody.Replace("@@Message", Signal);

                XmlDocument l_objDoc;
                l_objDoc = new XmlDocument();
                // With no resolver, loading does not fetch any external DTD or entity the file
                // refers to.
                l_objDoc.XmlResolver = null;
                // Only the signature and send flag are reset per call, so without a readable Mail
                // section no mail goes out, while SMTP and address fields keep earlier values.
                m_strMailSignature = string.Empty;
                m_bIsSendMail = false;
                if (m_strUserId != "")
                {
                    // With an empty user id the path field keeps whatever value it already held.
                    l_strPreferencesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";
                }
                if (File.Exists(l_strPreferencesFilePath))
                {

                    // Through a file stream, as LoadPreferences reads it (XmlDocument.Load(string) takes the name as a URL).
                    using (FileStream l_objPreferencesStream = new FileStream(l_strPreferencesFilePath, FileMode.Open, FileAccess.Read))
                    {
                        l_objDoc.Load(l_objPreferencesStream);
                    }
                    XmlElement l_Element = l_objDoc.DocumentElement;
                    if (l_Element.ChildNodes.Count > 0)
                    {
                        XmlNodeList l_objXmlNodeList = l_Element.GetElementsByTagName("Chart");
                        int ChartCount = l_objXmlNodeList.Count;
                        foreach (XmlNode node in l_Element.ChildNodes)
                        {
                            switch (node.Name)
                            {
                                // Only the Mail element is used; its children are read by
                                // position, each value taken only when the name at that position
                                // matches, and an index past the end gives no node, so reading its
                                // Name throws and the outer catch logs it.
                                case "Mail":
                                    if (node.HasChildNodes)
                                    {
                                        if (node.ChildNodes[0].Name == "SMTPIP")
                                        {
                                            m_strSMTPIP = node.ChildNodes[0].InnerText;
                                        }
                                        if (node.ChildNodes[1].Name == "SMTPPort")
                                        {
                                            m_strSMTPPort = node.ChildNodes[1].InnerText;
                                        }
                                        if (node.ChildNodes[2].Name == "FromMailAddress")
                                        {
                                            m_strFromMailAddress = node.ChildNodes[2].InnerText;
                                        }
                                        if (node.ChildNodes[3].Name == "ToMailAddress")
                                        {
                                            m_strToMailAddress = node.ChildNodes[3].InnerText;
                                        }
                                        if (node.ChildNodes[4].Name == "Signature")
                                        {
                                            m_strMailSignature = node.ChildNodes[4].InnerText;
                                        }
                                        if (node.ChildNodes[5].Name == "Password")
                                        {
                                            // The saved password is stored encrypted and is
                                            // decrypted before being handed to the sender.
                                            m_strMailPassword = CUIFunctions.DecryptData(node.ChildNodes[5].InnerText);
                                        }
                                        if (node.ChildNodes[6].Name == "EnableSSL")
                                        {
                                            // Convert.ToBoolean accepts "True" or "False" in any
                                            // case; any other text throws and is logged below.
                                            EnableSSL = Convert.ToBoolean(node.ChildNodes[6].InnerText);
                                        }
                                        if (node.ChildNodes[7].Name == "CCMailAddress")
                                        {
                                            m_strCcMailAddress = node.ChildNodes[7].InnerText;
                                        }
                                        if (node.ChildNodes[8].Name == "BCCMailAddress")
                                        {
                                            m_strBccMailAddress = node.ChildNodes[8].InnerText;
                                        }
                                        // The SendMail flag sits at position 12 when the Mail
                                        // element has more than 12 children and at position 9
                                        // otherwise; with 13 children index 12 is read, with 10
                                        // children index 9.
                                        if (node.ChildNodes.Count > 12)
                                        {
                                            if (node.ChildNodes[12].Name == "SendMail")
                                            {
                                                m_bIsSendMail = Convert.ToBoolean(node.ChildNodes[12].InnerText);
                                            }
                                        }
                                        else
                                        {
                                            if (node.ChildNodes[9].Name == "SendMail")
                                            {
                                                m_bIsSendMail = Convert.ToBoolean(node.ChildNodes[9].InnerText);
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                // Line breaks in the saved signature become <br/> so they survive in the HTML
                // body; with no Mail section the signature stays empty.
                m_strMailSignature = m_strMailSignature.Replace("\r\n", "<br/>");
                l_strMailBody.Replace("@@Signature", m_strMailSignature);
                if (m_bIsSendMail)
                {
                    l_objMailSenderApp.SendCustomMail(m_strFromMailAddress, l_strMailHeader, l_strMailBody, m_strToMailAddress, m_strSMTPIP, m_strSMTPPort, EnableSSL, m_strMailPassword, m_strCcMailAddress, m_strBccMailAddress);
                }
            }
            catch (Exception l_objException)
            {
                // Any failure while building, reading settings or sending ends here: the stack
                // trace and inner exception are logged and nothing is rethrown to the caller.
                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "AlertApp.cs--> CallMailSenderMethod()", l_objException.StackTrace + "\n" + l_objException.InnerException, 3);
            }
        }
        #endregion
    }
}
