using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// The filter codes the online bulk deal window (CFrmOnlineBulkDeal.ProcessMessage) looks for in its filter
    /// list, which FillFilter/FillFilterArray fill with CCommonConstants.eFilterMode: the near, next and far
    /// futures (0, 1, 2: the expiry position the main program's lookup returns), FUTURES-ALL (the futures of any
    /// expiry), OPTIONS (a deal with a strike price passes only with it) and Equity.
    /// </summary>
    public static class CGenericTerminalConstants
    {
        public const int FUT_NEAR = (int)CCommonConstants.eFilterMode.NEAR;
        public const int FUT_NEXT = (int)CCommonConstants.eFilterMode.NEXT;
        public const int FUT_FAR = (int)CCommonConstants.eFilterMode.FAR;
        public const int FUT_OTHERS = (int)CCommonConstants.eFilterMode.FUTURE;
        public const int FAO = (int)CCommonConstants.eFilterMode.OPTION;
        public const int EQUITY = (int)CCommonConstants.eFilterMode.Equity;
    }
}
