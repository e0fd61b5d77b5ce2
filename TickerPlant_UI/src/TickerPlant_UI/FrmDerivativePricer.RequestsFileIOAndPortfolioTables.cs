/*
 * Builds and sends the derivative pricer's web requests and turns each response into screen values
 * or a market-value computation. A filter string is built from the form's deal fields and encoded
 * into the request structure, and then the async process is started. When the response arrives,
 * CallBackOnMainThread reads the shared m_objDataSet in one of two modes, chosen by
 * m_bIsExchangeRateRequest. In exchange-rate mode it fills the paying and receiving rate text
 * boxes. In pricing mode it fills the input tables, writes them to text files, calls the risk DLL
 * and binds or clears the result grids. The file also saves a deal and its output to a binary file
 * and reads deals back into m_dtListOfDealInfoFromFile.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Timers;
using System.IO;
using TickerPlant_Common;
using TickerPlant_DerivativePricer;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
	public partial class FrmDerivativePricer : frmUIBaseAsync 
	{
        # region on event updatebAppStatusOnMainForm

        /// <summary>
        /// Runs on the UI thread after an async request finishes and reads the response from
        /// m_objDataSet. Flags set before the request decide what happens: m_bIsExchangeRateRequest
        /// selects rate filling or pricing, m_nRequestType selects whether both currencies or only
        /// one were asked for, and the two currency-change flags say which text box to fill. Any
        /// exception is written to the error log with its message only.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // Holds the dataset's lock for the whole callback, so other code that locks the
                // same object cannot change the tables while they are read here.
                lock (m_objDataSet)
                {
                    // Exchange-rate mode fills text boxes only. It touches none of the pricing
                    // tables or grids.
                    if (m_bIsExchangeRateRequest)
                    {
                        // An empty or missing first table skips to the else branch, which blanks
                        // the text box of each currency whose change flag is set.
                        if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Request type 1 asked for both currencies, filtered as
                            // "Paying~Receiving". Every row is scanned, and each currency takes
                            // the rate from the rows whose trimmed Currency1 matches it. If
                            // several rows match, the last one wins.
                            if (m_nRequestType == 1)
                            {
                                // For an IRS deal the paying rate is shown but locked against
                                // editing. For any other deal type it stays editable.
                                if (m_bIsPayingCurrencyChange == true)
                                {
                                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                    {
                                        if (m_objDataSet.Tables[0].Rows[i]["Currency1"].ToString().Trim() == PayingCurrency)
                                        {
                                            this.m_txtPayingCurrExchRate.Text = m_objDataSet.Tables[0].Rows[i]["ExchangeRate"].ToString();
                                            if (DealType == "IRS")
                                            {
                                                this.m_txtPayingCurrExchRate.Enabled = false;
                                            }
                                            else
                                            {
                                                this.m_txtPayingCurrExchRate.Enabled = true;
                                            }
                                        }
                                        m_bIsPayingCurrencyChange = false;
                                    }
                                    m_bIsPayingCurrencyChange = false;
                                }

                                // The receiving rate box is always re-enabled after a match,
                                // whatever the deal type.
                                if (m_bIsReceivingCurrencyChange == true)
                                {
                                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                    {
                                        if (m_objDataSet.Tables[0].Rows[i]["Currency1"].ToString().Trim() == ReceivingCurrency)
                                        {
                                            this.m_txtReceivingCurrExchRate.Text = m_objDataSet.Tables[0].Rows[i]["ExchangeRate"].ToString();
                                            this.m_txtReceivingCurrExchRate.Enabled = true;
                                        }
                                        m_bIsReceivingCurrencyChange = false;
                                    }
                                    m_bIsReceivingCurrencyChange = false;
                                }
                                // Resets to single-currency mode, so later currency changes send
                                // type 0 requests unless something sets 1 again.
                                m_nRequestType = 0;
                            }
                            else if (m_nRequestType == 0)
                            {
                                // Request type 0 asked for one currency only, so only row 0 is
                                // checked. The rate is copied only if that row's currency matches
                                // the currency whose change flag is set. Otherwise the box keeps
                                // its old text, but the flag is still cleared.
                                if (m_bIsPayingCurrencyChange == true)
                                {
                                    // With both flags set, both blocks compare against the same
                                    // row 0, so at most one of them finds a match.
                                    if (m_objDataSet.Tables[0].Rows[0]["Currency1"].ToString().Trim() == PayingCurrency)
                                    {
                                        this.m_txtPayingCurrExchRate.Text = m_objDataSet.Tables[0].Rows[0]["ExchangeRate"].ToString();
                                        if (DealType == "IRS")
                                        {
                                            this.m_txtPayingCurrExchRate.Enabled = false;
                                        }
                                        else
                                        {
                                            this.m_txtPayingCurrExchRate.Enabled = true;
                                        }
                                    }
                                    m_bIsPayingCurrencyChange = false;
                                }

                                // This comparison also uses row 0, the single row that a type 0
                                // response is expected to contain.
                                if (m_bIsReceivingCurrencyChange == true)
                                {
                                    if (m_objDataSet.Tables[0].Rows[0]["Currency1"].ToString().Trim() == ReceivingCurrency)
                                    {
                                        this.m_txtReceivingCurrExchRate.Text = m_objDataSet.Tables[0].Rows[0]["ExchangeRate"].ToString();
                                        this.m_txtReceivingCurrExchRate.Enabled = true;
                                    }
                                    m_bIsReceivingCurrencyChange = false;
                                }
                            }
                        }
                        else
                        {
                            // No rows came back, so the text box of each flagged currency is
                            // emptied. That empty text later stops any exchange-rate row from
                            // being added for that currency during pricing.
                            if (m_bIsPayingCurrencyChange == true)
                            {
                                this.m_txtPayingCurrExchRate.Text = "";
                                m_bIsPayingCurrencyChange = false;
                            }
                            if (m_bIsReceivingCurrencyChange == true)
                            {
                                this.m_txtReceivingCurrExchRate.Text = "";
                                m_bIsReceivingCurrencyChange = false;
                            }
                        }
                    }
                    else if (m_objDataSet.Tables.Count > 1)
                    {
                        #region Fill Input objects
                       
                        //Get datediff from totaldays
                        l_dtFromDate = m_dtobjRefDate;
                        l_dtToDate = m_dtobjMaturityDate;

                        // Pricing mode, which needs at least two tables: the curve table at index
                        // 0 and the holiday table at index 1. The day differences between the
                        // reference date and the maturity date are worked out per leg, with each
                        // leg's tenor and coupon frequency.
                        m_nRecvDaysDifference = GetDaysDifference(l_dtFromDate, l_dtToDate, nReceivingTenor, l_strDiffType, m_nRecvCpnFreq);
                        m_nReceivingDaysDifference = GetDaysDifference(l_dtFromDate, l_dtToDate, nPayingTenor, l_strDiffType, m_nPayingCpnFreq);

                        // The order matters: the portfolio, curve config, curve, holiday and
                        // amortization tables must all be filled before they are written to files
                        // and passed to ComputeMarketValue.
                        FillPortfolioTable();
                        FillCurveConfigTable();
                        FillCurveTable(m_objDataSet.Tables[0]);
                        FillHolidayTable(m_objDataSet.Tables[1]);
                        FillAmortizationTable();

                        // Keeps m_dtExchangeRate in step with the rate text boxes. If the table
                        // already has rows, a currency's existing row is updated in place, and a
                        // missing currency is appended.
                        if (m_dtExchangeRate.Rows.Count > 0)
                        {
                            // Finds the row for the paying currency with a DataTable.Select filter
                            // such as sCurrency1 = 'USD'. Only the first match is updated.
                            DataRow[] l_drPayingCurrency = m_dtExchangeRate.Select("sCurrency1 = '" + PayingCurrency + "'");
                            if (l_drPayingCurrency.Length > 0)
                            {
                                // The reference date is stored through its default ToString form
                                // and the rate as the raw text box text, because the columns made
                                // below are untyped string columns.
                                l_drPayingCurrency[0]["dDate"] = m_dtobjRefDate.ToString();
                                l_drPayingCurrency[0]["nExchangeRate"] = m_txtPayingCurrExchRate.Text.ToString();
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(m_txtPayingCurrExchRate.Text.ToString()) == false)
                                {
                                    // The outer check ensures at least one row, so a row is
                                    // appended only when the table holds exactly one row and the
                                    // currency is not INR. The new row copies dDate and sCurrency2
                                    // from row 0.
                                    if (m_dtExchangeRate.Rows.Count < 2 && PayingCurrency != "INR"){
                                        DataRow drNoOfContributor = m_dtExchangeRate.NewRow();
                                        drNoOfContributor["dDate"] = m_dtExchangeRate.Rows[0]["dDate"].ToString();
                                        drNoOfContributor["sCurrency1"] = PayingCurrency;
                                        drNoOfContributor["sCurrency2"] = m_dtExchangeRate.Rows[0]["sCurrency2"].ToString();
                                        drNoOfContributor["nExchangeRate"] = m_txtPayingCurrExchRate.Text.ToString();
                                        m_dtExchangeRate.Rows.Add(drNoOfContributor);
                                    }
                                }
                            }

                            // The receiving currency is updated or appended in the same way. If
                            // the paying block just appended a row, the count is now 2, so no row
                            // is appended for the receiving currency.
                            DataRow[] l_drReceivingCurrency = m_dtExchangeRate.Select("sCurrency1 = '" + ReceivingCurrency + "'");
                            if (l_drReceivingCurrency.Length > 0)
                            {
                                l_drReceivingCurrency[0]["dDate"] = m_dtobjRefDate.ToString();
                                l_drReceivingCurrency[0]["nExchangeRate"] = m_txtReceivingCurrExchRate.Text.ToString();
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(m_txtReceivingCurrExchRate.Text.ToString()) == false)
                                {
                                    if (m_dtExchangeRate.Rows.Count < 2 && ReceivingCurrency != "INR")
                                    {
                                        DataRow drNoOfContributor = m_dtExchangeRate.NewRow();
                                        drNoOfContributor["dDate"] = m_dtExchangeRate.Rows[0]["dDate"].ToString();
                                        drNoOfContributor["sCurrency1"] = ReceivingCurrency;
                                        drNoOfContributor["sCurrency2"] = m_dtExchangeRate.Rows[0]["sCurrency2"].ToString();
                                        drNoOfContributor["nExchangeRate"] = m_txtReceivingCurrExchRate.Text.ToString();
                                        m_dtExchangeRate.Rows.Add(drNoOfContributor);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With the table empty, the four string columns are created on first
                            // use. Then a row quoted against INR is added for each non-INR
                            // currency whose rate text is non-empty. For example, paying USD at
                            // 83.1 and receiving INR gives a single row: USD, INR, 83.1.
                            if (m_dtExchangeRate.Columns.Count == 0)
                            {
                                m_dtExchangeRate.Columns.Add("dDate");
                                m_dtExchangeRate.Columns.Add("sCurrency1");
                                m_dtExchangeRate.Columns.Add("sCurrency2");
                                m_dtExchangeRate.Columns.Add("nExchangeRate");
                            }
                            if (PayingCurrency != "INR" && string.IsNullOrEmpty(m_txtPayingCurrExchRate.Text.ToString()) == false)
                            {
                                DataRow drNoOfContributor = m_dtExchangeRate.NewRow();
                                drNoOfContributor["dDate"] = m_dtobjRefDate.ToString();
                                drNoOfContributor["sCurrency1"] = PayingCurrency.Trim();
                                drNoOfContributor["sCurrency2"] = "INR";
                                drNoOfContributor["nExchangeRate"] = m_txtPayingCurrExchRate.Text.ToString();
                                m_dtExchangeRate.Rows.Add(drNoOfContributor);
                            }
                            if (ReceivingCurrency != "INR" && string.IsNullOrEmpty(m_txtReceivingCurrExchRate.Text.ToString()) == false)
                            {
                                DataRow drNoOfContributor = m_dtExchangeRate.NewRow();
                                drNoOfContributor["dDate"] = m_dtobjRefDate.ToString();
                                drNoOfContributor["sCurrency1"] = ReceivingCurrency;
                                drNoOfContributor["sCurrency2"] = "INR";
                                drNoOfContributor["nExchangeRate"] = m_txtReceivingCurrExchRate.Text.ToString();
                                m_dtExchangeRate.Rows.Add(drNoOfContributor);
                            }
                        }

                        // The Error column is created the first time. After that, earlier error
                        // rows are cleared so that only this run's DLL errors are counted.
                        if (m_dtError.Columns.Count == 0)
                        {
                            m_dtError.Columns.Add("Error");
                        }
                        else
                        {
                            m_dtError.Clear();
                        }

                        //Write All Input Table to Text File
                        CErrorLog.WriteDataToFile(m_dtPortfolio, "Portfolio_" + m_dtobjRefDate.ToString("ddMMMyyyy"));
                        // Each input table is dumped to a text file named after the table plus the
                        // reference date formatted as "ddMMMyyyy" (two-digit day, abbreviated
                        // month name from the current culture, four-digit year). The holiday table
                        // is filled and passed to the DLL but is not dumped here.
                        CErrorLog.WriteDataToFile(m_dtCurveConfig, "CurveConfig_" + m_dtobjRefDate.ToString("ddMMMyyyy"));
                        CErrorLog.WriteDataToFile(m_dtCurve, "Curve_" + m_dtobjRefDate.ToString("ddMMMyyyy"));
                        CErrorLog.WriteDataToFile(m_dtAmortizationPricer, "Amortization_" + m_dtobjRefDate.ToString("ddMMMyyyy"));
                        CErrorLog.WriteDataToFile(m_dtExchangeRate, "ExchangeRate_" + m_dtobjRefDate.ToString("ddMMMyyyy"));
                        #endregion

                        // ComputeMarketValue fills m_dtError, m_dtComputeValue and
                        // m_dtAuditCashFlow through ref arguments. Only a return of 0 is handled.
                        // Any other return value leaves the grids and the save button as they
                        // were.
                        if (CRiskDLLReader.ComputeMarketValue(m_dtobjRefDate, m_dtPortfolio, m_dtCurveConfig, m_dtCurve, m_dtHoliday, m_dtAmortizationPricer, m_dtExchangeRate, ref m_dtError, ref m_dtComputeValue, ref m_dtAuditCashFlow) == 0)
                        {
                            // Rows in the error table count as failure even when the call returned
                            // 0. The messages are joined one per line and logged, and the screen
                            // is reset.
                            if (m_dtError.Rows.Count > 0)
                            {
                                StringBuilder strErrorMsg = new StringBuilder();
                                for (int row = 0; row < m_dtError.Rows.Count; row++)
                                {
                                    strErrorMsg.Append(m_dtError.Rows[row][0].ToString() + Environment.NewLine);
                                }
                                // Saving is disabled so that WriteDataToFile cannot store a deal
                                // whose computation failed.
                                m_bIsComputeSuccess = false;
                                m_btnSave.Enabled = false;
                                DataTableClear();
                                m_lbCurveRecCurrencyValue.Text = "";
                                m_lbCurveReceivingExchRateValue.Text = "";
                                m_lbCurveReceivingSourceValue.Text = "";
                                m_lbCurveReceivingDayCountValue.Text = "";
                                m_lbCurvePayingCurrencyValue.Text = "";
                                m_lbCurvePayingExchRateValue.Text = "";
                                m_lbCurvePayingSourceValue.Text = "";
                                m_lbCurvePayingDayCountValue.Text = "";
                                // After the tables are cleared, the grids are reset to their
                                // default empty columns.
                                FillDefaultColumnsInDataGridView();
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FRMDERIVATIVEPRICER, " CallBackOnMainThread()", "Risk DLL= " + strErrorMsg.ToString(), (short)enumErrorLevel.ERROR);
                            }
                            else if (m_dtComputeValue.Rows.Count > 0)
                            {
                                // Success requires at least one computed row. A zero return with
                                // neither errors nor results changes nothing on screen.
                                m_bIsComputeSuccess = true;
                                m_btnSave.Enabled = true;
                                // The audit cash flows are formatted only when the DLL produced
                                // some.
                                if (m_dtAuditCashFlow.Rows.Count > 0)
                                {
                                    FormatAuditCashFlowTable(m_dtAuditCashFlow);
                                }
                                // The curve labels are filled only when the curve table has rows.
                                // An INR leg shows MIFOR as its source and any other currency
                                // shows LIBOR. Each leg's day-count label shows that leg's tenor
                                // text.
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    FormatCurveTable(m_objDataSet.Tables[0]);

                                    m_lbCurveRecCurrencyValue.Text = ReceivingCurrency;
                                    m_lbCurveReceivingExchRateValue.Text = m_txtReceivingCurrExchRate.Text.ToString();
                                    if (ReceivingCurrency == "INR")
                                    {
                                        m_lbCurveReceivingSourceValue.Text = "MIFOR";
                                    }
                                    else
                                    {
                                        m_lbCurveReceivingSourceValue.Text = "LIBOR";
                                    }

                                    m_lbCurveReceivingDayCountValue.Text = ReceivingTenor;

                                    m_lbCurvePayingCurrencyValue.Text = PayingCurrency;
                                    m_lbCurvePayingExchRateValue.Text = m_txtPayingCurrExchRate.Text.ToString();
                                    if (PayingCurrency == "INR")
                                    {
                                        m_lbCurvePayingSourceValue.Text = "MIFOR";
                                    }
                                    else
                                    {
                                        m_lbCurvePayingSourceValue.Text = "LIBOR";
                                    }

                                    m_lbCurvePayingDayCountValue.Text = PayingTenor;
                                }
                                // Binding runs after formatting, so the grids show the formatted
                                // tables.
                                BindDataToGrid();
                            }
                        }
                    }
                    else
                    {
                        // A pricing response with fewer than two tables cannot be priced. The
                        // result is discarded and the screen is put back to its empty state, as on
                        // a DLL error.
                        m_bIsComputeSuccess = false;
                        m_btnSave.Enabled = false;
                        m_dtComputeValue.Clear();
                        DataTableClear();
                        m_lbCurveRecCurrencyValue.Text = "";
                        m_lbCurveReceivingExchRateValue.Text = "";
                        m_lbCurveReceivingSourceValue.Text = "";
                        m_lbCurveReceivingDayCountValue.Text = "";
                        m_lbCurvePayingCurrencyValue.Text = "";
                        m_lbCurvePayingExchRateValue.Text = "";
                        m_lbCurvePayingSourceValue.Text = "";
                        m_lbCurvePayingDayCountValue.Text = "";
                        FillDefaultColumnsInDataGridView();
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FRMDERIVATIVEPRICER, " CallBackOnMainThread()", ex.Message, (short)enumErrorLevel.ERROR);
            }
        }

        /// <summary>
        /// Each grid is detached from its DataSource before its backing table is cleared, so no
        /// grid stays bound to a table while its rows are removed.
        /// </summary>
        private void DataTableClear()
        {
            m_dgvGridView.DataSource = null;
            m_dtCurrencyDerivativePricer.Clear();
            m_dgvGridViewReceivingCashFlow.DataSource = null;
            m_dgvGridViewPayingCashFlow.DataSource = null;
            m_dgvGridViewReceivingCurve.DataSource = null;
            m_dgvGridViewPayingCurve.DataSource = null;
            m_dtAuditCashFlow.Clear();
            m_dtReceiveCashFlow.Clear();
            m_dtPayingCashFlow.Clear();
            m_dtReceiveCurve.Clear();
            m_dtPayingCurve.Clear();
          
        }
        #endregion

        #region To Send Request
        private void ProcessRequestSend()
        {

            // Sends the pricer request with identifier 0 and no byte filter. The actual filter
            // text is built later from the form state by FillFilterCriteria.
            int GlobalIdentifier = 0;

            GlobalIdentifier = 0;

            tagInfoFeedRequestStructure stRequest = new tagInfoFeedRequestStructure();
            short l_nMsg_Code = 0;

            // The message-code enum value is converted to short. Convert.ToInt16 throws
            // OverflowException if the value does not fit in 16 bits.
            l_nMsg_Code = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_CURRENCY_DERIVATIVE_PRICER);

            FormAndProcessRequest(l_nMsg_Code, ref stRequest, null, GlobalIdentifier);
     
        }

        #endregion

        #region WEb,Socket & AsyncRequest Related Functions
        /// <summary>
        /// Completes the caller's request structure, which is passed by ref so the caller sees the
        /// changes, records it in m_stRequestStructure and starts the request. The filter is
        /// rebuilt from the form state on every call.
        /// </summary>
        public void FormAndProcessRequest(short f_nMsgCode,ref tagInfoFeedRequestStructure f_stRequestStructure, byte[] f_btFilterCriteria,int f_nCode)
        {
            m_stRequestStructure = new tagInfoFeedRequestStructure();

            l_strFilter = "";

            // The user id and key are cleared on every request.
            f_stRequestStructure.l_btUserId = null;
            f_stRequestStructure.l_btUserKey = null;
            
            f_stRequestStructure.l_nMsgCode = f_nMsgCode;
            // The segment and instrument type are fixed for this form. Only the message code
            // varies with the caller.
            f_stRequestStructure.l_nSegmentId = (int)CBseTeleFunctionCode.eSegmentDerivedValues.SEGMENT_INR_DERIVED_VALUE;
            f_stRequestStructure.l_nInstrumentType = (int)enumInstrumentType.EI_CURRENCY_DERIVATIVE_PRICER;

            // l_strFilter is reset first, so a filter from an earlier request is never reused.
            FillFilterCriteria(ref l_strFilter, f_nMsgCode, f_nCode);
            
            // ASCII encoding turns any non-ASCII character in deal fields or currencies into '?'.
            f_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);

            // The completed structure is saved on the form for use after the request has been
            // started.
            m_stRequestStructure = f_stRequestStructure;

            // The request goes out through ProcessWebRequest, which starts the async process whose
            // result returns through CallBackOnMainThread.
            ProcessWebRequest(this, f_stRequestStructure);
        }

        /// <summary>
        /// Builds a pipe-delimited tag=value string that starts and ends with "|", where each tag
        /// is the integer value of a RequestTags member. The exchange currency field carries
        /// "first~second". Always returns 0.
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter, Int16 l_nMsgCode, int l_nCode)
        {
            string l_strFilterCriteria = "";
            // Exchange-rate requests leave out the issue date. Pricing requests include it.
            if (m_bIsExchangeRateRequest)
            {
                if (m_nRequestType == 1)
                {
                    // Type 1 asks for both legs. For example, paying USD and receiving EUR gives
                    // the exchange currency value "USD~EUR".
                    l_strFilterCriteria = "|" + (int)WebServiceConstant.RequestTags.ANALYTICS_DEALTYPE + "=" + DealType + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_REFDATE + "=" + RefDate + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_MATURITYDATE + "=" + MaturityDate + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_OPERATION_CODE + "=" + m_nOperationCode + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_REQUEST_TYPE + "=" + m_nRequestType + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_EXCHANGE_CURRENCY + "=" + PayingCurrency + "~" + ReceivingCurrency + "|";
                    f_strFilter = l_strFilterCriteria;
                }
                else
                {
                    // Type 0 asks for one currency, followed by a trailing "~" and nothing after
                    // it, for example "USD~". The paying currency wins if both change flags are
                    // set. If neither is set, the value is just "~".
                    string currncyValue = string.Empty;
                    if(m_bIsPayingCurrencyChange)
                    {
                        currncyValue = PayingCurrency;
                    }
                    else if (m_bIsReceivingCurrencyChange)
                    {
                        currncyValue = ReceivingCurrency;
                    }

                    l_strFilterCriteria = "|" + (int)WebServiceConstant.RequestTags.ANALYTICS_DEALTYPE + "=" + DealType + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_REFDATE + "=" + RefDate + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_MATURITYDATE + "=" + MaturityDate + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_OPERATION_CODE + "=" + m_nOperationCode + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_REQUEST_TYPE + "=" + m_nRequestType + "|"
                        + (int)WebServiceConstant.RequestTags.ANALYTICS_EXCHANGE_CURRENCY + "=" + currncyValue + "~" + "|";
                    f_strFilter = l_strFilterCriteria;
                }
            }
            else
            {
                // The pricing request has the same layout plus the issue date tag. It always sends
                // both currencies as "Paying~Receiving".
                l_strFilterCriteria = "|" + (int)WebServiceConstant.RequestTags.ANALYTICS_DEALTYPE + "=" + DealType + "|"
                + (int)WebServiceConstant.RequestTags.ANALYTICS_REFDATE + "=" + RefDate + "|"
                + (int)WebServiceConstant.RequestTags.ANALYTICS_MATURITYDATE + "=" + MaturityDate + "|"
                + (int)WebServiceConstant.RequestTags.ANALYTICS_ISSUEDATE + "=" + IssueDate + "|"
                + (int)WebServiceConstant.RequestTags.ANALYTICS_OPERATION_CODE + "=" + m_nOperationCode + "|"
                + (int)WebServiceConstant.RequestTags.ANALYTICS_REQUEST_TYPE + "=" + m_nRequestType + "|"
                + (int)WebServiceConstant.RequestTags.ANALYTICS_EXCHANGE_CURRENCY + "=" + PayingCurrency + "~" + ReceivingCurrency + "|";
                f_strFilter = l_strFilterCriteria;
            }
            return 0;
        }

        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The caption is set only when IsTitleVisible is true, but the Tag is always set.
                if (IsTitleVisible)
                {
                    this.Text = "Derivative Pricer";
                }

                this.Tag = "Derivative Pricer";

                // StartAsyncProcess begins the request cycle whose result arrives in
                // CallBackOnMainThread. Any exception thrown here is caught and not reported.
                StartAsyncProcess();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Saves the current deal and its computed values through the binary file writer. Returns
        /// -1 if writing the output fails or anything throws, and 0 otherwise, including when
        /// writing the deal itself fails.
        /// </summary>
        private Int16 WriteDataToFile()
        {
            try
            {
                #region Fill DealInfo Object
                // The current form values are copied into the shared l_objCDealInfo object, which
                // the writer then serialises.
                l_objCDealInfo.DealID = DealID;
                l_objCDealInfo.RefDate = RefDate;
                l_objCDealInfo.PayingCurrency = PayingCurrency;
                l_objCDealInfo.ReceivingCurrency = ReceivingCurrency;
                l_objCDealInfo.PayingNotionalPrincipalAmt = PayingNotionalPrincipalAmt;
                l_objCDealInfo.ReceivingNotionalPrincipalAmt = ReceivingNotionalPrincipalAmt;
                l_objCDealInfo.IssueDate = IssueDate;
                l_objCDealInfo.MaturityDate = MaturityDate;
                l_objCDealInfo.PayingLegInterestRate = PayingLegInterestRate;
                l_objCDealInfo.ReceivingLegInterestRate = ReceivingLegInterestRate;
                l_objCDealInfo.PayingLegCouponFreq = PayingLegCouponFreq;
                l_objCDealInfo.ReceivingLegCouponFreq = ReceivingLegCouponFreq;
                l_objCDealInfo.PayingLegRateCode = PayingLegRateCode;
                l_objCDealInfo.ReceivingLegRateCode = ReceivingLegRateCode;
                l_objCDealInfo.PayingLegSpread = PayingLegSpread;
                l_objCDealInfo.ReceivingLegSpread = ReceivingLegSpread;
                l_objCDealInfo.DealPosition = DealPosition;
                l_objCDealInfo.DealType = DealType;
                l_objCDealInfo.MarketValue = MarketValue;
                l_objCDealInfo.sRefDate = sRefDate;
                l_objCDealInfo.sIssueDate = sIssueDate;
                l_objCDealInfo.sMaturityDate = sMaturityDate;
                #endregion

                // A new factory is made on each save. The binary reader/writer it returns works
                // relative to the application startup path.
                m_objFileIOFactory = new FileIOFactory();
                IReadWrite l_objIReadWrite = m_objFileIOFactory.GetFileType(FileType.BINARY, CCommonConstants.TERMINAL_APP_STARTUP_PATH);

                string l_sFilePath = string.Empty;
                // WriteDataToFile reports back, through l_sFilePath, the text to show the user.
                // The output is written only after the deal was written successfully.
                if (l_objIReadWrite.WriteDataToFile(l_objCDealInfo, ref l_sFilePath) == 0)
                {
                    // The output file pairs the deal with the rows of m_dtComputeValue from the
                    // last successful computation.
                    if (l_objIReadWrite.WriteOutputToFile(l_objCDealInfo,m_dtComputeValue) == 0)
                    {
                        // Save stays disabled until CallBackOnMainThread enables it again after
                        // the next successful computation.
                        m_btnSave.Enabled = false;
                        CTopMostMessageBox.Show(l_sFilePath, "Derivative Pricer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        CTopMostMessageBox.Show("Unable to write output to file.", "Derivative Pricer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }
                else
                {
                    // On a failed deal write, the user sees whatever text the writer put in
                    // l_sFilePath, and the method still returns 0.
                    CTopMostMessageBox.Show(l_sFilePath, "Derivative Pricer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return 0;
            }
            catch (System.Exception)
            {
                // An exception during the copy or the write is reported only by the -1 return
                // value.
                return -1;
            }
        }

        /// <summary>
        /// Loads every stored deal into m_dtListOfDealInfoFromFile and binds the grid. The file
        /// format comes from m_nFileType, not from the fixed binary type used when saving.
        /// </summary>
        private Int16 ReadDataFromFile()
        {
            try
            {
                CDealInfo[] l_objCDealInfo = null;
                m_objFileIOFactory = new FileIOFactory();
                IReadWrite l_objIReadWrite = m_objFileIOFactory.GetFileType(m_nFileType, CCommonConstants.TERMINAL_APP_STARTUP_PATH);
                l_objIReadWrite.ReadDataFromFile(ref l_objCDealInfo);

                // A null or empty result leaves the existing table and grid untouched and still
                // returns 0.
                if (l_objCDealInfo != null && l_objCDealInfo.Length > 0)
                {
                    #region Create DataTable
                    // Reset removes both the rows and the columns, so the 22 string columns are
                    // rebuilt each time and no rows from an earlier load remain.
                    m_dtListOfDealInfoFromFile.Reset();
                    m_dtListOfDealInfoFromFile.Columns.Add("DealID");
                    m_dtListOfDealInfoFromFile.Columns.Add("PayingCurrency");
                    m_dtListOfDealInfoFromFile.Columns.Add("ReceivingCurrency");
                    m_dtListOfDealInfoFromFile.Columns.Add("RefDate");
                    m_dtListOfDealInfoFromFile.Columns.Add("PayingNotionalPrincipalAmt");
                    m_dtListOfDealInfoFromFile.Columns.Add("ReceivingNotionalPrincipalAmt");
                    m_dtListOfDealInfoFromFile.Columns.Add("IssueDate");
                    m_dtListOfDealInfoFromFile.Columns.Add("MaturityDate");
                    m_dtListOfDealInfoFromFile.Columns.Add("PayingLegInterestRate");
                    m_dtListOfDealInfoFromFile.Columns.Add("ReceivingLegInterestRate");
                    m_dtListOfDealInfoFromFile.Columns.Add("PayingLegCouponFreq");
                    m_dtListOfDealInfoFromFile.Columns.Add("ReceivingLegCouponFreq");
                    m_dtListOfDealInfoFromFile.Columns.Add("PayingLegRateCode");
                    m_dtListOfDealInfoFromFile.Columns.Add("ReceivingLegRateCode");
                    m_dtListOfDealInfoFromFile.Columns.Add("PayingLegSpread");
                    m_dtListOfDealInfoFromFile.Columns.Add("ReceivingLegSpread");
                    m_dtListOfDealInfoFromFile.Columns.Add("DealPosition");
                    m_dtListOfDealInfoFromFile.Columns.Add("DealType");
                    m_dtListOfDealInfoFromFile.Columns.Add("MarketValue");
                    m_dtListOfDealInfoFromFile.Columns.Add("sRefDate");
                    m_dtListOfDealInfoFromFile.Columns.Add("sIssueDate");
                    m_dtListOfDealInfoFromFile.Columns.Add("sMaturityDate");
                    #endregion

                    #region Fill Data Row
                    // One row is added per stored deal, in file order. Each value is stored in an
                    // untyped string column.
                    for (int l_nRow = 0; l_nRow < l_objCDealInfo.Length; l_nRow++)
                    {
                        DataRow drNoOfContributor = m_dtListOfDealInfoFromFile.NewRow();
                        drNoOfContributor["DealID"] = l_objCDealInfo[l_nRow].DealID;
                        drNoOfContributor["PayingCurrency"] = l_objCDealInfo[l_nRow].PayingCurrency;
                        drNoOfContributor["ReceivingCurrency"] = l_objCDealInfo[l_nRow].ReceivingCurrency;
                        drNoOfContributor["RefDate"] = l_objCDealInfo[l_nRow].RefDate;
                        drNoOfContributor["PayingNotionalPrincipalAmt"] = l_objCDealInfo[l_nRow].PayingNotionalPrincipalAmt;
                        drNoOfContributor["ReceivingNotionalPrincipalAmt"] = l_objCDealInfo[l_nRow].ReceivingNotionalPrincipalAmt;
                        drNoOfContributor["IssueDate"] = l_objCDealInfo[l_nRow].IssueDate;
                        drNoOfContributor["MaturityDate"] = l_objCDealInfo[l_nRow].MaturityDate;
                        drNoOfContributor["PayingLegInterestRate"] = l_objCDealInfo[l_nRow].PayingLegInterestRate;
                        drNoOfContributor["ReceivingLegInterestRate"] = l_objCDealInfo[l_nRow].ReceivingLegInterestRate;
                        drNoOfContributor["PayingLegCouponFreq"] = l_objCDealInfo[l_nRow].PayingLegCouponFreq;
                        drNoOfContributor["ReceivingLegCouponFreq"] = l_objCDealInfo[l_nRow].ReceivingLegCouponFreq;
                        drNoOfContributor["PayingLegRateCode"] = l_objCDealInfo[l_nRow].PayingLegRateCode;
                        drNoOfContributor["ReceivingLegRateCode"] = l_objCDealInfo[l_nRow].ReceivingLegRateCode;
                        drNoOfContributor["PayingLegSpread"] = l_objCDealInfo[l_nRow].PayingLegSpread;
                        drNoOfContributor["ReceivingLegSpread"] = l_objCDealInfo[l_nRow].ReceivingLegSpread;
                        drNoOfContributor["DealPosition"] = l_objCDealInfo[l_nRow].DealPosition;
                        drNoOfContributor["DealType"] = l_objCDealInfo[l_nRow].DealType;
                        drNoOfContributor["MarketValue"] = l_objCDealInfo[l_nRow].MarketValue;
                        drNoOfContributor["sRefDate"] = l_objCDealInfo[l_nRow].sRefDate;
                        drNoOfContributor["sIssueDate"] = l_objCDealInfo[l_nRow].sIssueDate;
                        drNoOfContributor["sMaturityDate"] = l_objCDealInfo[l_nRow].sMaturityDate;
                        m_dtListOfDealInfoFromFile.Rows.Add(drNoOfContributor);
                    }
                    #endregion
                    // BindDataToGrid is called again here, after the table is rebuilt.
                    BindDataToGrid();
                }
                // Both the loaded case and the empty case return 0. Only an exception returns -1.
                return 0;
            }
            catch (System.Exception)
            {
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds m_dtPortfolio as a single row that describes the current deal in the column
        /// names the risk DLL expects. Any exception is logged, and the table is left as far as it
        /// got.
        /// </summary>
        private void FillPortfolioTable()
        {
            try
            {
                // The schema is created once. Later calls only clear the rows, so the table never
                // holds more than one deal.
                if (m_dtPortfolio.Columns.Count == 0)
                {
                    m_dtPortfolio.Columns.Add("sDealProductionCode");
                    m_dtPortfolio.Columns.Add("dDealStartDate");
                    // Only the maturity date column is typed DateTime. Every other column defaults
                    // to string, so values assigned to them are converted to text.
                    m_dtPortfolio.Columns.Add("dMaturityDate", typeof(System.DateTime));
                    m_dtPortfolio.Columns.Add("sPayingLegCurrency");
                    m_dtPortfolio.Columns.Add("sReceivingLegCurrency");
                    m_dtPortfolio.Columns.Add("nPaymentLegNotionalAmount");
                    m_dtPortfolio.Columns.Add("nReceiveLegNotionalAmount");
                    m_dtPortfolio.Columns.Add("nPaymentLegCoupon");
                    m_dtPortfolio.Columns.Add("nRecieveLegCoupen");
                    m_dtPortfolio.Columns.Add("iRecieveLegCoupenFrequency");
                    m_dtPortfolio.Columns.Add("iPaymentLegCouponFrequency");
                    m_dtPortfolio.Columns.Add("sPayingFloatingRateCD");
                    m_dtPortfolio.Columns.Add("sReceivingFloatingRateCD");
                    m_dtPortfolio.Columns.Add("nReceivingSpread");
                    m_dtPortfolio.Columns.Add("nPayingSpread");
                    m_dtPortfolio.Columns.Add("sDealType");
                    m_dtPortfolio.Columns.Add("sPayingDayCountConvention");
                    m_dtPortfolio.Columns.Add("sReceivingDayCountConvention");
                }
                else
                {
                    m_dtPortfolio.Clear();
                }
                
                // The row takes the issue and maturity dates from the parsed date fields and the
                // coupon frequencies from the numeric fields, not from their string forms.
                DataRow drNoOfContributor = m_dtPortfolio.NewRow();
                drNoOfContributor["sDealProductionCode"] = DealID;
                drNoOfContributor["dDealStartDate"] = m_dtobjIssueDate;
                drNoOfContributor["dMaturityDate"] = m_dtobjMaturityDate;
                drNoOfContributor["sPayingLegCurrency"] = PayingCurrency;
                drNoOfContributor["sReceivingLegCurrency"] = ReceivingCurrency;
                drNoOfContributor["nPaymentLegNotionalAmount"] = PayingNotionalPrincipalAmt;
                drNoOfContributor["nReceiveLegNotionalAmount"] = ReceivingNotionalPrincipalAmt;
                drNoOfContributor["nPaymentLegCoupon"] = PayingLegInterestRate;
                drNoOfContributor["nRecieveLegCoupen"] = ReceivingLegInterestRate;
                drNoOfContributor["iRecieveLegCoupenFrequency"] = nReceivingLegCouponFreq;
                drNoOfContributor["iPaymentLegCouponFrequency"] = nPayingLegCouponFreq;
                drNoOfContributor["sPayingFloatingRateCD"] = PayingLegRateCode; 
                drNoOfContributor["sReceivingFloatingRateCD"] = ReceivingLegRateCode;
                drNoOfContributor["nReceivingSpread"] = ReceivingLegSpread;
                drNoOfContributor["nPayingSpread"] = PayingLegSpread;
                drNoOfContributor["sDealType"] = DealType;

                // Each leg's day-count convention is taken from the selected item of that leg's
                // tenor combo box.
                drNoOfContributor["sReceivingDayCountConvention"] = m_comboReceivingTenor.SelectedItem;
                drNoOfContributor["sPayingDayCountConvention"] = m_comboPayingTenor.SelectedItem;

                m_dtPortfolio.Rows.Add(drNoOfContributor);
            }
            catch(System.Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FRMDERIVATIVEPRICER, " FillPortfolioTable()", ex.Message, (short)enumErrorLevel.ERROR);
            }
        }

        /// <summary>
        /// Rebuilds m_dtCurveConfig with one row per currency in m_ListOfCurr, naming the discount
        /// curve and cash-flow curve sources for the current deal type. Exceptions are caught here
        /// and not reported.
        /// </summary>
        private void FillCurveConfigTable()
        {
            try
            {
                // The four columns are created on the first call. Later calls clear the rows.
                if (m_dtCurveConfig.Columns.Count == 0)
                {
                    m_dtCurveConfig.Columns.Add("sInstrumentType");
                    m_dtCurveConfig.Columns.Add("sCurrency");
                    m_dtCurveConfig.Columns.Add("sDCurveSource");
                    m_dtCurveConfig.Columns.Add("sCFCurveSource");
                }
                else
                {
                    m_dtCurveConfig.Clear();
                }

                // Rows are cleared again when the currency list is non-empty. With an empty list,
                // the table keeps no rows from the earlier clear.
                if (m_ListOfCurr.Count > 0)
                {
                    m_dtCurveConfig.Rows.Clear();
                }

                // Each currency in the list gets exactly one row, in list order.
                for (int ik = 0; ik < m_ListOfCurr.Count; ik++)
                {
                    DataRow drNoOfContributor = m_dtCurveConfig.NewRow();
                    // For IRS, INR uses the MIFOR sources. Any other currency builds its names
                    // from its own code: USD gives the discount source USDIRSZCYC and the
                    // cash-flow source USDIRS.
                    if (DealType == "IRS")
                    {
                        if (m_ListOfCurr[ik].ToString() == "INR")
                        {
                            drNoOfContributor["sInstrumentType"] = "IRS";
                            drNoOfContributor["sCurrency"] = m_ListOfCurr[ik].ToString();
                            drNoOfContributor["sDCurveSource"] = "MIFORIRSZCYC";
                            drNoOfContributor["sCFCurveSource"] = "MIFOR";
                        }
                        else
                        {
                            drNoOfContributor["sInstrumentType"] = "IRS";
                            drNoOfContributor["sCurrency"] = m_ListOfCurr[ik].ToString();
                            drNoOfContributor["sDCurveSource"] = m_ListOfCurr[ik].ToString() + "IRSZCYC";
                            drNoOfContributor["sCFCurveSource"] = m_ListOfCurr[ik].ToString() + "IRS";
                        }
                    }
                    else if (DealType == "CCS")
                    {
                        // CCS follows the same pattern with CCS in the names: INR gives
                        // MIFORCCSZCYC and MIFOR, and EUR gives EURCCSZCYC and EURCCS.
                        if (m_ListOfCurr[ik].ToString() == "INR")
                        {
                            drNoOfContributor["sInstrumentType"] = "CCS";
                            drNoOfContributor["sCurrency"] = m_ListOfCurr[ik].ToString();
                            drNoOfContributor["sDCurveSource"] = "MIFORCCSZCYC";
                            drNoOfContributor["sCFCurveSource"] = "MIFOR";
                        }
                        else
                        {
                            drNoOfContributor["sInstrumentType"] = "CCS";
                            drNoOfContributor["sCurrency"] = m_ListOfCurr[ik].ToString();
                            drNoOfContributor["sDCurveSource"] = m_ListOfCurr[ik].ToString() + "CCSZCYC";
                            drNoOfContributor["sCFCurveSource"] = m_ListOfCurr[ik].ToString() + "CCS";
                        }
                    }
                    // The row is added even when DealType is neither IRS nor CCS. In that case all
                    // four of its fields are left unset.
                    m_dtCurveConfig.Rows.Add(drNoOfContributor);
                }
            }
            catch (System.Exception)
            {
            }
        }
	}
}
