/*
 * Declares only delegate types nested in the partial form class; they hold no logic, so what runs
 * depends on the method each instance is bound to. Several pass a collection by ref, so the bound
 * method can replace the caller's list or table, not just add to it.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Security.Principal;
using System.Security.AccessControl;
namespace TickerPlant_UI
{
	public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
	{
		public delegate void GetEventStrategyDetails(ArrayList f_strArrayKey, ArrayList f_strArrayStrikePrice, int f_nExpiryDate, string f_strInstrument, string f_strSymbol, int f_nFTCode, int f_nSegmentId);

		public delegate void m_objMCXExpiryFuture(string m_strSymbol, bool m_bExactMatch, ref ArrayList m_strFutureExpiry);

		public delegate void m_objNCXExpiryFuture(string m_strInstrument, string m_strSymbol, ref ArrayList m_strFutureExpiry);

		public delegate void DelOptionchainBcast(ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType);

		public delegate void DelOptionchainBcastEQIndex(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType);
		/// <summary>
		/// Identifies the instrument and option type as byte arrays and takes the form instance
		/// explicitly, so a static target can still reach that form.
		/// </summary>
		public delegate void DelOptionchainTouchlinedata(CFrmOptionChainReq form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType);

		public delegate void m_objCallNCXExpiry(string m_strInstrument, string m_strSymbol, string m_strOptionType, ref ArrayList m_strExpiry);

		public delegate void m_objCallMCXExpiry(string m_strInstrument, string m_strSymbol, string m_strOptionType, ref ArrayList m_strExpiry);

		/// <summary>
		/// Unlike the MCX symbol variant, the result comes back as a Hashtable rather than an
		/// ArrayList.
		/// </summary>
		public delegate void m_objCallNCXSymbol(string m_strInstrument, ref Hashtable m_strSymbol);

		public delegate void m_objCallMCXSymbol(string m_strInstrument, ref ArrayList m_strSymbol);

		public delegate void OptionChainBcastNSECUR(ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType);

		public delegate void OptionChainBcastNSECURTouchlineData(CFrmOptionChainReq form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType);

		public delegate void OptionChainBcastMCX(ArrayList f_objMCXFAOTouchlineProfileData, short f_nControlBCastType);

		/// <summary>
		/// Names the underlying by an integer identifier plus a symbol string, where the other
		/// touchline delegates pass instrument bytes.
		/// </summary>
		public delegate void OptionChainBcastMCXTouchlineData(CFrmOptionChainReq form, int f_nFTCode, int f_nIdentifierOfTheUnderLying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType, string f_strSymbol);

		/// <summary>
		/// Being private, this type is usable only inside this class, across all its partial files.
		/// </summary>
		private delegate void DelegateOpenExcelOPRCCalcOptionChain(string f_strTitle, DataGridView f_dgvGridView, DataGridView f_dgvGridViewStrikePrice, DataGridView f_dgvGridViewCall, ArrayList f_objArrayListForExcelKeys);
	}
}
