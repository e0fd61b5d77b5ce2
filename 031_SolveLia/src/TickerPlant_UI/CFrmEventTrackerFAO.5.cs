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
