/*
 * Handles double-clicks and right-clicks on the mutual fund screener grid, and restores saved
 * checks in two checked combo boxes. A double-click copies the clicked row's fund and scheme
 * values into form fields. It then sends a screener request filtered by FillFilterCriteria and a
 * detail request keyed by the row's TPSchemeCode, both through RaiseBaseEvent with the shared
 * m_stRequestStructure. The responses are reshaped into two-column Detail/Info tables and shown in
 * a modal CFrmNAVReportDetails. m_bCheckRequestNAVReportDetail is raised before the requests and
 * cleared on every exit after that. A right-click runs the context menu handler and selects the
 * cell under the pointer.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Security.AccessControl;
using System.Security;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace TorveZo
{
    #region CFrmMutualFundScreener Class

    public partial class CFrmMutualFundScreener : frmUIBaseAsync
    {
        #region m_dgvGridView_CellDoubleClick()

        /// <summary>
        /// Runs the whole double-click flow in one pass: the screener request, then the detail
        /// request, then table building, then a modal dialog. Any exception not handled inside
        /// reaches the outer catch, which clears the pending flag and logs the message.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column-header clicks report row -1. Leaving here, before the flag is set, sends
                // no request at all.
                if (e.RowIndex == -1)
                {
                    return;
                }

                // Row-header clicks report column -1 and are ignored in the same way, again before
                // any request state changes.
                if (e.ColumnIndex == -1)
                {
                    return;
                }

                string strWhereClause = "";
                // Clearing the scheme details here means a row without the two name columns passes
                // an empty string to the dialog rather than the previous row's text.
                m_strSchemeDetails = "";
                // Set before any request goes out. Every later return and the catch block reset it
                // to false.
                m_bCheckRequestNAVReportDetail = true;
 
                // A fresh structure is made for each double-click. The same instance is then
                // refilled for the detail request, so the fields set below are overwritten in
                // place.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                DataSet     InfoFeedSetNAVReport    = new DataSet();
                // Both result sets start empty, so the Tables.Count checks below still have
                // something to test when a request is not sent.
                DataSet     InfoFeedSetNAVReportDetail  = new DataSet();

                // The empty clause gives an empty byte array here. It is replaced once
                // FillFilterCriteria has filled strWhereClause.
                m_stRequestStructure.l_btFilterCriteria   = System.Text.Encoding.ASCII.GetBytes(strWhereClause);
                m_stRequestStructure.l_btUserId           = null;
                m_stRequestStructure.l_btUserKey          = null;
                // The first request uses the screener message code. The detail request later
                // changes only the message code and the filter bytes.
                m_stRequestStructure.l_nMsgCode           = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUAL_FUND_MF_SCREENER);
                // The segment and instrument values are the same in both requests.
                m_stRequestStructure.l_nSegmentId         = 28;
                m_stRequestStructure.l_nInstrumentType    = 1;

                // The first request is sent only when the main table exists and has rows.
                // Otherwise the handler moves straight on to the detail section.
                if (m_objDataTableMain != null)
                {
                    if (m_objDataTableMain.Rows.Count != 0)
                    {
                        if (e.RowIndex != -1)
                        {
                            if (m_objDataTableMain.Columns.Count > 0)
                            {
                                // The main table's default view is kept in a field so other parts
                                // of the form can use it.
                                m_DataViewNAVReport =  m_objDataTableMain.DefaultView;

                                // The scheme fields are refreshed only when both name columns
                                // exist. Otherwise they keep the values from the previous
                                // double-click.
                                if (m_objDataTableMain.Columns.Contains("sMutualFundName") &&
                                    m_objDataTableMain.Columns.Contains("sSchemeName"))
                                {
                                    // The grid row index is used directly as the row index into
                                    // m_objDataTableMain, so the grid must list the table's rows
                                    // in the same order. Convert.ToString turns a DBNull cell into
                                    // an empty string.
                                    m_strMutualFundName = Convert.ToString(m_objDataTableMain.Rows[e.RowIndex]["sMutualFundName"]);

                                    m_strSchemeName = Convert.ToString(m_objDataTableMain.Rows[e.RowIndex]["sSchemeName"]);
                                    m_strSchemeTypeForDetail = Convert.ToString(m_objDataTableMain.Rows[e.RowIndex]["sPremiumName"]);
                                    m_strSchemeCategoryCodeForDetail = Convert.ToString(m_objDataTableMain.Rows[e.RowIndex]["SubCategory"]);
                                    
                                    // The values are comma-joined in the order fund, type,
                                    // category, scheme, for example "Fund A,Growth,Equity,Plan X".
                                    // A comma inside any value adds an extra field.
                                    m_strSchemeDetails = m_strMutualFundName + "," + m_strSchemeTypeForDetail + "," + m_strSchemeCategoryCodeForDetail + "," + m_strSchemeName;

                                    // The numeric type and category codes are stored alongside the
                                    // text forms read just above.
                                    m_nSchemeTypeForDetail              = Convert.ToInt32(m_objDataTableMain.Rows[e.RowIndex]["nSchemeType"]);
                                    m_nSchemeCategoryCodeForDetail      = Convert.ToInt32(m_objDataTableMain.Rows[e.RowIndex]["nSchemeCategory"]);
                                }
                            }

                            // FillFilterCriteria writes the filter text into strWhereClause
                            // through the ref parameter. It runs even when the name columns were
                            // absent.
                            FillFilterCriteria(ref strWhereClause);
                            
                            // Encoding.ASCII replaces each non-ASCII character with '?', so the
                            // filter text reaches the request unchanged only if it is ASCII.
                            m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strWhereClause);
                            // The response is read back from the ref data set, and the code below
                            // inspects it right after the call.
                            RaiseBaseEvent(this, m_stRequestStructure, ref InfoFeedSetNAVReport);

                            // No tables means no screener data for this row. The detail request is
                            // then not sent, and the flag is cleared before leaving.
                            if(InfoFeedSetNAVReport.Tables.Count == 0)
                            {
                                m_bCheckRequestNAVReportDetail = false;

                                return;
                            }
                        }
                    }
                }

                // Performance

                string strWhereClausePerformance    = "";
                // Raised again for the detail request. It is already true on every path that
                // reaches this point.
                m_bCheckRequestNAVReportDetail      = true;
 
                
                m_stRequestStructure.l_btFilterCriteria   = System.Text.Encoding.ASCII.GetBytes(strWhereClause);
                m_stRequestStructure.l_btUserId           = null;
                m_stRequestStructure.l_btUserKey          = null;
                // Only the message code differs from the first request. The user id and key again
                // go out as null.
                m_stRequestStructure.l_nMsgCode           = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUAL_FUND_NAV_REPORT_DETAILS);
                m_stRequestStructure.l_nSegmentId         = 28;
                m_stRequestStructure.l_nInstrumentType    = 1;

                // The filter text has the form |1146=<code>|, built from the clicked row's
                // TPSchemeCode; for example, code 4711 gives "|1146=4711|". It indexes
                // m_objDataTableMain with the grid row index again.
                strWhereClausePerformance           = '|' + 1146.ToString() + "=" + Convert.ToString (m_objDataTableMain.Rows[e.RowIndex]["TPSchemeCode"]) + '|';

                
                // This replaces the filter bytes set above, so only the scheme-code filter goes
                // out with the detail request.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strWhereClausePerformance);
                
                // The detail response is a multi-table set. Later code reads tables 4, 5, 6 and 7
                // by position and passes the whole set to the dialog.
                RaiseBaseEvent(this, m_stRequestStructure, ref InfoFeedSetNAVReportDetail);
                
                // An empty detail response ends the handler before any dialog is built. The
                // detail-request flag is cleared on this path.
                if(InfoFeedSetNAVReportDetail.Tables.Count == 0)
                {
                    m_bCheckRequestNAVReportDetail = false;

                    return;
                }

                // Both responses must carry at least one table before any dialog data is built.
                if (InfoFeedSetNAVReport.Tables.Count != 0 && InfoFeedSetNAVReportDetail.Tables.Count != 0)
                {
                    // sLaunchDate is a display copy of LaunchDate. It is built only when the
                    // response lacks it, and an existing sLaunchDate column is used as sent.
                    if (!InfoFeedSetNAVReport.Tables[0].Columns.Contains("sLaunchDate"))
                    {
                        // Existing rows get DBNull in the new column until the loop fills them. A
                        // row whose LaunchDate is missing or cannot be parsed keeps that DBNull.
                        InfoFeedSetNAVReport.Tables[0].Columns.Add(new DataColumn("sLaunchDate"));

                        // Every row of the screener response is converted, not only the clicked
                        // scheme's, because the scheme-name filter is applied later.
                        for (int j = 0; j < InfoFeedSetNAVReport.Tables[0].Rows.Count; j++)
                        {
                            // The per-row try stops one bad date from ending the loop. The
                            // exception is dropped and the next row is processed.
                            try
                            {
                                if (InfoFeedSetNAVReport.Tables[0].Columns.Count > 0)
                                {
                                    if (InfoFeedSetNAVReport.Tables[0].Columns.Contains("sLaunchDate"))
                                    {
                                        if (InfoFeedSetNAVReport.Tables[0].Columns.Contains("LaunchDate"))
                                        {
                                            // Reformats the date as day, abbreviated month, year;
                                            // for example, a LaunchDate of 2005-03-15 becomes
                                            // "15-Mar-2005".
                                            InfoFeedSetNAVReport.Tables[0].Rows[j]["sLaunchDate"] = DateTime.Parse(InfoFeedSetNAVReport.Tables[0].Rows[j]["LaunchDate"].ToString()).ToString("dd-MMM-yyyy");

                                            // The check reads row j, so on each pass it tests that
                                            // row's formatted date.
                                            if (InfoFeedSetNAVReport.Tables[0].Rows[j]["sLaunchDate"].ToString().Trim() != "")
                                            {
                                                DateTime dt1 = DateTime.Parse(InfoFeedSetNAVReport.Tables[0].Rows[j]["sLaunchDate"].ToString().Trim());
                                                // A launch date equal to 1 Jan 1980 is blanked
                                                // instead of shown. The reformatted text carries no
                                                // time, so it parses back to midnight and the
                                                // comparison is exact for that day.
                                                DateTime dt2 = DateTime.Parse("01-Jan-1980");
                                                if (DateTime.Compare(dt2, dt1) == 0)
                                                {
                                                    InfoFeedSetNAVReport.Tables[0].Rows[j]["sLaunchDate"] = "";
                                                }
                                            }
                                            else
                                            {
                                                InfoFeedSetNAVReport.Tables[0].Rows[j]["sLaunchDate"] = "";
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                                    
                    DataTable   dtInformation   = new DataTable();
                    DataSet     dsInformation   = new DataSet();
                    
                    if(InfoFeedSetNAVReport.Tables.Count > 0 && InfoFeedSetNAVReportDetail.Tables.Count > 0)
                    {
                        if (InfoFeedSetNAVReport.Tables[0].Columns.Count > 0)
                        {
                            // Without a SchemeName column there is nothing to filter on. The
                            // handler then skips the dialog and falls through to the final flag
                            // reset.
                            if (InfoFeedSetNAVReport.Tables[0].Columns.Contains("SchemeName"))
                            {
                                // m_DataViewNAVReportDetails is reused for three views in turn:
                                // this filtered screener view, then detail table 4, then detail
                                // table 6. Each section reads only row 0 of the current view.
                                m_DataViewNAVReportDetails = InfoFeedSetNAVReport.Tables[0].DefaultView;
                                // Single quotes are doubled for the RowFilter expression; for
                                // example, a scheme named Kid's Plan gives [SchemeName]='Kid''s
                                // Plan'.
                                m_DataViewNAVReportDetails.RowFilter = "[SchemeName]='" + m_strSchemeName.Replace("'", "''") + "'";

                                // Fresh objects replace the earlier ones, so each double-click
                                // builds its tables from scratch.
                                dtInformation   = new DataTable();
                                dsInformation   = new DataSet();

                                if (InfoFeedSetNAVReportDetail.Tables.Count > 0)
                                {
                                    // Each output table is a two-column label/value list. The
                                    // order in which rows are added is the order the dialog
                                    // receives.
                                    dtInformation.Columns.Add("Detail");
                                    dtInformation.Columns.Add("Info");

                                    // When no row matches the scheme name, the table keeps its
                                    // columns but gets no rows, and it is still added to
                                    // dsInformation.
                                    if (m_DataViewNAVReportDetails.Count > 0)
                                    {
                                        // DataView.Table is the screener table behind the view, so
                                        // these checks test that table's columns, not the filtered
                                        // rows.
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("MutualFund"))
                                        {
                                            // A missing column gives a labelled row with an empty
                                            // value rather than no row. The label list stays
                                            // fixed, apart from AUM.
                                            dtInformation.Rows.Add(new object[] { "Mutual Fund", m_DataViewNAVReportDetails[0]["MutualFund"]});
                                        }
                                        else
                                        {
                                            dtInformation.Rows.Add(new object[] { "Mutual Fund", "" });
                                        }
                            
                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("SchemeName"))
                                        {
                                            dtInformation.Rows.Add(new object[] { "Scheme Name", m_DataViewNAVReportDetails[0]["SchemeName"]});
                                        }
                                        else
                                        {
                                            dtInformation.Rows.Add(new object[] { "Scheme Name", "" });
                                        }

                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("Objective"))
                                        {
                                            dtInformation.Rows.Add(new object[] { "Objective of Scheme", m_DataViewNAVReportDetails[0]["Objective"] });
                                        }
                                        else
                                        {
                                            dtInformation.Rows.Add(new object[] { "Objective of Scheme", "" });
                                        }
                                
                                        // The AUM row is added only when the response has more
                                        // than seven tables; otherwise the label does not appear at
                                        // all.
                                        if (InfoFeedSetNAVReportDetail.Tables.Count > 7)
                                        {
                                            // AUM is read from the first row of detail table 7,
                                            // not from the screener view.
                                            if ((InfoFeedSetNAVReportDetail.Tables[7].Columns.Contains("nAUM")) && 
                                                InfoFeedSetNAVReportDetail.Tables[7].Rows.Count > 0)
                                            {
                                                // A value that parses to zero, such as "0" or
                                                // "0.00", is shown blank. Any other value is shown
                                                // as the cell's text.
                                                if (Convert.ToDouble(InfoFeedSetNAVReportDetail.Tables[7].Rows[0]["nAUM"].ToString()) != 0.00)
                                                {
                                                    // The value is shown as received, with no unit
                                                    // suffix; the unit is part of the label.
                                                    dtInformation.Rows.Add(new object[] { "AUM(in Crs)", InfoFeedSetNAVReportDetail.Tables[7].Rows[0]["nAUM"].ToString() });
                                                }
                                                else
                                                {
                                                    dtInformation.Rows.Add(new object[] { "AUM(in Crs)", ""});
                                                }
                                            }
                                            else
                                            {
                                                dtInformation.Rows.Add(new object[] { "AUM(in Crs)", "" });
                                            }
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nAMFCode"))
                                        {
                                            // An AMFI code of 0 counts as absent and is shown
                                            // blank.
                                            if (Convert.ToInt32(m_DataViewNAVReportDetails[0]["nAMFCode"].ToString()) != 0)
                                            {
                                                dtInformation.Rows.Add(new object[] { "AMFI Code", m_DataViewNAVReportDetails[0]["nAMFCode"]});
                                            }
                                            else
                                            {
                                                dtInformation.Rows.Add(new object[] { "AMFI Code", ""});
                                            }
                                        }
                                        else
                                        {
                                            dtInformation.Rows.Add(new object[] { "AMFI Code", "" });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("SchemeType"))
                                        {
                                            dtInformation.Rows.Add(new object[] { "Scheme Type", m_DataViewNAVReportDetails[0]["SchemeType"] });
                                        }
                                        else
                                        {
                                            // Without the column, the text read earlier from the
                                            // clicked grid row's sPremiumName is used instead.
                                            dtInformation.Rows.Add(new object[] { "Scheme Type", m_strSchemeTypeForDetail });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("SchemeCategory"))
                                        {
                                            dtInformation.Rows.Add(new object[] { "Scheme Category", m_DataViewNAVReportDetails[0]["SchemeCategory"] });
                                        }
                                        else
                                        {
                                            // Falls back in the same way to the SubCategory text
                                            // from the clicked grid row.
                                            dtInformation.Rows.Add(new object[] { "Scheme Category", m_strSchemeCategoryCodeForDetail });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("sLaunchDate"))
                                        {
                                            // Uses the display column built above, so a 1 Jan 1980
                                            // launch date shows as empty.
                                            dtInformation.Rows.Add(new object[] { "Launch Date", m_DataViewNAVReportDetails[0]["sLaunchDate"] });
                                        }
                                        else
                                        {
                                            dtInformation.Rows.Add(new object[] { "Launch Date", "" });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("Load"))
                                        {
                                            dtInformation.Rows.Add(new object[] { "Exit Load", m_DataViewNAVReportDetails[0]["Load"] });
                                        }
                                        else
                                        {
                                            dtInformation.Rows.Add(new object[] { "Exit Load", "" });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("MinimumSubscriptionAmount"))
                                        {
                                            dtInformation.Rows.Add(new object[] { "Minimum Subscription Amount", m_DataViewNAVReportDetails[0]["MinimumSubscriptionAmount"] });
                                        }
                                        else
                                        {
                                            dtInformation.Rows.Add(new object[] { "Minimum Subscription Amount", "" });
                                        }
                                    }
                                        
                                    // The table is added whether or not any rows were filled, so
                                    // on this path the dialog gets one information table.
                                    dsInformation.Tables.Add(dtInformation);
                                }

                                // Fund Performance Details
                            
                                DataTable   dtFundPerformance = new DataTable();
                                // dsFundPerformance is created even when no performance or
                                // holdings table is added, so the dialog is not handed null for
                                // it.
                                DataSet dsFundPerformance   = new DataSet();

                                // The performance table needs at least five detail tables. With
                                // fewer, dsFundPerformance reaches the dialog without it.
                                if (InfoFeedSetNAVReportDetail.Tables.Count > 4)
                                {
                                    dtFundPerformance.Columns.Add("Detail");
                                    dtFundPerformance.Columns.Add("Info");

                                    // Fund-level facts come from the first row of detail table 4,
                                    // with no filter applied.
                                    m_DataViewNAVReportDetails = InfoFeedSetNAVReportDetail.Tables[4].DefaultView;

                                    // With an empty table 4, only the columns are added, and that
                                    // empty table still goes to the dialog.
                                    if (m_DataViewNAVReportDetails.Count > 0)
                                    {
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("MutualFund"))
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Mutual Fund", m_DataViewNAVReportDetails[0]["MutualFund"] });
                                        }
                                        else
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Mutual Fund", "" });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("IncorporationDate"))
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Incorporation Date", m_DataViewNAVReportDetails[0]["IncorporationDate"] });
                                        }
                                        else
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Incorporation Date", "" });
                                        }

                                        // Average AUM comes from row 0 of detail table 5. It is
                                        // guarded on its own because table 5 may be missing or
                                        // empty even when table 4 is present.
                                        if (InfoFeedSetNAVReportDetail.Tables.Count > 5 && InfoFeedSetNAVReportDetail.Tables[5].Columns.Contains("nAvgExcludingFundOfFunds") && InfoFeedSetNAVReportDetail.Tables[5].Rows.Count > 0)
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Avg.AUM(in Lakhs)", InfoFeedSetNAVReportDetail.Tables[5].Rows[0]["nAvgExcludingFundOfFunds"].ToString() });
                                        }
                                        else
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Avg.AUM(in Lakhs)", "" });
                                        }
                                        
                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("Address"))
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Address", m_DataViewNAVReportDetails[0]["Address"] });
                                        }
                                        else
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Address", "" });
                                        }

                                        
                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("Telephone"))
                                        {                                
                                            dtFundPerformance.Rows.Add(new object[] { "Telephone", m_DataViewNAVReportDetails[0]["Telephone"] });
                                        }
                                        else
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Telephone", "" });
                                        }
                                        
                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("EmailId"))
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Email", m_DataViewNAVReportDetails[0]["EmailId"] });
                                        }
                                        else
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Email", "" });
                                        }

                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("sSponsor"))
                                        {
                                            string strTemp = m_DataViewNAVReportDetails[0]["sSponsor"].ToString();
                                            // Commas at either end are trimmed and the remaining
                                            // ones become line breaks, giving one sponsor per
                                            // line; for example, ",Alpha,Beta," becomes
                                            // "Alpha\nBeta".
                                            string strSponser   = strTemp.Trim(new char[] { ',' }).Replace(',', '\n');

                                            dtFundPerformance.Rows.Add(new object[] { "Sponsor", strSponser});
                                        }
                                        else
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Sponsor", "" });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("sTrustee"))
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Trustee", m_DataViewNAVReportDetails[0]["sTrustee"] });
                                        }
                                        else
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Trustee", "" });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("sSourceSiteName"))
                                        {
                                            // The Website label shows the sSourceSiteName value.
                                            dtFundPerformance.Rows.Add(new object[] { "Website", m_DataViewNAVReportDetails[0]["sSourceSiteName"] });
                                        }
                                        else
                                        {
                                            dtFundPerformance.Rows.Add(new object[] { "Website", "" });
                                        } 
                                    }
                                    dsFundPerformance.Tables.Add(dtFundPerformance);
                                }

                            

                                // Fund Holdings Details
                            
                                string      strAvgMaturity      = "";
                                // Created here, but given columns and added to the set only when
                                // table 6 exists.
                                DataTable   dtFundHoldings      = new DataTable();
                            
                                // Holdings need at least seven detail tables. Whenever this block
                                // runs, the performance block has also run, so dsFundPerformance
                                // holds performance at index 0 and holdings at index 1.
                                if (InfoFeedSetNAVReportDetail.Tables.Count > 6)
                                {
                                    dtFundHoldings.Columns.Add("Detail");
                                    dtFundHoldings.Columns.Add("Info");

                                    // Risk and cost figures come from row 0 of detail table 6.
                                    m_DataViewNAVReportDetails = InfoFeedSetNAVReportDetail.Tables[6].DefaultView;

                                    if (m_DataViewNAVReportDetails.Count > 0)
                                    {
                                        // The zero test is on the text, so only a value whose text
                                        // is exactly "0" is blanked. Any other value gets " %"
                                        // appended; for example, 7.25 becomes "7.25 %".
                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nYieldToMaturity") && m_DataViewNAVReportDetails[0]["nYieldToMaturity"].ToString() != "0")
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Yield To Maturity", m_DataViewNAVReportDetails[0]["nYieldToMaturity"].ToString() + " %" });
                                        }
                                        else
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Yield To Maturity", "" });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nAverageMaturity") && m_DataViewNAVReportDetails[0]["nAverageMaturity"].ToString() != "0")
                                        {
                                            // strAvgMaturity is scratch text, reused by the
                                            // duration and turnover rows below. Each builds the
                                            // number plus its period text; for example, 3.5 and
                                            // "Years" give "3.5 Years".
                                            strAvgMaturity = m_DataViewNAVReportDetails[0]["nAverageMaturity"] + " " + m_DataViewNAVReportDetails[0]["sAverageMaturatyPeriod"];
                                            dtFundHoldings.Rows.Add(new object[] { "Average Maturity", strAvgMaturity });
                                        }
                                        else
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Average Maturity", "" });
                                        }

                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nModifiedDuration") && m_DataViewNAVReportDetails[0]["nModifiedDuration"].ToString() != "0")
                                        {
                                            strAvgMaturity = m_DataViewNAVReportDetails[0]["nModifiedDuration"] + " " + m_DataViewNAVReportDetails[0]["sModifiedDurationPeriod"];
                                            // Modified duration is built the same way, from its
                                            // own number and period columns.
                                            dtFundHoldings.Rows.Add(new object[] { "Modified Duration", strAvgMaturity });
                                        }
                                        else
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Modified Duration", "" });
                                        }

                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nStandardDeviation") && m_DataViewNAVReportDetails[0]["nStandardDeviation"].ToString() != "0")
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Standard Deviation", m_DataViewNAVReportDetails[0]["nStandardDeviation"].ToString() + " %" });
                                        }
                                        else
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Standard Deviation", "" });
                                        }

                                        // The Sharpe ratio and beta get the same " %" suffix as
                                        // the percentage fields.
                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nSharpeRatio") && m_DataViewNAVReportDetails[0]["nSharpeRatio"].ToString() != "0")
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Sharpe Ratio", m_DataViewNAVReportDetails[0]["nSharpeRatio"].ToString() + " %" });
                                        }
                                        else
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Sharpe Ratio", "" });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nBeta") && m_DataViewNAVReportDetails[0]["nBeta"].ToString() != "0")
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Beta", m_DataViewNAVReportDetails[0]["nBeta"].ToString() + " %" });
                                        }
                                        else
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Beta", "" });
                                        }

                                        if (m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nPortfolioTurnover") && m_DataViewNAVReportDetails[0]["nPortfolioTurnover"].ToString() != "0")
                                        {
                                            strAvgMaturity = m_DataViewNAVReportDetails[0]["nPortfolioTurnover"] + " " + m_DataViewNAVReportDetails[0]["sPortfolioTurnoverPeriod"];
                                            
                                            // The outer test already excludes "0", so this check
                                            // only blanks an empty turnover text.
                                            if (m_DataViewNAVReportDetails[0]["nPortfolioTurnover"].ToString() != "" && m_DataViewNAVReportDetails[0]["nPortfolioTurnover"].ToString()!= "0")
                                            {
                                                dtFundHoldings.Rows.Add(new object[] { "Portfolio Turnover", strAvgMaturity });
                                            }
                                            else
                                            {
                                                dtFundHoldings.Rows.Add(new object[] { "Portfolio Turnover", "" });
                                            }
                                        }
                                        else
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Portfolio Turnover", "" });
                                        }

                                        // Expense ratios follow the same rule: text "0" is blanked
                                        // and anything else gets " %".
                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nExpenseRegular") && m_DataViewNAVReportDetails[0]["nExpenseRegular"].ToString() != "0")
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Expense Regular", m_DataViewNAVReportDetails[0]["nExpenseRegular"].ToString() +" %" });
                                        }
                                        else
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Expense Regular", "" });
                                        }

                                        if(m_DataViewNAVReportDetails[0].DataView.Table.Columns.Contains("nExpenseDirect") && m_DataViewNAVReportDetails[0]["nExpenseDirect"].ToString() != "0")
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Expense Direct", m_DataViewNAVReportDetails[0]["nExpenseDirect"].ToString() + " %" });
                                        }
                                        else
                                        {
                                            dtFundHoldings.Rows.Add(new object[] { "Expense Direct", "" });
                                        }
                                    }
                                    // Holdings go into the same data set as performance rather
                                    // than into a set of their own.
                                    dsFundPerformance.Tables.Add(dtFundHoldings);
                                }


                                // The dialog receives the information set, the raw detail
                                // response, the performance and holdings set, and the comma-joined
                                // scheme details.
                                CFrmNAVReportDetails    objCFrmNAVReportDetails = new CFrmNAVReportDetails(dsInformation, InfoFeedSetNAVReportDetail, dsFundPerformance, m_strSchemeDetails); 
                                // The window title is the scheme name read from the clicked row.
                                objCFrmNAVReportDetails.Text = m_strSchemeName;
                                objCFrmNAVReportDetails.StartPosition = FormStartPosition.CenterScreen;
                                // TopMost keeps the modal window above other windows.
                                objCFrmNAVReportDetails.TopMost = true;

                                // ShowDialog blocks until the window closes, so Dispose and the
                                // flag reset run only after the user is done.
                                objCFrmNAVReportDetails.ShowDialog();
                                // The window is disposed as soon as it closes; nothing is read
                                // back from it.
                                objCFrmNAVReportDetails.Dispose();

                                m_bCheckRequestNAVReportDetail = false;


                            }
                        }
                    }
                }

                // Reached when a response lacked the needed tables or columns and no dialog was
                // shown, and also after the dialog closes.
                m_bCheckRequestNAVReportDetail = false;
            }

            catch (Exception ex)
            {
                // Cleared first, so a failed double-click does not leave the detail request marked
                // as in progress.
                m_bCheckRequestNAVReportDetail = false;
                // Only the exception message is logged, tagged with this class and method name.
                CErrorLog.WriteLog("CFrmMutualFundScreener", "m_dgvGridView_CellDoubleClick()", ex.Message, (short)ERROR_TYPE.EXCEPTION_ERROR);
            }
            
        }
        #endregion

        #region m_dgvGridView_MouseDown()

        /// <summary>
        /// Acts only on right-clicks; other buttons do nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The context menu handler is called directly with null sender and arguments,
                    // so it must not depend on them.
                    m_ContextMenuStrip_Opening(null, null);

                    // Hit-testing the inner DataGridView maps the mouse point to a row and column
                    // index.
                    DataGridView.HitTestInfo hit = m_dgvGridView.m_dgvGridView.HitTest(e.X, e.Y);

                    // Header rows return -1 and select nothing, and so does a click on the row
                    // header (column -1).
                    if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
                    {
                        // Marks the cell under the pointer as selected, since a right-click does
                        // not select a DataGridView cell by itself.
                        m_dgvGridView.m_dgvGridView[hit.ColumnIndex, hit.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and otherwise ignored, so a bad right-click leaves the grid
                // as it was.
                CErrorLog.WriteLog("CFrmMutualFundScreener", "m_dgvGridView_MouseDown()", ex.Message, (short)ERROR_TYPE.EXCEPTION_ERROR);
            }
        }

        #endregion




        #region ItemCheckForWorkspace

        /// <summary>
        /// To populate the tempsave data of Mutual Fund Name and Scheme Type Combobox from the workspace Element
        /// </summary>
        private void ItemCheckForWorkspace()
        {
            // Mutual Fund Name
            m_strItemCheck = m_strItemCheck.TrimEnd('~');
            // The saved text is a comma-separated list with a trailing '~' removed first; for
            // example, "'Fund A','Fund B'~" gives two entries that are still quoted.
            string[] arrString = m_strItemCheck.Split(',');

            // Mutual Category Name
            m_strItemCheckCategory = m_strItemCheckCategory.TrimEnd('~');

            // Scheme Type
            m_strItemCheckSchemeType = m_strItemCheckSchemeType.TrimEnd('~');
            // Scheme types use the same saved format as the fund names.
            string[] arrStringItemType = m_strItemCheckSchemeType.Split(',');


            if (arrString != null)
            {
                foreach (string strItem in arrString)
                {
                    // An empty entry, which is what an empty saved string produces, unchecks item
                    // 0 instead of looking anything up.
                    if (strItem == "")
                    {
                        m_TPComboBoxMutualFundName.SetItemChecked(0, false);
                    }
                    else
                    {
                        // The single quotes are removed before the lookup. A name no longer in the
                        // list gives -1 and is skipped.
                        int indx = this.m_TPComboBoxMutualFundName.Items.IndexOf(strItem.Replace("'",""));
                        if (indx >= 0)
                        {
                            // Checks are only added here; items checked before the call stay
                            // checked.
                            this.m_TPComboBoxMutualFundName.SetItemChecked(indx, true);
                        }
                    }
                }
            }

            if (arrStringItemType != null)
            {
                foreach (string strItem in arrStringItemType)
                {
                    // As with the fund names, an empty entry unchecks item 0 of the scheme type
                    // list.
                    if (strItem == "")
                    {
                        m_TPComboBoxSchemeType.SetItemChecked(0, false);
                    }
                    else
                    {
                        // The quote stripping and lookup work as for the fund names. An unknown
                        // type gives -1 and is skipped.
                        int indx = this.m_TPComboBoxSchemeType.Items.IndexOf(strItem.Replace("'", ""));
                        if (indx >= 0)
                        {
                            this.m_TPComboBoxSchemeType.SetItemChecked(indx, true);
                        }
                    }
                }
            }
        }
        #endregion

        

    }
    #endregion
}
