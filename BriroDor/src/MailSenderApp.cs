/*
 * Sends HTML mail through System.Net.Mail for a user, with optional attachments taken from that
 * user's Attachments folder under the application startup path. Callers set UserId and
 * NewsAttachmentFile, then call SendCustomMail, which builds an SMTP client and message, adds
 * semicolon-separated recipients and any attachment files that exist, and sends. The attachment
 * list is cleared only after a successful send. Every failure is logged and returned as false, not
 * thrown.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using TickerPlant_UI;
using System.Timers;

using TickerPlant_Common;
using Tickerplant_CustomIndex;
using Timer = System.Timers.Timer;

namespace BriroDor
{
    public class MailSenderApp
    {
        /// <summary>
        /// Starts as an empty string; while it stays empty, no attachments are added even if
        /// NewsAttachmentFile has entries.
        /// </summary>
        private String m_strUserId = "";
        public String UserId
        {
            get
            {
                return m_strUserId;
            }
            set
            {
                m_strUserId = value;
            }
        }
        /// <summary>
        /// File names only, resolved against StartupPath\UserId\Attachments when sending; set to
        /// null after each successful send.
        /// </summary>
        private ArrayList m_objNewsAttachmentFile;
        public ArrayList NewsAttachmentFile
        {
            get
            {
                return m_objNewsAttachmentFile;
            }
            set
            {
                m_objNewsAttachmentFile = value;
            }
        }

        /// <summary>
        /// Sends an HTML mail with optional attachments
        /// </summary>
        /// <param name="MailFrom">Sender Address</param>
        /// <param name="MailHeader">Mail Subject</param>
        /// <param name="MailBody">Mail Body Text</param>
        /// <param name="MailTo">Recipients Address</param>
        /// <param name="SMTPIP">SMTP Server</param>
        /// <param name="SMTPPort">SMTP Port</param>
        /// <param name="EnableSSL">SSL Enabled true/false</param>
        /// <param name="password">Email Password</param>
        /// <param name="CcMailAddress">CC Address'</param>
        /// <param name="BccMailAddress">BCC Address</param>
        /// <returns></returns>
        public bool SendCustomMail(String MailFrom, string MailHeader, StringBuilder MailBody, String MailTo, string SMTPIP, string SMTPPort, bool EnableSSL, string password, string CcMailAddress, string BccMailAddress)
        {
            System.Net.Mail.SmtpClient l_objSmtpClient = null;
            System.Net.Mail.MailMessage l_objMailMessage = null;
            string[] l_ccaddress;
            string[] l_bccaddress;
            string[] l_toaddress;
            try
            {
                // A null CC, BCC or To string throws here and is caught by the general handler,
                // which returns false.
                l_ccaddress = CcMailAddress.Split(';');
                l_bccaddress = BccMailAddress.Split(';');
                l_toaddress = MailTo.Split(';');
                // Returns false at once only when both host and port are empty. If the port alone
                // is empty or not a number, Convert.ToInt32 throws and the general catch returns
                // false.
                if (SMTPIP == "" && SMTPPort == "")
                    return false;
                l_objSmtpClient = new System.Net.Mail.SmtpClient(SMTPIP, Convert.ToInt32(SMTPPort));
                // Credentials are set from the sender address and password only when a password is
                // given; otherwise the client keeps its default credential settings.
                if (!password.Equals(""))
                {
                    l_objSmtpClient.UseDefaultCredentials = false;
                    l_objSmtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    l_objSmtpClient.Credentials = new System.Net.NetworkCredential(MailFrom, password);
                }

                if (EnableSSL == true)
                {
                    l_objSmtpClient.EnableSsl = true;
                }
                else
                {
                    l_objSmtpClient.EnableSsl = false;
                }
                System.Net.Mail.MailAddress l_objMailFrom = new System.Net.Mail.MailAddress(MailFrom);

                l_objMailMessage = new System.Net.Mail.MailMessage();
                l_objMailMessage.From = l_objMailFrom;
                l_objMailMessage.Subject = MailHeader;
                l_objMailMessage.Body = MailBody.ToString();
                l_objMailMessage.IsBodyHtml = true;

                foreach (String strcc in l_ccaddress)
                {
                    if (strcc != "")
                        l_objMailMessage.CC.Add(new System.Net.Mail.MailAddress(strcc));
                }

                foreach (String strbcc in l_bccaddress)
                {
                    if (strbcc != "")
                        l_objMailMessage.Bcc.Add(new System.Net.Mail.MailAddress(strbcc));
                }

                foreach (String strto in l_toaddress)
                {
                    if (strto != "")
                        l_objMailMessage.To.Add(new System.Net.Mail.MailAddress(strto));
                }
                if (NewsAttachmentFile != null)
                {
                    foreach (string l_strattfile in NewsAttachmentFile)
                    {
                        if (UserId != "")
                        {
                            // Attachment files that do not exist are skipped without any error, so
                            // the mail can go out with fewer attachments than were listed.
                            if (System.IO.File.Exists(Application.StartupPath + "\\" + UserId + "\\" + "Attachments\\" + l_strattfile))
                                l_objMailMessage.Attachments.Add(new System.Net.Mail.Attachment(Application.StartupPath + "\\" + UserId + "\\" + "Attachments\\" + l_strattfile));
                        }
                    }
                }

                // ServicePointManager is static, so this setting also applies to every later web
                // request in the process, not only to this send.
                System.Net.ServicePointManager.Expect100Continue = false;
                l_objSmtpClient.Send(l_objMailMessage);

                // The list is cleared only after Send succeeds; when a send fails, the list is
                // kept and a retry sends the same attachments.
                if (NewsAttachmentFile != null)
                {
                    NewsAttachmentFile = null;
                }
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                CErrorLog.WriteLog("MailSender.cs", "SendCustomMail()", ex.Message + " Inner Exception" + (ex.InnerException != null ? ex.InnerException.ToString() : ""), 3);
                return false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("MailSender.cs", "SendCustomMail()", ex.Message + "General Inner Exception" + (ex.InnerException != null ? ex.InnerException.ToString() : ""), 3);

                return false;
            }
            finally
            {
                // Disposing the message also disposes its attachments and releases the files they
                // opened, whether the send succeeded or not.
                if (l_objMailMessage != null)
                    l_objMailMessage.Dispose();
                if (l_objSmtpClient != null)
                    l_objSmtpClient.Dispose();
            }

            // True is reached only after Send returns without throwing.
            return true;
        }



    }
}
