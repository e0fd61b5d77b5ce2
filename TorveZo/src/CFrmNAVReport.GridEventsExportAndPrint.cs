/*
 * Turns a double-click on a NAV report grid row into two server requests and a modal detail
 * window, and handles the grid's column layout, export and print menu actions. The double-click
 * handler reads the fund, scheme and scheme code from the clicked row of m_objDataSet and sends a
 * scheme-detail request and then a portfolio request through RaiseBaseEvent. When both replies
 * have tables, it folds selected columns into two-column Detail/Info tables for the scheme, the
 * AMC and the risk and expense figures, then opens CFrmNAVReportDetails. The column reorder and
 * resize handlers keep m_objColumnInfo in step with the grid. The export and print handlers pass
 * m_dgvGridView to base-form helpers, with the form's Tag as title text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace TorveZo
{
    public partial class CFrmNAVReport : frmUIBaseAsync
    {
        /// <summary>
        /// Runs the whole lookup synchronously on the UI thread: it sends a request, reads the
        /// DataSet filled by reference, builds the tables, then blocks on ShowDialog. The shared
        /// m_stRequestStructure is rebuilt here and reused for both calls, so the second call's
        /// message code and filter overwrite the first. Any exception lands in the outer catch and
        /// ends the handler without a message.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the column header row, so double-clicking a header does nothing.
                if (e.RowIndex == -1)
                {
                    return;
                }
                // nSchemeType stays 0 and strFilterCriteria stays empty unless the grid data has
                // rows and the clicked row carries the expected columns.
                int nSchemeType = 0;
                int nSchemeCategory = 0;
                string strFilterCriteria = "";
                // Cleared up front so the caption passed to the detail form starts empty for this
                // click.
                m_strSchemeDetails = "";
                DataSet objDetailDataSet;
                DataSet objPortfolioDataSet;

                // Raised before the first request. It is lowered on the no-detail return and after
                // the dialog closes; the portfolio-failure return clears a different flag.
                m_bCheckRequestNAVReportDetail = true;
                // A fresh structure per click means no field from the previous request carries
                // over; user id and key are sent as null.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                objDetailDataSet = new System.Data.DataSet();
                objPortfolioDataSet = new System.Data.DataSet();
                m_stRequestStructure.l_btFilterCriteria = System.Text.ASCIIEncoding.ASCII.GetBytes(strFilterCriteria);
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                // The first request asks for NAV report details in the mutual fund segment. The
                // second request reuses the same segment and instrument type with a different
                // message code.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUAL_FUND_NAV_REPORT_DETAILS);
                m_stRequestStructure.l_nSegmentId = Convert.ToInt16(WebServiceConstant.SegmentId.MF_SEGMENT);
                m_stRequestStructure.l_nInstrumentType = Convert.ToInt16(WebServiceConstant.InstrumentType.INSTRUMENT_TYPE_EQ);

                // Must be set before the criteria string is built, because its value is written
                // into the 1042 pair; this handler sends 2.
                m_nOperationCode = 2;

                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        if (e.RowIndex != -1)
                        {
                            if (m_objDataSet.Tables[0].Columns.Count > 0)
                            {
                                m_DataViewNAVReport = m_objDataSet.Tables[0].DefaultView;
                                m_DataViewNAVReport.Table.DefaultView.Sort = m_DataViewNAVReport.Table.DefaultView.Sort;
                                // The four name fields are refreshed only when all four columns
                                // exist; otherwise the m_strDetail fields keep whatever they held
                                // before. The scheme type and category numbers are read in the
                                // same block.
                                if (m_objDataSet.Tables[0].Columns.Contains("MutualFund") && m_objDataSet.Tables[0].Columns.Contains("sPremiumName") && m_objDataSet.Tables[0].Columns.Contains("SubCategory") && m_objDataSet.Tables[0].Columns.Contains("sSchemeName"))
                                {
                                    m_strDetailMutualFundName = m_objDataSet.Tables[0].Rows[e.RowIndex]["MutualFund"].ToString();
                                    m_strDetailSchemeType = m_objDataSet.Tables[0].Rows[e.RowIndex]["sPremiumName"].ToString();
                                    m_strDetailSchemeCategoryName = m_objDataSet.Tables[0].Rows[e.RowIndex]["SubCategory"].ToString();
                                    m_strDetailSchemeName = m_objDataSet.Tables[0].Rows[e.RowIndex]["sSchemeName"].ToString();
                                    nSchemeType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[e.RowIndex]["nSchemeType"]);
                                    nSchemeCategory = Convert.ToInt32(m_objDataSet.Tables[0].Rows[e.RowIndex]["nSchemeCategory"]);
                                    // Comma-joined caption for the detail form, e.g. "F,T,C,S" for
                                    // fund F, type T, category C and scheme S.
                                    m_strSchemeDetails = m_strDetailMutualFundName + "," + m_strDetailSchemeType + "," + m_strDetailSchemeCategoryName + "," + m_strDetailSchemeName;
                                }
                            }
                            // Builds pipe-delimited tag=value pairs with a leading and a trailing
                            // pipe. With fund "F", scheme type 3, operation code 2, scheme "S" and
                            // page 1, the text is "|1034=F|1035=3|1042=2|1043=S|1133=1|". The
                            // names come from the m_strDetail fields, not from the row directly.
                            strFilterCriteria = Convert.ToString('|') + 1034 + "=" + m_strDetailMutualFundName + Convert.ToString('|') +
                                1035 + "=" + nSchemeType + Convert.ToString('|') + 1042 + "=" + m_nOperationCode + Convert.ToString('|') +
                                1043 + "=" + m_strDetailSchemeName + Convert.ToString('|') + 1133 + "=" + m_nPageNumber + Convert.ToString('|');

                            m_stRequestStructure.l_btFilterCriteria = System.Text.ASCIIEncoding.ASCII.GetBytes(strFilterCriteria);
                            // RaiseBaseEvent fills objDetailDataSet through the ref argument. The
                            // code below checks only its table count, so an empty reply is how a
                            // failed request shows up here.
                            this.RaiseBaseEvent(this, m_stRequestStructure, ref objDetailDataSet);

                            // No tables means no details: the flag is lowered and the portfolio
                            // request is never sent.
                            if (objDetailDataSet.Tables.Count == 0)
                            {
                                m_bCheckRequestNAVReportDetail = false;
                                return;
                            }
                        }
                    }
                }

                string SchemeQueyr = "";

                // The second request reuses the same structure. The filter set here from
                // strFilterCriteria is replaced a few lines later by the scheme-code query.
                m_bCheckRequestNAVReportDetail = true;
                m_stRequestStructure.l_btFilterCriteria = System.Text.ASCIIEncoding.ASCII.GetBytes(strFilterCriteria);
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                // Same segment and instrument type as before; only the message code changes to the
                // portfolio request.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_PORTFOLIO);
                m_stRequestStructure.l_nSegmentId = Convert.ToInt16(WebServiceConstant.SegmentId.MF_SEGMENT);
                m_stRequestStructure.l_nInstrumentType = Convert.ToInt16(WebServiceConstant.InstrumentType.INSTRUMENT_TYPE_EQ);

                // The portfolio request is keyed only by the row's TPSchemeCode, e.g. code 123
                // gives "|1146=123|". It reads m_objDataSet.Tables[0] directly, so it needs the
                // grid data to have a table and the clicked row.
                SchemeQueyr = Convert.ToString('|') + 1146 + "=" + Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["TPSchemeCode"]) + Convert.ToString('|');

                m_stRequestStructure.l_btFilterCriteria = System.Text.ASCIIEncoding.ASCII.GetBytes(SchemeQueyr);
                // Fills objPortfolioDataSet by reference. Later code reads its tables by position:
                // table 2 for the fund manager, 4 for the AMC, 5 for average AUM, 6 for the risk
                // and expense figures and 7 for scheme AUM. The order of tables in the reply
                // therefore matters.
                this.RaiseBaseEvent(this, m_stRequestStructure, ref objPortfolioDataSet);

                // Without a portfolio reply the dialog is not shown; this path lowers the
                // portfolio flag, not the detail flag.
                if (objPortfolioDataSet.Tables.Count == 0)
                {
                    m_bCheckRequestNAVReportPortfolioDetails = false;
                    return;
                }
                // Both replies must have tables before any display table is built.
                if (objDetailDataSet.Tables.Count != 0 && objPortfolioDataSet.Tables.Count != 0)
                {
                    // sLaunchDate is a derived display column that is added only once. If the
                    // reply already has it, its existing values are used unchanged.
                    if (objDetailDataSet.Tables[0].Columns.Contains("sLaunchDate") == false)
                    {
                        objDetailDataSet.Tables[0].Columns.Add(new DataColumn("sLaunchDate"));
                        // Each row is converted inside its own try, so a LaunchDate that fails to
                        // parse leaves that row's sLaunchDate as DBNull and the loop moves on to
                        // the next row.
                        for (int nLoopIndex = 0; nLoopIndex < objDetailDataSet.Tables[0].Rows.Count; nLoopIndex++)
                        {
                            try
                            {
                                if (objDetailDataSet.Tables[0].Columns.Count > 0)
                                {
                                    if (objDetailDataSet.Tables[0].Columns.Contains("sLaunchDate") == true)
                                    {
                                        if (objDetailDataSet.Tables[0].Columns.Contains("LaunchDate") == true)
                                        {
                                            // Appending " GMT" makes Parse read the text as UTC
                                            // and return it in local time, which is then formatted
                                            // as dd-MMM-yyyy. For example, "2005-03-15 00:00"
                                            // becomes "15-Mar-2005" on a machine at or ahead of
                                            // UTC.
                                            objDetailDataSet.Tables[0].Rows[nLoopIndex]["sLaunchDate"] = DateTime.Parse(objDetailDataSet.Tables[0].Rows[nLoopIndex]["LaunchDate"].ToString().Trim() + " GMT").ToString("dd-MMM-yyyy");
                                            if (objDetailDataSet.Tables[0].Rows[nLoopIndex]["sLaunchDate"].ToString().Trim() != "")
                                            {
                                                // The formatted string is parsed back and compared
                                                // with 01-Jan-1980. Compare returns 0 only on an
                                                // exact match, and that date is shown as blank, e.g.
                                                // "01-Jan-1980" becomes "" while "02-Jan-1980"
                                                // stays.
                                                DateTime objDateTime = DateTime.Parse(objDetailDataSet.Tables[0].Rows[nLoopIndex]["sLaunchDate"].ToString().Trim());
                                                DateTime objDateTime1 = DateTime.Parse("01-Jan-1980");
                                                int n = DateTime.Compare(objDateTime1, objDateTime);

                                                if (n == 0)
                                                {
                                                    objDetailDataSet.Tables[0].Rows[nLoopIndex]["sLaunchDate"] = "";
                                                }
                                            }
                                            else
                                            {
                                                objDetailDataSet.Tables[0].Rows[nLoopIndex]["sLaunchDate"] = "";
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {

                            }
                        }
                    }
                    if (objDetailDataSet.Tables.Count > 0 && objPortfolioDataSet.Tables.Count > 0)
                    {
                        if (objDetailDataSet.Tables[0].Columns.Count > 0)
                        {
                            // The display tables and the dialog are produced only when the detail
                            // reply has a SchemeName column; otherwise the handler just lowers the
                            // flag.
                            if (objDetailDataSet.Tables[0].Columns.Contains("SchemeName") == true)
                            {
                                //Creating dataset for scheme details
                                m_DataViewNAVReportDetails = objDetailDataSet.Tables[0].DefaultView;
                                // Narrows the detail view to rows whose SchemeName equals the name
                                // taken from the grid. Single quotes are doubled so that a name
                                // such as O'Neil Fund forms the valid filter
                                // "[SchemeName]='O''Neil Fund'".
                                m_DataViewNAVReportDetails.RowFilter = "[SchemeName]='" + m_strDetailSchemeName.Replace("'", "''") + "'";

                                // Each display table has two text columns, Detail for the label
                                // and Info for the value, and is wrapped in its own DataSet for
                                // the detail form.
                                DataTable objDataTableScheme = new DataTable();
                                DataSet objDataTableSchemeAsPerColum = new DataSet();
                                if (objPortfolioDataSet.Tables.Count > 0)
                                {
                                    objDataTableScheme.Columns.Add("Detail");
                                    objDataTableScheme.Columns.Add("Info");

                                    // Only the first matching detail row is used. If the filter
                                    // matched no row, the scheme table gets only the Fund Manager
                                    // Name row.
                                    if (m_DataViewNAVReportDetails.Count > 0)
                                    {
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("MutualFund") == true)
                                        {
                                            // Most label rows are added with an empty value when
                                            // the source column is missing, so the labels keep a
                                            // fixed order in the detail form.
                                            objDataTableScheme.Rows.Add("Mutual Fund", m_DataViewNAVReportDetails[0]["MutualFund"]);
                                        }
                                        else
                                        {
                                            objDataTableScheme.Rows.Add("Mutual Fund", "");
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("SchemeName") == true)
                                        {
                                            objDataTableScheme.Rows.Add("Scheme Name", m_DataViewNAVReportDetails[0]["SchemeName"]);
                                        }
                                        else
                                        {
                                            objDataTableScheme.Rows.Add("Scheme Name", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("Objective") == true)
                                        {
                                            objDataTableScheme.Rows.Add("Objective of Scheme", m_DataViewNAVReportDetails[0]["Objective"]);
                                        }
                                        else
                                        {
                                            objDataTableScheme.Rows.Add("Objective of Scheme", "");
                                        }
                                        // The AUM row is added only when the portfolio reply
                                        // passes this table-count check. Its value is the first
                                        // row of table 7.
                                        if (objPortfolioDataSet.Tables.Count > 6)
                                        {
                                            if (objPortfolioDataSet.Tables[7].Columns.Contains("nAUM") == true && objPortfolioDataSet.Tables[7].Rows.Count > 0)
                                            {
                                                if (objPortfolioDataSet.Tables[7].Rows[0]["nAUM"].ToString() != "" && Convert.ToDouble(objPortfolioDataSet.Tables[7].Rows[0]["nAUM"]) != 0)
                                                {
                                                    objDataTableScheme.Rows.Add("AUM(in Crs)", objPortfolioDataSet.Tables[7].Rows[0]["nAUM"].ToString());
                                                }
                                                else
                                                {
                                                    objDataTableScheme.Rows.Add("AUM(in Crs)", "");
                                                }
                                            }
                                            else
                                            {
                                                objDataTableScheme.Rows.Add("AUM(in Crs)", "");
                                            }
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nAMFCode") == true)
                                        {
                                            // Follows the same rule as AUM but converts with
                                            // ToInt32, so an AMFI code of 0 or an empty code shows
                                            // blank.
                                            if (m_DataViewNAVReportDetails[0]["nAMFCode"].ToString() != "" && Convert.ToInt32(m_DataViewNAVReportDetails[0]["nAMFCode"].ToString()) != 0)
                                            {
                                                objDataTableScheme.Rows.Add("AMFI Code", m_DataViewNAVReportDetails[0]["nAMFCode"]);
                                            }
                                            else
                                            {
                                                objDataTableScheme.Rows.Add("AMFI Code", "");
                                            }
                                        }
                                        else
                                        {
                                            objDataTableScheme.Rows.Add("AMFI Code", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("SchemeType") == true)
                                        {
                                            objDataTableScheme.Rows.Add("Scheme Type", m_DataViewNAVReportDetails[0]["SchemeType"]);
                                        }
                                        else
                                        {
                                            // Unlike most rows, Scheme Type and Scheme Category
                                            // fall back to the names read from the grid row rather
                                            // than to an empty string.
                                            objDataTableScheme.Rows.Add("Scheme Type", m_strDetailSchemeType);
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("SchemeCategory") == true)
                                        {
                                            objDataTableScheme.Rows.Add("Scheme Category", m_DataViewNAVReportDetails[0]["SchemeCategory"]);
                                        }
                                        else
                                        {
                                            objDataTableScheme.Rows.Add("Scheme Category", m_strDetailSchemeCategoryName);
                                        }

                                        // Uses the sLaunchDate column derived above, so the
                                        // 01-Jan-1980 and unparsable cases show blank here.
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("sLaunchDate") == true)
                                        {
                                            objDataTableScheme.Rows.Add("Launch Date", m_DataViewNAVReportDetails[0]["sLaunchDate"]);
                                        }
                                        else
                                        {
                                            objDataTableScheme.Rows.Add("Launch Date", "");
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("Load") == true)
                                        {
                                            objDataTableScheme.Rows.Add("Exit Load", m_DataViewNAVReportDetails[0]["Load"]);
                                        }
                                        else
                                        {
                                            objDataTableScheme.Rows.Add("Exit Load", "");
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("MinimumSubscriptionAmount") == true)
                                        {
                                            objDataTableScheme.Rows.Add("Minimum Subscription Amount", m_DataViewNAVReportDetails[0]["MinimumSubscriptionAmount"]);
                                        }
                                        else
                                        {
                                            objDataTableScheme.Rows.Add("Minimum Subscription Amount", "");
                                        }
                                    }
                                    // The fund manager name is the first row of portfolio table 2.
                                    // This row is added even when no detail row matched.
                                    if (objPortfolioDataSet.Tables.Count > 2)
                                    {
                                        if (objPortfolioDataSet.Tables[2].Columns.Contains("Name") == true && objPortfolioDataSet.Tables[2].Rows.Count > 0)
                                        {
                                            objDataTableScheme.Rows.Add("Fund Manager Name", objPortfolioDataSet.Tables[2].Rows[0]["Name"].ToString());
                                        }
                                        else
                                        {
                                            objDataTableScheme.Rows.Add("Fund Manager Name", "");
                                        }
                                    }
                                    else
                                    {
                                        objDataTableScheme.Rows.Add("Fund Manager Name", "");
                                    }
                                    objDataTableSchemeAsPerColum.Tables.Add(objDataTableScheme);
                                }

                                //Creating dataset for AMC details

                                DataTable objDataTableAMC = new DataTable();
                                DataSet objDataTableAMCAsPerColum = new DataSet();

                                // AMC details come from the first row of portfolio table 4. With
                                // four or fewer tables, the AMC DataSet is passed to the form
                                // empty.
                                if (objPortfolioDataSet.Tables.Count > 4)
                                {
                                    objDataTableAMC.Columns.Add("Detail");
                                    objDataTableAMC.Columns.Add("Info");
                                    // m_DataViewNAVReportDetails is reused. From here it points at
                                    // portfolio table 4, and later at table 6, no longer at the
                                    // scheme details.
                                    m_DataViewNAVReportDetails = objPortfolioDataSet.Tables[4].DefaultView;
                                    if (m_DataViewNAVReportDetails.Count > 0)
                                    {
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("MutualFund") == true)
                                        {
                                            objDataTableAMC.Rows.Add("Mutual Fund", m_DataViewNAVReportDetails[0]["MutualFund"]);
                                        }
                                        else
                                        {
                                            objDataTableAMC.Rows.Add("Mutual Fund", "");
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("IncorporationDate") == true)
                                        {
                                            objDataTableAMC.Rows.Add("Incorporation Date", m_DataViewNAVReportDetails[0]["IncorporationDate"]);
                                        }
                                        else
                                        {
                                            objDataTableAMC.Rows.Add("Incorporation Date", "");
                                        }

                                        // Average AUM is the only AMC value read from another
                                        // table, the first row of table 5.
                                        if (objPortfolioDataSet.Tables[5].Columns.Contains("nAvgExcludingFundOfFunds") == true && objPortfolioDataSet.Tables[5].Rows.Count > 0)
                                        {
                                            objDataTableAMC.Rows.Add("Avg.AUM(in Lakhs)", objPortfolioDataSet.Tables[5].Rows[0]["nAvgExcludingFundOfFunds"].ToString());
                                        }
                                        else
                                        {
                                            objDataTableAMC.Rows.Add("Avg.AUM(in Lakhs)", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("Address") == true)
                                        {
                                            objDataTableAMC.Rows.Add("Address", m_DataViewNAVReportDetails[0]["Address"]);
                                        }
                                        else
                                        {
                                            objDataTableAMC.Rows.Add("Address", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("Telephone") == true)
                                        {
                                            // Spaces are trimmed first, then leading and trailing
                                            // slashes, e.g. " /022 123/ " becomes "/022 123/" and
                                            // then "022 123".
                                            string strTelephone = m_DataViewNAVReportDetails[0]["Telephone"].ToString().Trim();
                                            strTelephone = strTelephone.Trim(new char[] { '/' });
                                            objDataTableAMC.Rows.Add("Telephone", strTelephone);
                                        }
                                        else
                                        {
                                            objDataTableAMC.Rows.Add("Telephone", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("EmailId") == true)
                                        {
                                            objDataTableAMC.Rows.Add("Email", m_DataViewNAVReportDetails[0]["EmailId"]);
                                        }
                                        else
                                        {
                                            objDataTableAMC.Rows.Add("Email", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("sSponsor") == true)
                                        {
                                            string strSponsor = m_DataViewNAVReportDetails[0]["sSponsor"].ToString();
                                            // Leading and trailing commas are dropped and the
                                            // inner commas become line breaks, e.g. ",A,B,"
                                            // becomes "A\nB", so each sponsor shows on its own
                                            // line.
                                            strSponsor = strSponsor.Trim(new char[] { ',' }).Replace(',', '\n');
                                            objDataTableAMC.Rows.Add("Sponsor", strSponsor);
                                        }
                                        else
                                        {
                                            objDataTableAMC.Rows.Add("Sponsor", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("sTrustee") == true)
                                        {
                                            objDataTableAMC.Rows.Add("Trustee", m_DataViewNAVReportDetails[0]["sTrustee"]);
                                        }
                                        else
                                        {
                                            objDataTableAMC.Rows.Add("Trustee", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("sSourceSiteName") == true)
                                        {
                                            objDataTableAMC.Rows.Add("Website", m_DataViewNAVReportDetails[0]["sSourceSiteName"]);
                                        }
                                        else
                                        {
                                            objDataTableAMC.Rows.Add("Website", "");
                                        }
                                    }

                                    objDataTableAMCAsPerColum.Tables.Add(objDataTableAMC);
                                }


                                //Creating dataset for Load details
                                string strDurationValue = "";
                                DataTable objDataTableLoad = new DataTable();
                                // The risk and expense table reads portfolio table 6 but is added
                                // to the AMC DataSet. That DataSet then holds the AMC table at
                                // index 0 and this table at index 1, and the detail form receives
                                // both through it.
                                if (objPortfolioDataSet.Tables.Count > 5)
                                {
                                    objDataTableLoad.Columns.Add("Detail");
                                    objDataTableLoad.Columns.Add("Info");
                                    m_DataViewNAVReportDetails = objPortfolioDataSet.Tables[6].DefaultView;
                                    if (m_DataViewNAVReportDetails.Count > 0)
                                    {
                                        // Each figure is blank when its column is missing or its
                                        // text equals "0". The test compares text, so it matches
                                        // only the string "0". Percent-style figures get " %"
                                        // appended, e.g. 7.25 shows as "7.25 %".
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nYieldToMaturity") == true && m_DataViewNAVReportDetails[0]["nYieldToMaturity"].ToString() != "0")
                                        {
                                            objDataTableLoad.Rows.Add("Yield To Maturity", m_DataViewNAVReportDetails[0]["nYieldToMaturity"].ToString() + " %");
                                        }
                                        else
                                        {
                                            objDataTableLoad.Rows.Add("Yield To Maturity", "");
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nAverageMaturity") == true && m_DataViewNAVReportDetails[0]["nAverageMaturity"].ToString() != "0")
                                        {
                                            // Duration-style figures join the number with its unit
                                            // text column, e.g. 3.2 with unit U gives "3.2 U".
                                            // strDurationValue is reused for each of these
                                            // figures.
                                            strDurationValue = m_DataViewNAVReportDetails[0]["nAverageMaturity"] + " " + m_DataViewNAVReportDetails[0]["sAverageMaturatyPeriod"];
                                            objDataTableLoad.Rows.Add("Average Maturity", strDurationValue);
                                        }
                                        else
                                        {
                                            objDataTableLoad.Rows.Add("Average Maturity", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nModifiedDuration") == true && m_DataViewNAVReportDetails[0]["nModifiedDuration"].ToString() != "0")
                                        {
                                            strDurationValue = m_DataViewNAVReportDetails[0]["nModifiedDuration"] + " " + m_DataViewNAVReportDetails[0]["sModifiedDurationPeriod"];
                                            objDataTableLoad.Rows.Add("Modified Duration", strDurationValue);
                                        }
                                        else
                                        {
                                            objDataTableLoad.Rows.Add("Modified Duration", "");
                                        }
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nStandardDeviation") == true && m_DataViewNAVReportDetails[0]["nStandardDeviation"].ToString() != "0")
                                        {
                                            objDataTableLoad.Rows.Add("Standard Deviation", m_DataViewNAVReportDetails[0]["nStandardDeviation"].ToString() + " %");
                                        }
                                        else
                                        {
                                            objDataTableLoad.Rows.Add("Standard Deviation", "");
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nSharpeRatio") == true && m_DataViewNAVReportDetails[0]["nSharpeRatio"].ToString() != "0")
                                        {
                                            objDataTableLoad.Rows.Add("Sharpe Ratio", m_DataViewNAVReportDetails[0]["nSharpeRatio"].ToString() + " %");
                                        }
                                        else
                                        {
                                            objDataTableLoad.Rows.Add("Sharpe Ratio", "");
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nBeta") == true && m_DataViewNAVReportDetails[0]["nBeta"].ToString() != "0")
                                        {
                                            objDataTableLoad.Rows.Add("Beta", m_DataViewNAVReportDetails[0]["nBeta"].ToString() + " %");
                                        }
                                        else
                                        {
                                            objDataTableLoad.Rows.Add("Beta", "");
                                        }

                                        // Turnover joins its value with sPortfolioTurnoverPeriod
                                        // and is blank when the value is empty or "0".
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nPortfolioTurnover") == true && m_DataViewNAVReportDetails[0]["nPortfolioTurnover"].ToString() != "0")
                                        {
                                            strDurationValue = m_DataViewNAVReportDetails[0]["nPortfolioTurnover"] + " " + m_DataViewNAVReportDetails[0]["sPortfolioTurnoverPeriod"];
                                            if (m_DataViewNAVReportDetails[0]["nPortfolioTurnover"].ToString() != "" && m_DataViewNAVReportDetails[0]["nPortfolioTurnover"].ToString() != "0")
                                            {
                                                objDataTableLoad.Rows.Add("Portfolio Turnover", strDurationValue);
                                            }
                                            else
                                            {
                                                objDataTableLoad.Rows.Add("Portfolio Turnover", "");
                                            }
                                        }
                                        else
                                        {
                                            objDataTableLoad.Rows.Add("Portfolio Turnover", "");
                                        }

                                        // Both expense figures follow the percent rule: " %" is
                                        // appended, and the value is blank when missing or "0".
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nExpenseRegular") == true && m_DataViewNAVReportDetails[0]["nExpenseRegular"].ToString() != "0")
                                        {
                                            objDataTableLoad.Rows.Add("Expense Regular", m_DataViewNAVReportDetails[0]["nExpenseRegular"].ToString() + " %");
                                        }
                                        else
                                        {
                                            objDataTableLoad.Rows.Add("Expense Regular", "");
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nExpenseDirect") == true && m_DataViewNAVReportDetails[0]["nExpenseDirect"].ToString() != "0")
                                        {
                                            objDataTableLoad.Rows.Add("Expense Direct", m_DataViewNAVReportDetails[0]["nExpenseDirect"].ToString() + " %");
                                        }
                                        else
                                        {
                                            objDataTableLoad.Rows.Add("Expense Direct", "");
                                        }
                                    }
                                    objDataTableAMCAsPerColum.Tables.Add(objDataTableLoad);
                                }

                                // The detail form receives the scheme DataSet, the raw portfolio
                                // reply, the AMC and risk DataSet and the comma-joined caption.
                                // Its title bar shows the scheme name.
                                CFrmNAVReportDetails objNAVDetailForm = new CFrmNAVReportDetails(objDataTableSchemeAsPerColum, objPortfolioDataSet, objDataTableAMCAsPerColum, m_strSchemeDetails);
                                objNAVDetailForm.Text = m_strDetailSchemeName;
                                objNAVDetailForm.StartPosition = FormStartPosition.CenterScreen;
                                // TopMost with ShowDialog keeps the detail window above other
                                // windows and blocks this form until the dialog closes.
                                objNAVDetailForm.TopMost = true;
                                objNAVDetailForm.ShowDialog();
                                m_bCheckRequestNAVReportDetail = false;
                            }
                        }
                    }
                }
                // Covers the paths where no dialog was shown, such as a detail reply without a
                // SchemeName column.
                m_bCheckRequestNAVReportDetail = false;
            }
            catch (System.Exception ex)
            {
            }
        }



        /// <summary>
        /// Any column drag rebuilds the whole column profile from the grid's current state via
        /// FillColumnProfile and replaces m_objColumnInfo. Failures are logged under the form name
        /// and are not shown to the user.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();

                base.FillColumnProfile(m_dgvGridView, ref objUIColumnInfo);
                m_objColumnInfo = objUIColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)enError.ERROR_E);
            }
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Updates only the width entry at the column's display position. It relies on
            // m_objColumnInfo's attributes being indexed in display order, as rebuilt when columns
            // are reordered.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse over the grid brings this form in front of its sibling windows.
            this.BringToFront();
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {

            String strText = "MutualFund >> NAV Report  >>" + m_LabelMutualFundName.Text + " " + m_strMutualFundName;

            // Exports the grid as displayed through the base form's CSV-to-Excel helper. The
            // heading is the form's Tag, then " >> ", then the last-update text, e.g. Tag "NAV
            // Report" and update U give "NAV Report >> U".
            base.OpenExcelForCsvvString(m_dgvGridView, this, "Mutual Fund", base.Tag.ToString() + " >> " + m_strLastUpdate, "");

        }


        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Forces an immediate repaint before the preview is set up.
            this.Refresh();
            string strSheetTitle = this.Tag.ToString();
            // The form's Tag serves as both the report title and the sheet title.
            // SetPrinterParameters is called before each preview or print so that it uses this
            // grid.
            base.SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strSheetTitle);
            base.PrintPreview();
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            // Same setup as the preview, but without the repaint, and the grid goes straight to
            // Print.
            string strSheetTitle = this.Tag.ToString();
            base.SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strSheetTitle);
            base.Print();
        }
    }
}
