using System.Web;
using System.Collections;
using System.Windows;
using System.Windows.Forms;
using System.Security.Permissions;
using ZedGraph;

// INDIAN FILES
using LorvaDex_COMMON;
using LorvaDex_BSE;
using LorvaDex_NSE;
using LorvaDex_MCX_SX;
using LorvaDex_NCX;
using LorvaDex_TPCONTRIBUTORS;
using LorvaDex_GeneralFeed;
using LorvaDex_MCXBULLIONCONTRIBUTOR;
using LorvaDex_NCDEX;
using LorvaDex_CCIL;
using LorvaDex_GLOBAL;
 
// MIDDLE EAST
using LorvaDex_GlobalIndianIndices;
using LorvaDex_PreciousMetal;
using LorvaDex_FBIL;
using LorvaDex_MoneyMarket;

// GLOBAL FILES
using LorvaDex_LME;
using LorvaDex_SGX;
using LorvaDex_DerivativePricer;               // Implied Volatility
using LorvaDex_NSECOM;
using LorvaDex_BSECOM;
using LorvaDex_ICE;
using LorvaDex_ACE;
using LorvaDex_ICEX;
using LorvaDex_SMXBULLIONCURRENCY;
using LorvaDex_SMX;
using LorvaDex_DGCX;
using LorvaDex_GBOT;
using LorvaDex_BSEFX;
using LorvaDex_USE;
using LorvaDex_BSEINX;
using LorvaDex_COMEX;
using LorvaDex_NYMEX;
using LorvaDex_GlobalIndices;
using LorvaDex_CSE;
using LorvaDex_Tullett;
using LorvaDex_NSEL;
using LorvaDex_FIMMDA;
using LorvaDex_GlobalCommodities;
using LorvaDex_INTL_FOREX;
using LorvaDex_CBOT;
using LorvaDex_CME;
using LorvaDex_BURSAMALAYSIA;
using LorvaDex_LIFFE;
using LorvaDex_Insurance;
using LorvaDex_MutualFund;
using LorvaDex_NMCE;
using LorvaDex_ECOIND;
using LorvaDex_DCE;

// NEWS FILES
using LorvaDex_NorviNor;
using LorvaDex_TPContentsNews;
using LorvaDex_CMOTSNews;
using ZALVORIX;

namespace SolveLia
{
    public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
    {
        #region GetTimeStamp

        /// <summary>
        /// The timestamp comes back through the ref argument rather than a return value.
        /// </summary>
        public delegate void m_objGetTimeStamp(
            ref int f_nTimeStamp);

        #endregion

        #region COMEX FAO

        /// <summary>
        /// The sorted list is passed by ref, so the handler may replace it outright as well as fill
        /// it; callers should read the variable back after the call.
        /// </summary>
        public delegate void m_objGetCOMEXFAOExpiryDates (string f_strSymbol, ref SortedList f_objSortedCOMEXFAOList);

        #endregion

        #region DGCX

        /// <summary>
        /// DGCX, MCX SX and NYMEX narrow the lookup by segment, instrument type and symbol, while
        /// MCX FAO and SMX FAO key only on an underlying identifier.
        /// </summary>
        public delegate void m_objGetDGCXExpiryDates (int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, ref SortedList f_objSortedDGCXList);

        #endregion

        #region MCX FAO

        public delegate void m_objGetMCXFAOExpiryDates (int f_nIdentifierOfUnderlying, ref SortedList f_objSortedMCXFAOList);

        #endregion

        #region MCX SX

        public delegate void m_objGetMCXSXExpiryDates (int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, ref SortedList f_objSortedMCXSXList);

        #endregion

        #region NCDEX FAO

        public delegate void m_objGetNCDEXFAOExpiryDates (string f_strSymbol, ref SortedList f_objSortedNCDEXFAOList);

        #endregion

        #region NYMEX FAO

        public delegate void m_objGetNYMEXFAOExpiryDates (int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, int f_nFTCode, ref SortedList f_objSortedNYMEXFAOList);

        #endregion

        #region SMX FAO

        public delegate void m_objGetSMXFAOExpiryDates (int f_nIdentifierOfUnderlying, ref SortedList f_objSortedSMXFAOList);

        #endregion

        #region Gets the Key of the Window.

        /// <summary>
        /// Returns an untyped ArrayList, so callers must cast each entry to whatever key type was
        /// stored.
        /// </summary>
        public delegate ArrayList GetEventBCastRequest ();

        #endregion

        #region BroadCast Event Delegates

        /// <summary>
        /// Handed the window itself along with the key, so whoever raises this can tie a broadcast
        /// subscription back to this calculator instance.
        /// </summary>
        public delegate void SendEventBCastRequest (CFrmParityCalculator f_objfrmParityCalculator, string f_strKey);

        #endregion

        #region StopBroadCast Event Delegates

        /// <summary>
        /// Takes a whole list of keys in one call, which matches the ArrayList that
        /// GetEventBCastRequest returns.
        /// </summary>
        public delegate void SendEventDelBCastRequest (ArrayList f_arrKeys, short f_nControlBCastType);

        #endregion
    }
}
