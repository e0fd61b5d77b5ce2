/*
 * Declares the delegate types the market-watch window uses for its callbacks, plus two static
 * members shared by every instance. Most delegates pass the window as a plain object or as
 * CfrmMarketWatch, so the handler knows which window asked. Several return a value through a ref
 * parameter because the delegate itself returns void. Others return a short status code.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        #region NestedClasses

        public delegate void UIPictureChange( object f_objWindow );
        /// <summary>
        /// The handler writes the user id into the caller's string, since the delegate returns
        /// void.
        /// </summary>
        public delegate void m_objGetUserId( ref string f_strUserId );
        public delegate void m_objColumnProfileProcess( object f_objMarketWatch, string f_strProfileName, EventArgs e );
        public delegate void m_objFilteredScripPortfolioProcess( object f_objMarketWatch, string f_strProfileName, string f_strViewType, EventArgs e );
        /// <summary>
        /// The handler fills or replaces the caller's CColumnInfo for the named profile.
        /// </summary>
        public delegate void m_objUserDefinedColumnProfile( string f_strProfileName, ref CColumnInfo f_objColumnInfo );
        public delegate void m_objDefaultColumnProfile( object f_objMarketWatch, CColumnInfo f_objColumnInfo, string f_strProfileName, EventArgs e );
        public delegate void m_objProcessPortfolioWithoutBCast( object f_objMarketWatch );
        public delegate void m_objPivotPointCalculator( CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKey, int f_nMsgType, int f_nContractType, object f_objMarketWatch );

        /// <summary>
        /// The short return carries the handler's status back to the caller.
        /// </summary>
        public delegate short m_objAddFAOScrip( CfrmMarketWatch f_objMarketWatch, string f_strKey, int f_nMsgType, int f_nContractType );
        public delegate void m_objMarketWatchVisualSettingsProcess( CfrmMarketWatch f_objFrmMarketWatch );        
        public delegate void m_objChartBroadCastKey( CfrmMarketWatch f_objFrmMarketWatch, string f_strChartKey, string f_strSymbolInfo );
        public delegate void m_objExcelBroadCastKey( CfrmMarketWatch f_objFrmMarketWatch, ArrayList f_strArrayListExcelKeys );

        public delegate void m_objProcessMenuItemWindow( bool f_bActive );
        public delegate void m_objProcessMenuItemSaveWorkSpace( object f_objthis );
        public delegate void MDIChildrenZOrderChange( object f_objMarketWatch );

        /// <summary>
        /// IndicesBcastDeleteRequest has the same signature but is a separate type. C# does not
        /// convert between the two implicitly, so a handler is bound to one or the other.
        /// </summary>
        public delegate void BcastDeleteRequest( string[] f_strArrayKeyCollection, short f_nControlBCastType );
        public delegate void DataNeeded( string f_strKey, int f_nMsgType, object f_objMarketWatch );
        public delegate void m_objProcessNewsConfig(string f_strKey, int f_nMessageType);
        public delegate short CheckMaxLimitInMktWatch( string f_strKey );
        public delegate void AddPredefinedMktWatch( string f_strKey, string f_strSymbolText, object f_objMarketWatch);

        /// <summary>
        /// The time stamp comes back through the ref int.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);

        public delegate void SendDJNewsDelBCastRequest( int f_nSegmentId, int f_nInstrumentType );
        public delegate void SendTPNewsDelBCastRequest( int f_nSegmentId, int f_nInstrumentType );
        /// <summary>
        /// The handler writes the key for the given contract type into the ref string.
        /// </summary>
        public delegate void ProcessContractTypeAndGetKeyForUniqueSymbol( int f_nContractType, ref string f_strKey );

        public delegate void m_objDelegateForExcel();

        public delegate void SendCopyInfoToParent( object f_objFrmMarketWatch );
        public delegate void SendPasteInfoToParent( object f_objFrmMarketWatch );
        public delegate void AddOptionScripInSymbolSearch( string f_strKey, int f_nMsgType, int f_nContractType, string f_strOptionType, string f_strSymbol, object f_objMarketWatch );
        public delegate void IndicesBcastDeleteRequest( string[] f_strArrayKeyCollection, short f_nControlBCastType );

        /// <summary>
        /// The handler fills the caller's CColumnInfo through the ref parameter.
        /// </summary>
        public delegate void m_DelReadExcelProfile( ref CColumnInfo f_objColumnInfo );
        public delegate void MaximizeWindow( object f_objWindow );
        public delegate void SendExcelKeyToExcelServer( string f_strExcelKey );
        public delegate void m_objCallMarketDepthFromMDI( object f_objMarketWatch, string f_strKey );
        public delegate void m_objCallGetQuoteFromMDI( object f_objGetQuote, string f_strKey, int f_nContractType );

        public delegate void m_objCallTimeSales( CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKey, int f_nContractType );
        public delegate void m_objCallBondCalcView( object f_objMarketWatch, string f_strKey, int f_nContractType );
        public delegate void m_objCallSelectChart( string f_strKey, int f_nContractType, int f_nMessageType, string f_strChartTitle, string f_strViewType );
        public delegate void m_objCallMarketDepth( object f_objMarketWatch, string f_strKey, int f_nContractType );
        /// <summary>
        /// It takes the same list of keys as m_objExcelBroadCastKey but returns a short status.
        /// </summary>
        public delegate short m_objGetTouchLine( CfrmMarketWatch f_objFrmMarketWatch, ArrayList f_strArrayListExcelKeys );
        public delegate void VisualSettingsChanged( object f_objFrmVisualSettings );
        /// <summary>
        /// The instrument name comes back through the ref string.
        /// </summary>
        public delegate void m_objMoneyMarketInstrumentName( int f_nInstrumentType, string f_strDescription, ref string f_strInstrumentName );
        public delegate void m_DelProcessCustomChartForSpread( string f_strSpreadSymbol, string f_strColumnName, CfrmMarketWatch f_objCfrmMarketWatch );
        public delegate void m_DelOpenSpreadConfig( string f_strSpreadSymbol );
        public delegate void m_objAddPriceAndYield( object f_objMarketWatch, string f_strKey );

        public delegate void m_objProcessAlerts( string f_strKey, int f_nMessageType );

        public delegate void m_objBond( string f_strKey, string f_strSymbol);

        public delegate void m_objCopyObject( object f_objWindow );
        public delegate void m_objCutObject( object f_objWindow );

        public delegate void m_DelRowDoubleClick( string f_strkey, string f_strForChart, string f_strDescription, string f_strTag);

        public delegate void m_objApplyProfile( string f_strProfileName, object f_objMarketWatch );

        public delegate void m_DelegateFillBseNse( string f_strKey );
       
        public delegate void m_DelProcessCustomChartForLink( string f_strSpreadSymbol, string f_strColumnName, CfrmMarketWatch f_objCfrmMarketWatch );
        /// <summary>
        /// Both link delegates pass the form itself rather than an object.
        /// </summary>
        public delegate void m_DelLinked( Form m_objForm );
        public delegate void m_DelUnlinked( Form m_objForm );
        public delegate void m_objFloatWindow( object f_objWindow );
        public delegate void m_objUnFloatWindow( object f_objWindow );
        public delegate void m_objMarketWatchSelectFieldsProcess( object f_objMarketWatch, CColumnInfo f_objColumnInfo, CMarketWatchAttribute f_objMarketWatchAttribute );
        public delegate short m_objAddOptionsScrip( string f_strKey, int f_nMsgType, int f_nContractType, string f_strOptionType, string f_strSymbol );
        public delegate void m_objNewsDetailFromMarketWatch(string f_strNewsSource, string f_strNewsKey, string f_strNewsHeadline, object f_objWindow);
        public delegate void m_objDelegateGetNewsFromMarketWatch( int f_nFTCode, string f_strKey, string f_strDescription, string f_strNewsSource, object f_objWindow );
        public delegate void m_objDelegateCompanyProfileProcessFromMarketWatch( int f_nFTCode );
        /// <summary>
        /// The ref CFrmMarketWatchBulkDeal lets the handler create or replace the form instance
        /// that the caller holds.
        /// </summary>
        public delegate void m_objDelegateMarketWatchBulkDealProfileProcessFromMarketWatch(int f_nSegmentID, int f_nInstrumentType,
             int f_nFTCode, string f_strInstrument, int f_nUnderlyingUniqueIdentifier, int f_nExpiryDate, double f_nStrikePrice,
             byte[] f_btOptionType, string f_strExchangeSymbol, int f_nOprationCode, string f_strFormName, string l_strKey,
             ref CFrmMarketWatchBulkDeal f_objMarketWatchBulkDeal, int l_nContractType);

        #endregion
        #region TERMINALFIELNAME
        /// <summary>
        /// Static and public, so one value is shared by every market-watch window and any code can
        /// change it.
        /// </summary>
        public static bool m_bCorpSymbolDesc = false;
        /// <summary>
        /// A single tooltip instance shared by every window, created when the class is first used.
        /// </summary>
        private static TickerPlant_Common.ExToolTip m_tip = new ExToolTip();
        #endregion
    }
}
