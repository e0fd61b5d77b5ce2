/*
 * Declares nested delegate types for the parity calculator form. One delegate returns a timestamp
 * through a ref int. Several take per-exchange lookup arguments plus a ref SortedList for expiry
 * dates. Three cover broadcast keys, broadcast requests and stopping broadcasts. Only signatures
 * appear here, so changing a parameter list means every method bound to that delegate must change
 * too.
 */
using System.Web;
using System.Collections;
using System.Windows;
using System.Windows.Forms;
using System.Security.Permissions;
using ZedGraph;

// INDIAN FILES
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_GeneralFeed;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
 
// MIDDLE EAST
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_FBIL;
using TickerPlant_MoneyMarket;

// GLOBAL FILES
using TickerPlant_LME;
using TickerPlant_SGX;
using TickerPlant_DerivativePricer;               // Implied Volatility
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_GlobalIndices;
using TickerPlant_CSE;
using TickerPlant_Tullett;
using TickerPlant_NSEL;
using TickerPlant_FIMMDA;
using TickerPlant_INTL_FOREX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_NMCE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;

// NEWS FILES
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using ZALVORIX;

namespace TickerPlant_UI
{
    public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
    {
        #region GetTimeStamp

        /// <summary>
        /// The result comes back through the ref parameter instead of a return value, so the caller
        /// must pass an already assigned int variable.
        /// </summary>
        public delegate void m_objGetTimeStamp(
            ref int f_nTimeStamp);

        #endregion

        #region COMEX FAO

        /// <summary>
        /// The SortedList is passed by ref, so the target may fill the given list or assign a new
        /// one, and the caller sees either.
        /// </summary>
        public delegate void m_objGetCOMEXFAOExpiryDates (string f_strSymbol, ref SortedList f_objSortedCOMEXFAOList);

        #endregion

        #region DGCX

        /// <summary>
        /// DGCX, MCX SX and NYMEX lookups select by segment id, instrument type and symbol rather
        /// than by symbol alone.
        /// </summary>
        public delegate void m_objGetDGCXExpiryDates (int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, ref SortedList f_objSortedDGCXList);

        #endregion

        #region MCX FAO

        /// <summary>
        /// MCX FAO and SMX FAO select by an integer identifier of the underlying instead of a
        /// symbol string.
        /// </summary>
        public delegate void m_objGetMCXFAOExpiryDates (int f_nIdentifierOfUnderlying, ref SortedList f_objSortedMCXFAOList);

        #endregion

        #region MCX SX

        public delegate void m_objGetMCXSXExpiryDates (int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, ref SortedList f_objSortedMCXSXList);

        #endregion

        #region NCDEX FAO

        public delegate void m_objGetNCDEXFAOExpiryDates (string f_strSymbol, ref SortedList f_objSortedNCDEXFAOList);

        #endregion

        #region NYMEX FAO

        /// <summary>
        /// f_nFTCode is the only extra argument compared with the DGCX and MCX SX signatures.
        /// </summary>
        public delegate void m_objGetNYMEXFAOExpiryDates (int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, int f_nFTCode, ref SortedList f_objSortedNYMEXFAOList);

        #endregion

        #region SMX FAO

        public delegate void m_objGetSMXFAOExpiryDates (int f_nIdentifierOfUnderlying, ref SortedList f_objSortedSMXFAOList);

        #endregion

        #region Gets the Key of the Window.

        /// <summary>
        /// Takes no arguments and returns an untyped ArrayList, so callers must cast each element.
        /// </summary>
        public delegate ArrayList GetEventBCastRequest ();

        #endregion

        #region BroadCast Event Delegates

        /// <summary>
        /// The target receives a reference to the requesting window together with a single key.
        /// </summary>
        public delegate void SendEventBCastRequest (CFrmParityCalculator f_objfrmParityCalculator, string f_strKey);

        #endregion

        #region StopBroadCast Event Delegates

        /// <summary>
        /// Takes a batch of keys and a short control type rather than a window reference, so one
        /// call can cover several keys.
        /// </summary>
        public delegate void SendEventDelBCastRequest (ArrayList f_arrKeys, short f_nControlBCastType);

        #endregion
    }
}
