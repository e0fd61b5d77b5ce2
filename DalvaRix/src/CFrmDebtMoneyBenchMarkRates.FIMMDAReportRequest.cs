/*
 * Builds and launches FIMMDA report requests for the debt and money benchmark rates form, and
 * fills the month and year pickers from the date range a loaded data set carries.
 * FormAndProcessFIMMDARequest maps the report chosen in the currency combo box, plus the period
 * type, to a message code and instrument type. It stores them in the shared m_stRequestStructure
 * field with an optional ASCII filter string, then calls ProcessFIMMDAReportWebRequest. That
 * method resets the report's labels, snapshots the dealt and daily date text boxes into fields,
 * sets m_bisFIMMDAReq and starts the base form's asynchronous process. Month selection in
 * FillYearComboBoxForFIMMDACBBenchmarks only matches once FillMonthComboBox has filled the month
 * list, and each method logs its exceptions through CErrorLog instead of letting them escape.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_CCIL;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {

        #region "Public Methods"



        /// <summary>
        /// Returns 0 both on success and after a caught exception, so the return value does not
        /// tell callers whether a request was sent; the visible effects are the filled
        /// m_stRequestStructure and the asynchronous process started at the end.
        /// </summary>
        public Int16 FormAndProcessFIMMDARequest()
        {
            try
            {
                // The header panel stays disabled when this method returns on success; it is
                // turned back on here only when building the request throws.
                m_PanelHeader.Enabled = false;
                string strFilterCriteria = "";
                int nSegmentID = 0;
                int nInstrumentType = 0;
                // The segment id comes from the exchange combo box text, while the report itself
                // comes from the currency combo box read below.
                string strExchange = m_TPComboBoxExchange.Text;
                nSegmentID = CUIFunctions.GetSegmentIdForString(strExchange);
                // Default instrument type; only the NSE, BSE and PI traded-spreads reports
                // override it just below.
                nInstrumentType = 1;
                Int16 nMsgCode = 0;
                // SelectedItem is null when nothing is chosen, so ToString throws here and the
                // catch logs it and re-enables the header panel.
                string strComboBoxCurrency = m_ComboBoxCurrency.SelectedItem.ToString();

                // These three comparisons ignore case, whereas the switch below matches the exact
                // text. The BSE variant takes its value from the BSE enum, while NSE and PI use
                // the NSE info-feed enum; the FIMMDA variant keeps type 1.
                if (strComboBoxCurrency.ToUpper() == "Corporate Bonds Traded, Spreads(NSE)".ToUpper()) nInstrumentType = Convert.ToInt16(CCommonConstants.InfoFeedNSEInstrumentTypes.INSTRUMENTTYPE_CORPORATEBONDS);
                if (strComboBoxCurrency.ToUpper() == "Corporate Bonds Traded, Spreads(BSE)".ToUpper()) nInstrumentType = Convert.ToInt16(CCommonConstants.BSEInstrumentType.INSTRUMENTTYPE_CORPORATEBONDS);
                if (strComboBoxCurrency.ToUpper() == "Corporate Bonds Traded, Spreads(PI)".ToUpper()) nInstrumentType = Convert.ToInt16(CCommonConstants.InfoFeedNSEInstrumentTypes.INSTRUMENTTYPE_CORPORATEBONDS_PI);


                // All four traded-spreads variants map to the same message code and differ only by
                // the instrument type set above. Any report not listed, or a period type a case
                // does not handle, leaves nMsgCode at 0.
                switch (strComboBoxCurrency)
                {
                    case "Corporate Bonds Traded, Spreads(FIMMDA)":
                        {
                            nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_CORPORATEBONDS_TRADEDSPREADS);
                            break;
                        }
                    case "Corporate Bonds Traded, Spreads(NSE)":
                        {
                            nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_CORPORATEBONDS_TRADEDSPREADS);
                            break;
                        }
                    case "Corporate Bonds Traded, Spreads(BSE)":
                        {
                            nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_CORPORATEBONDS_TRADEDSPREADS);
                            break;
                        }
                    case "Corporate Bonds Traded, Spreads(PI)":
                        {
                            nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_CORPORATEBONDS_TRADEDSPREADS);
                            break;
                        }
                    case "Corp Bonds Average Traded Spreads":
                        {
                            nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_CORPORATEBONDS_AVGTRADEDSPREADS);
                            break;
                        }
                    case "Corp Bonds Benchmark":
                        {
                            nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_CORP_BONDS_BENCHMARK);
                            break;
                        }
                    case "Spreads for Corporates":
                        {
                            // For the four spreads reports, Monthly picks one code and Fortnightly
                            // or Daily share another; any other type text leaves the code at 0.
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_NBFC_SPREAD_FOR_CORPORATES);
                            else if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_NBFC_SPREAD_FOR_CORPORATES_OTHERTYPES);
                            break;
                        }
                    case "Spreads for bonds of NBFCs":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_NBFC_SPREAD_FOR_NBFCS);
                            else if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_NBFC_SPREAD_FOR_NBFCS_OTHERTYPES);
                            break;
                        }
                    case "Spreads for bonds of PSUs & FIs":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_NBFC_SPREAD_FOR_PSUS_FIS);
                            else if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_NBFC_SPREAD_FOR_PSUS_FIS_OTHERTYPES);
                            break;
                        }
                    case "Spreads for bonds of Banks":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_NBFC_SPREAD_FOR_BANKS);
                            else if (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Daily")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_NBFC_SPREAD_FOR_BANKS_OTHERTYPES);
                            break;
                        }
                    // The eight curve reports handle only Monthly and Fortnightly, so Daily or any
                    // other type text leaves nMsgCode at 0.
                    case "Yield-Curves-BANK-AN":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_YIELD_CURVES_BANK);
                            else if (m_TPComboBoxType.Text == "Fortnightly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_YIELD_CURVES_BANK_FORTNITELY);
                            break;
                        }
                    case "Yield-Curves-CORP-AN":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_YIELD_CURVES_CORP);
                            else if (m_TPComboBoxType.Text == "Fortnightly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_YIELD_CURVES_CORP_FORTNITELY);
                            break;
                        }
                    case "Yield-Curves-NBFC-AN":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_YIELD_CURVES_NBFC);
                            else if (m_TPComboBoxType.Text == "Fortnightly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_YIELD_CURVES_NBFC_FORTNITELY);
                            break;
                        }
                    case "Yield-Curves-PSU&FI-AN":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_YIELD_CURVES_PSUFIS);
                            else if (m_TPComboBoxType.Text == "Fortnightly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_YIELD_CURVES_PSUFIS_FORTNITELY);  
                            break;
                        }
                    case "ZCYC-Curves-BANK-AN":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_ZCYC_CURVES_BANK);
                            else if (m_TPComboBoxType.Text == "Fortnightly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_ZCYC_CURVES_BANK_FORTNITELY);
                            break;
                        }
                    case "ZCYC-Curves-CORP-AN":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_ZCYC_CURVES_CORP);
                            else if (m_TPComboBoxType.Text == "Fortnightly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_ZCYC_CURVES_CORP_FORTNITELY);
                            break;
                        }
                    case "ZCYC-Curves-NBFC-AN":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_ZCYC_CURVES_NBFC);
                            else if (m_TPComboBoxType.Text == "Fortnightly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_ZCYC_CURVES_NBFC_FORTNITELY);
                            break;
                        }
                    case "ZCYC-Curves-PSU&FI-AN":
                        {
                            if (m_TPComboBoxType.Text == "Monthly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_ZCYC_CURVES_PSUFIS);
                            else if (m_TPComboBoxType.Text == "Fortnightly")
                                nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDAREPORTSREQUEST_ZCYC_CURVES_PSUFIS_FORTNITELY);
                            break;
                        }
                    // Both dealt-level reports share one message code and keep the default
                    // instrument type 1.
                    case "CD Dealt Level":
                    case "CP Dealt Level":
                        {
                            nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDACBBENCHMARKSREQUEST);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }


                // Request only Header Exchange & LT code. No User Id and Key.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;


                m_stRequestStructure.l_nMsgCode = nMsgCode;
                m_stRequestStructure.l_nSegmentId = nSegmentID;
                m_stRequestStructure.l_nInstrumentType = nInstrumentType;

                // Filter criteria are attached only when the exchange text is exactly FIMMDA;
                // other exchanges leave the filter field unset.
                if (m_TPComboBoxExchange.Text == "FIMMDA")
                {
                    // While m_bIsSecondRequest is false, the request uses fixed defaults unless
                    // the form was opened from a workspace; once the flag is set, later calls
                    // build the filter through FillFilterCriteria.
                    if (!m_bIsSecondRequest)
                    {
                        if (m_bIsComingFromWorkSpace)
                        {
                            FillFilterCriteria(ref strFilterCriteria);
                        }
                        else
                        {
                            // Builds the default filter as pipe-delimited tag=value pairs, which
                            // traces to |1080=4|1083=1|1109=1|; the short casts format to the same
                            // digits as plain ints.
                            strFilterCriteria = "|" + 1080 + "=" + (short)4 + "|" + 1083 + "=" + (short)1 + "|" + 1109 + "=" + 1 + "|";
                        }
                        // Set on both first-request paths, so the default string above is used at
                        // most once until the flag is cleared.
                        m_bIsSecondRequest = true;
                    }
                    else
                    {
                        FillFilterCriteria(ref strFilterCriteria);
                    }

                    // An empty string leaves the filter field unset rather than sending zero
                    // bytes; Encoding.ASCII turns any non-ASCII character into a question mark.
                    if (strFilterCriteria != "")
                        m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterCriteria);
                }

                // Called last, after every field of the request structure is set, because that
                // method starts the asynchronous process.
                ProcessFIMMDAReportWebRequest(this, m_stRequestStructure);

                return 0;
            }
            catch (System.Exception oException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessFIMMDARequest()", oException.Message, (short)3);
                // Re-enables the header so the user can try again after a failed build;
                // ProcessFIMMDAReportWebRequest is not called in this case.
                m_PanelHeader.Enabled = true;
                return 0;
            }

        }






        #endregion

              

        #region "Private Methods"

        #region ----ProcessFIMMDAReportWebRequest----

        /// <summary>
        /// Prepares the form for a new FIMMDA report, then starts the base class's asynchronous
        /// process. The labels and date snapshots are reset before that process begins, so it never
        /// sees the previous report's values.
        /// </summary>
        public Int16 ProcessFIMMDAReportWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The footnote panel is shown for the spreads and benchmark reports and hidden for
                // the two dealt-level reports and the eight Yield-Curves and ZCYC-Curves reports;
                // this reads the combo box Text, not SelectedItem.
                if (m_ComboBoxCurrency.Text != "CD Dealt Level" && m_ComboBoxCurrency.Text != "CP Dealt Level" && m_ComboBoxCurrency.Text != "Yield-Curves-BANK-AN" && m_ComboBoxCurrency.Text != "Yield-Curves-CORP-AN" && m_ComboBoxCurrency.Text != "Yield-Curves-NBFC-AN" && m_ComboBoxCurrency.Text != "Yield-Curves-PSU&FI-AN" && m_ComboBoxCurrency.Text != "ZCYC-Curves-BANK-AN" && m_ComboBoxCurrency.Text != "ZCYC-Curves-CORP-AN" && m_ComboBoxCurrency.Text != "ZCYC-Curves-NBFC-AN" && m_ComboBoxCurrency.Text != "ZCYC-Curves-PSU&FI-AN")
                {
                    m_PanelFootNotes.Visible = true;
                }
                else
                {
                    m_PanelFootNotes.Visible = false;

                }

                m_chkBenchmark.Visible = false;

                // Clears the previous report's update time and notes so stale values are not shown
                // while the new request runs.
                m_strLastUpdateTime = "";
                m_LabelFIMMDATopNote.Text = "";
                m_LabelUpdatedOnValue.Text = "";

                // Captures both date text boxes at request time, so edits made after this point do
                // not change the dates stored for this request.
                m_strSelectedIndicatordate = Convert.ToString(m_TxtBoxDateDealt.Text);
                m_strSelectedIndicatordateDaily = Convert.ToString(m_TPTextBoxDailyDate.Text);

                // The window caption changes only when the base form shows a title, but Tag gets
                // the title on every call.
                if (base.IsTitleVisible)
                    this.Text = m_strTitle;
                base.Tag = m_strTitle;

                // The flag is set before StartAsyncProcess so it is already true when the
                // asynchronous work begins.
                m_bisFIMMDAReq = true;
                base.StartAsyncProcess();
            }
            catch (System.Exception oException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessFIMMDAReportWebRequest()", oException.Message, (short)3);
            }
            return 0;
        }

        #endregion

        #region ----FillMonthComboBox----

        /// <summary>
        /// Clears first so repeated calls do not duplicate entries, then adds the twelve
        /// three-letter month names in calendar order. FillYearComboBoxForFIMMDACBBenchmarks
        /// selects months by matching these exact strings, case included.
        /// </summary>
        private void FillMonthComboBox()
        {
            try
            {
                m_ComboBoxMonth.Items.Clear();

                m_ComboBoxMonth.Items.Add("Jan");
                m_ComboBoxMonth.Items.Add("Feb");
                m_ComboBoxMonth.Items.Add("Mar");
                m_ComboBoxMonth.Items.Add("Apr");
                m_ComboBoxMonth.Items.Add("May");
                m_ComboBoxMonth.Items.Add("Jun");
                m_ComboBoxMonth.Items.Add("Jul");
                m_ComboBoxMonth.Items.Add("Aug");
                m_ComboBoxMonth.Items.Add("Sep");
                m_ComboBoxMonth.Items.Add("Oct");
                m_ComboBoxMonth.Items.Add("Nov");
                m_ComboBoxMonth.Items.Add("Dec");
            }
            catch (System.Exception oException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillMonthComboBox()", oException.Message, (short)3);
            }
        }
        #endregion FillMonthComboBox

        #region ----FillYearComboBoxForFIMMDACBBenchmarks----

        /// <summary>
        /// Rebuilds the year list from the date range in the loaded data set and restores a year
        /// and month selection. It also writes a first-of-month dealt date into m_TxtBoxDateDealt.
        /// </summary>
        private void FillYearComboBoxForFIMMDACBBenchmarks()
        {
            try
            {
                int nFromYear, nToYear;
                string strMonth;


                // Saved before the items are cleared so the previous choice can be restored once
                // the list is rebuilt.
                m_strCurrentYear = m_ComboBoxYear.Text;


                m_ComboBoxYear.Items.Clear();

             





                // Curve reports take their date range from table 1 and all other reports from
                // table 2; apart from the table index, both branches do the same work.
                if (m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                {
                    // Specific to FIMMDAREPORTSREQUEST_YIELD_CURVES_BANK and FIMMDAREPORTSREQUEST_YIELD_CURVES_CORP, FIMMDAREPORTSREQUEST_YIELD_CURVES_NBFC and FIMMDAREPORTSREQUEST_YIELD_CURVES_PSUFIS.
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("sMaxDate") && m_objDataSet.Tables[1].Columns.Contains("sFirstDate"))
                            {

                                // Only the first row is read: sMaxDate supplies the newest year
                                // and the month to select, and sFirstDate supplies only the oldest
                                // year.
                                string strMonthFormat1 = Convert.ToString(m_objDataSet.Tables[1].Rows[0]["sMaxDate"]);
                                string strMonthFormat2 = Convert.ToString(m_objDataSet.Tables[1].Rows[0]["sFirstDate"]);


                                if (strMonthFormat1 != "" && strMonthFormat2 != "")
                                {
                                    // Splitting on '-' with empty entries removed expects at least
                                    // three parts, with the month token second and the year third.
                                    // Fewer parts throw an index exception and a non-numeric year
                                    // throws on conversion, and the catch logs both.
                                    string[] strMonthArr1 = strMonthFormat1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                    string[] strMonthArr2 = strMonthFormat2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                    strMonth = Convert.ToString(strMonthArr1[1]);

                                    nToYear = Convert.ToInt32(strMonthArr1[2]);
                                    nFromYear = Convert.ToInt32(strMonthArr2[2]);

                                    // Years are added newest first as ints, so index 0 is the max
                                    // year; for a to-year N and a from-year N-3 the list is N,
                                    // N-1, N-2, N-3. If the first year is later than the max year,
                                    // no items are added and setting SelectedIndex below throws,
                                    // which the catch logs.
                                    for (int i = nToYear; i >= nFromYear; i--)
                                    {
                                        m_ComboBoxYear.Items.Add(i);
                                    }

                                    // A new request always selects the newest year. Otherwise the
                                    // saved year is kept while it is still in range, and the
                                    // newest year is used in its place when it is not.
                                    if (m_bIsNewRequest)
                                        m_ComboBoxYear.SelectedIndex = 0;
                                    else
                                    {
                                        if (m_strCurrentYear == "")
                                            m_ComboBoxYear.SelectedIndex = 0;
                                        else
                                        {
                                            // Items hold boxed ints, so the saved text is
                                            // converted before Contains; a non-numeric saved value
                                            // throws here and is logged.
                                            if (m_ComboBoxYear.Items.Contains(Convert.ToInt32(m_strCurrentYear)))
                                                m_ComboBoxYear.Text = m_strCurrentYear;
                                            else
                                                m_ComboBoxYear.SelectedIndex = 0;
                                        }
                                    }

                                    // The month is selected only if its token matches an item
                                    // exactly, such as Mar; a token such as MAR is not found.
                                    if (m_ComboBoxMonth.Items.Contains(strMonth))
                                        m_ComboBoxMonth.SelectedItem = strMonth;

                                    // The dealt date is built as 01 plus the upper-case month plus
                                    // the selected year text, so month Mar and year text yyyy give
                                    // 01MARyyyy. It uses strMonth even when that month was not
                                    // found in the list.
                                    m_TxtBoxDateDealt.Text = "01" + strMonth.ToUpper() + m_ComboBoxYear.Text;
                                }
                            }

                            // When m_strMonth and m_strYear are both non-empty, they override the
                            // month and year chosen from the data, each only if present in its
                            // list, and m_TxtBoxDateDealt keeps the value built above. This check
                            // runs whenever the table has rows, even if the date columns are
                            // missing.
                            if (m_strMonth != "" && m_strYear != "")
                            {
                                if (m_ComboBoxMonth.Items.Contains(m_strMonth))
                                    m_ComboBoxMonth.SelectedItem = m_strMonth;

                                int nYear;
                                if (int.TryParse(m_strYear, out nYear) && m_ComboBoxYear.Items.Contains(nYear))
                                    m_ComboBoxYear.SelectedItem = nYear;
                            }

                        }
                    }
                }
                else
                {
                    //Specific to FIMMDAREPORTSREQUEST_CORPORATEBONDS_TRADEDSPREADS, FIMMDAREPORTSREQUEST_CORPORATEBONDS_AVGTRADEDSPREADS and FIMMDAREPORTSREQUEST_CORPBENCHMARK
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        // Same steps as the curve branch, but reading table 2; a change to one
                        // branch needs the matching change in the other.
                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[2].Columns.Contains("sMaxDate") && m_objDataSet.Tables[2].Columns.Contains("sFirstDate"))
                            {

                                string strMonthFormat1 = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sMaxDate"]);
                                string strMonthFormat2 = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sFirstDate"]);


                                if (strMonthFormat1 != "" && strMonthFormat2 != "")
                                {
                                    string[] strMonthArr1 = strMonthFormat1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                    string[] strMonthArr2 = strMonthFormat2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                    strMonth = Convert.ToString(strMonthArr1[1]);

                                    nToYear = Convert.ToInt32(strMonthArr1[2]);
                                    nFromYear = Convert.ToInt32(strMonthArr2[2]);

                                    for (int i = nToYear; i >= nFromYear; i--)
                                    {
                                        m_ComboBoxYear.Items.Add(i);
                                    }

                                    if (m_bIsNewRequest)
                                        m_ComboBoxYear.SelectedIndex = 0;
                                    else
                                    {
                                        if (m_strCurrentYear == "")
                                            m_ComboBoxYear.SelectedIndex = 0;
                                        else
                                        {
                                            if (m_ComboBoxYear.Items.Contains(Convert.ToInt32(m_strCurrentYear)))
                                                m_ComboBoxYear.Text = m_strCurrentYear;
                                            else
                                                m_ComboBoxYear.SelectedIndex = 0;
                                        }
                                    }

                                    if (m_ComboBoxMonth.Items.Contains(strMonth))
                                        m_ComboBoxMonth.SelectedItem = strMonth;

                                    m_TxtBoxDateDealt.Text = "01" + strMonth.ToUpper() + m_ComboBoxYear.Text;
                                }
                            }

                            if (m_strMonth != "" && m_strYear != "")
                            {
                                if (m_ComboBoxMonth.Items.Contains(m_strMonth))
                                    m_ComboBoxMonth.SelectedItem = m_strMonth;

                                int nYear;
                                if (int.TryParse(m_strYear, out nYear) && m_ComboBoxYear.Items.Contains(nYear))
                                    m_ComboBoxYear.SelectedItem = nYear;
                            }
                        }
                    }
                }


            }
            catch (System.Exception oException)
            {
                // A failure partway leaves the year list as far as it got, possibly empty, because
                // Clear has already run.
                CErrorLog.WriteLog(m_strFormName, "FillYearComboBoxForFIMMDACBBenchmarks()", oException.Message, (short)3);
            }
        }
        #endregion FillYearComboBoxForFIMMDACBBenchmarks


        #endregion
    }
}
