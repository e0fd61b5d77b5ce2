/*
 * Loads the selected report's data into the shared dataset m_objDataSet and turns it into what the
 * form shows. ProcessWebRequest detaches the grid, has RaiseBaseEvent fill the dataset by
 * reference, then calls BindGrid. BindGrid picks a path from the selected report name: a binary
 * document is written to the user's folder and shown in webBrowser1, and every other report goes
 * to ShowColumnsInGridView. That method binds table 0, relabels headers, and keeps later tables in
 * fields that FillComboboxBDSEYear reads through FillYear, so a load must run before the year list
 * is filled. Most methods catch exceptions and write the message to CErrorLog instead of
 * rethrowing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Common;
using FennoRel;
using System.Web.Services.Protocols;
using TorveZo;
using ZALVORIX;
using ZedGraph;

namespace TickerPlant_UI
{
    public partial class CFrmBangladeshReport : frmUIBase
    {     
         /// <summary>
         /// Detaching the grid before the request means that if RaiseBaseEvent throws, the catch
         /// below leaves an empty grid rather than the rows of the report shown before.
         /// </summary>
         private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
         {
             try
             {
                 m_dgvGridView.DataSource = null;
                 // The dataset field is passed by ref, so the call can replace the dataset object
                 // itself and not only fill it; BindGrid then reads whatever instance the field
                 // holds afterwards.
                 RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);

                 BindGrid();
             }

             catch (Exception ex)
             {
                 // Only the exception message is logged, at level 1; BindGrid is skipped, so the
                 // grid stays detached.
                 CErrorLog.WriteLog("CFrmBangladeshReport", "ProcessWebRequest()", ex.Message, 1);
             }

         }

         /// <summary>
         /// Works in two stages. When m_nOperationCode is not -1 it binds table 0 and adjusts
         /// headers, combos and labels for the report named in the combo. Then, independent of the
         /// operation code, it binds tables 1 and 2 to the sector and company combos and caches
         /// tables 3 to 16 by position. Report names are matched with exact, case-sensitive Equals,
         /// so a name not listed here only gets the plain binding of table 0. BindGrid calls this
         /// only when the dataset has at least one table.
         /// </summary>
         private void ShowColumnsInGridView()
         {
             try
             {
                 // An operation code of -1 skips all grid binding, but the secondary tables are
                 // still read in the second stage below.
                 if (m_nOperationCode != -1)
                 {
                     if (m_TPComboBoxBangladeshReport.Text.Equals("SDRs per Currency Unit"))
                     {
                         // For this report the date list lives in table 1, so with a single table
                         // the grid is rebuilt from the static column profile and left empty
                         // instead of bound.
                         if (m_objDataSet.Tables.Count > 1)
                         {
                             m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                         }
                         else
                         {
                             InitializeListViewControlColumns(m_TPComboBoxBangladeshReport.Text, "", m_objColumnInfo);
                             UpdateColumnProfileInGridViewForStaticGridView(m_objColumnInfo);
                             m_dgvGridView.DataSource = null;
                         }
                     }
                     else
                     {
                     // Any other report binds table 0 directly; the header changes below assume
                     // its columns exist.
                     m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                     }
                     // These monthly reports copy month and year from the first row into the two
                     // BDSE combos, then build the current-month header from the combo text. For
                     // example, a month of "Jun" and an nyear of Y give the header "Jun Y".
                     if (m_TPComboBoxBangladeshReport.Text.Equals("Manufacturing, Mining, Electricity") ||
                         m_TPComboBoxBangladeshReport.Text.Equals("Mfg Index") ||
                         m_TPComboBoxBangladeshReport.Text.Equals("Consumer Price Index") ||
                                                 m_TPComboBoxBangladeshReport.Text.Equals("Money Supply (M2)"))
                     {
                         // On an empty table the combos keep their previous text, so the header is
                         // built from the earlier selection.
                         if (m_objDataSet.Tables[0].Rows.Count > 0)
                         {
                             m_TPComboboxBDSEMonth.Text = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FX_MONTH].ToString();
                             m_ComboboxBDSEYear.Text = m_objDataSet.Tables[0].Rows[0]["nyear"].ToString();
                         }
                         // The Columns indexer gives null for a missing name, and the resulting
                         // exception goes to the outer catch, which also skips the combo and table
                         // caching further down.
                         m_dgvGridView.Columns["nCurrentMonth"].HeaderText = m_TPComboboxBDSEMonth.Text + " " + m_ComboboxBDSEYear.Text;
                     }
                     else if (m_TPComboBoxBangladeshReport.Text.Equals("FX New York Close Rates"))
                     {
                         // Both FX reports reuse the same symbol, bid and ask columns and differ
                         // only in header text.
                         m_dgvGridView.Columns["sSymbol"].HeaderText = TERMINAL_COLUMN_BOND_DESC;
                         m_dgvGridView.Columns[TERMINAL_COLUMN_NBID_RATE].HeaderText = "Bid";
                         m_dgvGridView.Columns[TERMINAL_COLUMN_NASK_RATE].HeaderText = "Ask";
                     }
                     else if (m_TPComboBoxBangladeshReport.Text.Equals("BDT Cross Currency"))
                     {
                         m_dgvGridView.Columns["sSymbol"].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY;
                         m_dgvGridView.Columns[TERMINAL_COLUMN_NBID_RATE].HeaderText = "Buying";
                         m_dgvGridView.Columns[TERMINAL_COLUMN_NASK_RATE].HeaderText = "Selling";
                     }
                     else if (m_TPComboBoxBangladeshReport.Text.Equals("International Investment Position") ||
                              m_TPComboBoxBangladeshReport.Text.Equals("Balance of Payments") ||
                              m_TPComboBoxBangladeshReport.Text.Equals("External Debt"))
                     {
                         // For the quarterly reports, the value in the month column of the first
                         // row goes into the quarter combo, and the header is built as quarter
                         // plus year.
                         if (m_objDataSet.Tables[0].Rows.Count > 0)
                         {
                             m_cmbIIPQuarter.Text = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FX_MONTH].ToString();
                             m_cmbIIPYear.Text = m_objDataSet.Tables[0].Rows[0]["nyear"].ToString();
                         }
                         m_dgvGridView.Columns[TERMINAL_COLUMN_CURRRENT_QUATER].HeaderText = m_cmbIIPQuarter.Text + " " + m_cmbIIPYear.Text;
                     }
                     else if (m_TPComboBoxBangladeshReport.Text.Equals("FX Reserves"))
                     {
                         if (m_objDataSet.Tables[0].Rows.Count > 0)
                         {
                             // Only the year is taken for FX Reserves; no header is changed.
                             m_cmbFXReseves.Text = m_objDataSet.Tables[0].Rows[0]["nyear"].ToString();
                         }
                     }
                     else if (m_TPComboBoxBangladeshReport.Text.Equals("Treasury Bonds Outstanding"))
                     {
                         if (m_objDataSet.Tables[0].Rows.Count > 0)
                         {
                             // The label shows the report date of the first row, and it is cleared
                             // on an empty table so a date from an earlier load does not remain.
                             lblForexRates.Text = "Data as on " + m_objDataSet.Tables[0].Rows[0]["nReportdate"].ToString();
                         }
                         else
                         {
                             lblForexRates.Text = "";
                         }

                     }
                     else if (m_TPComboBoxBangladeshReport.Text.Equals("Bangladesh Bank Page"))
                     {
                         // The footer is cleared first, so rates from an earlier load vanish when
                         // table 1 is missing or empty.
                         m_rtxtFooter.Text = "";
                         if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                         {
                             // The footer starts with a line break, and each rate then goes on its
                             // own line, read from the first row of table 1.
                             m_rtxtFooter.Text = Environment.NewLine;
                             m_rtxtFooter.Text = m_rtxtFooter.Text + "   Bank Rate                :   " + m_objDataSet.Tables[1].Rows[0]["sBankRate"].ToString() + Environment.NewLine;
                             m_rtxtFooter.Text = m_rtxtFooter.Text + "   Repo Rate               :    " + m_objDataSet.Tables[1].Rows[0]["sRepoRate"].ToString() + Environment.NewLine;
                             m_rtxtFooter.Text = m_rtxtFooter.Text + "   Reverse Repo Rate :   " + m_objDataSet.Tables[1].Rows[0]["sReverseRepoRate"].ToString();
                         }
                     }
                     else if (m_TPComboBoxBangladeshReport.Text.Equals("SDRs per Currency Unit") && (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count>0))
                     {
                         // DateColumns holds a comma-separated list of bracketed values. For
                         // example, "[12],[34]" splits into two items; each has its brackets
                         // removed, is parsed as a double and is formatted by
                         // ConvertExpiryToDayAndMonth.
                         string[] l_strDates = m_objDataSet.Tables[1].Rows[0]["DateColumns"].ToString().Split(',');
                         int l_nLength = l_strDates.Length;
                         switch (l_nLength)
                         {
                             case 1:
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[0].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL2].Visible = false;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL3].Visible = false;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL4].Visible = false;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL5].Visible = false;
                                 break;
                             case 2:
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL2].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[0].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL2].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[1].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL3].Visible = false;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL4].Visible = false;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL5].Visible = false;
                                 break;
                             case 3:
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL2].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL3].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[0].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL2].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[1].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL3].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[2].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL4].Visible = false;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL5].Visible = false;
                                 break;
                             case 4:
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL2].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL3].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL4].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[0].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL2].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[1].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL3].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[2].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL4].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[3].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL5].Visible = false;
                                 break;
                             // Five or more dates land here, and only the first five are used;
                             // further items are ignored.
                             default:
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL2].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL3].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL4].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL5].Visible = true;
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL1].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[0].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL2].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[1].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL3].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[2].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL4].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[3].Replace("[", "").Replace("]", "")));
                                 m_dgvGridView.Columns[TERMINAL_COLUMN_BANGLADESH_SDR_COL5].HeaderText = ConvertExpiryToDayAndMonth(Convert.ToDouble(l_strDates[4].Replace("[", "").Replace("]", "")));
                                 break;
                         }
                     }
                 }
                 // The second stage runs whenever the dataset has more than one table, whatever
                 // the operation code.
                 if (m_objDataSet.Tables.Count > 1)
                 {
                     // Each combo is detached before rebinding, so it ends up empty rather than
                     // holding the previous report's table when the new table is missing or has no
                     // rows.
                     m_cmbSector.DataSource = null;
                     if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                     {
                         m_cmbSector.DataSource = m_objDataSet.Tables[1];
                         m_cmbSector.DisplayMember = "sSecLName";
                         m_cmbSector.ValueMember = TERMINAL_COLUMN_SSEC_CODE;
                     }
                     m_cmbCompany.DataSource = null;
                     if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0)
                     {
                         m_cmbCompany.DataSource = m_objDataSet.Tables[2];
                         m_cmbCompany.DisplayMember = TERMINAL_COLUMN_SCOMPANY_NAME;
                         m_cmbCompany.ValueMember = TERMINAL_COLUMN_NFTCODE;
                     }
                     // The spec combos bind the same tables 1 and 2 as the sector and company
                     // combos above, with the same display and value columns.
                     m_cmbSpecSector.DataSource = null;
                     if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                     {
                         m_cmbSpecSector.DataSource = m_objDataSet.Tables[1];
                         m_cmbSpecSector.DisplayMember = "sSecLName";
                         m_cmbSpecSector.ValueMember = TERMINAL_COLUMN_SSEC_CODE;
                     }
                     m_cmbSpecBanks.DataSource = null;
                     if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0)
                     {
                         m_cmbSpecBanks.DataSource = m_objDataSet.Tables[2];
                         m_cmbSpecBanks.DisplayMember = TERMINAL_COLUMN_SCOMPANY_NAME;
                         m_cmbSpecBanks.ValueMember = TERMINAL_COLUMN_NFTCODE;
                     }
                     // Tables 3 to 16 are assigned by position only when present and non-empty;
                     // otherwise the field keeps the table from an earlier load, which
                     // FillComboboxBDSEYear may then still use.
                     if (m_objDataSet.Tables.Count > 3 && m_objDataSet.Tables[3].Rows.Count > 0)
                     {
                         m_dtTermSlabs = m_objDataSet.Tables[3];
                     }
                     if (m_objDataSet.Tables.Count > 4 && m_objDataSet.Tables[4].Rows.Count > 0)
                     {
                         m_dtBOPYear = m_objDataSet.Tables[4];
                     }
                     if (m_objDataSet.Tables.Count > 5 && m_objDataSet.Tables[5].Rows.Count > 0)
                     {
                         m_dtExtDebtYear = m_objDataSet.Tables[5];
                     }
                     if (m_objDataSet.Tables.Count > 6 && m_objDataSet.Tables[6].Rows.Count > 0)
                     {
                         m_dtCPIYear = m_objDataSet.Tables[6];
                     }
                     if (m_objDataSet.Tables.Count > 7 && m_objDataSet.Tables[7].Rows.Count > 0)
                     {
                         m_dtManu1Year = m_objDataSet.Tables[7];
                     }
                     if (m_objDataSet.Tables.Count > 8 && m_objDataSet.Tables[8].Rows.Count > 0)
                     {
                         m_dtManu2Year = m_objDataSet.Tables[8];
                     }
                     if (m_objDataSet.Tables.Count > 9 && m_objDataSet.Tables[9].Rows.Count > 0)
                     {
                         m_dtIIPYear = m_objDataSet.Tables[9];
                     }
                     if (m_objDataSet.Tables.Count > 10 && m_objDataSet.Tables[10].Rows.Count > 0)
                     {
                         m_dtMoneySupplyYear = m_objDataSet.Tables[10];
                     }
                     if (m_objDataSet.Tables.Count > 11 && m_objDataSet.Tables[11].Rows.Count > 0)
                     {
                         m_dtFXReserveYear = m_objDataSet.Tables[11];
                     }
                     if (m_objDataSet.Tables.Count > 12 && m_objDataSet.Tables[12].Rows.Count > 0)
                     {
                         m_dtSpecSlabs = m_objDataSet.Tables[12];
                     }
                     if (m_objDataSet.Tables.Count > 13 && m_objDataSet.Tables[13].Rows.Count > 0)
                     {
                         // The first row of table 13 becomes the label text; a date D and a rate R
                         // give "D : BDT Ref Rate R".
                         DataRow l_drRefRates = m_objDataSet.Tables[13].Rows[0];
                         label11.Text = l_drRefRates[TERMINAL_COLUMN_BANGLADESH_REF_DATE].ToString() + " : BDT Ref Rate " +
                             l_drRefRates[TERMINAL_COLUMN_BANGLADESH_REF_RATE].ToString();
                     }
                     if (m_objDataSet.Tables.Count > 14 && m_objDataSet.Tables[14].Rows.Count > 0)
                     {
                         m_dtPolicyRateRepoYear = m_objDataSet.Tables[14];
                     }
                     if (m_objDataSet.Tables.Count > 15 && m_objDataSet.Tables[15].Rows.Count > 0)
                     {
                         m_dtPolicyRateReverseRepoYear = m_objDataSet.Tables[15];
                     }
                     if (m_objDataSet.Tables.Count > 16 && m_objDataSet.Tables[16].Rows.Count > 0)
                     {
                         m_dtPolicyRateCallMoneyYear = m_objDataSet.Tables[16];
                     }
                 }

             }
             catch (Exception ex)
             {
                 CErrorLog.WriteLog("CFrmBangladeshReport", "ShowColumnsInGridView()", ex.Message, 1);
             }
         }

         /// <summary>
         /// Locks on the dataset instance the field holds at entry, so other code locking that
         /// instance waits while the report is written out or bound. A null dataset does nothing; a
         /// dataset with no tables resets the grid to its static columns.
         /// </summary>
         public void BindGrid()
         {
             try
             {
                            if (m_objDataSet != null)
                                {
                                lock (m_objDataSet)
                                {
                                if (m_objDataSet.Tables.Count > 0)
                                {
                                    // The document bytes sit in column xPDFData of the first row.
                                    // The cast throws when that cell is not a byte array, and
                                    // Rows[0] throws on an empty table; both go to the catch.
                                    if (m_TPComboBoxBangladeshReport.Text.Equals("Key Economic Indicator"))
                                    {
                                        string f_strData = m_objDataSet.Tables[0].Rows[0]["xPDFData"].ToString();
                                        byte[] l_Document = (byte[])m_objDataSet.Tables[0].Rows[0]["xPDFData"];
                                        // The path is the startup path plus the user folder.
                                        // File.WriteAllBytes does not create folders, so a missing
                                        // user folder throws, and existing files are overwritten
                                        // on every load.
                                        string l_strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\";
                                        System.IO.File.WriteAllBytes(l_strPath + "Econ.pdf", l_Document);
                                        // The PDF is wrapped in a small HTML page whose iframe
                                        // points at the written file, and the browser loads that
                                        // page rather than the PDF itself.
                                        string l_strU = "<!DOCTYPE html> <html><body><iframe src=" + '"' + l_strPath + "Econ.pdf" + '"' + "width='100%' height='1000px'></iframe></body></html>";
                                        byte[] l_HtmlBytes = System.Text.Encoding.UTF8.GetBytes(l_strU);
                                        System.IO.File.WriteAllBytes(l_strPath + "Econ.html", l_HtmlBytes);
                                        webBrowser1.Url = new Uri(l_strPath + "Econ.html");
                                    }
                                    else if (m_TPComboBoxBangladeshReport.Text.Equals("SDR"))
                                    {
                                        string f_strData = m_objDataSet.Tables[0].Rows[0]["xPDFData"].ToString();
                                        byte[] l_Document = (byte[])m_objDataSet.Tables[0].Rows[0]["xPDFData"];
                                        string l_strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\";
                                        // The same column is written with an .xls extension, and
                                        // the browser navigates straight to the file with no HTML
                                        // wrapper.
                                        System.IO.File.WriteAllBytes(l_strPath + "Econ.xls", l_Document);
                                        webBrowser1.Navigate(l_strPath + "Econ.xls");
                            }
                                    else
                                    {
                                        // Every report not handled above goes through the grid
                                        // path.
                                        ShowColumnsInGridView();
                                            }
                                    // Text and Tag get the same title. For T-Bill Auction the
                                    // second combo's text is appended, giving "Bangladesh Report -
                                    // T-Bill Auction - X" when that combo shows X.
                                    if (m_TPComboBoxBangladeshReport.Text.Equals("T-Bill Auction"))
                                    {
                                        this.Text = "Bangladesh Report - " + m_TPComboBoxBangladeshReport.Text + " - " + m_TPComboBoxReport.Text;
                                        this.Tag = "Bangladesh Report - " + m_TPComboBoxBangladeshReport.Text + " - " + m_TPComboBoxReport.Text;
                        }
                                    else
                        {
                                        this.Text = "Bangladesh Report - " + m_TPComboBoxBangladeshReport.Text;
                                        this.Tag = "Bangladesh Report - " + m_TPComboBoxBangladeshReport.Text;
                        }
                           
                                }
                                else
                                {
                                    // With no tables, the grid gets the static column layout for
                                    // the selected report and no data.
                                    InitializeListViewControlColumns(m_TPComboBoxBangladeshReport.Text, "", m_objColumnInfo);
                                    UpdateColumnProfileInGridViewForStaticGridView(m_objColumnInfo);
                                    m_dgvGridView.DataSource = null;
                                }
                            }

                }
             }
             catch (Exception ex)
             {
                 CErrorLog.WriteLog("CFrmWorldIndices", "ProcessWebRequest()", ex.Message, 1);
             }

         }

        /// <summary>
        /// Applies visual settings to the grid and label. The even-row color is also used as the
        /// grid background, so the area below the rows matches the first row, and one fore color
        /// serves both row styles. Label colors fall back to the CUIConstants defaults when a color
        /// is empty. Header colors change only when set, so empty values keep the current header
        /// style.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {



                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;

                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;


                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;


                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // A new Font is built on every call from name, size and style in the settings.
                Font f_GridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = f_GridFont;



                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;

                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A null font name or a size of 0 means no label font was set, and the label falls
                // back to Tahoma 12 bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font m_f_LblFont = new Font("Tahoma", Convert.ToSingle("12"), System.Drawing.FontStyle.Bold);
                    this.m_TxtBoxLabel.Font = m_f_LblFont;

                }
                else
                {
                    Font f_LblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = f_LblFont;
                }

                // There is no default here, so an empty header color leaves whatever header style
                // the grid already has.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }		

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "SetVisualSetting()", ex.Message, 1);
            }

        }

        private void m_dgvGridView_VisibleChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Fills the month list in the order April to March and selects index 0, which is "Apr".
        /// The list is cleared first, so repeat calls do not duplicate entries.
        /// </summary>
        private void FillBDSEMonthComboBox()
        {
            try
            {
                m_TPComboboxBDSEMonth.Items.Clear();
                m_TPComboboxBDSEMonth.Items.Add("Apr");
                m_TPComboboxBDSEMonth.Items.Add("May");
                m_TPComboboxBDSEMonth.Items.Add("Jun");
                m_TPComboboxBDSEMonth.Items.Add("Jul");
                m_TPComboboxBDSEMonth.Items.Add("Aug");
                m_TPComboboxBDSEMonth.Items.Add("Sep");
                m_TPComboboxBDSEMonth.Items.Add("Oct");
                m_TPComboboxBDSEMonth.Items.Add("Nov");
                m_TPComboboxBDSEMonth.Items.Add("Dec");
                m_TPComboboxBDSEMonth.Items.Add("Jan");
                m_TPComboboxBDSEMonth.Items.Add("Feb");
                m_TPComboboxBDSEMonth.Items.Add("Mar");

                m_TPComboboxBDSEMonth.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "FillBDSEMonthComboBox()", e.Message, 3);
            }
        }

        /// <summary>
        /// Chooses the cached year table by the report combo's text, not by the parameter. Report
        /// names not listed leave the list cleared and empty. Neither this method nor FillYear
        /// catches exceptions, so a cached field that is still null makes FillYear throw to the
        /// caller.
        /// </summary>
        private void FillComboboxBDSEYear(string f_strReportType)
        {
            m_ComboboxBDSEYear.Items.Clear();
            switch (m_TPComboBoxBangladeshReport.Text)
            {
                case "Consumer Price Index":
                    FillYear(m_ComboboxBDSEYear, m_dtCPIYear);
                    break;
                case "Manufacturing, Mining, Electricity":
                    FillYear(m_ComboboxBDSEYear, m_dtManu1Year);
                    break;
                case "Money Supply (M2)":
                    FillYear(m_ComboboxBDSEYear, m_dtMoneySupplyYear);
                    break;
                case "Mfg Index":
                    FillYear(m_ComboboxBDSEYear, m_dtManu2Year);
                    break;
            }  
            // The first year is selected when FillYear added any; an empty list stays empty.
            if (m_ComboboxBDSEYear.Items.Count > 0)
            {
                m_ComboboxBDSEYear.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Appends the nyear value of each row as text, in table order, without clearing the list
        /// or removing duplicates; the caller clears it first.
        /// </summary>
        private void FillYear(CTickerPlantComboBox f_cmbYear, DataTable f_dtYear)
        {
            for (int i = 0; i < f_dtYear.Rows.Count; i++)
            {
                f_cmbYear.Items.Add(f_dtYear.Rows[i]["nyear"].ToString());
            }
        }
    }
}
