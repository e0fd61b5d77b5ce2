using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        // These fields and constants repeat those of CFrmStrategyReport.cs (controls, constants, data sets) and TickerPlant_QueryModule/CFrmStrategyReport.VariablesConstructorAndUIEvents.cs
        // (filters, flags, form name, the request pacing event): those copies are built, this one stays out.
#if STRATEGY_REPORT_FIELDS_REPEATED
        private DataSet m_DataSetForTempRelations = null;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// This value selects the branch in both Apply and the summary builder, and it is cast to
        /// short when compared with the process-type enum.
        /// </summary>
        private int m_nScreenerReportType = 3;
        private int m_nScreenerReportTypeValue = 0;
        private DataSet m_objDataSetMain = null;
        private DataSet m_DataSetReportConditionNames = null;
        private DataTable m_DataTableReportAddCondition;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxCondition;
        private FennoRel.CTickerPlantRichTextBox m_RichTextBoxConfig;
        private FennoRel.CLorvaDexTextBoxNumeric m_TextBoxVolumeFilter;
        private CTickerPlantLabel m_LabelVolumeFilter;
        private FennoRel.CLorvaDexTextBoxNumeric m_TextBoxNoOfDays;
        private FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxPriceFilter;
        private CTickerPlantLabel m_LabelPriceFilter;
        private CTickerPlantLabel m_LabelPercentMovAvg;
        private CTickerPlantTextBoxStrikePrice m_TextBoxPercentMovAvg;
        private CTickerPlantTextBoxStrikePrice m_TextBoxPercentChange;
        private CTickerPlantLabel m_LabelPercentChange;
        private CTickerPlantComboBox m_TPComboBoxPortfolio;
        private ToolStripMenuItem m_MenuItemUserDefined;
        private ToolStripMenuItem m_MenuItemPreDefined;
        private CTickerPlantComboBox m_TPComboBoxInstrument;
        private bool m_bIsPortfolioApplied = false;

        private const int QUERY_MODULE_TRENDING_UP_MAX_NO_OF_DAYS = 20;
        private const int QUERY_MODULE_PERFORMANCE_MAX_NO_OF_DAYS = 200;
        public const string TERMINAL_QUERY_MODULE_SELECT = "-SELECT-";
        private const int TERMINAL_QUERY_MODULE_NON_RISING_MAX_NO_OF_DAYS = 300;

        private const string QUERY_MODULE_POSITIVE = "UpTrend ";
        private const string QUERY_MODULE_NEGATIVE = "DownTrend ";
        private const string TERMINAL_STRATEGY_PRICE = "Price ";
        private const string TERMINAL_STRATEGY_VOLUME = "Volume ";

        public const string TICKERPLANT_EXCHANGE_NSE_EQUITY = "NSE";
        private const string TICKERPLANT_EXCHANGE_BSE_EQUITY = "BSE";
        public const string TICKERPLANT_EXCHANGE_MCXSX_EQUITY = "MCX-SX";
        public const string TICKERPLANT_INSTRUMENT_EQUITY = "EQ";
        public const string TICKERPLANT_EXCHANGE_MCX_FUTURE = "MCX";

        private const string TERMINAL_QUERY_MODULE_SCREENER_MAX_DAYS = "Maximum Allowed is 300 Days";
        private const string TERMINAL_QUERY_MODULE_VOLUME_PRICE_RISING_MAX_DAYS = "Maximum Allowed is 20 Days";
        private const string TERMINAL_QUERY_MODULE_VOLUME_PRICE_PERFORMANCE_MAX_DAYS = "Maximum Allowed is 200 Days";
        private const string TERMINAL_QUERY_MODULE_VOLUME_PRICE_VALIDATION = "Price Should Be Non-Negative";

        private const string TERMINAL_QUERY_MODULE_DAYS_AVERAGE = " Day Average";
        private const string TERMINAL_QUERY_MODULE_PRICE_POSITIVE_PERFORMANCE_FOR_LAST_CONSTANT = "Positive Price Trend Over ";
        private const string TERMINAL_QUERY_MODULE_PRICE_NEGATIVE_PERFORMANCE_FOR_LAST_CONSTANT = "Negative Price Trend Over ";
        private const string TERMINAL_QUERY_MODULE_VOLUME_POSITIVE_PERFORMANCE_FOR_LAST_CONSTANT = "Positive Volume Trend Over ";
        private const string TERMINAL_QUERY_MODULE_VOLUME_NEGATIVE_PERFORMANCE_FOR_LAST_CONSTANT = "Negative Volume Trend Over ";
        private const string TERMINAL_QUERY_MODULE_DAYS_CONSTANT = " Days";
        private const string QUERY_MODULE_DURING_LAST = "During Last ";

        private const string TERMINAL_QUERY_MODULE_STRATEGY_LTP_FORMAT_VALIDATION = "LTP is not in Correct Format";
        private const string TERMINAL_QUERY_MODULE_STRATEGY_PERCENT_CHANGE_FORMAT_VALIDATION = "%Chg is not in Correct Format";
        private const string TERMINAL_QUERY_MODULE_STRATEGY_PERCENT_CHANGE_MOV_AVG_FORMAT_VALIDATION = "%Chg(Mov.Avg) is not in Correct Format";
        private const string TERMINAL_QUERY_MODULE_PERCENT_CHANGE_NEGATIVE_PERFORMANCE = "Negative %Chg is not allowed for DownTrend";

        /// <summary>
        /// Paces the sending of compound-condition requests; it starts unsignalled and is Set just
        /// before the loop.
        /// </summary>
        private ManualResetEvent m_MREWndHandleSync = new ManualResetEvent(false);
        private int m_nTotalRelationCount = 0;
        private int m_nCurrentRelationCount = 0;

        private string m_strConditionDesc;
        private string m_strPriceFilter;
        private string m_strVolumeFilter;
        private string m_strPercentChangeFilter;
        private string m_strPercentMovAvgFilter;
        private int m_nSegmentId;
        private int m_nInstrumentId;
        private long m_nVolumeFilter;
        private double m_dPriceFilter;
        private double m_dPercentChangeFilter;
        private double m_dPercentMovAvgFilter;

        //To Make New Form Name
        public string m_strFormName = "";

        private string QUERY_MODULE_PRECISION_MSG = "Only 4 decimal places are allowed";
        private string QUERY_MODULE_PRECISION_PERCENT_CHANGE_MSG = "There cannot be more than 2 decimal places in the %Chg field";
        private string QUERY_MODULE_PRECISION_PERCENT_CHANGE_MOV_AVG_MSG = "There cannot be more than 2 decimal places in the %Chg(Mov.Avg) field";

        public Hashtable m_objProfileKeyCollection = new Hashtable();
        private bool m_bIsRelationApplied = false;

        private string m_strInstrumentName;
        /// <summary>
        /// True when no Apply run is in progress; it guards against overlapping runs.
        /// </summary>
        private bool m_bIsProcessCompleted = true;
