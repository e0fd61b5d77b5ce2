using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI.Derivatives.Derivatives_CCIL;
using TickerPlant_UI.Derivatives.Derivatives_DGCX;
using TickerPlant_UI.Derivatives.Derivatives_ICEX;
using TickerPlant_UI.Derivatives.Derivatives_SMX;
using TickerPlant_UI.Derivatives.Derivatives_NSEL;
using TickerPlant_UI.Derivatives.Derivatives_GBOT;
using TickerPlant_UI.Derivatives.Derivatives_BFX;
using TickerPlant_UI.Derivatives.Derivatives_USE;
using TickerPlant_UI.Derivatives.Derivatives_BSEINX;
using TickerPlant_UI.Equity.Equity_BSE;
using TickerPlant_UI.Equity.Equity_NSE;
using TickerPlant_UI.Equity.Equity_CSE;
using TickerPlant_UI.Derivatives.Derivatives_NCDEX;
using TickerPlant_UI.Derivatives.Derivatives_LME;
using TickerPlant_UI.Derivatives.Derivatives_MCX_SX;
using TickerPlant_UI.Derivatives.Derivatives_NCX;
using TickerPlant_UI.CurrencyDerivatives.Derivatives_NSECOM;
using TickerPlant_UI.CurrencyDerivatives.Derivatives_BSECOM;
using TickerPlant_UI.Derivatives.Derivatives_NYMEX;
using TickerPlant_UI.Derivatives.Derivatives_CME;
using TickerPlant_UI.Derivatives.Derivatives_CBOT;
using TickerPlant_UI.Derivatives.Derivatives_COMEX;
using TickerPlant_UI.Derivatives.Derivatives_LIFFE;
using TickerPlant_UI.Derivatives.Derivatives_NMCE;
using TickerPlant_UI.Derivatives.Derivatives_ICE;
using TickerPlant_UI.Derivatives.Derivatives_ACE;
using TickerPlant_UI.Derivatives.Derivatives_SGX;
using TickerPlant_UI.Derivatives.Derivatives_BURSAMALAYSIA;
using TickerPlant_UI.Derivatives.Derivatives_DCE;
using TickerPlant_UI.Precious_Metal;
using TickerPlant_UI.Forex;
using TickerPlant_UI.MoneyMarket;
using TickerPlant_UI.Tullett;
using TickerPlant_UI.FIMMDA;
using TickerPlant_UI.FBIL;
using TickerPlant_UI.Insurance;
using TickerPlant_UI.MutualFund;
using TickerPlant_UI.ECONominalIndicator;
using TickerPlant_UI.GlobalIndices;
using TickerPlant_UI.TPContributors;
using TickerPlant_UI.GeneralFeed;
using TickerPlant_UI.CommodityServeNews;
using TickerPlant_UI.DowJonesNews;
using TickerPlant_UI.SpreadSymbol;
using TickerPlant_UI.NorviNor;
using TickerPlant_UI.TPContentsNews;
using TickerPlant_UI.CMOTSNews;

namespace TickerPlant_UI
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
