using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Forex - FWD Rate Calculator (Historical) (the main program opens it from the forex
    /// menu beside CFrmFWDRateCalculator and restores it from a workspace the same way). It asks the data web service
    /// for the forward rates of the currency pair picked as they stood on the date picked
    /// (TERMINAL_FOREX_FWD_RATE_CALCULATOR_HISTORICAL, on the segment and instrument type the live calculator asks on,
    /// the pair named as the live calculator names it in field 1081, the date in TERMINAL_FROM_DATE in the short date
    /// form the other dated reports send) through GetWebServiceDataEvent, and shows the reply's first table in the
    /// grid. The forward-forward date pairs a workspace saved ("BaseSymbol|BaseDate|FwdSymbol|FwdDate") are kept as
    /// the live calculator keeps them. The grid and the request's sending are CFrmWebServiceAsyncGridReport's.
    /// </summary>
    public partial class CFrmFWDRateCalculatorHistorical : CFrmWebServiceAsyncGridReport
    {
        // The live calculator's segment and instrument type for every pair (CFrmFWDRateCalculator.FormAndProcessRequest).
        private const int FWD_RATE_SEGMENT_ID = 17;
        private const int FWD_RATE_INSTRUMENT_TYPE = 2;

        private ArrayList m_objMonthEndFwdDates = new ArrayList();
        private ArrayList m_objMonthWiseFwdDates = new ArrayList();

        private ComboBox m_TPComboBoxCurrencyName;
        private DateTimePicker m_DateTimePickerDate;

        public CFrmFWDRateCalculatorHistorical()
            : base(GetFWDRateCalculatorHistoricalString(), "FWD Rate Calculator - Historical", false)
        {
            m_TPComboBoxCurrencyName = AddToHeader(new ComboBox { Name = "m_TPComboBoxCurrencyName" }, 90, null);
            m_DateTimePickerDate = AddToHeader(new DateTimePicker { Name = "m_DateTimePickerDate", Format = DateTimePickerFormat.Short }, 100, null);
            AddToHeader(new Button(), 40, "Go").Click += delegate { FormAndProcessRequest(); };
        }

        public static string GetFWDRateCalculatorHistoricalString()
        {
            return CTerminalConstants.TERMINAL_FWD_RATE_HISTORICAL_WINDOW_STRING;
        }

        /// <summary>
        /// The month-end forward-forward date pairs, "BaseSymbol|BaseDate|FwdSymbol|FwdDate" each. Reading gives a
        /// copy; setting adds the well-formed entries (four parts) to those held, as the live calculator's does.
        /// </summary>
        public ArrayList FwdFwdsCalcMonthEndDateArrayList
        {
            get { return new ArrayList(m_objMonthEndFwdDates); }
            set { AddFwdDatePairs(m_objMonthEndFwdDates, value); }
        }

        /// <summary>
        /// The month-wise forward-forward date pairs, in the same form as the month-end ones.
        /// </summary>
        public ArrayList FwdFwdsCalcMonthWiseDateArrayList
        {
            get { return new ArrayList(m_objMonthWiseFwdDates); }
            set { AddFwdDatePairs(m_objMonthWiseFwdDates, value); }
        }

        private static void AddFwdDatePairs(ArrayList f_objTarget, ArrayList f_objPairs)
        {
            if (f_objPairs == null)
            {
                return;
            }
            foreach (object l_objPair in f_objPairs)
            {
                string l_strPair = Convert.ToString(l_objPair);
                if (l_strPair.Split('|').Length == 4)
                {
                    f_objTarget.Add(l_strPair);
                }
            }
        }

        protected override void OnReportLoad()
        {
            m_TPComboBoxCurrencyName.Items.Clear();
            m_TPComboBoxCurrencyName.Items.AddRange(new object[] { "USDINR", "EURINR", "GBPINR", "JPYINR" });
            m_TPComboBoxCurrencyName.SelectedIndex = 0;
            m_DateTimePickerDate.MaxDate = DateTime.Today;
            m_DateTimePickerDate.Value = DateTime.Today.AddDays(-1);
        }

        /// <summary>
        /// The historical request for the pair and date picked. USDINR goes by its own name and the other INR pairs by
        /// the name with "COMP" appended, as the live calculator asks for them.
        /// </summary>
        protected override string FillRequest(ref tagInfoFeedRequestStructure f_stRequest)
        {
            string l_strSymbol = m_TPComboBoxCurrencyName.Text.Trim();
            if (l_strSymbol == "")
            {
                return null;
            }
            if (l_strSymbol != "USDINR")
            {
                l_strSymbol += "COMP";
            }
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_FWD_RATE_CALCULATOR_HISTORICAL);
            f_stRequest.l_nSegmentId = FWD_RATE_SEGMENT_ID;
            f_stRequest.l_nInstrumentType = FWD_RATE_INSTRUMENT_TYPE;
            return "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_FOREX_EXCHANGE_SYMBOL).ToString() + "=" + l_strSymbol
                + "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_FROM_DATE).ToString() + "=" + m_DateTimePickerDate.Value.ToString("d") + "|";
        }
    }
}
