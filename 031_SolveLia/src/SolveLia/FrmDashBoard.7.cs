using System.Windows.Forms;

using LorvaDex_Common;
using FennoRel;
using SolveLia.Derivatives.Derivatives_CCIL;
using SolveLia.Derivatives.Derivatives_DGCX;
using SolveLia.Derivatives.Derivatives_ICEX;
using SolveLia.Derivatives.Derivatives_SMX;
using SolveLia.Derivatives.Derivatives_NSEL;
using SolveLia.Derivatives.Derivatives_GBOT;
using SolveLia.Derivatives.Derivatives_BFX;
using SolveLia.Derivatives.Derivatives_USE;
using SolveLia.Derivatives.Derivatives_BSEINX;
using SolveLia.Equity.Equity_BSE;
using SolveLia.Equity.Equity_NSE;
using SolveLia.Equity.Equity_CSE;
using SolveLia.Derivatives.Derivatives_NCDEX;
using SolveLia.Derivatives.Derivatives_LME;
using SolveLia.Derivatives.Derivatives_MCX_SX;
using SolveLia.Derivatives.Derivatives_NCX;
using SolveLia.CurrencyDerivatives.Derivatives_NSECOM;
using SolveLia.CurrencyDerivatives.Derivatives_BSECOM;
using SolveLia.Derivatives.Derivatives_NYMEX;
using SolveLia.Derivatives.Derivatives_CME;
using SolveLia.Derivatives.Derivatives_CBOT;
using SolveLia.Derivatives.Derivatives_COMEX;
using SolveLia.Derivatives.Derivatives_LIFFE;
using SolveLia.Derivatives.Derivatives_NMCE;
using SolveLia.Derivatives.Derivatives_ICE;
using SolveLia.Derivatives.Derivatives_ACE;
using SolveLia.Derivatives.Derivatives_SGX;
using SolveLia.Derivatives.Derivatives_BURSAMALAYSIA;
using SolveLia.Derivatives.Derivatives_DCE;
using SolveLia.Precious_Metal;
using SolveLia.Forex;
using SolveLia.MoneyMarket;
using SolveLia.Tullett;
using SolveLia.FIMMDA;
using SolveLia.FBIL;
using SolveLia.Insurance;
using SolveLia.MutualFund;
using SolveLia.ECONominalIndicator;
using SolveLia.GlobalIndices;
using SolveLia.TPContributors;
using SolveLia.GeneralFeed;
using SolveLia.CommodityServeNews;
using SolveLia.DowJonesNews;
using SolveLia.SpreadSymbol;
using SolveLia.NorviNor;
using SolveLia.TPContentsNews;
using SolveLia.CMOTSNews;

namespace SolveLia
{
	public partial class FrmDashBoard : frmUIBaseAsync
	{	
		#region DataMembers
		
		/// <summary>
		/// Callback raised when a market window is dropped onto the dashboard. It receives the
		/// dropped form, its item key and the contract type, which tells the handler how to
		/// interpret the key.
		/// </summary>
		public delegate void m_DelProcessDashBoardOnDragDrop(Form f_objForm, string f_strKey, int f_nContractType);
		/// <summary>
		/// Callback that builds a chart title for the item identified by f_strKey. The symbol
		/// details are passed back through the ref string, so callers must supply an initialised
		/// variable and read it after the call. The meaning of the short return value is set by the
		/// implementing method, not here.
		/// </summary>
		public delegate short m_objGetChartTitle(string f_strKey, ref string f_strSymbolInfo);
		#endregion
	}
}
