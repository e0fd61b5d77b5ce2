/*
 * Records the form's top and middle splitter positions in m_stFilterCriteria as the user drags
 * them. When the layout comes from a saved workspace, each SplitterMoved handler applies its saved
 * distance once and unhooks itself on a later call. The date button opens a modal calendar,
 * rejects a picked day later than the day given by m_nTimeStamp, and writes an accepted date to
 * the text box. Five RBI methods share one sequence: switch the filter bar to a single date, place
 * its controls, load a default column profile unless a workspace is loading, apply the
 * sub-report's profile, set its index code and call FormAndProcessRequest.
 */
using System;
using System.Windows.Forms;

using MeldaNor;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {

        /// <summary>
        /// TPControl Events Methods
        /// </summary>
        #region "TPControl Events"


        private void m_splitContainerCPILowerPart_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Runs a one-time restore. While m_bIsSpliiterFromWorkSpace is set and
            // m_bSetMiddleSplitDistance is not, a saved MiddleSplitterDistance above zero and
            // below the form height is applied and the flag is set. The next call finds the flag
            // set and unhooks this handler. With the form 600 high, a saved 250 is applied while
            // 700 is skipped.
            try
            {
                // Stored first, so even the call that unhooks the handler still records the latest
                // position.
                m_stFilterCriteria.m_nSplitterMiddleSpliterDistance = e.SplitY;

                if (m_bSetMiddleSplitDistance == true)
                {
                    // Once unhooked, the middle distance is updated only by the SplitterMoving
                    // handler.
                    m_splitContainerCPILowerPart.SplitterMoved -= new SplitterEventHandler(m_splitContainerCPILowerPart_SplitterMoved);
                }
                else
                {
                    if (m_bIsSpliiterFromWorkSpace)
                    {
                        if (MiddleSplitterDistance > 0)
                        {
                            // Distances not below the form height are skipped and the flag stays
                            // unset, so a later move tries again.
                            if (MiddleSplitterDistance < this.Height)
                            {
                                // The flag is set before SplitterDistance is assigned, so any
                                // SplitterMoved that follows, including one the assignment may
                                // raise, takes the unhook branch rather than applying the distance
                                // again.
                                m_bSetMiddleSplitDistance = true;
                                if (MiddleSplitterDistance > 0) m_splitContainerCPILowerPart.SplitterDistance = MiddleSplitterDistance;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_splitContainerCPILowerPart_SplitterMoved()", ex.Message, enmErrorLevel.Failure);
            }

        }

        /// <summary>
        /// Works like the middle splitter's handler, using TopSplitterDistance,
        /// m_bSetTopSplitDistance and m_nSplitterTopSpliterDistance for the upper splitter.
        /// </summary>
        private void m_splitContainerCPIUpperPart_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                // Recorded before the flag check, so the final call before unhooking also stores
                // the position.
                m_stFilterCriteria.m_nSplitterTopSpliterDistance = e.SplitY;

                if (m_bSetTopSplitDistance == true)
                {
                    // After this, only SplitterMoving keeps the stored top distance up to date.
                    m_splitContainerCPIUpperPart.SplitterMoved -= new SplitterEventHandler(m_splitContainerCPIUpperPart_SplitterMoved);
                }
                else
                {
                    if (m_bIsSpliiterFromWorkSpace)
                    {
                        if (TopSplitterDistance > 0)
                        {
                            if (TopSplitterDistance < this.Height)
                            {
                                // Set before the assignment, so the next SplitterMoved takes the
                                // unhook branch.
                                m_bSetTopSplitDistance = true;
                                if (TopSplitterDistance > 0) m_splitContainerCPIUpperPart.SplitterDistance = TopSplitterDistance;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_splitContainerCPIUpperPart_SplitterMoved()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Stores the top distance while the splitter is dragged, so the value stays current after
        /// the SplitterMoved handler has been unhooked.
        /// </summary>
        private void m_splitContainerCPIUpperPart_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_nSplitterTopSpliterDistance = e.SplitY;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_splitContainerCPIUpperPart_SplitterMoving()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Stores the middle distance while the splitter is dragged, for the same reason as the top
        /// splitter's Moving handler.
        /// </summary>
        private void m_splitContainerCPILowerPart_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_nSplitterMiddleSpliterDistance = e.SplitY;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_splitContainerCPILowerPart_SplitterMoving()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Opens a calendar at the mouse position, seeded with the date in the text box. Nothing
        /// happens when the box is empty, and text that DateTime.Parse rejects throws and is only
        /// logged.
        /// </summary>
        private void m_TPBtnSelectDateForWPI_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TPTextBoxSelectDateForWPI.Text != "")
                {
                    DateTime dtSelectedDate = DateTime.Parse(m_TPTextBoxSelectDateForWPI.Text);
                    // Any earlier calendar form is disposed before a new one replaces it in the
                    // field.
                    if (m_objFrmCalenderSelectedDate != null) m_objFrmCalenderSelectedDate.Dispose();
                    m_objFrmCalenderSelectedDate = new CFrmCalender(dtSelectedDate);
                    m_objFrmCalenderSelectedDate.Focus();
                    m_objFrmCalenderSelectedDate.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderSelectedDate.Location = new System.Drawing.Point(MousePosition.X, MousePosition.Y);
                    m_objFrmCalenderSelectedDate.TopMost = true;
                    // ShowDialog blocks until the calendar closes; the picked date is then read
                    // from the static CUIFunctions.CalenderDate rather than from the form.
                    m_objFrmCalenderSelectedDate.ShowDialog();

                    if (CUIFunctions.CalenderDate != null)
                    {
                        // m_nTimeStamp is refreshed through m_eventGetTimeStamp when a handler is
                        // attached; otherwise the last value held in the field is used.
                        if (m_eventGetTimeStamp != null)
                        {
                            m_eventGetTimeStamp(ref m_nTimeStamp);
                        }
                        // m_nTimeStamp counts seconds from a fixed start date; 86400 seconds gives
                        // the day after it.
                        DateTime dtFirstTimeStamp = DateTime.Parse("01/01/1980");
                        DateTime dtPresentTimeStamp = dtFirstTimeStamp.AddSeconds(m_nTimeStamp);

                        dtSelectedDate = DateTime.Parse(CUIFunctions.CalenderDate);
                        // Only the date parts are compared, so a pick on the same day as the
                        // timestamp passes. A later day shows a message and returns, and the text
                        // box keeps its old date.
                        if (DateTime.Compare(dtSelectedDate.Date, dtPresentTimeStamp.Date) > 0)
                        {
                            CTopMostMessageBox.Show("Selected date should not be greater then current date.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // An accepted date is kept in m_strSelectedDate and shown in the box, and
                        // focus moves to the apply button.
                        m_strSelectedDate = CUIFunctions.CalenderDate;
                        m_TPTextBoxSelectDateForWPI.Text = m_strSelectedDate;
                        m_BtnApply.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnSelectDateForWPI_Click()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Sets up the Foreign Exchange Reserves sub-report. The four RBI methods below follow the
        /// same steps, with only the sub-report name and index code changed.
        /// </summary>
        void ProcessRBIIFXRReport()
        {
            try
            {
                // Single-date mode: the From label is reused for the one date and all To controls
                // are hidden.
                m_LabelFrom.Text = "Select Date : ";
                m_LabelTo.Visible = false;
                m_TPTextBoxToDate.Visible = false;
                m_TPBtnToDate.Visible = false;
                // Controls are moved to fixed pixel positions in the filter bar, left to right:
                // currency combo, label, date box, date button, apply button.
                m_TPComboBoxRBICurrencyRates.Location = new System.Drawing.Point(44, 3);
                m_LabelFrom.Location = new System.Drawing.Point(228, 8);
                m_TPTextBoxFromDate.Location = new System.Drawing.Point(296, 3);
                m_TPBtnFromDate.Location = new System.Drawing.Point(362, 5);
                m_btnApplyForRBI.Location = new System.Drawing.Point(385, 2);
                // While a workspace is loading, the saved m_objColumnInfoDefaultRBI is kept;
                // otherwise it is replaced by a fresh default profile for this sub-report.
                if (base.CheckWorkSpaceLoad == false)
                {
                    m_objColumnInfoDefaultRBI = new CUIColumnInfo();
                    ReturnDefaultProfileForAllRBISubReports("Foreign Exchange Reserves", ref m_objColumnInfoDefaultRBI);
                }
                // Applied in both cases, so the grid gets either the saved profile or the default
                // one.
                UpdateColumnProfileForAllRBISubReports(m_objColumnInfoDefaultRBI, "Foreign Exchange Reserves");
                // Set in m_stFilterCriteria before FormAndProcessRequest is called, so the
                // criteria carry this sub-report's code at that point.
                m_stFilterCriteria.m_nIndexCode = 6;
                FormAndProcessRequest();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessRBIIFXRReport()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Same steps as ProcessRBIIFXRReport for SCB Credit, Deposits &amp; Investments, with
        /// index code 9.
        /// </summary>
        void ProcessRBIISCBCReport()
        {
            try
            {
                m_LabelFrom.Text = "Select Date : ";
                m_LabelTo.Visible = false;
                m_TPTextBoxToDate.Visible = false;
                m_TPBtnToDate.Visible = false;
                m_TPComboBoxRBICurrencyRates.Location = new System.Drawing.Point(44, 3);
                m_LabelFrom.Location = new System.Drawing.Point(228, 8);
                m_TPTextBoxFromDate.Location = new System.Drawing.Point(296, 3);
                m_TPBtnFromDate.Location = new System.Drawing.Point(362, 5);
                m_btnApplyForRBI.Location = new System.Drawing.Point(385, 2);
                // A workspace load keeps the saved profile; otherwise the sub-report's default is
                // loaded.
                if (base.CheckWorkSpaceLoad == false)
                {
                    m_objColumnInfoDefaultRBI = new CUIColumnInfo();
                    ReturnDefaultProfileForAllRBISubReports("SCB Credit, Deposits & Investments", ref m_objColumnInfoDefaultRBI);
                }
                UpdateColumnProfileForAllRBISubReports(m_objColumnInfoDefaultRBI, "SCB Credit, Deposits & Investments");
                m_stFilterCriteria.m_nIndexCode = 9;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessRBIISCBCReport()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Same steps as ProcessRBIIFXRReport for Reserve Money, with index code 7.
        /// </summary>
        void ProcessRBIIRMCSReport()
        {
            try
            {
                m_LabelFrom.Text = "Select Date : ";
                m_LabelTo.Visible = false;
                m_TPTextBoxToDate.Visible = false;
                m_TPBtnToDate.Visible = false;
                m_TPComboBoxRBICurrencyRates.Location = new System.Drawing.Point(44, 3);
                m_LabelFrom.Location = new System.Drawing.Point(228, 8);
                m_TPTextBoxFromDate.Location = new System.Drawing.Point(296, 3);
                m_TPBtnFromDate.Location = new System.Drawing.Point(362, 5);
                m_btnApplyForRBI.Location = new System.Drawing.Point(385, 2);
                if (base.CheckWorkSpaceLoad == false)
                {
                    m_objColumnInfoDefaultRBI = new CUIColumnInfo();
                    ReturnDefaultProfileForAllRBISubReports("Reserve Money", ref m_objColumnInfoDefaultRBI);
                }
                UpdateColumnProfileForAllRBISubReports(m_objColumnInfoDefaultRBI, "Reserve Money");
                // Set before the request is formed, as in the other RBI methods.
                m_stFilterCriteria.m_nIndexCode = 7;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessRBIIRMCSReport()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Same steps as ProcessRBIIFXRReport for Broad Money Stock (M3), with index code 8.
        /// </summary>
        void ProcessRBIIBMSM3Report()
        {
            try
            {
                m_LabelFrom.Text = "Select Date : ";
                m_LabelTo.Visible = false;
                m_TPTextBoxToDate.Visible = false;
                m_TPBtnToDate.Visible = false;
                m_TPComboBoxRBICurrencyRates.Location = new System.Drawing.Point(44, 3);
                m_LabelFrom.Location = new System.Drawing.Point(228, 8);
                m_TPTextBoxFromDate.Location = new System.Drawing.Point(296, 3);
                m_TPBtnFromDate.Location = new System.Drawing.Point(362, 5);
                m_btnApplyForRBI.Location = new System.Drawing.Point(385, 2);
                if (base.CheckWorkSpaceLoad == false)
                {
                    m_objColumnInfoDefaultRBI = new CUIColumnInfo();
                    ReturnDefaultProfileForAllRBISubReports("Broad Money Stock (M3)", ref m_objColumnInfoDefaultRBI);
                }
                UpdateColumnProfileForAllRBISubReports(m_objColumnInfoDefaultRBI, "Broad Money Stock (M3)");
                m_stFilterCriteria.m_nIndexCode = 8;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessRBIIBMSM3Report()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Same steps as ProcessRBIIFXRReport for LAF Repo &amp; Reverse Repo, with index code 10.
        /// </summary>
        void ProcessRBILAFRRRARReport()
        {
            try
            {
                m_LabelFrom.Text = "Select Date : ";
                m_LabelTo.Visible = false;
                m_TPTextBoxToDate.Visible = false;
                m_TPBtnToDate.Visible = false;
                m_TPComboBoxRBICurrencyRates.Location = new System.Drawing.Point(44, 3);
                m_LabelFrom.Location = new System.Drawing.Point(228, 8);
                m_TPTextBoxFromDate.Location = new System.Drawing.Point(296, 3);
                m_TPBtnFromDate.Location = new System.Drawing.Point(362, 5);
                m_btnApplyForRBI.Location = new System.Drawing.Point(385, 2);
                if (base.CheckWorkSpaceLoad == false)
                {
                    m_objColumnInfoDefaultRBI = new CUIColumnInfo();
                    ReturnDefaultProfileForAllRBISubReports("LAF Repo & Reverse Repo", ref m_objColumnInfoDefaultRBI);
                }
                // The sub-report name must match the one passed to
                // ReturnDefaultProfileForAllRBISubReports above, so the profile applied is the one
                // loaded for this report.
                UpdateColumnProfileForAllRBISubReports(m_objColumnInfoDefaultRBI, "LAF Repo & Reverse Repo");
                m_stFilterCriteria.m_nIndexCode = 10;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessRBILAFRRRARReport()", ex.Message, enmErrorLevel.Failure);
            }
        }

        #endregion

    }
}
