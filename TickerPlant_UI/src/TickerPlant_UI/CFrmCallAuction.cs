using System;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Call Auction (the main program opens it from the equities menu beside the
    /// market statistics windows). It asks the data web service for the call auction report of the exchange picked
    /// (TERMINAL_EQ_CALL_AUCTION, the cash market) through GetWebServiceDataEvent, as the other equity report windows
    /// do, shows the reply's first table in the grid and asks again each refresh period (CFrmWebServiceAsyncGridReport).
    /// </summary>
    public partial class CFrmCallAuction : CFrmWebServiceAsyncGridReport
    {
        // The cash market of the two exchanges (the instrument type of their cash segment, as the other equity
        // report windows ask for it).
        private const int EQUITY_CASH_INSTRUMENT = 1;

        private CUserPrivilegesInfo m_objUserPrivilegesInfo;

        public CFrmCallAuction()
            : base(GetCallAuctionString(), "Equity - Call Auction", true)
        {
            AddExchangeComboBox(new string[] { "BSE", "NSE" }, EQUITY_CASH_INSTRUMENT);
        }

        /// <summary>
        /// The user's privileges, handed by the main program before the window is shown; they decide which
        /// exchanges the combo offers.
        /// </summary>
        public CUserPrivilegesInfo UserPrivilegesObject
        {
            get { return m_objUserPrivilegesInfo; }
            set { m_objUserPrivilegesInfo = value; }
        }

        public static string GetCallAuctionString()
        {
            return CTerminalConstants.TERMINAL_CALL_AUCTION_STRING;
        }

        /// <summary>
        /// The report request for the exchange picked (the whole list: last update time -1, as the other equity
        /// reports ask first).
        /// </summary>
        protected override string FillRequest(ref tagInfoFeedRequestStructure f_stRequest)
        {
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQ_CALL_AUCTION);
            return "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS).ToString() + "=-1|";
        }
    }
}