#endif
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-entry guard: a second Apply click while one is still running returns at once.
                // Every early return below must set this back to true, or Apply stops responding
                // for good.
                if (m_bIsProcessCompleted == false)
                {
                    return;
                }
                m_bIsProcessCompleted = false;

                int nLoc = 0;
                string strSplit = "";
                m_objDataSetMain = new DataSet();

                string strConditionDesc = "";
                m_bIsRelationApplied = false;

                // Digits after the first dot are counted: "12.34567" has five and is rejected,
                // "12.3456" has four and passes. Price allows four decimals, the two percent
                // fields allow two.
                nLoc = m_TextBoxPriceFilter.Text.IndexOf(".");
                if (nLoc > -1)
                {
                    strSplit = m_TextBoxPriceFilter.Text.Substring(nLoc + 1);
                    if (strSplit.Length > 4)
                    {
                        CTopMostMessageBox.Show(QUERY_MODULE_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_TextBoxPriceFilter.Focus();
                        m_bIsProcessCompleted = true;
                        return;
                    }
                }
                nLoc = m_TextBoxPercentChange.Text.IndexOf(".");
                if (nLoc > -1)
                {
                    strSplit = m_TextBoxPercentChange.Text.Substring(nLoc + 1);
                    if (strSplit.Length > 2)
                    {
                        CTopMostMessageBox.Show(QUERY_MODULE_PRECISION_PERCENT_CHANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_TextBoxPercentChange.Focus();
                        m_bIsProcessCompleted = true;
                        return;
                    }
                }

                nLoc = m_TextBoxPercentMovAvg.Text.IndexOf(".");
                if (nLoc > -1)
                {
                    strSplit = m_TextBoxPercentMovAvg.Text.Substring(nLoc + 1);
                    if (strSplit.Length > 2)
                    {
                        CTopMostMessageBox.Show(QUERY_MODULE_PRECISION_PERCENT_CHANGE_MOV_AVG_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_TextBoxPercentMovAvg.Focus();
                        m_bIsProcessCompleted = true;
                        return;
                    }
                }

                // Removing '-' and '.' tells a real number from bare signs. When digits remain,
                // only a negative price is rejected; when nothing remains, any lone "-" or "." is
                // a format error and a fully empty box is left alone.
                if (m_TextBoxPriceFilter.Text.Replace("-", "").Replace(".", "") != "")
                {
                    if (Convert.ToDouble(m_TextBoxPriceFilter.Text) < 0)
                    {
                        CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_VOLUME_PRICE_VALIDATION, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_TextBoxPriceFilter.Focus();
                        m_bIsProcessCompleted = true;
                        return;
                    }
                }
                else
                {
                    if (m_TextBoxPriceFilter.Text.Contains("-") == true || m_TextBoxPriceFilter.Text.Contains(".") == true)
                    {
                        CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_STRATEGY_LTP_FORMAT_VALIDATION);
                        m_TextBoxPriceFilter.Focus();
                        m_bIsProcessCompleted = true;
                        return;
                    }
                }

                // The percent fields may be negative, so only text made of just '-' and '.' is
                // rejected here; the sign is checked later, against the chosen trend.
                if (m_TextBoxPercentChange.Text.Replace("-", "").Replace(".", "") == "")
                {
                    if (m_TextBoxPercentChange.Text.Contains("-") == true || m_TextBoxPercentChange.Text.Contains(".") == true)
                    {
                        CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_STRATEGY_PERCENT_CHANGE_FORMAT_VALIDATION);
                        m_TextBoxPercentChange.Focus();
                        m_bIsProcessCompleted = true;
                        return;
                    }
                }
                if (m_TextBoxPercentMovAvg.Text.Replace("-", "").Replace(".", "") == "")
                {
                    if (m_TextBoxPercentMovAvg.Text.Contains("-") == true || m_TextBoxPercentMovAvg.Text.Contains(".") == true)
                    {
                        CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_STRATEGY_PERCENT_CHANGE_MOV_AVG_FORMAT_VALIDATION);
                        m_TextBoxPercentMovAvg.Focus();
                        m_bIsProcessCompleted = true;
                        return;
                    }
                }
                // Index 0 is taken to be the placeholder entry, so a portfolio only applies when a
                // later entry is picked and its text is not empty.
                if (m_TPComboBoxPortfolio.SelectedIndex != 0 && m_TPComboBoxPortfolio.Text != "")
                {
                    m_objProfileKeyCollection.Clear();
                    m_bIsPortfolioApplied = true;
                    FillKeyInArrayList();
                    m_stFilterCriteria.m_strGroupName = m_TPComboBoxPortfolio.Text;
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                    m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                }
                else
                {
                    m_bIsPortfolioApplied = false;
                    m_stFilterCriteria.m_strGroupName = "";
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                    m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                }

                // This value is read again below after the checks; an empty box counts as 0 days.
                m_nScreenerReportTypeValue = ((m_TextBoxNoOfDays.Text != "") ? Convert.ToInt32(m_TextBoxNoOfDays.Text) : 0);
                if (m_nScreenerReportType == (short)(enumTickerProcessType.RISING_PRICE_OR_VOLUME))
                {
                    // Rising mode with no condition picked clears the summary and stops without
                    // sending anything.
                    if (this.m_TPComboBoxCondition.Text == TERMINAL_QUERY_MODULE_SELECT)
                    {
                        m_RichTextBoxConfig.Text = "";
                        CallBackOnMainThread();
                        m_bIsProcessCompleted = true;
                        return;
                    }
                }
                else
                {
                    if (m_nScreenerReportType == (short)(enumTickerProcessType.PRICE_PERFORMANCE))
                    {
                        // A negative %Chg together with DownTrend is rejected only in
                        // price-performance mode.
                        if (m_TPComboBoxCondition.Text == QUERY_MODULE_NEGATIVE)
                        {
                            if (m_TextBoxPercentChange.Text.Contains("-"))
                            {
                                CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_PERCENT_CHANGE_NEGATIVE_PERFORMANCE);
                                m_TextBoxPercentChange.Focus();
                                m_bIsProcessCompleted = true;
                                return;
                            }
                        }
                    }
                    // All non-rising modes need a day count: an empty box or 0 ends the run here,
                    // before any request is made.
                    if (m_TextBoxNoOfDays.Text == "" || Convert.ToInt32(m_TextBoxNoOfDays.Text) == 0)
                    {
                        CallBackOnMainThread();
                        m_bIsProcessCompleted = true;
                        return;
                    }
                }

                m_strExchangeName = m_TPComboBoxExchange.Text;
                m_strInstrumentName = m_TPComboBoxInstrument.Text;
                m_strConditionDesc = m_TPComboBoxCondition.Text;
                m_nScreenerReportTypeValue = ((m_TextBoxNoOfDays.Text != "") ? Convert.ToInt32(m_TextBoxNoOfDays.Text) : 0);
                // Convert.ToInt32 throws on a volume past int range even though the field is a
                // long; the outer catch would then log the error and end the click.
                m_nVolumeFilter = ((m_TextBoxVolumeFilter.Text != "") ? Convert.ToInt32(m_TextBoxVolumeFilter.Text) : 0);
                m_dPriceFilter = ((m_TextBoxPriceFilter.Text != "") ? Convert.ToDouble(m_TextBoxPriceFilter.Text) : 0);
                m_dPercentChangeFilter = ((m_TextBoxPercentChange.Text != "") ? Convert.ToDouble(m_TextBoxPercentChange.Text) : 0);
                m_dPercentMovAvgFilter = ((m_TextBoxPercentMovAvg.Text != "") ? Convert.ToDouble(m_TextBoxPercentMovAvg.Text) : 0);

                // Parsing and then printing again normalises what is shown, for example "05.50"
                // becomes "5.5". Empty text stays empty so the summary can leave that filter out.
                m_strPriceFilter = m_TextBoxPriceFilter.Text != "" ? Convert.ToString(Convert.ToDouble(m_TextBoxPriceFilter.Text)) : m_TextBoxPriceFilter.Text;
                m_strVolumeFilter = m_TextBoxVolumeFilter.Text != "" ? Convert.ToString(Convert.ToDouble(m_TextBoxVolumeFilter.Text)) : m_TextBoxVolumeFilter.Text;
                m_strPercentChangeFilter = m_TextBoxPercentChange.Text != "" ? Convert.ToString(Convert.ToDouble(m_TextBoxPercentChange.Text)) : m_TextBoxPercentChange.Text;
                m_strPercentMovAvgFilter = m_TextBoxPercentMovAvg.Text != "" ? Convert.ToString(Convert.ToDouble(m_TextBoxPercentMovAvg.Text)) : m_TextBoxPercentMovAvg.Text;

                // -1 means a day limit was exceeded or the summary failed, and then no request is
                // sent.
                if (ShowDataInRichTextbox() == -1)
                {
                    m_bIsProcessCompleted = true;
                    return;
                }
                m_stFilterCriteria.m_strValue = Convert.ToString(m_dPriceFilter);
                m_stFilterCriteria.m_strVolume = Convert.ToString(m_nVolumeFilter);
                m_stFilterCriteria.m_strRange = Convert.ToString(m_nScreenerReportTypeValue);
                m_stFilterCriteria.m_strReport = Convert.ToString(m_nScreenerReportType);
                m_stFilterCriteria.m_strUnits = Convert.ToString(m_dPercentChangeFilter);
                m_stFilterCriteria.m_strPeriod = Convert.ToString(m_dPercentMovAvgFilter);

                // Maps exchange and instrument text to ids. Any pair not listed here leaves the
                // ids from an earlier run unchanged. Contract and Continuous futures share one
                // instrument type.
                switch (m_strExchangeName)
                {
                    case TICKERPLANT_EXCHANGE_NSE_EQUITY:
                        m_nSegmentId = (Int16)enumSegmentIdTypeS.NSE_CM;
                        switch (m_strInstrumentName)
                        {
                            case TICKERPLANT_INSTRUMENT_EQUITY:
                                m_nInstrumentId = (Int32)CInstrumentSelector.CAPM.MasterSelector.enumInstrumentType.EQ;
                                break;
                            case "FUT Contract":
                                m_nInstrumentId = (Int32)CInstrumentSelector.CAPM.MasterSelector.enumInstrumentType.FUTIDX;
                                break;
                            case "FUT Continuous":
                                m_nInstrumentId = (Int32)CInstrumentSelector.CAPM.MasterSelector.enumInstrumentType.FUTIDX;
                                break;
                        }
                        break;
                    case TICKERPLANT_EXCHANGE_BSE_EQUITY:
                        m_nSegmentId = (Int16)enumSegmentIdTypeS.BSE_CM;
                        m_nInstrumentId = (Int32)CInstrumentSelector.CAPM.MasterSelector.enumInstrumentType.EQ;
                        break;
                    case TICKERPLANT_EXCHANGE_MCXSX_EQUITY:
                        m_nSegmentId = (Int16)enumSegmentIdTypeS.MCX_SX_CM;
                        switch (m_strInstrumentName)
                        {
                            case TICKERPLANT_INSTRUMENT_EQUITY:
                                m_nInstrumentId = (Int32)CInstrumentSelector.CAPM.MasterSelector.enumInstrumentType.EQ;
                                break;
                            case "FUT Contract":
                                m_nInstrumentId = (Int32)CInstrumentSelector.CAPM.MasterSelector.enumInstrumentType.FUTSTK;
                                break;
                            case "FUT Continuous":
                                m_nInstrumentId = (Int32)CInstrumentSelector.CAPM.MasterSelector.enumInstrumentType.FUTSTK;
                                break;
                        }
                        break;
                    case TICKERPLANT_EXCHANGE_MCX_FUTURE:
                        m_nSegmentId = (Int16)enumSegmentIdTypeS.MCX_COM;
                        switch (m_strInstrumentName)
                        {
                            case "FUT Contract":
                                m_nInstrumentId = (Int32)CInstrumentSelector.CAPM.MasterSelector.enumInstrumentType.FUTCOM;
                                break;
                            case "FUT Continuous":
                                m_nInstrumentId = (Int32)CInstrumentSelector.CAPM.MasterSelector.enumInstrumentType.FUTCOM;
                                break;
                        }
                        break;
                }

                // A condition shown as "label : name" is cut to the part after the separator: "X :
                // Y" gives "Y", which is the name looked up in the condition tables.
                strConditionDesc = m_strConditionDesc;
                if (strConditionDesc.Contains(" : "))
                {
                    nLoc = strConditionDesc.IndexOf(" : ");
                    strConditionDesc = strConditionDesc.Substring(nLoc + 3, strConditionDesc.Length - (nLoc + 3));
                }
                switch (m_nScreenerReportType)
                {
                    case (short)(enumTickerProcessType.RISING_PRICE_OR_VOLUME):
                        // A single known condition table is sent as one request; otherwise a
                        // compound condition is split and each matching row is sent in turn.
                        if (m_DataSetReportConditionNames.Tables.Contains(strConditionDesc))
                        {
                            FormAndProcessRequest(strConditionDesc);
                        }
                        else if (m_strConditionDesc.Contains("AND") == true || m_strConditionDesc.Contains("OR") == true)
                        {
                            // Set once before the loop so the first matching condition passes
                            // WaitOne at once; each later request waits until the event is set
                            // again after the previous one has been handled.
                            m_bIsRelationApplied = true;
                            // With "(A AND B) OR C", splitting on the brackets gives "A AND B" and
                            // " OR C", and only the second piece (index 1) is kept; when there are
                            // no brackets the whole text stays as is.
                            string[] split = m_strConditionDesc.Split(new Char[] { ')', '(' }, StringSplitOptions.RemoveEmptyEntries);

                            if (split.Length > 1)
                                m_strConditionDesc = split[1].ToString();

                            // Splitting on the bare strings "AND" and "OR" also cuts any condition
                            // name that contains those letters, so each piece must still equal a
                            // "Condition" cell exactly after Trim to be sent.
                            string[] str = (m_strConditionDesc.Split(new string[] { "AND", "OR", " ", ")" }, StringSplitOptions.RemoveEmptyEntries));
                            strConditionDesc = "";
                            m_nTotalRelationCount = 0;
                            m_nCurrentRelationCount = 0;
                            m_DataSetForTempRelations = new DataSet();

                            m_MREWndHandleSync.Set();

                            foreach (string strCondition in str)
                            {
                                // Every row that matches is sent, so a condition listed twice in
                                // the table produces two requests.
                                for (int nRow = 0; nRow < m_DataTableReportAddCondition.Rows.Count; nRow++)
                                {
                                    if (m_DataTableReportAddCondition.Rows[nRow]["Condition"].ToString() == strCondition.Trim())
                                    {
                                        // Blocks the UI thread until the event is signalled, so
                                        // each relation's request goes out one at a time and in
                                        // the order the conditions appear.
                                        m_MREWndHandleSync.WaitOne();
                                        strConditionDesc = m_DataTableReportAddCondition.Rows[nRow]["Condition Description"].ToString();
                                        FormAndProcessRequest(strConditionDesc);
                                        // Reset after sending, so the next matching condition
                                        // waits for the next signal instead of running straight
                                        // through.
                                        m_MREWndHandleSync.Reset();
                                        m_nTotalRelationCount++;
                                    }
                                }

                            }
                            if (m_nTotalRelationCount == 0)
                            {
                                m_bIsProcessCompleted = true;
                            }
                        }
                        else
                        {
                            m_bIsProcessCompleted = true;
                        }

                        break;
                    default:
                        FormAndProcessRequest(strConditionDesc);
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, (short)enumExceptionType.FORM_ERROR);
                m_bIsProcessCompleted = true;
            }
        }
        /// <summary>
        /// Builds the readable strategy summary and enforces the day limits for each mode: 300 for
        /// non-rising, 20 for trending up, 200 for performance. Returns -1 on a breach or an
        /// exception, otherwise 0.
        /// </summary>
        private short ShowDataInRichTextbox()
        {
            try
            {
                string strConditionDesc = "";
                switch (m_nScreenerReportType)
                {
                    case (short)enumTickerProcessType.RISING_PRICE_OR_VOLUME:
                        if (this.m_strConditionDesc != "")
                        {
                            strConditionDesc = "Strategy Condition - " + this.m_strConditionDesc;
                        }
                        break;
                    case (short)enumTickerProcessType.NONRISING_PRICE:
                        if (m_nScreenerReportTypeValue > TERMINAL_QUERY_MODULE_NON_RISING_MAX_NO_OF_DAYS)
                        {
                            CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_SCREENER_MAX_DAYS, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return -1;
                        }
                        // With condition "UpTrend " and 50 days this reads "Price UpTrend 50 Day
                        // Average"; the constants carry their own trailing spaces.
                        strConditionDesc = TERMINAL_STRATEGY_PRICE + m_strConditionDesc + m_nScreenerReportTypeValue + TERMINAL_QUERY_MODULE_DAYS_AVERAGE;
                        break;
                    case (short)enumTickerProcessType.VOLUME_NON_RISING:
                        if (m_nScreenerReportTypeValue > TERMINAL_QUERY_MODULE_NON_RISING_MAX_NO_OF_DAYS)
                        {
                            CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_SCREENER_MAX_DAYS, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return -1;
                        }
                        strConditionDesc = TERMINAL_STRATEGY_VOLUME + m_strConditionDesc + m_nScreenerReportTypeValue + TERMINAL_QUERY_MODULE_DAYS_AVERAGE;
                        break;
                    case (short)enumTickerProcessType.PRICE_TRENDING_UP:
                        if (m_nScreenerReportTypeValue > QUERY_MODULE_TRENDING_UP_MAX_NO_OF_DAYS)
                        {
                            CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_VOLUME_PRICE_RISING_MAX_DAYS, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return -1;
                        }
                        strConditionDesc = TERMINAL_STRATEGY_PRICE + m_strConditionDesc + QUERY_MODULE_DURING_LAST + m_nScreenerReportTypeValue + TERMINAL_QUERY_MODULE_DAYS_CONSTANT;
                        break;
                    case (short)enumTickerProcessType.VOLUME_TRENDING_UP:
                        if (m_nScreenerReportTypeValue > QUERY_MODULE_TRENDING_UP_MAX_NO_OF_DAYS)
                        {
                            CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_VOLUME_PRICE_RISING_MAX_DAYS, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return -1;
                        }
                        strConditionDesc = TERMINAL_STRATEGY_VOLUME + m_strConditionDesc + QUERY_MODULE_DURING_LAST + m_nScreenerReportTypeValue + TERMINAL_QUERY_MODULE_DAYS_CONSTANT;
                        break;
                    case (short)enumTickerProcessType.VOLUME_OR_PRICE_PERFORMANCE:
                        if (m_nScreenerReportTypeValue > QUERY_MODULE_PERFORMANCE_MAX_NO_OF_DAYS)
                        {
                            CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_VOLUME_PRICE_PERFORMANCE_MAX_DAYS, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return -1;
                        }
                        // With 0 days, or a condition that is neither trend constant, the summary
                        // stays empty and only the filter parts below are added.
                        if (m_nScreenerReportTypeValue != 0)
                        {
                            if (m_strConditionDesc == QUERY_MODULE_POSITIVE)
                            {
                                strConditionDesc = TERMINAL_QUERY_MODULE_VOLUME_POSITIVE_PERFORMANCE_FOR_LAST_CONSTANT + m_nScreenerReportTypeValue + " Days (Prev.Volume = Last N Day Close)";
                            }
                            else if (m_strConditionDesc == QUERY_MODULE_NEGATIVE)
                            {
                                strConditionDesc = TERMINAL_QUERY_MODULE_VOLUME_NEGATIVE_PERFORMANCE_FOR_LAST_CONSTANT + m_nScreenerReportTypeValue + " Days (Prev.Volume = Last N Day Close)";
                            }
                        }
                        break;
                    case (short)enumTickerProcessType.PRICE_PERFORMANCE:
                        if (m_nScreenerReportTypeValue > QUERY_MODULE_PERFORMANCE_MAX_NO_OF_DAYS)
                        {
                            CTopMostMessageBox.Show(TERMINAL_QUERY_MODULE_VOLUME_PRICE_PERFORMANCE_MAX_DAYS, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return -1;
                        }
                        if (m_nScreenerReportTypeValue != 0)
                        {
                            if (m_strConditionDesc == QUERY_MODULE_POSITIVE)
                            {
                                strConditionDesc = TERMINAL_QUERY_MODULE_PRICE_POSITIVE_PERFORMANCE_FOR_LAST_CONSTANT + m_nScreenerReportTypeValue + " Days (Prev.Close = Last N Day Close)";
                            }
                            else if (m_strConditionDesc == QUERY_MODULE_NEGATIVE)
                            {
                                strConditionDesc = TERMINAL_QUERY_MODULE_PRICE_NEGATIVE_PERFORMANCE_FOR_LAST_CONSTANT + m_nScreenerReportTypeValue + " Days (Prev.Close = Last N Day Close)";
                            }
                        }
                        break;
                }

                // Price and volume are only listed when greater than 0, while percent filters are
                // listed whenever the text is not empty, so they can show 0 or negative values.
                if (m_strPriceFilter != "" && m_dPriceFilter > 0)
                {
                    strConditionDesc = strConditionDesc + " : " + m_LabelPriceFilter.Text + " " + m_dPriceFilter;
                }
                if (m_strVolumeFilter != "" && m_nVolumeFilter > 0)
                {
                    strConditionDesc = strConditionDesc + " : " + m_LabelVolumeFilter.Text + " " + m_nVolumeFilter;
                }

                if (m_strPercentChangeFilter != "")
                {

                    strConditionDesc = strConditionDesc + " : " + m_LabelPercentChange.Text + " " + m_dPercentChangeFilter;
                }
                if (m_strPercentMovAvgFilter != "")
                {

                    strConditionDesc = strConditionDesc + " : " + m_LabelPercentMovAvg.Text + " " + m_dPercentMovAvgFilter;
                }

                m_RichTextBoxConfig.Text = strConditionDesc;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ShowDataInRichTextbox()", ex.Message, (short)enumExceptionType.FORM_ERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the shared filter criteria and request structure and then starts the asynchronous
        /// request. The symbol comes from the field value, not from the parameter; the parameter
        /// only feeds the filter string.
        /// </summary>
        public void FormAndProcessRequest(string f_strConditionDesc)
        {
            try
            {
                m_stFilterCriteria.m_strSegmentName = m_strExchangeName;
                m_stFilterCriteria.m_strSymbol = m_strConditionDesc;
                m_stFilterCriteria.m_strInstrumentName = m_strInstrumentName;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // No user id or key is set on this request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.QUERY_MODULE_SPOT_LTP_REQUEST);

                string strFilterCriteria = "";

                m_stRequestStructure.l_nSegmentId = m_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentId;

                // When FillFilterCriteria returns -1 the request is dropped without any message.
                if (FillFilterCriteria(ref strFilterCriteria, f_strConditionDesc) == -1)
                {
                    return;
                }
                // The filter string is encoded as ASCII, so any non-ASCII characters become '?'.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterCriteria);

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)enumExceptionType.FORM_ERROR);
            }

        }
        /// <summary>
        /// Both parameters go unused here; StartAsyncProcess works from the form's own state,
        /// including m_stRequestStructure, so that must be filled before this call.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)enumExceptionType.FORM_ERROR);
            }
        }
    }
}
