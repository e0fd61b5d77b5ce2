using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_NSE;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_NCX;
using TickerPlant_GBOT;
using TickerPlant_CSE;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_DGCX;
using TickerPlant_GlobalIndices;
using TickerPlant_LME;
using TickerPlant_FBIL;
using TickerPlant_Tullett;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_ACE;
using TickerPlant_TPContributors;
using TickerPlant_CBOT;
using TickerPlant_BFX;
using TickerPlant_CCIL;

using TickerPlant_CME ;
using TickerPlant_CMOTSNews;
using TickerPlant_DCE ;

using TickerPlant_MutualFund;
using ZALVORIX ;

using TickerPlant_NSEL;
using TickerPlant_NMCE;
using TickerPlant_PRECIOUSMETAL ;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_Insurance ;
using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Win32;

using TickerPlant_MoneyMarket ;
using TickerPlant_ECOIND;
using TickerPlant_NSECOM;
using TickerPlant_SGX;
using TickerPlant_USE;
using TorveZo;
using ZedGraph;

namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync ,IGeneralUIWindow
    {
		/// <summary>
		/// Gets a data set with schema information which include Data Columns for all table objects.
		/// </summary>
		/// <returns>void</returns>
        private void GetDataSet()
        {
            // A failure is logged as fatal and m_objDataSet is left unchanged. Callers may then
            // still hold the previous data set.
            try
            {
               DataTable dtTable = new DataTable();





                // Builds the tick table. No column type is given, so every column is a string
                // column. Readers must parse values before doing numeric work.
                dtTable.Columns.AddRange(new DataColumn[] {
                                                               new DataColumn("dtDateTime"), 
                                                               new DataColumn("nBestBuyQty"),
                                                               new DataColumn("nBestBuyPrice"),
                                                               new DataColumn("nLTP"),
                                                               new DataColumn("nBestSellPrice"), 
                                                               new DataColumn("nBestSellQty"),
                                                               new DataColumn(TERMINAL_COLUMN_NOPENING_PRICE),
                                                               new DataColumn("nHighPrice"),
                                                               new DataColumn("nLowPrice"),
                                                               new DataColumn(TERMINAL_COLUMN_NCLOSING_PRICE),
                                                               new DataColumn("Volume"),
                                                               new DataColumn("nOpenInterest"),
                                                               new DataColumn(TERMINAL_COLUMN_FOREX_ATP),
                                                               new DataColumn("TickVolume")
															  });
                // A new DataSet replaces any earlier one. The tick and market-movement builders
                // both write to m_objDataSet, so whichever ran last decides the schema.
                m_objDataSet = new DataSet();
                m_objDataSet.Tables.Add(dtTable);
            }
            catch(Exception objException)
            {
                CErrorLog.WriteLog( m_strFormName , "GetDataSet()" , objException.Message , CErrorType.FatalError );
            }
        }

		/// <summary>
		/// Gets a data set with schema information which include Data Columns for all table objects.
		/// </summary>
		/// <returns>void</returns>
        private void GetMarketMovementDataSet()
        {
            try
            {
                DataTable dtTable = new DataTable();

                // The market-movement layout adds total volume, bid and ask, and drops the
                // best-buy, best-sell, LTP, ATP and tick-volume columns. Code that reads the table
                // must match the builder that ran.
                dtTable.Columns.AddRange(new DataColumn[] {
                                                                new DataColumn("dtDateTime"), 
                                                                new DataColumn(TERMINAL_COLUMN_NOPENING_PRICE),
                                                                new DataColumn("nHighPrice"),
                                                                new DataColumn("nLowPrice"),
                                                                new DataColumn(TERMINAL_COLUMN_NCLOSING_PRICE), 
                                                                new DataColumn("Volume"),
                                                                new DataColumn(TERMINAL_COLUMN_TOTALVOLUME),
                                                                new DataColumn("nOpenInterest"),
                                                                new DataColumn(TERMINAL_COLUMN_NBID_RATE),
                                                                new DataColumn(TERMINAL_COLUMN_NASK_RATE)
                                                            });
                m_objDataSet = new DataSet();
                m_objDataSet.Tables.Add( dtTable );
            }
            catch(Exception objException)
            {
                // The log entry names GetDataSet(), so failures from this method appear in the log
                // under that name.
                CErrorLog.WriteLog( m_strFormName , "GetDataSet()" , objException.Message , CErrorType.FatalError );
            }
        }

		/// <summary>
		/// Converts Seconds to actual date time format.
		/// </summary>
		/// <param name="f_dblSeconds">seconds elapsed since 01 Jan 1980.</param>
		/// <returns>the formatted date time, or an empty string on failure.</returns>      
        private string ConvertToDate(double f_dblSeconds)
        {
            try
            {
                // DateTime.Parse uses the current culture, so this base date is read in the local
                // date order. 01/01 gives the same date in both day-first and month-first orders.
                string strDateToConvert = "01/01/1980 00:00:00" ;
                DateTime datBase = DateTime.Parse( strDateToConvert ) ;
                
                double dblSecondsToConvert = Convert.ToDouble( f_dblSeconds ) ;
                // For example, 86400 seconds gives "02 Jan 1980 00:00:00". Fractional seconds are
                // kept in the value, but the format hides them. Negative input gives dates before
                // 1980.
                string strRetValue = datBase.AddSeconds( dblSecondsToConvert ).ToString( "dd MMM yyyy HH:mm:ss" ) ;

                return (strRetValue.Trim() ) ;
            }
            catch(Exception )
            {
                // An out-of-range result or a parse failure returns an empty string, so the caller
                // sees a blank date instead of an exception.
                return ("");
            }		
        }

        /// <summary>
        /// Maps an incoming feed message to the row key used by this watch window. It routes on
        /// segment id, then instrument type, then message code. Any combination that is not listed,
        /// or a CreateKey that returns -1, ends in an empty string. Callers should treat "" as "no
        /// row for this message".
        /// </summary>
        private string GetKeyInfoForWindowMessages( CGeneralMessage f_objGeneralMessage )
        {
			// These header values only choose the branch. Most CreateKey calls read segment and
			// instrument again from m_objTickerPlantMsgHeader. The MF and NSE index branches use
			// these locals instead.
			int nSegmentId = f_objGeneralMessage.GetSegmentId() ;
			int nInstrumentType = f_objGeneralMessage.GetInstrumentType() ;
			int nMsgCode = f_objGeneralMessage.GetMsgCode() ;
			string strKey = "";		
	
			switch( nSegmentId )
			{
				#region CASE DGCX_GBOT_SEGMENT
				// DGCX keys only the FNO instrument, and it does not look at the message code.
				// Every message type of that instrument is cast to the touchline class.
				case DGCX_GBOT_SEGMENT :
						if( nInstrumentType != INSTRUMENT_DGCX_FNO )
							break ;
						CTickerPlantDGCXFNOTouchline objDGCX ;
						// A direct cast, so a message of another class under this segment and
						// instrument throws InvalidCastException. That exception is not caught
						// here. The same holds for every cast below.
						objDGCX = (CTickerPlantDGCXFNOTouchline)f_objGeneralMessage ;
						
						if( -1 != CDGCXFNOTouchlineDetail.CreateKey( 
									objDGCX.m_objTickerPlantMsgHeader.m_nSegmentId , 
									objDGCX.m_objTickerPlantMsgHeader.m_nInstrumentType ,
									objDGCX.m_nFTCode , 
									objDGCX.m_btUniqueIdentifier , 
									objDGCX.m_btSymbol , ref strKey
									))										
							return strKey ;
						break ;
				#endregion CASE DGCX_GBOT_SEGMENT
				
				#region CASE MF_SEGMENT
				// Only the MF touchline under the futures instrument produces a key. Other message
				// codes break out with "".
				case MF_SEGMENT :

					CTickerPlantMFTouchline objMFTouchline ;

					if( nInstrumentType != INSTRUMENT_MF_FUTURES )
						break ;

					switch( nMsgCode )
					{
						case MSG_CODE_MF_TOUCHLINE :
								objMFTouchline = (CTickerPlantMFTouchline)f_objGeneralMessage ;
								if(  -1 != CMFTouchlineDetail.CreateKey( nSegmentId , nInstrumentType , objMFTouchline.m_nFTCode , objMFTouchline.m_btTPSchemeCode , ref strKey ) )
									return strKey ;
								break ;
					}
					break ;
				#endregion CASE MF_SEGMENT
				
				#region CASE DERIVATIVE_SEGMENT_BSE
				// Only the BSE spot instrument is handled. Market picture and indices use
				// different detail classes, so their keys come from different builders.
				case BSE_SEGMENT:
					
					if( nInstrumentType != INSTRUMENT_BSE_SPOT )
						break ;

					switch( nMsgCode )
					{
						#region MSG_CODE_MARKETPICTURE
						case MSG_CODE_MARKETPICTURE :
							CTickerPlantBSEEQMarketPictureInfo objTickerPlantBSEEQMarketPictureInfo ;
							objTickerPlantBSEEQMarketPictureInfo = ( CTickerPlantBSEEQMarketPictureInfo )f_objGeneralMessage ;

							// The FT code is read from the nested market picture detail, not from
							// the top-level message.
							if( -1 != CBSEEQMarketPictureInfo.CreateKey( objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId , 
								objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType , 
								objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode , ref strKey ))
							{
								return strKey ;
							}
							break ;
						#endregion MSG_CODE_MARKETPICTURE

						#region MSG_CODE_INDICES

						// Index messages are cast to CTerminalBSEEQIndicesInfo. The FT code comes
						// from its reply object.
						case MSG_CODE_INDICES :
						
							CTerminalBSEEQIndicesInfo objCTerminalBSEEQIndicesInfo  ;
							objCTerminalBSEEQIndicesInfo = ( CTerminalBSEEQIndicesInfo )f_objGeneralMessage ;

							if( -1 != CBSEEQIndexInfo.CreateKey( objCTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId , 
								objCTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType , 
								objCTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode ,
								ref strKey ))
							{
								return strKey ;
							}
							break ;
						#endregion MSG_CODE_INDICES
							
					}
					break ;			
				#endregion CASE DERIVATIVE_SEGMENT_BSE
				
				#region CASE NSE_SEGMENT
				case NSE_SEGMENT :
					switch ( nInstrumentType )
					{
						#region INSTRUMENT_NSE_SPOT
						// Under NSE spot, touchlines key on FT code, series and market type.
						// Multiple-indices messages key on FT code only.
						case INSTRUMENT_NSE_SPOT :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantNSEEQTouchline objTouchline ;
									objTouchline = (CTickerPlantNSEEQTouchline)f_objGeneralMessage ;

									if( -1 != CNSEEQTouchlineDetail.CreateKey( objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
										objTouchline.m_nFTCode , objTouchline.m_btSeries , objTouchline.m_btMarketType ,  ref strKey ) )
										return strKey ;
									break ;
								case MSG_CODE_MULTIPLE_INDICES :
									CTickerPlantNSEEQMultipleIndicesBcast objTickerPlantNSEEQMultipleIndicesBcast ;
									objTickerPlantNSEEQMultipleIndicesBcast = ( CTickerPlantNSEEQMultipleIndicesBcast	 )f_objGeneralMessage ;

                                    // This call takes the local segment and instrument values
                                    // rather than the message header.
                                    if (-1 != CNSEEQIndexInfo.CreateKey(nSegmentId, nInstrumentType, objTickerPlantNSEEQMultipleIndicesBcast.m_nFTCode, ref strKey))
                                        return strKey;
									
									break ;
							}
							break ;
						#endregion INSTRUMENT_NSE_SPOT

						#region INSTRUMENT_NSE_FUTIDX
						case INSTRUMENT_NSE_FUTIDX :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantNSEFAOTouchline objTickerPlantNSEFOTouchline ;
									objTickerPlantNSEFOTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage ;

									if( -1 != CNSEFAOTouchlineDetail.CreateKey( objTickerPlantNSEFOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantNSEFOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
										objTickerPlantNSEFOTouchline.m_nFTCode , objTickerPlantNSEFOTouchline.m_btInstrument ,
										objTickerPlantNSEFOTouchline.m_nExpiryDate , objTickerPlantNSEFOTouchline.m_nStrikePrice , objTickerPlantNSEFOTouchline.m_btOptionType , ref strKey ) )
										return strKey ;
									break ;
								// Open interest uses the same touchline key builder with the same
								// contract fields. Its updates therefore land on the same row as
								// the touchline for that contract.
								case MSG_CODE_OPENINTEREST_INFO :
									CTickerPlantNSEFAOOpenInterestInfo objTickerPlantNSEFAOOpenInterestInfo ;
									objTickerPlantNSEFAOOpenInterestInfo = (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage ;

									if( -1 != CNSEFAOTouchlineDetail.CreateKey( objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType ,
										objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode , objTickerPlantNSEFAOOpenInterestInfo.m_btInstrument ,
										objTickerPlantNSEFAOOpenInterestInfo.m_nExpiryDate , objTickerPlantNSEFAOOpenInterestInfo.m_nStrikePrice , objTickerPlantNSEFAOOpenInterestInfo.m_btOptionType , ref strKey ) )
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_NSE_FUTIDX

					} ;
					break ;
				#endregion CASE NSE_SEGMENT

				#region CASE MCX_SEGMENT
				case MCX_SEGMENT :
					switch ( nInstrumentType )
					{
						case INSTRUMENT_MCX_FUTURES :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantMCXTouchline objTickerPlantMCXTouchline ;
									objTickerPlantMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage ;

									if( -1 != CMCXFAOTouchlineDetail.CreateKey( objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
										objTickerPlantMCXTouchline.m_nFTCode , objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying ,
										objTickerPlantMCXTouchline.m_nMCXContractExpiry , objTickerPlantMCXTouchline.m_nMCXStrikePrice , 
										objTickerPlantMCXTouchline.m_btMCXOptionType , ref strKey ) )
										return strKey ;
									break ;
							}
							break ;
						// MCX spot reuses the MCX touchline message class, but keys on the
						// instrument identifier through the spot detail builder. Futures instead
						// use underlying, expiry, strike and option type.
						case INSTRUMENT_MCX_SPOT :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantMCXTouchline objTickerPlantMCXTouchline ;
									objTickerPlantMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage ;

									if( -1 != CMCXSpotTouchlineDetail.CreateKey( objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
										objTickerPlantMCXTouchline.m_nFTCode , objTickerPlantMCXTouchline.m_nInstrumentIdentifier , ref strKey ) )
										return strKey ;
									break ;
							}
							break ;
					}
					break ;
				#endregion CASE MCX_SEGMENT

				#region CASE NCDEX_SEGMENT
				case NCDEX_SEGMENT :
						switch ( nInstrumentType )
						{
							#region INSTRUMENT_NCDEX_FUTCOM
							case INSTRUMENT_NCDEX_FUTCOM :
								switch( nMsgCode )
								{
									case MSG_CODE_TOUCHLINE :
										CTickerPlantNCDEXFAOTouchline objTickerPlantNCDEXFAOTouchline ;
										objTickerPlantNCDEXFAOTouchline = (CTickerPlantNCDEXFAOTouchline)f_objGeneralMessage ;

										if( -1 != CNCDEXFAOTouchlineDetail.CreateKey( objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
											objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
											objTickerPlantNCDEXFAOTouchline.m_nFTCode , objTickerPlantNCDEXFAOTouchline.m_btInstrument ,
											objTickerPlantNCDEXFAOTouchline.m_nExpiryDate , objTickerPlantNCDEXFAOTouchline.m_nStrikePrice , 
											objTickerPlantNCDEXFAOTouchline.m_btOptionType , objTickerPlantNCDEXFAOTouchline.m_btMarketType , 
											objTickerPlantNCDEXFAOTouchline.m_btSymbol  , ref strKey ) )
											return strKey ;
										break ;
									// As with NSE F&O, NCDEX open interest shares the touchline
									// key so it updates the contract's touchline row.
									case MSG_CODE_OPENINTEREST_INFO :
										CTickerPlantNCDEXOpenInterest objCTickerPlantNCDEXOpenInterest ;
										objCTickerPlantNCDEXOpenInterest = ( CTickerPlantNCDEXOpenInterest )f_objGeneralMessage ;

										// strKey is cleared before the call, so a failed CreateKey
										// leaves no value from an earlier branch. The method still
										// returns "" on that path.
										strKey = "" ;
										if( -1 != CNCDEXFAOTouchlineDetail.CreateKey( objCTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId ,
											objCTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType ,
											objCTickerPlantNCDEXOpenInterest.m_nFTCode , objCTickerPlantNCDEXOpenInterest.m_btInstrument ,
											objCTickerPlantNCDEXOpenInterest.m_nExpiryDate , objCTickerPlantNCDEXOpenInterest.m_nStrikePrice , 
											objCTickerPlantNCDEXOpenInterest.m_btOptionType , objCTickerPlantNCDEXOpenInterest.m_btMarketType , 
											objCTickerPlantNCDEXOpenInterest.m_btSymbol  , ref strKey ) )
											return strKey ;
										break ;
								}
								break ;
							#endregion INSTRUMENT_NCDEX_FUTCOM

						} ;
					break ;
				#endregion CASE NCDEX_SEGMENT

				#region CASE COMEX_SEGMENT

				case COMEX_SEGMENT :
					switch ( nInstrumentType )
					{
						case INSTRUMENT_COMEX_FUTCOM :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantCOMEXTouchline objTickerPlantCOMEXTouchline ;
									objTickerPlantCOMEXTouchline = (CTickerPlantCOMEXTouchline)f_objGeneralMessage ;

									if( -1 != CCOMEXFAOTouchlineDetail.CreateKey(
													objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
													objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
													objTickerPlantCOMEXTouchline.m_nFTCode ,  objTickerPlantCOMEXTouchline.m_btExchangeSymbol , ref strKey ) )
										return strKey ;
									break ;
							}
							break ;
					}
					break ;
				#endregion	
	
				#region CASE NYMEX_SEGMENT
				case NYMEX_SEGMENT :
					switch ( nInstrumentType )
					{
						case INSTRUMENT_NYMEX_FUTCOM :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantNYMEXTouchline objTickerPlantNYMEXTouchline ;
									objTickerPlantNYMEXTouchline = (CTickerPlantNYMEXTouchline)f_objGeneralMessage ;

									if( -1 != CNYMEXFAOTouchlineDetail.CreateKey(
													objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
													objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
													objTickerPlantNYMEXTouchline.m_nFTCode ,  objTickerPlantNYMEXTouchline.m_btExchangeSymbol , ref strKey ) )
										return strKey ;
									break ;
							}
							break ;
					}
					break ;
				#endregion CASE NYMEX_SEGMENT

                #region CASE NCX_SEGMENT
                case NCX_SEGMENT:
                    switch (nInstrumentType)
                    {
                        #region INSTRUMENT_NCX_FUTCUR
                        case INSTRUMENT_NCX_FUTCUR:
                            switch (nMsgCode)
                            {
                                case MSG_CODE_TOUCHLINE:
                                    CTickerPlantNCXFAOTouchline objTickerPlantNCXFOTouchline;
                                    objTickerPlantNCXFOTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;

                                    if (-1 != CNCXFAOTouchlineDetail.CreateKey(objTickerPlantNCXFOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                        objTickerPlantNCXFOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                        objTickerPlantNCXFOTouchline.m_nFTCode, objTickerPlantNCXFOTouchline.m_btInstrument,
                                        objTickerPlantNCXFOTouchline.m_nExpiryDate, objTickerPlantNCXFOTouchline.m_nStrikePrice, objTickerPlantNCXFOTouchline.m_btOptionType, ref strKey))
                                        return strKey;
                                    break;
                                case MSG_CODE_OPENINTEREST_INFO:
                                    CTickerPlantNCXFAOOpenInterestInfo objTickerPlantNCXFAOOpenInterestInfo;
                                    objTickerPlantNCXFAOOpenInterestInfo = (CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;
                                    // The key is cleared here for the same reason as in the NCDEX
                                    // open-interest branch.
                                    strKey = "";
                                    if (-1 != CNCXFAOTouchlineDetail.CreateKey(objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                        objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                        objTickerPlantNCXFAOOpenInterestInfo.m_nFTCode, objTickerPlantNCXFAOOpenInterestInfo.m_btInstrument,
                                        objTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate, objTickerPlantNCXFAOOpenInterestInfo.m_nStrikePrice, objTickerPlantNCXFAOOpenInterestInfo.m_btOptionType, ref strKey))
                                        return strKey;
                                    break;
                            }
                            break;
                        #endregion INSTRUMENT_NCX_FUTCUR

                    } ;
                    break;
                #endregion CASE NCX_SEGMENT

				#region CASE MCX_SE_SEGMENT
				case MCX_SE_SEGMENT :

						switch ( nInstrumentType )
						{
							#region INSTRUMENT_MCX_SEEQ
							case INSTRUMENT_MCX_SEEQ :  
								switch( nMsgCode )
								{
									case MSG_CODE_TOUCHLINE :
										CTickerPlantMCXSEEQTouchline objTickerPlantMCXSEEQTouchline ;
										objTickerPlantMCXSEEQTouchline = (CTickerPlantMCXSEEQTouchline)f_objGeneralMessage ;

										if( -1 != CMCXSEEQTouchlineDetail.CreateKey( objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
											objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
											objTickerPlantMCXSEEQTouchline.m_nFTCode , objTickerPlantMCXSEEQTouchline.m_btSeries , 
											objTickerPlantMCXSEEQTouchline.m_nMarketType ,  ref strKey ) )
											return strKey ;
										break ;
								}

								break ;
							#endregion INSTRUMENT_MCX_SEEQ
							#region INSTRUMENT_MCX_SEFUT
							// Futures and options share one message class and one key builder, so
							// these two cases must stay identical.
							case INSTRUMENT_MCX_SEFUT :  
								switch( nMsgCode )
								{
									case MSG_CODE_TOUCHLINE :
										CTickerPlantMCXSETouchline objTickerPlantMCXSETouchline ;
										objTickerPlantMCXSETouchline = (CTickerPlantMCXSETouchline)f_objGeneralMessage ;

										// For MCX-SE futures and options, the option type comes
										// before expiry and strike in the argument list. This
										// order differs from the NSE and NCDEX builders.
										if( -1 != CMCXSEFAOTouchlineDetail.CreateKey( objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
											objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
											objTickerPlantMCXSETouchline.m_nFTCode , objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying ,
											objTickerPlantMCXSETouchline.m_btMCXSEOptionType , objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry , 
											objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice , ref strKey ) )
											return strKey ;
										break ;
								}

								break ;
							#endregion INSTRUMENT_MCX_SEFUT
							#region INSTRUMENT_MCX_SEOPT
							case INSTRUMENT_MCX_SEOPT :  
								switch( nMsgCode )
								{
									case MSG_CODE_TOUCHLINE :
										CTickerPlantMCXSETouchline objTickerPlantMCXSETouchline ;
										objTickerPlantMCXSETouchline = (CTickerPlantMCXSETouchline)f_objGeneralMessage ;

										if( -1 != CMCXSEFAOTouchlineDetail.CreateKey( objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
											objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
											objTickerPlantMCXSETouchline.m_nFTCode , objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying ,
											objTickerPlantMCXSETouchline.m_btMCXSEOptionType , objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry , 
											objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice , ref strKey ) )
											return strKey ;
										break ;
								}

								break ;
							#endregion INSTRUMENT_MCX_SEOPT
							#region INSTRUMENT_MCX_SEFRDER
							case INSTRUMENT_MCX_SEFRDER :  
								switch( nMsgCode )
								{
									case MSG_CODE_TOUCHLINE :
										CTickerPlantMCXSEDERVTouchline objTickerPlantMCXSEDERVTouchline ;
										objTickerPlantMCXSEDERVTouchline = (CTickerPlantMCXSEDERVTouchline)f_objGeneralMessage ;

										if( -1 != CMCXSEDERVTouchlineDetail.CreateKey( objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
											objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
											objTickerPlantMCXSEDERVTouchline.m_nFTCode , objTickerPlantMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier ,
											objTickerPlantMCXSEDERVTouchline.m_btOptionType , objTickerPlantMCXSEDERVTouchline.m_nExpiryDate , 
											objTickerPlantMCXSEDERVTouchline.m_nStrikePrice , ref strKey ) )
											return strKey ;
										break ;
								}

								break ;
							#endregion INSTRUMENT_MCX_SEFRDER

						} ;
                        break ;
				#endregion CASE MCX_SE_SEGMENT

				#region CASE INTL_FOREX_SEGMENT
                case INTL_FOREX_SEGMENT :
                    switch( nInstrumentType )
                    {
                        #region INSTRUMENT_INTL_FOREX_FWD
                        case INSTRUMENT_INTL_FOREX_FWD :
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :
                                    CTickerPlantIntlFOREXTouchline objTickerPlantIntlFOREXTouchline ;
                                    objTickerPlantIntlFOREXTouchline = (CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;			

                                    if( -1 != CINTL_FOREXFwdTouchlineDetail.CreateKey( objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                        objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantIntlFOREXTouchline.m_nFTCode , objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol , 
                                        ref strKey) ) 	
                                        return strKey ;
                                    break ;
                            }
                        break ;
                        #endregion INSTRUMENT_INTL_FOREX_FWD

                        #region INSTRUMENT_INTL_FOREX_SPOT
                        case INSTRUMENT_INTL_FOREX_SPOT :
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :
                                    CTickerPlantIntlFOREXTouchline objTickerPlantIntlFOREXTouchline ;
                                    objTickerPlantIntlFOREXTouchline = (CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;			

                                    if( -1 != CINTL_FOREXSpotTouchlineDetail.CreateKey( objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                        objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantIntlFOREXTouchline.m_nFTCode , objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol , 
                                        ref strKey) ) 	
                                        return strKey ;
                                    break ;
                            }
                        break ;
                        #endregion INSTRUMENT_INTL_FOREX_SPOT

                    } ;
                break ;
				#endregion CASE INTL_FOREX_SEGMENT

				#region CASE TP_CONTRIBUTORS_SEGMENT
				// Every contributor instrument uses the same message class keyed by composite
				// symbol. Each instrument has its own detail builder, so keys stay distinct per
				// instrument.
				case TP_CONTRIBUTORS_SEGMENT :
					switch ( nInstrumentType )
					{					
						#region INSTRUMENT_TPCONTRIBUTORS_FWD
						case INSTRUMENT_TPCONTRIBUTORS_FWD :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CLorvaDexTPContributorsFOREXTouchline objTickerPlantTPContributorsFOREXTouchline ;
									objTickerPlantTPContributorsFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage ;

									if( -1 != CTPContributorFWDTouchlineDetail.CreateKey( 
										objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId ,
										objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType , 
										objTickerPlantTPContributorsFOREXTouchline.m_nFTCode , objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_TPCONTRIBUTORS_FWD

						#region INSTRUMENT_TPCONTRIBUTORS_SPOT
						case INSTRUMENT_TPCONTRIBUTORS_SPOT :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CLorvaDexTPContributorsFOREXTouchline objTickerPlantTPContributorsFOREXTouchline ;
									objTickerPlantTPContributorsFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage ;

									if( -1 != CTPContributorSpotTouchlineDetail.CreateKey( 
										objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId ,
										objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType , 
										objTickerPlantTPContributorsFOREXTouchline.m_nFTCode , objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_TPCONTRIBUTORS_SPOT

						#region INSTRUMENT_TPCONTRIBUTORS_CROSSCURRENCY
						case INSTRUMENT_TPCONTRIBUTORS_CROSSCURRENCY :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CLorvaDexTPContributorsFOREXTouchline objTickerPlantTPContributorsFOREXTouchline ;
									objTickerPlantTPContributorsFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage ;

									if( -1 != CTPContributorCrossCurrencyTouchlineDetail.CreateKey( 
										objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId ,
										objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType , 
										objTickerPlantTPContributorsFOREXTouchline.m_nFTCode , objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_TPCONTRIBUTORS_CROSSCURRENCY

						#region INSTRUMENT_TPCONTRIBUTORS_FORWARDTDR
						case INSTRUMENT_TPCONTRIBUTORS_FORWARDTDR :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CLorvaDexTPContributorsFOREXTouchline objTickerPlantTPContributorsFOREXTouchline ;
									objTickerPlantTPContributorsFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage ;

									if( -1 != CTPContributorFOREXTDRTouchlineDetail.CreateKey( 
										objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId ,
										objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType , 
										objTickerPlantTPContributorsFOREXTouchline.m_nFTCode , objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_TPCONTRIBUTORS_FORWARDTDR

					};
					break ;
				#endregion CASE TP_CONTRIBUTORS_SEGMENT

				#region CASE GLOBAL_INDICES_SEGMENT
				case GLOBAL_INDICES_SEGMENT :
					switch ( nInstrumentType )
					{					
						#region INSTRUMENT_INDEX
						case INSTRUMENT_INDEX :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantGlobalIndicesTouchline objTickerPlantGlobalIndicesTouchline ;
									objTickerPlantGlobalIndicesTouchline = (CTickerPlantGlobalIndicesTouchline)f_objGeneralMessage ;

									if( -1 != CGlobalIndicesTouchlineDetail.CreateKey( 
										objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantGlobalIndicesTouchline.m_nFTCode , objTickerPlantGlobalIndicesTouchline.m_nIndexCode , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_INDEX
					};
					break ;
				#endregion CASE GLOBAL_INDICES_SEGMENT

				#region CASE CME_SEGMENT
				case CME_SEGMENT:
					switch ( nInstrumentType )
					{
						#region INSTRUMENT_CME_FUTCUR
						case INSTRUMENT_CME_FUTCUR :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantCMETouchline objTickerPlantCMETouchline ;
									objTickerPlantCMETouchline = (CTickerPlantCMETouchline)f_objGeneralMessage ;

									if( -1 != CCMECURFAOTouchlineDetail.CreateKey( 
										objTickerPlantCMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantCMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantCMETouchline.m_nFTCode , objTickerPlantCMETouchline.m_btExchangeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_CME_FUTCUR
						#region INSTRUMENT_CME_FUTIRD
						// Interest-rate futures use a separate detail builder from currency
						// futures, even though the message class is the same.
						case INSTRUMENT_CME_FUTIRD :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantCMETouchline objTickerPlantCMETouchline ;
									objTickerPlantCMETouchline = (CTickerPlantCMETouchline)f_objGeneralMessage ;

									if( -1 != CCMECURIRDTouchlineDetail.CreateKey( 
										objTickerPlantCMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantCMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantCMETouchline.m_nFTCode , objTickerPlantCMETouchline.m_btExchangeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_CME_FUTIRD

					};
					break ;
				#endregion CASE CME_SEGMENT

				#region CASE CBOT_SEGMENT
				case CBOT_SEGMENT:
					switch ( nInstrumentType )
					{
						#region INSTRUMENT_CBOT_FUTCOM
						case INSTRUMENT_CBOT_FUTCOM:
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantCBOTTouchline objTickerPlantCBOTTouchline ;
									objTickerPlantCBOTTouchline = (CTickerPlantCBOTTouchline)f_objGeneralMessage ;

									if( -1 != CCBOTFXIDXTouchlineDetail.CreateKey( 
										objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantCBOTTouchline.m_nFTCode , objTickerPlantCBOTTouchline.m_btExchangeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_CBOT_FUTCOM
						#region INSTRUMENT_CBOT_FUTIRD
						case INSTRUMENT_CBOT_FUTIRD :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantCBOTTouchline objTickerPlantCBOTTouchline ;
									objTickerPlantCBOTTouchline = (CTickerPlantCBOTTouchline)f_objGeneralMessage ;

									if( -1 != CCBOTCommodityTouchlineDetail.CreateKey( 
										objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantCBOTTouchline.m_nFTCode , objTickerPlantCBOTTouchline.m_btExchangeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_CBOT_FUTIRD

					};
					break ;
				#endregion CASE CBOT_SEGMENT

				#region	CASE BURSA_MALAYSIA
				case BURSA_MALAYSIA_SEGMENT :
					switch ( nInstrumentType )
					{					
						#region INSTRUMENT_BURSAMALAYSIA_FUT
						case INSTRUMENT_BURSAMALAYSIA_FUT :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantBURSAMALAYSIATouchline objTickerPlantBURSAMALAYSIATouchline ;
									objTickerPlantBURSAMALAYSIATouchline = (CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage ;

									if( -1 != CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey( 
										objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantBURSAMALAYSIATouchline.m_nFTCode , objTickerPlantBURSAMALAYSIATouchline.m_btExchangeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_BURSAMALAYSIA_FUT

					};
					break ;
				#endregion CASE BURSA_MALAYSIA
	
				#region CASE LME_SEGMENT
				case LME_SEGMENT:
					switch ( nInstrumentType )
					{
						#region INSTRUMENT_LME_METALFUT
						case INSTRUMENT_LME_METALFUT :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantLMETouchline objTickerPlantLMETouchline ;
									objTickerPlantLMETouchline = (CTickerPlantLMETouchline)f_objGeneralMessage ;

									// The LME metal, plastic and steel branches all clear strKey
									// and then key by exchange symbol through a builder for each
									// product.
									strKey = "" ;
									if( -1 != CLMEMetalTouchlineDetail.CreateKey( 
										objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantLMETouchline.m_nFTCode , objTickerPlantLMETouchline.m_btExchangeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_LME_METALFUT
						#region INSTRUMENT_LME_PLASTICFUT
						case INSTRUMENT_LME_PLASTICFUT :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantLMETouchline objTickerPlantLMETouchline ;
									objTickerPlantLMETouchline = (CTickerPlantLMETouchline)f_objGeneralMessage ;

									strKey = "" ;
									if( -1 != CLMEPlasticTouchlineDetail.CreateKey( 
										objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantLMETouchline.m_nFTCode , objTickerPlantLMETouchline.m_btExchangeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_LME_PLASTICFUT
						#region INSTRUMENT_LME_STEELFUT
						case INSTRUMENT_LME_STEELFUT :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantLMETouchline objTickerPlantLMETouchline ;
									objTickerPlantLMETouchline = (CTickerPlantLMETouchline)f_objGeneralMessage ;

									strKey = "" ;
									if( -1 != CLMESteelTouchlineDetail.CreateKey( 
										objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantLMETouchline.m_nFTCode , objTickerPlantLMETouchline.m_btExchangeSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_LME_STEELFUT

					};
					break ;
				#endregion CASE LME_SEGMENT

				// The cases below (Tullett, NSE commodity, NMCE, NSEL, FBIL, AgriWatch, SGX, spot, the exchange forex feeds,
				// Costowise, Dow Jones and live indices) stay out of the build: no part holds their message and detail classes
				// (CTickerPlantTulletTouchline, CNCOMMFAOTouchlineDetail, ...), and ProcessMessage, the one caller, never routes
				// those segments here.
#if SCRIPWATCH_FEEDS_WITHOUT_PART
				#region	CASE TULLETT_SEGMENT
				case TULLETT_SEGMENT :
					switch ( nInstrumentType )
					{
						#region INSTRUMENT_TULLETT_FEED
						case INSTRUMENT_TULLETT_FEED :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantTulletTouchline objTickerPlantTullettTouchline ;
									objTickerPlantTullettTouchline = ( CTickerPlantTulletTouchline )f_objGeneralMessage ;

									if( -1 != CTULLETTFEED1TouchlineDetail.CreateKey(
										objTickerPlantTullettTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
										objTickerPlantTullettTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantTullettTouchline.m_objTickerPlantTulletReply.m_nFTCode , ref strKey ) )
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_TULLETT_FEED
					} ;
					break ;
				#endregion CASE TULLETT_SEGMENT

				#region CASE NSE_COMMODITY_SEGEMENT
				case NCOMM_SEGMENT:
		 
					switch ( nInstrumentType ) 
					{

						// NCOMM touchlines and open interest use separate detail builders. Unlike
						// NSE F&O, open interest does not share the touchline key builder.
						case INSTRUMENT_NCOMM_FUTCOM :
						switch( nMsgCode )
						{
							case MSG_CODE_TOUCHLINE :
								CTickerPlantNCOMMTouchline objTickerPlantNCOMMTouchline ;
								objTickerPlantNCOMMTouchline = (CTickerPlantNCOMMTouchline)f_objGeneralMessage ;

								if( -1 != CNCOMMFAOTouchlineDetail.CreateKey( objTickerPlantNCOMMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
									objTickerPlantNCOMMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
									objTickerPlantNCOMMTouchline.m_nFTCode , objTickerPlantNCOMMTouchline.m_btInstrument ,
									objTickerPlantNCOMMTouchline.m_nExpiryDate , objTickerPlantNCOMMTouchline.m_nStrikePrice , objTickerPlantNCOMMTouchline.m_btOptionType , 
									objTickerPlantNCOMMTouchline.m_btMarketType , objTickerPlantNCOMMTouchline.m_btSymbol , ref strKey ) )
									return strKey ;
								break ;
							case MSG_CODE_OPENINTEREST_INFO :
								CTickerPlantNCOMMOpenInterestInfo objTickerPlantNCOMMOpenInterestInfo ;
								objTickerPlantNCOMMOpenInterestInfo = ( CTickerPlantNCOMMOpenInterestInfo )f_objGeneralMessage ;

								if( -1 != CNCOMMOpenInterestInfoDetail.CreateKey( objTickerPlantNCOMMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId ,
									objTickerPlantNCOMMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType ,
									objTickerPlantNCOMMOpenInterestInfo.m_nFTCode , objTickerPlantNCOMMOpenInterestInfo.m_btInstrument ,
									objTickerPlantNCOMMOpenInterestInfo.m_nExpiryDate , objTickerPlantNCOMMOpenInterestInfo.m_nStrikePrice , objTickerPlantNCOMMOpenInterestInfo.m_btOptionType , 
									objTickerPlantNCOMMOpenInterestInfo.m_btMarketType , objTickerPlantNCOMMOpenInterestInfo.m_btSymbol , ref strKey ) )
									return strKey ;
								break ;
						}
						break ;

						// This NCOMM instrument carries NMCE message classes and key builders.
						case INSTRUMENT_NFOIDX_FUTCOM :
							switch (nMsgCode)
							{
								case MSG_CODE_TOUCHLINE:
									CTickerPlantNMCETouchline objTickerPlantNMCETouchline;
									objTickerPlantNMCETouchline = (CTickerPlantNMCETouchline) f_objGeneralMessage;

									if (-1 != CNMCEFAOTouchlineDetail.CreateKey(objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
										objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
										objTickerPlantNMCETouchline.m_nFTCode, objTickerPlantNMCETouchline.m_btInstrument,
										objTickerPlantNMCETouchline.m_nExpiryDate, objTickerPlantNMCETouchline.m_nStrikePrice, objTickerPlantNMCETouchline.m_btOptionType,
										objTickerPlantNMCETouchline.m_btMarketType, objTickerPlantNMCETouchline.m_btSymbol, ref strKey))
										return strKey;
									break;
								case MSG_CODE_OPENINTEREST_INFO:
									CTickerPlantNMCEOpenInterestInfo objTickerPlantNMCEOpenInterestInfo;
									objTickerPlantNMCEOpenInterestInfo = (CTickerPlantNMCEOpenInterestInfo) f_objGeneralMessage;

									if (-1 != CNMCEOpenInterestInfoDetail.CreateKey(objTickerPlantNMCEOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
										objTickerPlantNMCEOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
										objTickerPlantNMCEOpenInterestInfo.m_nFTCode, objTickerPlantNMCEOpenInterestInfo.m_btInstrument,
										objTickerPlantNMCEOpenInterestInfo.m_nExpiryDate, objTickerPlantNMCEOpenInterestInfo.m_nStrikePrice, objTickerPlantNMCEOpenInterestInfo.m_btOptionType,
										objTickerPlantNMCEOpenInterestInfo.m_btMarketType, objTickerPlantNMCEOpenInterestInfo.m_btSymbol, ref strKey))
										return strKey;
									break;
							}
							break;
					} ;			
					break ;
				#endregion CASE NSE_COMMODITY_SEGEMENT

				#region CASE NSEL_SEGMENT
				case NSEL_SEGMENT:
		 
					switch ( nInstrumentType ) 
					{
						case INSTRUMENT_NSEL_FUTIDX :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantNSELFAOTouchline objTickerPlantNSELFAOTouchline ;
									objTickerPlantNSELFAOTouchline = (CTickerPlantNSELFAOTouchline)f_objGeneralMessage ;

									if( -1 != CNSELFAOTouchlineDetail.CreateKey( objTickerPlantNSELFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantNSELFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ,
										objTickerPlantNSELFAOTouchline.m_nFTCode , objTickerPlantNSELFAOTouchline.m_btInstrument ,
										objTickerPlantNSELFAOTouchline.m_nExpiryDate , objTickerPlantNSELFAOTouchline.m_nStrikePrice , objTickerPlantNSELFAOTouchline.m_btOptionType , 
										objTickerPlantNSELFAOTouchline.m_btMarketType , objTickerPlantNSELFAOTouchline.m_btSymbol , ref strKey ) )
										return strKey ;
									break ;
								case MSG_CODE_OPENINTEREST_INFO :
									CTickerPlantNSELOpenInterestInfo objTickerPlantNSELOpenInterestInfo ;
									objTickerPlantNSELOpenInterestInfo = ( CTickerPlantNSELOpenInterestInfo )f_objGeneralMessage ;

									if( -1 != CNSELFAOOpenInterestInfoDetail.CreateKey( objTickerPlantNSELOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId ,
										objTickerPlantNSELOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType ,
										objTickerPlantNSELOpenInterestInfo.m_nFTCode , objTickerPlantNSELOpenInterestInfo.m_btInstrument ,
										objTickerPlantNSELOpenInterestInfo.m_nExpiryDate , objTickerPlantNSELOpenInterestInfo.m_nStrikePrice , objTickerPlantNSELOpenInterestInfo.m_btOptionType , 
										objTickerPlantNSELOpenInterestInfo.m_btMarketType , objTickerPlantNSELOpenInterestInfo.m_btSymbol , ref strKey ) )
										return strKey ;
									break ;
							}
							break ;
					} ;			
					break ;
				#endregion CASE NSEL_SEGMENT

				#region	CASE FBIL
				case FBIL_SEGMENT :
					switch ( nInstrumentType )
					{
						#region INSTRUMENT_FBIL
						case INSTRUMENT_FBIL :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantFBILTouchline objTickerPlantFBILTouchline ;
									objTickerPlantFBILTouchline = (CTickerPlantFBILTouchline)f_objGeneralMessage ;

									if( -1 != CFBILTouchlineDetail.CreateKey(
										objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
										objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantFBILTouchline.m_objTickerPlantFBILReply.m_nFTCode , ref strKey ) )
										return strKey ;
									break ;
							}
							break ;
						#endregion INSTRUMENT_FBIL

					} ;
					break ;
				#endregion CASE FBIL

				#region CASE AGRIWATCH
				case AGRIWATCH_SEGMENT :
					switch( nInstrumentType )
					{
						case INSTRUMENT_GOOGLE_ADWORDS:
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantGoogleAdsWordsTouchline objTickerPlantGoogleAdsWordsTouchline ;
									objTickerPlantGoogleAdsWordsTouchline = (CTickerPlantGoogleAdsWordsTouchline) f_objGeneralMessage;
									// The FT code comes from the AgriWatch reply inside the
									// message.
									if (-1 != CWNGoogleAdsTouchlineDetail.CreateKey(
												objTickerPlantGoogleAdsWordsTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                                objTickerPlantGoogleAdsWordsTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                                objTickerPlantGoogleAdsWordsTouchline.m_objAgriWatchReply.m_nFTCode ,  ref strKey)) 
										return strKey ;
									break ;
							}
							break ;
					}
					break ;
				#endregion CASE AGRIWATCH

                #region CASE SGX_SEGMENT
                case SGX_SEGMENT:
                    switch( nInstrumentType )
                    {
                        #region INSTRUMENT_SGX_DERV
                        case INSTRUMENT_SGX_DERV:
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :
                                    CTickerPlantSGXTouchline objTickerPlantSGXTouchline ;
                                    objTickerPlantSGXTouchline = (CTickerPlantSGXTouchline)f_objGeneralMessage ;

                                    if( -1 != CSGXDervTouchlineDetail.CreateKey( 
                                        objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ,
                                        objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantSGXTouchline.m_nFTCode , 
                                        ref strKey) ) 	
                                        return strKey ;
                                    break ;
                            }
                            break ;
                        #endregion INSTRUMENT_SGX_DERV                    
                    }
                    break ;
                #endregion CASE SGX_SEGMENT            

                #region CASE SPOT_SEGMENT
                case SPOT_SEGMENT :
                    switch ( nInstrumentType )
                    {
                        #region INSTRUMENT_CDS_SPOT
                        case INSTRUMENT_SPOT_CURRENCY :
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :                     
                                    CTickerPlantCDSSPOTTouchline objTickerPlantCDSTouchline ;
                                    objTickerPlantCDSTouchline = (CTickerPlantCDSSPOTTouchline)f_objGeneralMessage ;

                                    if( -1 != CCDSTouchlineDetail.CreateKey(
                                        objTickerPlantCDSTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                        objTickerPlantCDSTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantCDSTouchline.m_nFTCode , objTickerPlantCDSTouchline.m_btExchangeSymbol ,
                                        ref strKey ) )

                                        return strKey ;
                                    break ;
                            } 
                        break ;
                        #endregion INSTRUMENT_CDS_SPOT
                    }
                break ;
                #endregion CASE SPOT_SEGMENT

				#region CASE EXCHANGE_FOREX_BFX_SEGMENT
				case EXCHANGE_FOREX_BFX_SEGMENT :
					switch( nInstrumentType )
					{ 
						#region INSTRUMENT_FOREX_BFX_FWD
						case INSTRUMENT_FOREX_BFX_FWD :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantExchIntlFOREXTouchline objTickerPlantExchFwdIntlFOREXTouchline ;
									objTickerPlantExchFwdIntlFOREXTouchline = (CTickerPlantExchIntlFOREXTouchline)f_objGeneralMessage;			

									// BFX keys use the symbol string held in m_plBFXExchSymbol,
									// not a byte-array symbol.
									if( -1 != CBFX_FOREXFwdTouchlineDetail.CreateKey( objTickerPlantExchFwdIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
										objTickerPlantExchFwdIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantExchFwdIntlFOREXTouchline.m_nFTCode ,
										objTickerPlantExchFwdIntlFOREXTouchline.m_plBFXExchSymbol.m_strBFXExchSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
						break ;
						#endregion INSTRUMENT_FOREX_BFX_FWD

						#region INSTRUMENT_FOREX_BFX_SPOT
						case INSTRUMENT_FOREX_BFX_SPOT :
							switch( nMsgCode )
							{
								case MSG_CODE_TOUCHLINE :
									CTickerPlantExchIntlFOREXTouchline objTickerPlantExchSpotIntlFOREXTouchline ;
									objTickerPlantExchSpotIntlFOREXTouchline = (CTickerPlantExchIntlFOREXTouchline)f_objGeneralMessage;			

									if( -1 != CBFX_FOREXSpotTouchlineDetail.CreateKey( objTickerPlantExchSpotIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
										objTickerPlantExchSpotIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
										objTickerPlantExchSpotIntlFOREXTouchline.m_nFTCode ,
										objTickerPlantExchSpotIntlFOREXTouchline.m_plBFXExchSymbol.m_strBFXExchSymbol , 
										ref strKey) ) 	
										return strKey ;
									break ;
							}
						break ;
						#endregion INSTRUMENT_FOREX_BFX_SPOT

					} ;
					break ;
				#endregion CASE EXCHANGE_FOREX_BFX_SEGMENT

                #region CASE EXCHANGE_FOREX_SEGMENT
                case EXCHANGE_FOREX_SEGMENT :
                    switch( nInstrumentType )
                    {
                        #region INSTRUMENT_IDX
                        case INSTRUMENT_EXCHANGE_FOREX_IDX :
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :
                                    CTickerPlantExchIntlFOREXTouchline objTickerPlantExchIntlFOREXTouchline ;
                                    objTickerPlantExchIntlFOREXTouchline = (CTickerPlantExchIntlFOREXTouchline)f_objGeneralMessage;			

                                    // BNA
                                    if( -1 != CUSEFOREXIndexTouchlineDetail.CreateKey( objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                        objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantExchIntlFOREXTouchline.m_nFTCode ,
                                        objTickerPlantExchIntlFOREXTouchline.m_plUSEExchSymbol.m_pBNATradeSymbol ,
                                        ref strKey) ) 	
                                        return strKey ;
                                    break ;
                            }
                            break ;
                        #endregion INSTRUMENT_IDX

                        #region INSTRUMENT_STK
                        case INSTRUMENT_EXCHANGE_FOREX_STK :
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :
                                    CTickerPlantExchIntlFOREXTouchline objTickerPlantExchIntlFOREXTouchline ;
                                    objTickerPlantExchIntlFOREXTouchline = (CTickerPlantExchIntlFOREXTouchline)f_objGeneralMessage;			

                                    // BNA
                                    if( -1 != CUSEFOREXStockTouchlineDetail.CreateKey( objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                        objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantExchIntlFOREXTouchline.m_nFTCode ,
                                        objTickerPlantExchIntlFOREXTouchline.m_plUSEExchSymbol.m_pBNATradeSymbol ,
                                        ref strKey) ) 	
                                        return strKey ;
                                    break ;
                            }
                            break ;
                        #endregion INSTRUMENT_STK

                        #region INSTRUMENT_MF
                        case INSTRUMENT_EXCHANGE_FOREX_MF :
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :
                                    CTickerPlantExchIntlFOREXTouchline objTickerPlantExchIntlFOREXTouchline ;
                                    objTickerPlantExchIntlFOREXTouchline = (CTickerPlantExchIntlFOREXTouchline)f_objGeneralMessage;			

                                    // BNA
                                    if( -1 !=CUSEFOREXMutualFundTouchlineDetail.CreateKey( objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                        objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantExchIntlFOREXTouchline.m_nFTCode ,
                                        objTickerPlantExchIntlFOREXTouchline.m_plUSEExchSymbol.m_pBNATradeSymbol ,
                                        ref strKey) ) 	
                                        return strKey ;
                                    break ;
                            }
                            break ;
                        #endregion INSTRUMENT_MF

                        #region INSTRUMENT_WNIDX
                        case INSTRUMENT_EXCHANGE_FOREX_WNIDX :
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :
                                    CTickerPlantExchIntlFOREXTouchline objTickerPlantExchIntlFOREXTouchline ;
                                    objTickerPlantExchIntlFOREXTouchline = (CTickerPlantExchIntlFOREXTouchline)f_objGeneralMessage;			

                                    // BNA
                                    if( -1 != CUSEFOREXWaveRsnetIndexTouchlineDetail.CreateKey( objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                        objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantExchIntlFOREXTouchline.m_nFTCode ,
                                        objTickerPlantExchIntlFOREXTouchline.m_plUSEExchSymbol.m_pBNATradeSymbol ,
                                        ref strKey) ) 	
                                        return strKey ;
                                    break ;
                            }
                            break ;
                        #endregion INSTRUMENT_WNIDX

                        #region INSTRUMENT_WNSTK
                        case INSTRUMENT_EXCHANGE_FOREX_WNSTK :
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :
                                    CTickerPlantExchIntlFOREXTouchline objTickerPlantExchIntlFOREXTouchline ;
                                    objTickerPlantExchIntlFOREXTouchline = (CTickerPlantExchIntlFOREXTouchline)f_objGeneralMessage;			

                                    // BNA
                                    if( -1 != CUSEFOREXWaveRsnetStockTouchlineDetail.CreateKey( objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                        objTickerPlantExchIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantExchIntlFOREXTouchline.m_nFTCode ,
                                        objTickerPlantExchIntlFOREXTouchline.m_plUSEExchSymbol.m_pBNATradeSymbol , 
                                        ref strKey) ) 	
                                        return strKey ;
                                    break ;
                            }
                            break ;
                        #endregion INSTRUMENT_WNSTK
                    } ;
                    break ;
                #endregion CASE EXCHANGE_FOREX_SEGMENT
				
                #region CASE COSTOWISE_SEGMENT
                case COSTOWISE_SEGMENT :
                    switch ( nInstrumentType )
                    {
                        #region INSTRUMENT_CSE
                        case INSTRUMENT_COSTOWISE :
                            switch( nMsgCode )
                            {
                                case MSG_CODE_TOUCHLINE :                     
                                    CTickerPlantCSETouchline objTickerPlantCSETouchline ;
                                    objTickerPlantCSETouchline = (CTickerPlantCSETouchline)f_objGeneralMessage ;

                                    string m_strGroup ;

                                    // This uses the group-aware builder. The group output is not
                                    // used. Only the key is returned.
                                    if( -1 != CCSEBtouchlineDetail.CreateKeyForParticularGroup( 
                                        objTickerPlantCSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId , 
                                        objTickerPlantCSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                                        objTickerPlantCSETouchline.m_nFTCode , objTickerPlantCSETouchline.m_btSeries ,
                                        ref strKey , out m_strGroup) )

                                        return strKey ;
                                    break ;
                            } 
                        break ;
                        #endregion INSTRUMENT_CSE
                    }
                break ;
                #endregion CASE COSTOWISE_SEGMENT

				#region CASE DOWJONES_SEGMENT
				case DOWJONES_SEGMENT:
						switch ( nInstrumentType )
						{
							#region INSTRUMENT_DOWJONES_INDICES
							case INSTRUMENT_FEEDDOWJONES_INDICES:  
								switch( nMsgCode )
								{
									case MSG_CODE_TOUCHLINE :
										CTickerPlantDowJonesIndicesTouchline objTickerPlantDowJonesIndicesTouchline ;
										objTickerPlantDowJonesIndicesTouchline = (CTickerPlantDowJonesIndicesTouchline)f_objGeneralMessage ;

										// Calling by Touchline
										if( -1 != CDowJonesINDICESTouchlineDetail.CreateKey( objTickerPlantDowJonesIndicesTouchline.m_objDowJonesReply.nLocalFTCode,  ref strKey ) )
											return strKey ;
										break ;
								}
								break ;
							#endregion INSTRUMENT_DOWJONES_INDICES
						}
						break ;
					#endregion CASE DOWJONES_SEGMENT		
						
                #region CASE LIVE_INDEX
                case LIVE_INDEX_SEGMENT :
                    switch ( nInstrumentType )
                    {
                        #region INSTRUMENT_LIVE_INDICES
                        case INSTRUMENT_LIVE_INDICES_FEED:
                           switch (nMsgCode)
                            {
                                    
                                case MSG_CODE_INDICES1:
                                    CTickerPlantLiveIndicesTouchline objTickerPlantLiveIndices;
                                    objTickerPlantLiveIndices = (CTickerPlantLiveIndicesTouchline)f_objGeneralMessage;

                                    // Unlike the other branches, this CreateKey returns the key
                                    // directly and has no -1 status. The key is built from nFTCode
                                    // alone.
                                    strKey = CLiveIndex_TouchlineDetail.CreateKey(objTickerPlantLiveIndices.m_objLiveIndexTouchline.nFTCode);
                                    // This runs before the index-name check, so the shared indices
                                    // dictionary is updated even when no key is returned. The
                                    // entry is keyed by FT code, and a repeat code overwrites the
                                    // earlier entry.
                                    CReadDJIndicesDataTable.m_dicIndicesTouchline[objTickerPlantLiveIndices.m_objLiveIndexTouchline.nFTCode] = (CLiveIndexTouchlineDetail)objTickerPlantLiveIndices.m_objLiveIndexTouchline;

                                    // The key is returned only when it contains the message's
                                    // index name. Otherwise control falls through to the
                                    // empty-string result. If sIndexName is null, IndexOf throws,
                                    // and this method has no catch.
                                    if (-1 != strKey.IndexOf(((CTickerPlantLiveIndicesTouchline)f_objGeneralMessage).m_objLiveIndexTouchline.sIndexName))
                                    {
                                        return strKey;
                                    }

                                    break;
                            }
                            break;
                        #endregion INSTRUMENT_LIVE_INDICES
                    }
                    break;
                #endregion CASE LIVE_INDEX
#endif
            }

			// This is reached for every message that is unhandled or whose key could not be built.
			return "" ;
        }

		/// <summary>
		/// Delegate method to run the excel in Asynchronously.
		/// </summary>
		/// <param name="f_objCallBackResult"></param>
        private void ExcelInvokeEnd(IAsyncResult f_objCallBackResult)
        {
            try
            {
                // The IAsyncResult from BeginInvoke on a delegate is an AsyncResult. AsyncDelegate
                // gives back the delegate that started the work.
                AsyncResult objAReturn = (AsyncResult)f_objCallBackResult ;
                DelegateOpenExcelTickWatch objDelegateOpenExcel = (DelegateOpenExcelTickWatch)objAReturn.AsyncDelegate ;
                // EndInvoke completes the call and rethrows any exception from the export. That
                // exception is logged here instead of escaping on the pool thread.
                objDelegateOpenExcel.EndInvoke( f_objCallBackResult ) ;
            }
            catch( Exception objException )
            {
                CErrorLog.WriteLog( "CFrmScripWatch", "ExcelInvokeEnd()" , objException.Message , CErrorType.FatalError) ;
            }
        }

        void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            
        }
    }
}
