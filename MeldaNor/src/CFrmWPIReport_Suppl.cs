/*
 * Fetches economic-indicator report data for the report form and shows it in grid views, tidying
 * zero values and adding total rows along the way. FormAndProcessRequest builds a request from
 * fixed product and message codes plus user filter text and hands it to ProcessWebRequest.
 * ProcessWebRequest clears the shared m_objDataSet, lets the base form refill it from the server,
 * then picks a Fill method from the m_strReportType text and, for RBI, from the sub-report combo.
 * The SetZeroToBlank and CalculateTotal helpers work on grids whose rows line up index-for-index
 * with tables in that same m_objDataSet, so they only make sense after a fetch.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using System.Xml.XPath;
using System.Xml.Xsl;

#endregion // USING DIRECTIVES

namespace MeldaNor
{
	/// <summary>
    /// Summary description for frmWPIReport.
	/// </summary>
    public partial class CFrmWPIReport : frmUIBase
	{
		#region FUNCTIONS

		/// <summary>
		/// Entry point for a fetch: builds the request for the currently configured report and
		/// passes it on. Any exception is written to the error log as Critical and not rethrown, so
		/// the caller sees no failure and the grids keep whatever they held before.
		/// </summary>
		public void FormAndProcessRequest()
		{
			try
			{
                string l_strFilterCriteria = "";
                int ProductCode = 38; // econ product code
                // The instrument type is always the WPI value, whatever report is selected; the
                // report actually shown is decided later from m_strReportType.
                int l_nInstrumentType = Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.wpi);

				tagInfoFeedRequestStructure l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();

				// User id and key are sent as null, so this request carries no per-user
				// credentials of its own.
				l_stInfoFeedRequestStructure.l_btUserId = null;
				l_stInfoFeedRequestStructure.l_btUserKey = null;
                l_stInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.IE_ECON_DATA_MSGCODE);
                l_stInfoFeedRequestStructure.l_nSegmentId = ProductCode;
				l_stInfoFeedRequestStructure.l_nInstrumentType = l_nInstrumentType;

				// FillFilterCriteria writes the filter text through the ref parameter; a return of
				// -1 aborts the whole request before anything is sent or cleared.
				if (FillFilterCriteria(ref l_strFilterCriteria) == -1)
					return;
				// The filter is sent as ASCII bytes; a character outside ASCII is encoded as '?',
				// so it does not reach the server as typed.
				l_stInfoFeedRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);

                ProcessWebRequest(this, l_stInfoFeedRequestStructure);
				
			}
			catch(Exception l_exp)
			{
				CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", l_exp.Message, (short)CCommonConstants.eErrorLevel.Critical);				
			}
		}

		/// <summary>
		/// Resets the form's header state, refills m_objDataSet from the server and then fills the
		/// grids for the current report type. Each case calls exactly one family of Fill methods,
		/// and those methods read from the freshly filled m_objDataSet, so the clear-and-fetch
		/// steps must stay ahead of the switch.
		/// </summary>
		private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
		{
			try
			{
                // The last-update text is cleared so a value left over from an earlier report
                // cannot show against new data.
                m_strLastUpdateTime = "";
                m_PanelWPIFootNotes.Visible = true;
                if(IsTitleVisible)
                {
                // The caption is set only when IsTitleVisible is true, but Tag always receives the
                // title so it is available either way.
                this.Text = m_strReportTitle;
                }
                this.Tag = m_strReportTitle;

				// DataSet.Clear removes all rows from every table while keeping their schema;
				// without it, rows from the previous report would stay mixed with the new ones.
				m_objDataSet.Clear();
                
				//Get the data from the server.
                base.RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);

                String l_strReportTypeForWPIMonthlyOrYearly = m_strReportType;
                // Matching is on the exact display text, so any change in wording, spacing or
                // punctuation of a report name sends it to the default case, where nothing is
                // filled.
                switch (l_strReportTypeForWPIMonthlyOrYearly)
                {
                    case "Indian government's finances":
                        FillGOIGridViews();
                        break;
                    case "Gross Domestic Products(GDP)":
                        FillGDPGridViews();
                        break;
                    case "Consumer Price Index(CPI)":
                        FillINCPIGridViews();
                        break;
                    case "Indian Foreign Merchandise Trade":
                        FillIFMTGridViews();
                        break;
                    case "Import of Edible Oils - SEA":
                        FillEdibleOilImportGridViews();
                        break;
                    case "Export of Oilmeals - SEA":
                        FillEdibleOilExportGridViews();
                        break;
                    case "Foreign Direct Investment(FDI) - Yearly":
                        FillFDIYearlyGridViews();
                        break;
                    case "Wholesale Price Index (WPI) - Monthly":
                        // The period combo is filled only while m_strSelectedDate is empty; once a
                        // date has been chosen, later fetches leave the combo alone and go
                        // straight to the grid fill.
                        if (m_strSelectedDate == "")
                        {
                            FillMonthYearComboBoxForWPI();
                        }
                        FillWPIGridViewMonthly();
                        break;
                    case "Wholesale Price Index (WPI) - Yearly":
                        if (m_strSelectedDate == "")
                        {
                            FillYearComboBoxForWPI();
                        }
                        FillWPIGridViewYearly();
                        break;
                    case "India GSM Cell Subscribers":
                        if (m_strSelectedDate == "")
                        {
                            FillYearComboBoxForIndiaGSMSubscribers();   
                        }
                        FillIndiaGSMSubscribersGridView();
                        break;
                    case "Foreign Tourist Arrivals & Earnings":
                        if (m_strSelectedDate == "")
                        {
                            FillYearComboBoxForFTA();
                        }
                        FillFTAGridView();
                        break;
                    case "Foreign Direct Investment(FDI) - Monthly":
                        FillFDIMonthlyReportGridView();
                        break;
                    case "IIP Core Industry Output":
                        if (m_strSelectedDate == "")
                        {
                            FillMonthYearComboBoxForIIPCore();
                        }
                        // Any combo text other than exactly "Monthly", including an empty one,
                        // takes the yearly fill.
                        if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                        {
                            FillIIPCoreGridView();
                        }
                        else
                        {
                            FillIIPCoreGridViewYearly();
                        }
                        break;
                    case "India's Index of Industrial Production(IIP)":
                        if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                        {
                            FillIIPGridView();
                        }
                        else
                        {
                            FillIIPGridViewYearly();
                        }
                        break;
                    case "Reserve Bank of India(RBI)":
                        // The default RBI layout is set first: GOI header and month/year header
                        // hidden, m_PanelBody in front and m_bShowDefault true. Only the ECB and
                        // the two REER/NEER sub-reports switch to the m_PanelBody2 layout below.
                        m_PanelHeaderGOI.Visible = false;
                        m_LabelCPITopNotes.Text = "";
                        m_bShowDefault = true;
                        m_PanelBody2.SendToBack();
                        m_PanelBody.BringToFront();
                        m_PanelRBIMonthYearHeader.Visible = false;
                        m_PanelRBIMonthYearHeader.SendToBack();
                        // The sub-report is chosen by the text currently shown in the RBI combo;
                        // an unlisted text falls through to FillRBIGridView with the default
                        // layout.
                        String l_strRBIReport = m_TPComboBoxRBICurrencyRates.Text;
                        switch (l_strRBIReport)
                        {
                            case "Foreign Exchange Reserves":
                                FillRBIIFXRReportGridView();
                                break;
                            case "Reserve Money":
                                FillRBIIRMCSReportGridView();
                                break;
                            case "Broad Money Stock (M3)":
                                FillRBIIBMSM3ReportGridView();
                                break;
                            case "SCB Credit, Deposits & Investments":
                                FillRBIISCBCReportGridView();
                                break;
                            case "LAF Repo & Reverse Repo":
                                FillRBILAFRRRARReportGridView();
                                break;
                            case "External Commercial Borrowings":
                                // ECB is the only RBI sub-report that shows the GOI header panel
                                // again, in addition to bringing m_PanelBody2 and the month/year
                                // header forward.
                                m_PanelHeaderGOI.Visible = true;
                                m_LabelCPITopNotes.Text = "";
                                m_bShowDefault = false;
                                m_PanelBody2.BringToFront();
                                m_PanelBody.SendToBack();
                                m_PanelRBIMonthYearHeader.Visible = true;
                                m_PanelRBIMonthYearHeader.BringToFront();
                                FillRBIECBReportGridViews();
                                break;
                            case "REER & NEER – 6 Currency based":
                                m_LabelCPITopNotes.Text = "";
                                m_bShowDefault = false;
                                m_PanelRBIMonthYearHeader.Visible = true;
                                m_PanelRBIMonthYearHeader.BringToFront();
                                m_PanelBody2.BringToFront();
                                m_PanelBody.SendToBack();
                                // Only "Yearly" and "Monthly" are handled; any other
                                // m_strSubReport value leaves the panels switched but fills no
                                // grid.
                                switch (m_strSubReport)
                                {
                                    case "Yearly":
                                        FillRBIREERAndNEER6CurrencyYearlyReportGridViews();
                                        break;
                                    case "Monthly":
                                        FillRBIREERAndNEER6CurrencyMonthlyReportGridViews();
                                        break;
                                }
                                break;
                            case "REER & NEER – 36 Currency based":
                                m_LabelCPITopNotes.Text = "";
                                m_bShowDefault = false;
                                m_PanelRBIMonthYearHeader.Visible = true;
                                m_PanelRBIMonthYearHeader.BringToFront();
                                m_PanelBody2.BringToFront();
                                m_PanelBody.SendToBack();
                                switch (m_strSubReport)
                                {
                                    case "Yearly":
                                        FillRBIREERAndNEER36CurrencyYearlyReportGridViews();
                                        break;
                                    case "Monthly":
                                        FillRBIREERAndNEER36CurrencyMonthlyReportGridViews();
                                        break;
                                }
                                break;
                            default:
                                FillRBIGridView();
                                break;
                        }
                        break;
                    case "India Exports of Gems & Jewellery":
                        FillIndiaExportGemsAndJewelleryGridViews();
                        break;
                    case "Passengers Carried by Airlines on Domestic Route":                        
                        if (m_strSelectedDate == "")
                        {
                            FillYearComboBoxForIndiaGSMSubscribers();
                        }
                        FillPassengersCarriedByAirlinesReport();
                        break;
                    case "Telecom Subscribers in India":
                        FillTelecomSubscribersGridViews();
                        break;
                    case "Auto Industry Output(SIAM)":
                        // Both cell-paint flags are raised before the fill, so they are already
                        // set when the Auto Industry grids are filled.
                        m_bAutoIndustryOutputCellPaintTDLI = true;
                        m_bAutoIndustryOutputCellPaintNSA = true;
                        FillAutoIndustryOutputGridViews();
                        break;
                    // An unrecognised report type still performs the fetch and the resets above,
                    // but leaves every grid unfilled.
                    default:
                        break;
                }

            }
            catch (Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", l_exp.Message, (short)CCommonConstants.eErrorLevel.Critical);
            }
        }

        /// <summary>
        /// Clears cells holding a numeric zero, but only in rows whose Flag value in table 0 is not
        /// "1". If table 0 has no Flag column, nothing is changed at all. Grid row i is read
        /// against table row i, so the two must line up. Example: a cell "0.00" in a row with Flag
        /// "0" becomes blank; the same cell in a row with Flag "1" keeps its 0.
        /// </summary>
        private void FTASetZeroToBlank(DataGridView f_dgvGridView)
        {
            for (int i = 0; i < f_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < f_dgvGridView.Columns.Count; j++)
                {
                    try
                    {
                        // The column check is repeated for every cell although it depends only on
                        // the table; a missing column simply makes the whole method do nothing.
                        if (m_objDataSet.Tables[0].Columns.Contains("Flag"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Flag"]) != "1")
                            {
                                // A null cell converts to 0 and is blanked; a DBNull or text cell
                                // makes Convert.ToDecimal throw, and the empty catch leaves that
                                // cell as it is and moves on to the next one.
                                if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                {
                                    f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Blanks every cell whose value converts to a decimal zero, in every row and column, with
        /// no columns excluded. Text cells such as a month name throw on conversion and are left
        /// untouched by the empty catch.
        /// </summary>
        private void EdibleOilImportExportSetZeroToBlank(DataGridView f_dgvGridView)
        {
            for (int i = 0; i < f_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < f_dgvGridView.Columns.Count; j++)
                {
                    try
                    {
                        if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                        {
                            f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same zero-to-blank rule as the edible-oil version: every numeric zero is
        /// cleared, no column is exempt, and unconvertible cells are left unchanged.
        /// </summary>
        private void TelecomSubscribersSetZeroToBlank(DataGridView f_dgvGridView)
        {
            for (int i = 0; i < f_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < f_dgvGridView.Columns.Count; j++)
                {
                    try
                    {
                        if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                        {
                            f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Sums the nCurrentYear, nPrevYear and nSecPrevYear columns of m_dgvGridView and appends a
        /// "Total" row holding the sums to table 0. Example: nCurrentYear values 10, 20 and 30 give
        /// 60, stored as "60.00".
        /// </summary>
        private void CalculateTotalForFDIMonthly(DataGridView f_dgvGridView)
        {
            int l_nSumCurrentYear = 0;
            int l_nSumPrevYear = 0;
            int l_nSumSecPrevYear = 0;
            for (int i = 0; i < f_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < f_dgvGridView.Columns.Count; j++)
                {
                    try
                    {
                        // Each column is added only when the loop reaches the column of that name,
                        // so every row contributes its value exactly once per column.
                        if (m_dgvGridView.Columns[j].Name.Equals("nCurrentYear"))
                        {
                            // Values go through Convert.ToInt32, so fractions are rounded to whole
                            // numbers; a cell that cannot convert is skipped by the empty catch
                            // and adds nothing.
                            l_nSumCurrentYear += Convert.ToInt32(m_dgvGridView.Rows[i].Cells["nCurrentYear"].Value);
                        }
                        if (m_dgvGridView.Columns[j].Name.Equals("nPrevYear"))
                        {
                            l_nSumPrevYear += Convert.ToInt32(m_dgvGridView.Rows[i].Cells["nPrevYear"].Value);
                        }
                        if (m_dgvGridView.Columns[j].Name.Equals("nSecPrevYear"))
                        {
                            l_nSumSecPrevYear += Convert.ToInt32(m_dgvGridView.Rows[i].Cells["nSecPrevYear"].Value);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // The total row is added only when table 0 already has rows, so an empty result gets
            // no lone Total line. This part has no catch: if table 0 lacks one of the four
            // columns, the exception goes to the caller.
            if (m_objDataSet.Tables[0].Rows.Count > 0)
            {
                DataTable dtTotal = m_objDataSet.Tables[0];
                DataRow drTotal = (DataRow)dtTotal.NewRow();
                drTotal["sMonth"] = "Total";
                drTotal["nCurrentYear"] = l_nSumCurrentYear.ToString("0.00");
                drTotal["nPrevYear"] = l_nSumPrevYear.ToString("0.00");
                drTotal["nSecPrevYear"] = l_nSumSecPrevYear.ToString("0.00");
                dtTotal.Rows.Add(drTotal);
            }
        }

        /// <summary>
        /// Totals the nEquivalentAmount column of m_dgvGridViewTDLI and m_dgvGridViewNSA. It
        /// appends an "Automatic Route Total" row to table 0, and both an "Approval Route Total"
        /// and a "Grand Total" row to table 1. Example: TDLI amounts 100 and 250 with an NSA amount
        /// of 40 give 350.00, 40.00 and 390.00.
        /// </summary>
        private void CalculateTotalForRBIECB(DataGridView f_dgvGridView1, DataGridView f_dgvGridView2)
        {
            double l_dSumTDLI = 0;
            double l_dSumNSA = 0;
            for (int i = 0; i < f_dgvGridView1.Rows.Count; i++)
            {
                for (int j = 0; j < f_dgvGridView1.Columns.Count; j++)
                {
                    try
                    {
                        if (m_dgvGridViewTDLI.Columns[j].Name.Equals("nEquivalentAmount"))
                        {
                            // Each amount is converted with Convert.ToInt32 before it is added to
                            // the double sum, so only whole-number parts survive. A cell that
                            // fails to convert is skipped silently.
                            l_dSumTDLI += Convert.ToInt32(m_dgvGridViewTDLI.Rows[i].Cells["nEquivalentAmount"].Value);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            for (int i = 0; i < f_dgvGridView2.Rows.Count; i++)
            {
                for (int j = 0; j < f_dgvGridView2.Columns.Count; j++)
                {
                    try
                    {
                        if (m_dgvGridViewNSA.Columns[j].Name.Equals("nEquivalentAmount"))
                        {
                            l_dSumNSA += Convert.ToInt32(m_dgvGridViewNSA.Rows[i].Cells["nEquivalentAmount"].Value);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // The grand total is computed from both sums before either table is checked, so TDLI
            // amounts are still part of it even when table 0 is empty.
            double l_dBoth = l_dSumTDLI + l_dSumNSA;
            if (m_objDataSet.Tables[0].Rows.Count > 0)
            {
                DataTable dtTotal = m_objDataSet.Tables[0];
                DataRow drTotal = (DataRow)dtTotal.NewRow();
                drTotal["sBorrowerName"] = "Automatic Route Total";
                drTotal["nEquivalentAmount"] = l_dSumTDLI.ToString("0.00");
                dtTotal.Rows.Add(drTotal);
            }
            // The grand total row is written only into table 1, after the approval-route total,
            // and only when table 1 has rows. When table 1 is empty, no grand total appears even
            // if table 0 had amounts.
            if (m_objDataSet.Tables[1].Rows.Count > 0)
            {
                DataTable dtTotal = m_objDataSet.Tables[1];
                DataRow drTotal = (DataRow)dtTotal.NewRow();
                drTotal["sBorrowerName"] = "Approval Route Total";
                drTotal["nEquivalentAmount"] = l_dSumNSA.ToString("0.00");
                dtTotal.Rows.Add(drTotal);
                drTotal = (DataRow)dtTotal.NewRow();
                drTotal["sBorrowerName"] = "Grand Total";
                drTotal["nEquivalentAmount"] = l_dBoth.ToString("0.00");
                dtTotal.Rows.Add(drTotal);
            }
        }

        /// <summary>
        /// Blanks the current-year value and its two percent-change columns in every row that comes
        /// after the first row whose Flag in table 0 is "1". The flagged row itself keeps its
        /// values, because the blanking step runs before the flag check. Example: flags 0,1,0,0
        /// blank only rows 2 and 3.
        /// </summary>
        private void SetZeroToBlankForFDIMonthly(DataGridView f_dgvGridView)
        {
            bool l_bFlag = false;
            for (int i = 0; i < f_dgvGridView.Rows.Count; i++)
            {
                try
                {
                    // Once set, l_bFlag is never reset, so every later row is blanked no matter
                    // what its own Flag value is.
                    if(l_bFlag)
                    {
                        f_dgvGridView.Rows[i].Cells["nCurrentYear"].Value = DBNull.Value;
                        f_dgvGridView.Rows[i].Cells["nCurrentYrPercentChngM"].Value = DBNull.Value;
                        f_dgvGridView.Rows[i].Cells["nCurrentYrPercentChngY"].Value = DBNull.Value;
                    }
                    // If table 0 has no Flag column, or grid row i has no matching table row, this
                    // throws, and the empty catch means nothing is blanked from that point on.
                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Flag"]) == "1")
                    {
                        l_bFlag = true;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Works like the FDI monthly version, but the trigger is xShowChart equal to "1" in table
        /// 0. After that row, every column except sMonth and sYearAgoDescription is blanked in each
        /// following row, so only the month label and year-ago description stay visible.
        /// </summary>
        private void SetZeroToBlankForREERAndNEERMonthly(DataGridView f_dgvGridView)
        {
            bool l_bFlag = false;
            for (int i = 0; i < f_dgvGridView.Rows.Count; i++)
            {
                try
                {
                    // If one blanking assignment throws, the catch skips the rest of that row,
                    // including its xShowChart check; a flag already set stays set.
                    if (l_bFlag)
                    {
                        for (int j = 0; j < f_dgvGridView.Columns.Count; j++)
                        {
                            if (f_dgvGridView.Columns[j].Name != "sMonth" && f_dgvGridView.Columns[j].Name != "sYearAgoDescription")
                            {
                                f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                            }
                        }
                        
                    }
                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["xShowChart"]) == "1")
                    {
                        l_bFlag = true;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// When m_bDataFlag is false, every numeric zero in the grid is blanked. When it is true,
        /// the report type decides which columns are exempt, mostly index and percent-change
        /// columns, so a real 0 there stays visible. Report types that are not listed are left
        /// unchanged in that mode.
        /// </summary>
        private void SetZeroToBlank(DataGridView f_dgvGridView)
        {
            if (!m_bDataFlag)
            {
                for (int i = 0; i < f_dgvGridView.Rows.Count; i++)
                {
                    for (int j = 0; j < f_dgvGridView.Columns.Count; j++)
                    {
                        try
                        {
                            if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                            {
                                f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else
            { 
                    // The switch is evaluated once per cell, even though m_strReportType does not
                    // change while the loops run.
                    for (int i = 0; i < f_dgvGridView.Rows.Count; i++)
                    {
                        for (int j = 0; j < f_dgvGridView.Columns.Count; j++)
                        {
                            switch (m_strReportType)                            
                            {
                                case "Consumer Price Index(CPI)":                                
                                case "Indian Foreign Merchandise Trade":
                                case "Import of Edible Oils - SEA":
                                case "Export of Oilmeals - SEA":
                                case "India GSM Cell Subscribers":
                                case "Passengers Carried by Airlines on Domestic Route":
                                    // For these report types, a zero is kept in nIndexValue,
                                    // "%ChngM" and nPercentChange; every other numeric zero is
                                    // blanked.
                                    if (f_dgvGridView.Columns[j].Name != "nIndexValue")
                                    {
                                        if (f_dgvGridView.Columns[j].Name != "%ChngM")
                                        {
                                            if (f_dgvGridView.Columns[j].Name != "nPercentChange")
                                            {
                                                try
                                                {
                                                    if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                    {
                                                        f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "India's Index of Industrial Production(IIP)":
                                    // In IIP, the same combo text that picked the monthly or
                                    // yearly fill also picks which columns are exempt, so the two
                                    // must agree. Monthly keeps zeros in the index and change
                                    // columns; any other text keeps zeros only in
                                    // OneYrBeforePerChg.
                                    if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                                    {
                                        if (f_dgvGridView.Columns[j].Name != "nIndexValue")
                                        {
                                            if (f_dgvGridView.Columns[j].Name != "%ChngM")
                                            {
                                                if (f_dgvGridView.Columns[j].Name != "nPercentChange")
                                                {
                                                    try
                                                    {
                                                        if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                        {
                                                            f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (f_dgvGridView.Columns[j].Name != "OneYrBeforePerChg")
                                        {
                                            try
                                            {
                                                if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                {
                                                    f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    break;
                                case "Indian government's finances":
                                    // Government finances keep zeros in nIndexValue and nYearBE
                                    // only.
                                    if (f_dgvGridView.Columns[j].Name != "nIndexValue")
                                    {
                                        if (f_dgvGridView.Columns[j].Name != "nYearBE")
                                        {
                                            try
                                            {
                                                if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                {
                                                    f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    break;
                                case "Foreign Tourist Arrivals & Earnings":
                                    // Tourist arrivals keep zeros in nIndexValue and
                                    // nPercentChange only.
                                    if (f_dgvGridView.Columns[j].Name != "nIndexValue")
                                    {
                                        if (f_dgvGridView.Columns[j].Name != "nPercentChange")
                                        {
                                            try
                                            {
                                                if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                {
                                                    f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    break;
                                case "Gross Domestic Products(GDP)":
                                    // GDP keeps zeros in four columns: nIndexValue, "%ChngW",
                                    // nPercentChange and "1YrBeforeColumn".
                                    if (f_dgvGridView.Columns[j].Name != "nIndexValue")
                                    {
                                        if (f_dgvGridView.Columns[j].Name != "%ChngW")
                                        {
                                            if (f_dgvGridView.Columns[j].Name != "nPercentChange")
                                            {
                                                if (f_dgvGridView.Columns[j].Name != "1YrBeforeColumn")
                                                {
                                                    try
                                                    {
                                                        if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                        {
                                                            f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "Wholesale Price Index (WPI) - Monthly":
                                    if (f_dgvGridView.Columns[j].Name != "nIndexValue")
                                    {
                                        if (f_dgvGridView.Columns[j].Name != "%ChngM")
                                        {
                                            if (f_dgvGridView.Columns[j].Name != "nPercentChange")
                                            {
                                                try
                                                {
                                                    if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                    {
                                                        f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "Wholesale Price Index (WPI) - Yearly":
                                    // WPI yearly keeps zeros only in OneYrBeforePerChg; every
                                    // other numeric zero is blanked.
                                    if (f_dgvGridView.Columns[j].Name != "OneYrBeforePerChg")
                                    {
                                        try
                                        {
                                            if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                            {
                                                f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    break;
                                case "Reserve Bank of India(RBI)":
                                    try
                                    {
                                        // For these five RBI sub-reports, nIndexValue is handled
                                        // per row by the grid's xShowChart cell, while all other
                                        // columns are blanked on zero. The remaining RBI
                                        // sub-reports blank every column except nIndexValue.
                                        if (m_TPComboBoxRBICurrencyRates.Text == "LAF Repo & Reverse Repo" || m_TPComboBoxRBICurrencyRates.Text == "Reserve Money"
                                        || m_TPComboBoxRBICurrencyRates.Text == "Broad Money Stock (M3)" || m_TPComboBoxRBICurrencyRates.Text == "Foreign Exchange Reserves"
                                        || m_TPComboBoxRBICurrencyRates.Text == "SCB Credit, Deposits & Investments")
                                        {
                                            if (f_dgvGridView.Columns[j].Name == "nIndexValue")
                                            {
                                                // A zero index value is blanked only if the grid has
                                                // an xShowChart column and that row's value converts
                                                // to false. If the column is missing, or the value
                                                // is true, the zero is kept; if the value cannot
                                                // convert, the catch leaves the cell unchanged.
                                                if (f_dgvGridView.Columns.Contains("xShowChart"))
                                                {
                                                    if (Convert.ToBoolean(f_dgvGridView.Rows[i].Cells["xShowChart"].Value) == false)
                                                    {
                                                        if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                        {
                                                            f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Every other column in these sub-reports is blanked
                                                // on a numeric zero. A text cell throws here, and
                                                // the catch, which sits inside the column loop,
                                                // skips only that one cell.
                                                if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                {
                                                    f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (f_dgvGridView.Columns[j].Name != "nIndexValue")
                                            {
                                                if (Convert.ToDecimal(f_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                                {
                                                    f_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                                }
                                            }
                                        }
                                    }
                                    catch(Exception)
                                    {
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
            }
        }
		
		#endregion // FUNCTIONS
       
	}
}
