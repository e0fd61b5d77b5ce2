using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Indices - Index Watch (the main program opens it from Market > Indices beside the
    /// index beta and index chart windows). It asks the data web service for the index watch of the exchange picked
    /// (TERMINAL_INDICES_INDEX_WATCH, on the exchange's cash segment as the index weightage window that details it asks)
    /// through GetWebServiceDataEvent, as the other index report windows do, shows the reply's first table in the grid
    /// and asks again each refresh period (CFrmWebServiceAsyncGridReport).
    /// </summary>
    public partial class CFrmDomesticIndicesIndexWatch : CFrmWebServiceAsyncGridReport
    {
        // The cash market of the two exchanges, whose indices these are (the instrument type of their cash segment).
        private const int EQUITY_CASH_INSTRUMENT = 1;

        public CFrmDomesticIndicesIndexWatch()
            : base(GetDomesticIndicesIndexWatchString(), "Indices - Index Watch", true)
        {
            AddExchangeComboBox(new string[] { "BSE", "NSE" }, EQUITY_CASH_INSTRUMENT);
        }

        public static string GetDomesticIndicesIndexWatchString()
        {
            return CTerminalConstants.TERMINAL_INDEX_WATCH_STRING;
        }

        /// <summary>
        /// The index watch request for the exchange picked (its segment in field 1041, as the index weightage window's
        /// request carries it).
        /// </summary>
        protected override string FillRequest(ref tagInfoFeedRequestStructure f_stRequest)
        {
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INDICES_INDEX_WATCH);
            return "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_TYPE).ToString() + "=" + f_stRequest.l_nSegmentId.ToString() + "|";
        }

        public void CFrmDomesticIndicesIndexWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
            CFrmWebServiceAsyncGridReport_FormClosed(sender, e);
        }
    }
}
