/*
 * Declares the delegate types that the form class nests for its option Greeks, option chain and
 * broadcast callbacks; only signatures are defined here, so what each one does comes from the
 * methods bound to it elsewhere.
 */
using System;


using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;


using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {

        #region Delegates

        /// <summary>
        /// Carries a full Greeks request: key and strike-price lists, expiry, contract identity,
        /// session timing, the underlying value with a boolean flag, and interest rate and dividend
        /// yield as pricing inputs.
        /// </summary>
        public delegate void GetEventOptionGreeks(ArrayList f_strArrayKey,
                                                  ArrayList f_strArrayStrikePrice,
                                                  int f_nExpiryDate,
                                                  string f_strInstrument,
                                                  string f_strSymbol,
                                                  string f_strSymbolDesc,
                                                  int f_nFTCode,
                                                  int f_nSegmentId,
                                                  string f_strCalendarDate,
                                                  Object f_objSessionEndTime,
                                                  double f_nUnderlyingValue,
                                                  bool f_bIsUnderlyingValue,
                                                  double f_nInterestRate,
                                                  double f_nDividendYield);


        /// <summary>
        /// Several of these signatures take the form instance itself, so a handler can act on a
        /// given form without capturing it.
        /// </summary>
        public delegate void DelOptionGreeksEQTouchlinedata(ArrayList f_objNSEEQTouchlineProfileData, short f_nControlBCastType, CFrmOptionIVandGreek form, Int32 f_nFTCode, Byte[] l_btSeries, byte f_btMarketType);

        public delegate void DelOptionchainBcast(ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType);

        public delegate void DelOptionchainBcastEQIndex(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType);


        public delegate void DelOptionGreeksBcastEQIndex(CFrmOptionIVandGreek form, string f_strSymbol, short f_nControlBCastType);

        /// <summary>
        /// Has the same parameter shape as OptionChainBcastNSECURTouchlineData, since int and Int32
        /// are the same type.
        /// </summary>
        public delegate void DelOptionchainTouchlinedata(CFrmOptionIVandGreek form, int f_nFTCode, Byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, Byte[] f_btOptionType,
                                                         int f_nMessageType);

        public delegate void OptionChainBcastNSECUR(ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType);

        public delegate void OptionChainBcastNSECURTouchlineData(CFrmOptionIVandGreek form, Int32 f_nFTCode, Byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, Byte[] f_btOptionType,
                                                           int f_nMessageType);

        /// <summary>
        /// Because the code is passed by ref, the handler can write a new value back to the caller.
        /// </summary>
        public delegate void OptionGreeksTPForexSpot(CFrmOptionIVandGreek form, ref int f_nFTCode);

        /// <summary>
        /// Passed by ref, so the handler may replace the Hashtable the caller holds, not only fill
        /// it.
        /// </summary>
        public delegate void m_objCallNCXSymbol(String m_strInstrument, ref Hashtable m_strSymbol);

        /// <summary>
        /// Private, so only this class can declare or bind it.
        /// </summary>
        private delegate void DelegateOpenExcelOPRCCalcOptionChain(string f_strTitle, DataGridView f_dgvGridView, DataGridView f_dgvGridViewStrikePrice, DataGridView f_dgvGridViewCall, ArrayList f_objArrayListForExcelKeys);
        #endregion
    }
}
