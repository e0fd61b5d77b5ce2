/*
 * Declares the delegate types that the portfolio search form exposes for its per-market lookups
 * and callbacks. Every delegate returns void, so results come back through ref ArrayList, ref int,
 * ref bool or ref Hashtable parameters, or by filling a list passed by value. The cascading
 * lookups narrow their results by taking more key strings at each step. This part holds no state
 * or logic; it only fixes the signatures that handlers must match.
 */
#region Using Directives

using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_CCIL;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_USE;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TorveZo;
#endregion

namespace TickerPlant_UI
{
	/// <summary>
	/// This class is used to do Profile search. 
	/// </summary>

	public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
	{
		/// <summary>
		/// The ArrayList is passed by value, so the target can add to the caller's list, but
		/// assigning a new list inside the target is not seen by the caller.
		/// </summary>
		public delegate void m_objGetMCXSEIndexNames(System.Collections.ArrayList f_ArrayListMCXSEEQIndexMaster);
		/// <summary>
		/// With ref, the target may replace the whole list and the caller sees the new reference;
		/// the caller must pass a definitely assigned variable, which may be null.
		/// </summary>
		public delegate void m_objGetMCXSEEQGroupSeries(ref System.Collections.ArrayList f_objMCXSEEQGroupSeriesArrayList);
		public delegate void m_objGetMCXSEDEBTGroupSeries(ref System.Collections.ArrayList f_objMCXSEDEBTGroupSeriesArrayList);
		/// <summary>
		/// The record comes back through the ref parameter, so the target can either fill the
		/// passed instance or swap in another one.
		/// </summary>
		public delegate void m_objGetMCXSEEQIndexMasterRecord(string f_strSymbol , ref TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo f_objTerminalMCXSEEQIndexMasterInfo);
		public delegate void m_objGetNSEIndexNames(System.Collections.ArrayList f_ArrayListNSEEQIndexMaster);
		public delegate void m_objGetNSEEQGroupSeries(ref System.Collections.ArrayList f_objNSEEQGroupSeriesArrayList);
		public delegate void m_objGetNSEEQIndexMasterRecord(string f_strSymbol , ref TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo f_objTerminalNSEEQIndexMasterInfo);
		public delegate void m_objGetGarnoTecNames(System.Collections.ArrayList f_ArrayListBSEEQIndexMaster);
		public delegate void m_objGetBSEGroupSeries(ref System.Collections.ArrayList f_objBSEGroupSeriesArrayList );
		public delegate void m_objGetGarnoTecMasterRecord(string f_strSymbol , ref TickerPlant_BSE.CTerminalGarnoTecMasterInfo f_objTerminalGarnoTecMasterInfo);
		/// <summary>
		/// Takes a company name as a filter, unlike the company-name delegate below it, which takes
		/// only the list.
		/// </summary>
		public delegate void m_objGetInsurancePloicyNames(string f_strCompanyName , ref System.Collections.ArrayList f_nInsurancePolicyArrayList);
		public delegate void m_objGetInsuranceCompanyNames(ref System.Collections.ArrayList f_nInsuranceCompanyArrayList);
		public delegate void m_objGetMFSchemeNames(string f_strCompanyName , ref System.Collections.ArrayList f_nMFSchemeArrayList);
		public delegate void m_objGetMFCompanyNames(ref System.Collections.ArrayList f_nMFCompanyArrayList);
		/// <summary>
		/// The Hashtable is passed by value, so the target can change its entries but cannot
		/// replace the caller's table.
		/// </summary>
		public delegate void m_objProcessRecordData(System.Collections.Hashtable f_objHashRecords , bool f_bIsIntegrityCheck);
	    public delegate void m_objIssuerList(ref System.Collections.ArrayList f_nIssuerList);
		public delegate void m_objGetIssuerDescList(ref System.Collections.ArrayList f_nIssuerDescList);
		/// <summary>
		/// Has the same list shape as m_objGetIssuerDescList above, but narrows the result by
		/// issuer and instrument strings.
		/// </summary>
		public delegate void m_objIssuerDescList(string f_strIssuer,string f_strInstrument, ref System.Collections.ArrayList f_nIssuerList);
		public delegate void m_objGetIssuerTypeList(ref System.Collections.ArrayList f_nIssuerTypeList);
		/// <summary>
		/// Narrows by issuer only, where m_objGetIssuerTypeList takes no filter.
		/// </summary>
		public delegate void m_objIssuerTypeList(string f_strIssuer, ref System.Collections.ArrayList f_nIssuerList);
		public delegate void m_objNSEDEBTInstrumentList(ref System.Collections.ArrayList f_nNSEDEBTInstrumentList);
		/// <summary>
		/// Takes an instrument string to narrow the issuer list, so it has the instrument as a key,
		/// unlike the unfiltered instrument list above it.
		/// </summary>
		public delegate void m_objNSEDEBTIssuerList(string f_strInstrument , ref System.Collections.ArrayList f_nNSEDEBTIssuerList);
		/// <summary>
		/// The caller's initial bool stands as the result if the target never assigns the ref
		/// parameter.
		/// </summary>
		public delegate void m_objCheckIntegrity(ref bool f_bStatus);
		/// <summary>
		/// As with the status flag, a timestamp the target leaves unassigned stays at whatever
		/// value the caller passed in.
		/// </summary>
		public delegate void m_objGetTimeStamp(ref int f_nTimeStamp); 
		public delegate void m_objGetSymbol(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo , ref System.Collections.ArrayList f_strSymbolList);
		public delegate void m_objGetSectorName(ref Hashtable f_objSectorMasterHashTable);
		/// <summary>
		/// Maps a sector name to an int code through ref; if the target does not assign it, the
		/// caller keeps its initial value, so that value acts as the "not found" result.
		/// </summary>
		public delegate void m_objGetSectorCode(string f_strSectorName  , ref int f_nSectorCode);
		/// <summary>
		/// The parameter is typed object, so handlers must cast it to the window type they expect.
		/// </summary>
		public delegate void MDIChildrenZOrderChange(object f_objMarketWatch);
		public delegate void m_objProcessMenuItemWindow(bool f_bActive);
		public delegate void m_objProcessAlertProfile (string f_strKey , bool f_bActive);
		public delegate void m_objProcessAlerts(string f_strKey , bool f_bActive );
		public delegate void m_objGetExpiry( CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo , string f_strSymbol , ref System.Collections.ArrayList f_nArrayExpiryDates);
		public delegate void m_objGeneralFeedInstrumentName(ref System.Collections.ArrayList f_nInstrumentNameArrayList);
		public delegate void m_objGeneralFeedCommodityInstrumentName(ref System.Collections.ArrayList f_nInstrumentNameArrayList);
		public delegate void m_objCCILGetSymbol(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo , ref System.Collections.ArrayList f_nArraySymbol);
		public delegate void m_objCCILGetSettlementType(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo , string f_strSymbol , ref System.Collections.ArrayList f_nArraySymbol);
		public delegate void m_objGetProfileData(System.Collections.ArrayList f_objArraySearhKey);
		public delegate void m_objApplyProcess(string f_strProfileName , System.EventArgs e , string f_strProfileType);
		/// <summary>
		/// Takes nothing and returns nothing, so it can only act on state held elsewhere.
		/// </summary>
		public delegate void m_objWriteAlertData();
		public delegate void UIPictureChange(object f_objWindow);
		/// <summary>
		/// Has the same profile name, EventArgs and profile type parameters as m_objApplyProcess,
		/// with a sender added in front.
		/// </summary>
		public delegate void m_objEventPortfolioProcess( object sender , string f_strProfileName , System.EventArgs e , string f_strProfileType );
		public delegate void m_objProfileSearch(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo , System.EventArgs e);
		public delegate void m_objFOREXInstrumentName(ref System.Collections.ArrayList f_nInstrumentNameArrayList);
		/// <summary>
		/// The instrument type comes back as an int through ref rather than as a string.
		/// </summary>
		public delegate void m_objGlobalIndicesGetInstrumentType(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo , ref int f_nInstrumentType);
		/// <summary>
		/// The Tullett lookups form a chain: each step takes the previous step's keys and adds one,
		/// going from instrument type to country code, then product code, then instrument code.
		/// </summary>
		public delegate void m_objGetTullettCountry(string f_strInstrumentType , ref System.Collections.ArrayList f_nCountryArrayList);
		public delegate void m_objGetTullettProductCode(string f_strInstrumentType , string f_strCountryCode , ref System.Collections.ArrayList f_nProductCodeArrayList);
		public delegate void m_objGetTullettInstrCodeDescr(string f_strInstrumentType , string f_strCountryCode , string f_strProductCode , ref System.Collections.ArrayList f_nInstrCodeDescrArrayList);
		/// <summary>
		/// The fourth key carries an l_ prefix but is an ordinary parameter like the others.
		/// </summary>
		public delegate void m_objGetTullettLongDescription(string f_strInstrumentType , string f_strCountryCode , string f_strProductCode , string l_strInstrumentCode , ref System.Collections.ArrayList f_nLongDescriptionArrayList);
		/// <summary>
		/// The FIMMDA and FBIL pairs have matching shapes: a name list filled by value, then a name
		/// mapped to an int code through ref.
		/// </summary>
		public delegate void m_objGetFIMMDAIndexNames(System.Collections.ArrayList f_ArrayListFIMMDAIndexNames);
		public delegate void m_objGetFIMMDAIndexNameFTCode( string f_strIndexName , ref int f_nFTCode);
		public delegate void m_objGetFBILIndexNames(System.Collections.ArrayList f_ArrayListFBILIndexNames);
		public delegate void m_objGetFBILIndexNameFTCode( string f_strIndexName , ref int f_nFTCode);
		/// <summary>
		/// These lookups narrow by key strings; the event-name delegate takes country, instrument
		/// and frequency names together.
		/// </summary>
		public delegate void m_objGetECOINDCountry(string f_strInstrumentType , ref System.Collections.ArrayList f_objCountryArraylist);
		public delegate void m_objGetECOINDIndicator(string f_strInstrumentType , ref System.Collections.ArrayList f_objIndicatorArraylist);
		public delegate void m_objGetFrequencyName(string f_strCountryName , ref System.Collections.ArrayList f_objFrequencyArraylist);
		public delegate void m_objGetECOINDIndiaFrequencyName(string f_strIndicatorName , ref System.Collections.ArrayList f_objFrequencyArraylist);
		/// <summary>
		/// The list parameter is named for frequencies, but here it receives the result of the
		/// event-name lookup.
		/// </summary>
		public delegate void m_objGetECOINDEventName( string f_strCountryName , string f_strInstrumentName , string f_strFrequencyName , ref System.Collections.ArrayList f_objFrequencyArraylist);


	}
}
