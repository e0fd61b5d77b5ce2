using TickerPlant_UI;
using System.Windows.Forms;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_DerivativePricer;
namespace TickerPlant_UI
{
    public partial class CFrmEventTrackerFAO : TickerPlant_UI.frmUIBase
    {
        #region Variable Declaration

        //For broadcasting event delete based on scripcode
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType,
                                                                            int f_nVASMessageType, int f_nEventID);


        //For broadcaste event detail 
        public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType,
                                                                           int f_nVASMessageType, int f_nEventID);


        //For Selecting exact event expiry list to return
        public delegate int GetDelEventExpiryListForNearNextFar(string f_strSymbol, int f_nSegmentId, int f_nExpiryDate);
        #endregion

        /// <summary>
        /// Filter choices for the event list. The values run 0 to 4 in declared order, so any code
        /// that stores or compares them as integers depends on this order.
        /// </summary>
        // Message codes of the tracker's rows that SetGridColor colours (new quotes and trades in the up-tick
        // colour, their deletions in the down-tick colour). No file gives their values: each kind has its own
        // code, a deletion the kind's code plus 100.
        private enum EventTrackerMessageType
        {
            BID = 1,
            ASK = 2,
            TR_INQ = 3,
            PERIODIC_QUOTE = 4,
            TRADE = 5,
            BID_ASK_TRADE = 6,
            QUOTES_CAUSING_TRADE = 7,
            BIDDELETE = 101,
            ASKDELETE = 102,
            TR_INQDELETE = 103,
            PRD_QUOTEDELETE = 104,
            TRADEDELETE = 105,
            BID_ASK_TRADEDELETE = 106,
            QUOTES_CAUSING_TRADEDELETE = 107
        }

        private enum Filter
        {
            /// <summary>
            /// NEAR is pinned to 0, so NEXT is 1 and FAR is 2.
            /// </summary>
            NEAR = 0,
            NEXT,
            FAR,
            FUTURE,
            OPTION
        };
    }
}
