/*
 * Partial WinForms form class that turns fetched market data into the grid and reacts to a few
 * controls. CallBackOnMainThread takes one of two paths: a wholesale debt path with zero blanking
 * and a Total row, or a primary issuance path that reformats report dates and calls BindGridView.
 * Both paths read the last update stamp, then restart m_objRefreshTimer. The other methods build a
 * sector table with an ALL row, send the selected row's Key to the bond view event, copy dealt
 * date picker values into FromDate, ToDate and m_stFilterCriteria, and dispose designer
 * components.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmPrimaryIssuances : frmUIBaseAsync
    {
        /// <summary>
        /// Runs on the UI thread after a data fetch. Rebuilds the grid from either the wholesale
        /// debt dataset or the primary issuance dataset, then sets the title and Tag to the title
        /// plus the last update time. Any exception is logged, so a bad row leaves the grid
        /// partly updated.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // m_bIsNSEWDMRequest picks the wholesale debt datasets; the else branch works only
                // on m_objDataSet.
                if (m_bIsNSEWDMRequest)
                {
                    ((DataGridView)m_dgvGridView).DataSource = null;
                    // With a filter active, the working set m_objDataSetNSEWDM is replaced by a
                    // fresh copy of the global dataset. The apply handler then rebinds the grid
                    // from that copy.
                    if (m_bIsFilter)
                    {
                        lock (m_objDataSetNSEWDM)
                        {
                            m_objDataSetNSEWDM = m_objGlobalDSForNSEWDM.Copy();
                            if (m_objDataSetNSEWDM != null && m_objDataSetNSEWDM.Tables.Count > 0 && m_objDataSetNSEWDM.Tables[0].Rows.Count > 0)
                            {
                                for (int nIndex = 0; nIndex < m_objDataSetNSEWDM.Tables[0].Rows.Count; nIndex++)
                                {
                                }
                            }
                            // Passing null sender and args runs the Apply button logic as if
                            // clicked, re-applying the current filter to the new copy.
                            m_ButtonApplyNSEWDM_Click(null, null);
                        }
                    }
                    else
                    {
                        // The unfiltered path edits the shared global dataset itself, under a lock
                        // on that object.
                        lock (m_objGlobalDSForNSEWDM)
                        {
                            if (m_objGlobalDSForNSEWDM != null && m_objGlobalDSForNSEWDM.Tables.Count > 0 && m_objGlobalDSForNSEWDM.Tables[0].Rows.Count > 0)
                            {
                                for (int nIndex = 0; nIndex < m_objGlobalDSForNSEWDM.Tables[0].Rows.Count; nIndex++)
                                {
                                    for (int nColIndex = 0; nColIndex < m_objGlobalDSForNSEWDM.Tables[0].Columns.Count; nColIndex++)
                                    {
                                        try
                                        {
                                            // A cell equal to zero becomes DBNull, so it shows
                                            // blank. Text such as "ABC" or an existing DBNull
                                            // throws in Convert.ToDecimal, and the empty catch
                                            // skips that cell.
                                            if (Convert.ToDecimal(m_objGlobalDSForNSEWDM.Tables[0].Rows[nIndex][nColIndex]) == 0)
                                                m_objGlobalDSForNSEWDM.Tables[0].Rows[nIndex][nColIndex] = DBNull.Value;
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The Total row is added to the global table itself, not only to
                                // the grid copy. Only InstrumentDescription and, when present,
                                // nTradedVolume are filled.
                                DataRow dr = m_objGlobalDSForNSEWDM.Tables[0].NewRow();
                                dr["InstrumentDescription"] = "Total";
                                double lTradedVolume = 0;
                                if (m_objGlobalDSForNSEWDM.Tables[0].Columns.Contains("nTradedVolume"))
                                {
                                    for (int nRWIndex = 0; nRWIndex < m_objGlobalDSForNSEWDM.Tables[0].Rows.Count; nRWIndex++)
                                    {
                                        // Blank cells are skipped, including zeros already turned
                                        // into DBNull above. For cells 1000, 0 and 250.5, the 0 is
                                        // now DBNull and the sum is 1250.5.
                                        if (Convert.ToString(m_objGlobalDSForNSEWDM.Tables[0].Rows[nRWIndex]["nTradedVolume"]) != "")
                                        {
                                            lTradedVolume = lTradedVolume + Convert.ToDouble(m_objGlobalDSForNSEWDM.Tables[0].Rows[nRWIndex]["nTradedVolume"]);
                                        }
                                    }
                                    // Written as a fixed four-place string, e.g. 1250.5 becomes
                                    // "1250.5000". Skipped when nTradedVolume is absent.
                                    dr["nTradedVolume"] = Convert.ToDouble(lTradedVolume).ToString("0.0000");
                                }
                                m_objGlobalDSForNSEWDM.Tables[0].Rows.Add(dr);
                                ((DataGridView)m_dgvGridView).DataSource = null;
                                ((DataGridView)m_dgvGridView).DataSource = m_objGlobalDSForNSEWDM.Tables[0].Copy();
                                if (m_objGlobalDSForNSEWDM.Tables[0].Rows.Count > 0)
                                {
                                    // The stamp comes from the first row of table 1. If that table
                                    // or column is missing, m_strLastUpdateTime keeps its previous
                                    // value.
                                    if (m_objGlobalDSForNSEWDM.Tables.Count > 1 && m_objGlobalDSForNSEWDM.Tables[1].Rows.Count > 0 && m_objGlobalDSForNSEWDM.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                    {
                                        if (m_objGlobalDSForNSEWDM.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                        {
                                            // TICKERPLANT_TIME_ZONE_OFFSET is added in seconds
                                            // before formatting with the full month name. For
                                            // example, an offset of 3600 turns 14:30 into 15:30.
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objGlobalDSForNSEWDM.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            // The " IST" suffix is added only when no offset is
                                            // applied.
                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                            }
                                        }
                                        else
                                        {
                                            // An empty stamp clears the LUT text, so the title
                                            // shows only m_strTitle.
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                    if (IsTitleVisible)
                                    {
                                        this.Text = m_strTitle + " " + m_strLastUpdateTime;
                                    }
                                    // Tag gets the title and stamp even when IsTitleVisible is
                                    // false.
                                    this.Tag = m_strTitle + " " + m_strLastUpdateTime;
                                }
                            }
                        }
                    }

                    // These helper columns exist only in the bound data and are hidden whenever
                    // the grid has them.
                    if (((DataGridView)m_dgvGridView).Columns.Contains("Key"))
                        ((DataGridView)m_dgvGridView).Columns["Key"].Visible = false;

                    if (((DataGridView)m_dgvGridView).Columns.Contains("SymbolForChart"))
                        ((DataGridView)m_dgvGridView).Columns["SymbolForChart"].Visible = false;

                    if (((DataGridView)m_dgvGridView).Columns.Contains("SeriesForChart"))
                        ((DataGridView)m_dgvGridView).Columns["SeriesForChart"].Visible = false;

                }
                else
                {
                    // The primary issuance path works under a lock on m_objDataSet, and binding
                    // happens inside that lock.
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                            {
                                if (m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                {
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                    }
                                }
                                else
                                {
                                    m_strLastUpdateTime = "";
                                }
                            }

                            // Each non-blank report date is rewritten in place as dd-MMM-yyyy text
                            // before binding. Blank cells are left as they are.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SREPORT_DATE))
                            {
                                for (int iRwIndex = 0; iRwIndex < m_objDataSet.Tables[0].Rows.Count; iRwIndex++)
                                {
                                    if (m_objDataSet.Tables[0].Rows[iRwIndex][TERMINAL_COLUMN_SREPORT_DATE].ToString() != "")
                                    {
                                        m_objDataSet.Tables[0].Rows[iRwIndex][TERMINAL_COLUMN_SREPORT_DATE] = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[iRwIndex][TERMINAL_COLUMN_SREPORT_DATE].ToString()).ToString("dd-MMM-yyyy");
                                    }
                                }
                            }
                        }

                        // BindGridView runs even when m_objDataSet is null, and the loading
                        // picture is hidden afterwards.
                        BindGridView();
                        m_picBoxLoading1.Visible = false;
                        if (IsTitleVisible)
                        {
                            this.Text = m_strTitle + " " + m_strLastUpdateTime;
                        }
                        this.Tag = m_strTitle + " " + m_strLastUpdateTime;
                    }
                }
                // Restarts m_objRefreshTimer after both paths.
                m_objRefreshTimer.Start();
            }
            catch (Exception exp)
            {
                // A failure is logged at level 1, then the loading picture is hidden and the timer
                // restarted, so refreshing goes on after an error.
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", exp.Message, 1);
                m_picBoxLoading1.Visible = false;
                m_objRefreshTimer.Start();
            }
        }

        private short FillSectorComboBox()
        {
            try
            {
                DataSet SectorInfo = new DataSet();
                int nIndex = -1;
                // GetSectorMasterInfo fills SectorInfo by reference. A DataSet with no tables
                // skips all checks and returns 0.
                CUIFunctions.GetSectorMasterInfo(ref SectorInfo);

                if (SectorInfo.Tables.Count != 0)
                {
                    // A table with no rows returns -1, the same code as an exception.
                    if (SectorInfo.Tables[0].Rows.Count <= 0)
                        return -1;

                    // The first cell of the first row is compared as text with "-1". This check
                    // stops a second ALL row from being inserted when one is already at the top.
                    if (SectorInfo.Tables[0].Rows[0].ItemArray[0].ToString() != (-1).ToString())
                    {
                        DataRow dr = SectorInfo.Tables[0].NewRow();
                        dr["SecLName"] = "ALL";
                        dr[TERMINAL_COLUMN_SEC_CODE] = -1;
                        // The ALL row with sector code -1 is put at index 0 so it comes before
                        // every real sector.
                        SectorInfo.Tables[0].Rows.InsertAt(dr, 0);
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSectorComboBox()", exp.Message, 1);
                return -1;
            }
            return 0;
        }

        private void m_ToolStripMenuItemBondSensitivity_Click(object sender, System.EventArgs e)
        {
            // Nothing happens on an empty grid, so CurrentRow is only read when rows exist.
            if (((DataGridView)m_dgvGridView).RowCount <= 0)
                return;
            try
            {
                m_objArrayKeyCollection.Clear();
                ArrayList arrayDummy = new ArrayList();
                // Only the current row's Key is sent, as a one-item list.
                arrayDummy.Add(((DataGridView)m_dgvGridView).CurrentRow.Cells["Key"].Value);
                
                // InsertMsgCode gets the list by reference and may change it before it goes to the
                // bond view.
                CUIFunctions.InsertMsgCode(ref arrayDummy);

                // fireEventExportToBondView receives the list that InsertMsgCode may have changed.
                // The list is cleared only after this call returns.
                fireEventExportToBondView(arrayDummy);
                arrayDummy.Clear();
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatcht_Click()", exp.Message, 3);
            }
        }

        private void m_DateTimeDealtDate_ValueChanged(object sender, System.EventArgs e)
        {
            // ToShortDateString follows the current culture, so the stored text depends on the
            // machine's date settings. The same value goes into FromDate and the filter criteria.
            FromDate = ((DateTimePicker)m_DateTimeDealtDate).Value.ToShortDateString();
            m_stFilterCriteria.m_strFromdate = ((DateTimePicker)m_DateTimeDealtDate).Value.ToShortDateString();
        }

        private void m_DateTimeDealtToDate_ValueChanged(object sender, System.EventArgs e)
        {
            // Mirrors the from-date handler: ToDate and m_stFilterCriteria.m_strToDate both get
            // the culture-dependent short date text.
            ToDate = ((DateTimePicker)m_DateTimeDealtToDate).Value.ToShortDateString();
            m_stFilterCriteria.m_strToDate = ((DateTimePicker)m_DateTimeDealtToDate).Value.ToShortDateString();
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
