/*
 * On each timer tick, compares the current local time with five configured dump times. On a match,
 * and if a login has been done, it starts background workers that produce Excel dumps: a portfolio
 * dump, plus forex, LIBOR and SIBOR report dumps depending on the choice string and the user's
 * privileges. Every worker is stored in the one shared field, so that field holds only the most
 * recently started worker while earlier ones keep running.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration.Install;
using TickerPlant_Common;
using TickerPlant_UI;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Matching is done at minute precision, so every tick that falls anywhere inside a
        /// matching minute starts the dumps again.
        /// </summary>
        private void m_objExcelDumpTimer_Elapsed(object sender, EventArgs e)
        {
            // The "HH:mm" format is 24-hour with leading zeros, so a configured value of " 09:05 "
            // matches from 09:05:00 to 09:05:59 once trimmed; a value such as "9:05" never
            // matches.
            if (DateTime.Now.ToString("HH:mm").Equals(m_strExcelDumpDateTimeValue.Trim()) ||
                DateTime.Now.ToString("HH:mm").Equals(m_strExcelDumpDateTimeValue1.Trim()) ||
                DateTime.Now.ToString("HH:mm").Equals(m_strExcelDumpDateTimeValue2.Trim()) ||
                DateTime.Now.ToString("HH:mm").Equals(m_strExcelDumpDateTimeValue3.Trim()) ||
                DateTime.Now.ToString("HH:mm").Equals(m_strExcelDumpDateTimeValue4.Trim()))
            {
                try
                {
                    // Leaving here starts no worker, and nothing runs again until the next
                    // matching tick.
                    if (m_nLoginStatus == (short)LOGIN_STATUS.LOGIN_NOT_DONE)
                    {
                        return;
                    }

                    // An empty market watch value turns off only the portfolio dump; the report
                    // dumps below are checked independently.
                    if (!m_strExcelDumpMarketWatchValue.Equals(""))
                    {
                        m_objBackGroundWorkerExcelDumpAsync = new BackgroundWorker();
                        m_objBackGroundWorkerExcelDumpAsync.DoWork += new DoWorkEventHandler(m_objBackGroundWorkerPortfolioExcelDumpAsync_DoWork);
                        m_objBackGroundWorkerExcelDumpAsync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackGroundWorkerPortfolioExcelDumpAsync_RunWorkerCompleted);
                        m_objBackGroundWorkerExcelDumpAsync.WorkerSupportsCancellation = true;
                        m_objBackGroundWorkerExcelDumpAsync.RunWorkerAsync();
                    }

                    // This is a substring test on the choice's number as text, so a code "1" is
                    // also found inside a list such as "12".
                    if (m_strExcelDumpForexReportsValue.Contains(((int)Excel_Dump_Choice.FOREX_PORTFOLIO).ToString()))
                    {
                        // Either full access or query access to the reports privilege is enough to
                        // run the forex report dump.
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)USERPRIVILEGES.MASTER_UI_TP_REPORTS,
                                                                      (int)USER_PRIVILEGE_BITSETS.FULLACCESSBIT) ||
                            1 == CUIFunctions.IsUserPrivilegesAllowed((int)USERPRIVILEGES.MASTER_UI_TP_REPORTS,
                                                                      (int)USER_PRIVILEGE_BITSETS.QUERYACCESSBIT))
                        {
                            // Assigning this worker to the field replaces the reference to any
                            // portfolio worker started above.
                            m_objBackGroundWorkerExcelDumpAsync = new BackgroundWorker();
                            m_objBackGroundWorkerExcelDumpAsync.DoWork += new DoWorkEventHandler(m_objBackGroundWorkerReportExcelDumpAsync_DoWork);
                            m_objBackGroundWorkerExcelDumpAsync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackGroundWorkerReportExcelDumpAsync_RunWorkerCompleted);
                            m_objBackGroundWorkerExcelDumpAsync.WorkerSupportsCancellation = true;
                            m_objBackGroundWorkerExcelDumpAsync.RunWorkerAsync();
                        }
                    }

                    if (m_strExcelDumpForexReportsValue.Contains(((int)Excel_Dump_Choice.LIBOR_PORTFOLIO).ToString()))
                    {
                        // The LIBOR dump requires the read-write bit of its own privilege, not the
                        // reports privilege.
                        if(1 == CUIFunctions.IsUserPrivilegesAllowed((int)USERPRIVILEGES.FIMMDA_LIBOR_RATES,
                                                                  (int)USER_PRIVILEGE_BITSETS.READ_WRITE_BIT))
                        {
                            m_objBackGroundWorkerExcelDumpAsync = new BackgroundWorker();
                            m_objBackGroundWorkerExcelDumpAsync.DoWork += new DoWorkEventHandler(m_objBackGroundWorkerLiborReportExcelDumpAsync_DoWork);
                            // The LIBOR worker shares its completion handler with the forex report
                            // worker.
                            m_objBackGroundWorkerExcelDumpAsync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackGroundWorkerReportExcelDumpAsync_RunWorkerCompleted);
                            m_objBackGroundWorkerExcelDumpAsync.WorkerSupportsCancellation = true;
                            m_objBackGroundWorkerExcelDumpAsync.RunWorkerAsync();
                        }
                    }

                    if (m_strExcelDumpForexReportsValue.Contains(((int)Excel_Dump_Choice.SIBOR_PORTFOLIO).ToString()))
                    {
                        // The bit argument is the SIBOR rates member minus one, checked against
                        // the masters privilege.
                        if(1 == CUIFunctions.IsUserPrivilegesAllowed((int)USERPRIVILEGES.UMB_LORVADEX_MASTERS,
                                                                  (int)MASTER_USER_PRIVILAGES_BIT_SETS.FIMMDA_SIBOR_RATES - 1))
                        {
                            m_objBackGroundWorkerExcelDumpAsync = new BackgroundWorker();
                            m_objBackGroundWorkerExcelDumpAsync.DoWork += new DoWorkEventHandler(m_objBackGroundWorkerSiborReportExcelDumpAsync_DoWork);
                            m_objBackGroundWorkerExcelDumpAsync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackGroundWorkerReportExcelDumpAsync_RunWorkerCompleted);
                            m_objBackGroundWorkerExcelDumpAsync.WorkerSupportsCancellation = true;
                            m_objBackGroundWorkerExcelDumpAsync.RunWorkerAsync();
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The exception is logged as information and not rethrown, so the timer keeps
                    // running.
                    CErrorLog.WriteLog(TERMINAL_EXCEL_DUMP_FILENAME, " m_objExcelDumpTimer_Elapsed()", exception.Message, (short)MESSAGE.INFORMATION);
                }
            }

        }
    }
}
