/*
 * Resolves a pipe-delimited spread-symbol leg key into a market-watch snapshot, and keeps the
 * reference-counted tables that link spread symbols to their underlying broadcast keys.
 * ProcessTouchlineInfo dispatches on the product, segment and scrip codes in the key. It asks the
 * matching exchange data-info member for a record and copies that record into a
 * CMarketWatchDataInfo. ProcessSpreadSymbolDelBCastRequest lowers a spread symbol's count. When
 * the count reaches zero, it unlinks the symbol from the symbol-to-keys and key-to-symbols tables,
 * sends delete requests for the freed keys, and removes the symbol's stored record. The applied
 * check reads the same count table, and DeIntializeSpreadApp empties the in-memory tables in one
 * step.
 */
using System;
using System.Collections;
using TickerPlant_Common;
using Tickerplant_SpreadSymbol;
using TickerPlant_UI;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_CCIL;
using TickerPlant_NYMEX;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DGCX;
using TickerPlant_ICE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;

namespace BriroDor
{

	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{

		/// <summary>
		/// Returns 0 and sets f_MarketWatchDataInfo to a new snapshot, or returns -1 when the
		/// exchange lookup reports the leg missing or when any parse or lookup throws. Fields 0 to
		/// 3 of the key are always product, segment, scrip and exchange code. Fields from index 4
		/// onward are exchange-specific and are read only by the branch that matches, so a key with
		/// fewer fields fails only when that branch reaches for them.
		/// </summary>
		private short ProcessTouchlineInfo(string f_strKey , 
			ref TickerPlant_UI.CMarketWatchDataInfo f_MarketWatchDataInfo)
		{
			// Short keys raise IndexOutOfRangeException, and non-numeric code fields raise
			// FormatException. Both are caught below, logged and turned into -1, so callers only
			// ever see 0 or -1.
			try
			{		
				char[] l_strChar = new char[1];
				l_strChar[0] = '|';
				string[] l_strArr = f_strKey.Split(l_strChar);

				// The exchange code is field 3 and is read before the segment (field 1) and the
				// scrip (field 2). For example, "34|3|1|7|12|XYZ" gives product 34, segment 1 at
				// index 1 being 3, scrip 1 and exchange 7, leaving "12" and "XYZ" for the branch.
				int	l_nProductCode = System.Convert.ToInt32(l_strArr[0]);
				int l_ExchangeCode = System.Convert.ToInt32(l_strArr[3]);
				int l_nSegment	= System.Convert.ToInt32(l_strArr[1]);
				int l_nScrip	= System.Convert.ToInt32(l_strArr[2]);

				// Built fresh on every call and filled only by a successful CopyFrom. Any product,
				// segment or scrip combination with no matching case leaves it empty, and it is
				// still returned with 0.
				TickerPlant_UI.CMarketWatchDataInfo l_MarketWatchInfo = 
					new CMarketWatchDataInfo();

				switch(l_nProductCode)
				{
						//FUTCOM
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_AGRICULTURE :

						byte[] l_chKey = new byte[21];					
						// GetBytes returns a new array as long as field 4, so the lookup receives
						// exactly the field's characters and not a 21-byte buffer.
						l_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
					
						TickerPlant_COMEX.CTickerPlantCOMEXTouchline  l_objCOMEXFAOTouchlineInfo 
							= new TickerPlant_COMEX.CTickerPlantCOMEXTouchline();
					
						// A -1 from the exchange lookup means the leg is not in that exchange's
						// scrip data. Returning at once leaves the caller's reference untouched.
						if((-1) == m_objCOMEXDataInfo.GetCOMEXFAOTouchlineInfo(
							l_ExchangeCode ,  
							l_chKey ,
							l_objCOMEXFAOTouchlineInfo))
						{
							//since this scrip is nopt present in the Exchange ScripFile
							return -1;
						}
					
						// Only after a successful lookup is the exchange-specific record converted
						// into the common market-watch shape.
						l_MarketWatchInfo.CopyFrom(l_objCOMEXFAOTouchlineInfo);
						break;

						//ENERGY
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_ENERGY:
						byte[] l_ENERGY_chKey = new byte[21];					
						// Same single-key lookup pattern as the agriculture case, but the request
						// goes to the NYMEX data-info member.
						l_ENERGY_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
					
						TickerPlant_NYMEX.CTickerPlantNYMEXTouchline  l_objNYMEXFAOTouchlineInfo 
							= new TickerPlant_NYMEX.CTickerPlantNYMEXTouchline();
					
						if((-1) == m_objNYMEXDataInfo.GetNYMEXFAOTouchlineInfo(
							l_ExchangeCode ,  
							l_ENERGY_chKey ,
							l_objNYMEXFAOTouchlineInfo))
						{
							//since this scrip is nopt present in the Exchange ScripFile
							return -1;
						}
						
						l_MarketWatchInfo.CopyFrom(l_objNYMEXFAOTouchlineInfo);
						break;
		
					// Bullion is routed by segment and then by scrip. Scrip 1 looks up a leg from
					// key fields, and scrip 2 looks up an index record that needs no fields beyond
					// index 3.
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_BULLION:
						switch(l_nSegment)
						{
							//AGRI
							case 1 :
								switch(l_nScrip)
								{
									//AGRI_FUTURE
									case 1: 
										// This future layout reads field 4 as symbol bytes, fields
										// 5 and 6 as integers, field 7 as expiry bytes and field 9
										// as bytes. Field 8 is not read here, but it must still
										// exist so that index 9 is reachable.
										byte[] l_E_BULLAGRI_FUT_chkey = System.Text.Encoding.ASCII.GetBytes(
											l_strArr[4]);

										int l_nTxtInstRaw4 =  System.Convert.ToInt32(l_strArr[5]);
										int l_nTxtOptFlRaw4  = System.Convert.ToInt32(l_strArr[6]);
										byte[] l_chExpDtRaw4 = System.Text.Encoding.ASCII.GetBytes(
											l_strArr[7]);
										byte[] l_chMC_inst_Dt_raw4 = System.Text.Encoding.ASCII.GetBytes(l_strArr[9]);
										// A fixed byte value is passed for this argument instead
										// of one taken from the key.
										byte l_chPC_inst_Raw4 = (byte)78;
										
										TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline 
											l_objNCDEX_BULLAGRI_FUTFAOTouchline  
											= new TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline();
										if((-1) == m_objNCDEXDataInfo.GetNCDEXFAOTouchlineRecord(
											l_ExchangeCode, 
											l_E_BULLAGRI_FUT_chkey ,
											l_nTxtInstRaw4 ,
											l_nTxtOptFlRaw4 , 
											l_chExpDtRaw4, 
											l_chPC_inst_Raw4, 
											l_chMC_inst_Dt_raw4 ,
											l_objNCDEX_BULLAGRI_FUTFAOTouchline))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objNCDEX_BULLAGRI_FUTFAOTouchline);
										break;
										//AGRI_INDEX
									case 2 :
										TickerPlant_NCDEX.CTickerPlantNCDEXIndex l_objNCDEXAgriIndex
											= new TickerPlant_NCDEX.CTickerPlantNCDEXIndex();

										// The index record is found from product, segment and
										// exchange code alone, so a key of just four fields is
										// enough for this branch.
										if((-1) == m_objNCDEXDataInfo.GetNCDEXIndexInfoRecord(
											l_nProductCode ,
											l_nSegment,
											l_ExchangeCode,
											l_objNCDEXAgriIndex))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objNCDEXAgriIndex);
										break;
								}
								break;
									//Spot
							case 2 :
								switch(l_nScrip)
								{
										//AGRI_FUTURE
									case 1: 
										// Spot legs need only field 4 as the key. A separate spot
										// touchline type receives the result.
										byte[] l_E_BULLAGRI_SPOT_chkey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline l_objNCDEXSpotTouchline  
											= new TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline();
										if((-1) == m_objNCDEXDataInfo.GetNCDEXSpotTouchlineRecord(
											l_ExchangeCode, 
											l_E_BULLAGRI_SPOT_chkey ,
											l_objNCDEXSpotTouchline))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objNCDEXSpotTouchline);
										break;
										//AGRI_INDEX
									case 2 :
										TickerPlant_NCDEX.CTickerPlantNCDEXIndex l_objNCDEXBullionSpotIndex
											= new TickerPlant_NCDEX.CTickerPlantNCDEXIndex();

										// Same index lookup as the segment 1 index branch. The
										// differing segment value passed in selects a different
										// record.
										if((-1) == m_objNCDEXDataInfo.GetNCDEXIndexInfoRecord(
											l_nProductCode ,
											l_nSegment,
											l_ExchangeCode,
											l_objNCDEXBullionSpotIndex))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objNCDEXBullionSpotIndex);
										break;
								}
								break;
						}
						break;
						
						//METAL
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_METAL:
						TickerPlant_MCX.CTickerPlantMCXTouchline l_objMCXFAOTouchline  
							= new TickerPlant_MCX.CTickerPlantMCXTouchline();

						TickerPlant_MCX.CTickerPlantMCXIndex l_objMCXIndex
							= new TickerPlant_MCX.CTickerPlantMCXIndex();
						switch(l_nSegment)
						{
							//Futcom
							case 1:
								switch(l_nScrip)
								{
										//future
									case 1: 
										// The MCX future layout takes fields 4, 5 and 6 as
										// integers and field 7 as strike bytes. A non-numeric
										// value in any of the first three throws and ends in -1.
										int l_TxtInstRaw5 =  System.Convert.ToInt32(l_strArr[4]);
										int l_nTxtOptFlRaw5  = System.Convert.ToInt32(l_strArr[5]);
										int l_nTxtcExpDtRaw5 =  System.Convert.ToInt32(l_strArr[6]);
										byte[] l_chStrikeRaw5 = System.Text.Encoding.ASCII.GetBytes(
											l_strArr[7]);
							
										if((-1) == m_objMCXDataInfo.GetMCXFAOTouchlineRecord(
											l_ExchangeCode, 
											l_TxtInstRaw5 ,
											l_nTxtOptFlRaw5 , 
											l_nTxtcExpDtRaw5, 
											l_chStrikeRaw5 ,
											l_objMCXFAOTouchline))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objMCXFAOTouchline);
										break;
									case 2 :
										if((-1) == m_objMCXDataInfo.GetMCXIndexInfoRecord(
											l_nProductCode ,
											l_nSegment,
											l_ExchangeCode,
											l_objMCXIndex))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objMCXIndex);
										break;
								}
								break;

								//SPOT
							case 2: 
								switch(l_nScrip)
								{
									case 1: 
										// The spot lookup needs only field 4 as an integer. It
										// fills the same touchline object used by the future
										// branch, so it is copied out before this call returns.
										int l_nTxtInstRaw = System.Convert.ToInt32(l_strArr[4]);
										if((-1) == m_objMCXDataInfo.GetMCXSpotTouchlineRecord(
											l_ExchangeCode, 
											l_nTxtInstRaw , 
											l_objMCXFAOTouchline))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
			
										l_MarketWatchInfo.CopyFrom(l_objMCXFAOTouchline);
										break;
									
									case 2 :
										if((-1) == m_objMCXDataInfo.GetMCXIndexInfoRecord(
											l_nProductCode ,
											l_nSegment,
											l_ExchangeCode,
											l_objMCXIndex))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objMCXIndex);
										break;
								}
								break;
						}
						break;
	
						//CURRENCY
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_CURRENCY:
						TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline  
							l_objIntlFOREXTouchlineInfo 
							= new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline();
						
						// Segment 1 goes to the forward lookup and segment 2 to the spot lookup.
						// Both fill one shared Intl FOREX touchline object, and any other segment
						// leaves the snapshot empty.
						switch(l_nSegment)
						{
							case 1:
								byte[] l_FWD_chKey = new byte[21];					
								l_FWD_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
								if((-1) == m_objIntlFOREXDataInfo.GetIntlFOREXFwdTouchlineInfo(
									l_ExchangeCode ,  
									l_FWD_chKey ,
									l_objIntlFOREXTouchlineInfo))
								{
									//since this scrip is nopt present in the Exchange ScripFile
									return -1;
								}
							
								l_MarketWatchInfo.CopyFrom(l_objIntlFOREXTouchlineInfo);
								break;
							case 2:
								byte[] l_SPOT_chKey = new byte[21];					
								l_SPOT_chKey = System.Text.Encoding.ASCII.GetBytes(
									l_strArr[4]);
								if((-1) == m_objIntlFOREXDataInfo.GetIntlFOREXSpotTouchlineInfo(
									l_ExchangeCode ,  
									l_SPOT_chKey ,
									l_objIntlFOREXTouchlineInfo))
								{
									//since this scrip is nopt present in the Exchange ScripFile
									return -1;
								}
								l_MarketWatchInfo.CopyFrom(l_objIntlFOREXTouchlineInfo);
								break;


						}
						break;
						
						//FOREX
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_FOREX:
						TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline
							l_objTPContributorFOREXTouchlineInfo
							= new TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline();

						// Segment 2 is forward, 1 is spot and 3 is cross currency; all three fill
						// one contributor touchline object. As in the other branches, GetBytes
						// replaces the 41-byte allocation with an array as long as field 4.
						switch(l_nSegment)
						{
							case 2:
								byte[] l_FWD_forex_chKey = new byte[41];					
								l_FWD_forex_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
								if((-1) == m_objTPContributorsDataInfo.GetTPContributorFWDTouchlineRecord(
									l_ExchangeCode ,  
									l_FWD_forex_chKey ,
									l_objTPContributorFOREXTouchlineInfo))
								{
									//since this scrip is nopt present in the Exchange ScripFile
									return -1;
								}
							
								l_MarketWatchInfo.CopyFrom(l_objTPContributorFOREXTouchlineInfo);
								break;
							case 1:
								byte[] l_SPOT_forex_chKey = new byte[41];					
								l_SPOT_forex_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
								if((-1) == m_objTPContributorsDataInfo.GetTPContributorSpotTouchlineRecord(
									l_ExchangeCode ,  
									l_SPOT_forex_chKey ,
									l_objTPContributorFOREXTouchlineInfo))
								{
									//since this scrip is nopt present in the Exchange ScripFile
									return -1;
								}
							
								l_MarketWatchInfo.CopyFrom(l_objTPContributorFOREXTouchlineInfo);
								break;
							case 3:
								byte[] l_CC_forex_chKey = new byte[41];					
								l_CC_forex_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
								if((-1) == m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyTouchlineRecord(
									l_ExchangeCode ,  
									l_CC_forex_chKey ,
									l_objTPContributorFOREXTouchlineInfo))
								{
									//since this scrip is nopt present in the Exchange ScripFile
									return -1;
								}
							
								l_MarketWatchInfo.CopyFrom(l_objTPContributorFOREXTouchlineInfo);
								break;
						}
						break;
						//PRECIOUS METAL
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_PRECIOUS_METAL:
						TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline
							l_objPreciousMetalTouchlineInfo
							= new TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline();
						// Only segment 1 is handled for precious metal. Other segments return 0
						// with an empty snapshot.
						switch(l_nSegment)
						{
							case 1:
								byte[] l_preciousMetal_chKey = new byte[21];					
								l_preciousMetal_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
								if((-1) == m_objPRECIOUSMETALDataInfo.GetPRECIOUSMETALTouchlineInfo(
									l_ExchangeCode ,  
									l_preciousMetal_chKey ,
									l_objPreciousMetalTouchlineInfo))
								{
									//since this scrip is nopt present in the Exchange ScripFile
									return -1;
								}
							
								l_MarketWatchInfo.CopyFrom(l_objPreciousMetalTouchlineInfo);
								break;
						}
						break;
					

						//ENUM_CROPS =46
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.LEC_TP_PRODUCT_CODE_CROPS:
					{
						
						// Each of segments 1 to 4 accepts only scrip 1 and calls its own ICE
						// lookup, and all four write into this single touchline object.
						TickerPlant_ICE.CTickerPlantICEFuturesTouchline l_objLorvaDexICEFuturesTouchline
							= new TickerPlant_ICE.CTickerPlantICEFuturesTouchline();

						switch(l_nSegment)
						{
							case 1:
								switch(l_nScrip)
								{
									case 1: 
									{
										
										byte[] l_agri_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
										if((-1) == m_objICEDataInfo.GetICEFAOTouchlineRecord(
											l_ExchangeCode ,  
											l_agri_chKey ,
											l_objLorvaDexICEFuturesTouchline))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
							
										l_MarketWatchInfo.CopyFrom(l_objLorvaDexICEFuturesTouchline);
										break;
									}
								}
								break;
							case 2:
								switch(l_nScrip)
								{
									case 1: 
									{
										
										byte[] l_Commodity_agri_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
										if((-1) == m_objICEDataInfo.GetICECommodityTouchlineRecord(
											l_ExchangeCode ,  
											l_Commodity_agri_chKey ,
											l_objLorvaDexICEFuturesTouchline))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
							
										l_MarketWatchInfo.CopyFrom(l_objLorvaDexICEFuturesTouchline);
										break;
									}
								}
								break;

							case 3:
								switch(l_nScrip)
								{
									case 1: 
									{
										
										byte[] l_Europe_agri_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
										if((-1) == m_objICEDataInfo.GetICEEUROPEFAOTouchlineRecord(
											l_ExchangeCode ,  
											l_Europe_agri_chKey ,
											l_objLorvaDexICEFuturesTouchline))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
							
										l_MarketWatchInfo.CopyFrom(l_objLorvaDexICEFuturesTouchline);
										break;
									}
								}
								break;
							case 4:
								switch(l_nScrip)
								{
									case 1: 
									{
										
										byte[] l_Europe_commodity_agri_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
										if((-1) == m_objICEDataInfo.GetICEEUROPECommodityTouchlineRecord(
											l_ExchangeCode ,  
											l_Europe_commodity_agri_chKey ,
											l_objLorvaDexICEFuturesTouchline))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
							
										l_MarketWatchInfo.CopyFrom(l_objLorvaDexICEFuturesTouchline);
										break;
									}
								}
								break;

						}
						break;
					}					

						// ENUM_ENERGY_MCX MCX SX
					case 34:
						switch(l_nSegment)
						{
							
							case 1:
							{
								TickerPlant_MCX_SE.CTickerPlantMCXSETouchline l_objMCXSEFAOTouchlineInfo 
									= new TickerPlant_MCX_SE.CTickerPlantMCXSETouchline();
								if(l_nScrip == 1)
								{
									int l_nInstType_mcxse_fut = System.Convert.ToInt32(l_strArr[4]);
									byte[] l_chSymbol_mcxse_fut = System.Text.Encoding.ASCII.GetBytes(l_strArr[5]);
									int l_nInstrumentCode_mcxse_fut = System.Convert.ToInt32(l_strArr[6]);
									int l_nExpiryCode_mcxse_fut = System.Convert.ToInt32(l_strArr[7]);

									if((-1) == m_objMCXSEDataInfo.GetMCXSETouchlineInfo(l_ExchangeCode, l_nInstType_mcxse_fut, 
										l_chSymbol_mcxse_fut, l_nInstrumentCode_mcxse_fut, l_nExpiryCode_mcxse_fut, 
										l_objMCXSEFAOTouchlineInfo))
									{
										//since this scrip is nopt present in the Exchange ScripFile
										return -1;	
									}
									l_MarketWatchInfo.CopyFrom(l_objMCXSEFAOTouchlineInfo);

								}
								break;
							}
							case 2:
							{
								TickerPlant_MCX_SE.CTickerPlantMCXSEIRDTouchline l_objMCXSEIRDTouchlineInfo 
									= new TickerPlant_MCX_SE.CTickerPlantMCXSEIRDTouchline();
								if(l_nScrip == 1)
								{
									int l_nInstType_mcxse_fut = System.Convert.ToInt32(l_strArr[4]);
									byte[] l_chSymbol_mcxse_fut = System.Text.Encoding.ASCII.GetBytes(l_strArr[5]);
									int l_nInstrumentCode_mcxse_fut = System.Convert.ToInt32(l_strArr[6]);
									int l_nExpiryCode_mcxse_fut = System.Convert.ToInt32(l_strArr[7]);

									if((-1) == m_objMCXSEDataInfo.GetMCXSEIRDTouchlineInfo(l_ExchangeCode, l_nInstType_mcxse_fut, 
										l_chSymbol_mcxse_fut, l_nInstrumentCode_mcxse_fut, l_nExpiryCode_mcxse_fut, 
										l_objMCXSEIRDTouchlineInfo))
									{
										//since this scrip is nopt present in the Exchange ScripFile
										return -1;	
									}
									l_MarketWatchInfo.CopyFrom(l_objMCXSEIRDTouchlineInfo);

								}
								break;
							}
							case 3:
							{
								TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline l_objMCXSEEQTouchlineInfo 
									= new TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline();
								if(l_nScrip == 1)
								{
									// Segment 3 reverses the usual order: field 5 is the symbol
									// and field 4 is the expiry. With "34|3|1|7|12|XYZ", the
									// symbol bytes come from "XYZ" and the expiry is 12.
									byte[] l_chEqSymbol_mcxse_spot = System.Text.Encoding.ASCII.GetBytes(l_strArr[5]);
									// Convert.ToInt16 throws OverflowException for values outside
									// -32768 to 32767. The outer catch turns that into -1.
									Int16 l_nExpiryCode_mcxse_spot = System.Convert.ToInt16(l_strArr[4]);
									if((-1) == m_objMCXSEDataInfo.GetMCXSEEQTouchlineRecord(l_ExchangeCode, 
										l_chEqSymbol_mcxse_spot, l_nExpiryCode_mcxse_spot, l_objMCXSEEQTouchlineInfo))
									{
										//since this scrip is nopt present in the Exchange ScripFile
										return -1;	
									}
									l_MarketWatchInfo.CopyFrom(l_objMCXSEEQTouchlineInfo);

								}
								break;
							}
							case 4:
							{
								TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline l_objMCXSEDERVTouchlineInfo 
									= new TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline();
								if(l_nScrip == 1)
								{
									int l_nInstType_mcxse_fut = System.Convert.ToInt32(l_strArr[4]);
									byte[] l_chSymbol_mcxse_fut = System.Text.Encoding.ASCII.GetBytes(l_strArr[5]);
									int l_nInstrumentCode_mcxse_fut = System.Convert.ToInt32(l_strArr[6]);
									int l_nExpiryCode_mcxse_fut = System.Convert.ToInt32(l_strArr[7]);

									if((-1) == m_objMCXSEDataInfo.GetMCXSEDERVTouchlineInfo(l_ExchangeCode, l_nInstType_mcxse_fut, 
										l_chSymbol_mcxse_fut, l_nInstrumentCode_mcxse_fut, l_nExpiryCode_mcxse_fut, 
										l_objMCXSEDERVTouchlineInfo))
									{
										//since this scrip is nopt present in the Exchange ScripFile
										return -1;	
									}
									l_MarketWatchInfo.CopyFrom(l_objMCXSEDERVTouchlineInfo);

								}
								break;
							}
						}
						break;

					// Only segment 1, scrip 1 is looked up, using field 4 as the LIFFE key.
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.LEC_TP_PRODUCT_CODE_INTERESTRATE:
					{
						switch(l_nSegment)
						{
							case 1:
							{
								TickerPlant_LIFFE.CTickerPlantLIFFETouchline l_LIFFE_objTouchLineInfo =
									new TickerPlant_LIFFE.CTickerPlantLIFFETouchline();
								switch(l_nScrip)
								{
									case 1:
									{
										byte[] l_LIFFE_key_Array = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										if((-1)==m_objLIFFEDataInfo.GetLIFFEFAOTouchlineRecord(l_ExchangeCode,
											l_LIFFE_key_Array,l_LIFFE_objTouchLineInfo))
										{
											return -1;
										}
										else
										{
											l_MarketWatchInfo.CopyFrom(l_LIFFE_objTouchLineInfo);
										}
										break;
									}
								}
								break;
							}
						}
						break;
					}
						//DGCX
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_CURRENCY_DGCX:
						TickerPlant_DGCX.CTickerPlantDGCXTouchline  
						  l_objDGCXFAOTouchlineInfo 
						    = new TickerPlant_DGCX.CTickerPlantDGCXTouchline();
						// Both DGCX result objects are created up front, although each segment
						// fills only one of them.
						TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline l_objDGCXFNOTouchlineInfo
						    = new TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline();
							switch(l_nSegment)
							{
							case 1:
								// Segment 1 acts only for scrip 1, taking fields 4 to 6 as
								// integers and field 7 as strike bytes.
								if(l_nScrip == 1)
								{
									int l_TxtInstRaw5_DGCX =  System.Convert.ToInt32(l_strArr[4]);
									int l_nTxtOptFlRaw5_DGCX  = System.Convert.ToInt32(l_strArr[5]);
									int l_nTxtcExpDtRaw5_DGCX =  System.Convert.ToInt32(l_strArr[6]);
									byte[] l_chStrikeRaw5_DGCX = System.Text.Encoding.ASCII.GetBytes(
										l_strArr[7]);
							
								   if((-1) == m_objDGCXDataInfo.GetDGCXFAOTouchlineRecord(
									l_ExchangeCode, 
									l_TxtInstRaw5_DGCX ,
									l_nTxtOptFlRaw5_DGCX , 
									l_nTxtcExpDtRaw5_DGCX, 
									l_chStrikeRaw5_DGCX ,
									l_objDGCXFAOTouchlineInfo))
							    {
								   //since this scrip is not present in the Exchange ScripFile
								    return -1;
							     }
								l_MarketWatchInfo.CopyFrom(l_objDGCXFAOTouchlineInfo);
								}
					        break;

							case 2:
								// Segment 2 acts only for scrip 7. It passes fields 4 and 5 as
								// byte arrays for symbol and expiry.
								if(l_nScrip == 7)
								{
									byte[] l_CHSymbol_DGCX = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
									byte[] l_CHExpiry_DGCX = System.Text.Encoding.ASCII.GetBytes(l_strArr[5]);
							
									if((-1) == m_objDGCXDataInfo.GetDGCXFNOTouchlineRecord(
										l_ExchangeCode ,  
										l_CHSymbol_DGCX ,
										l_CHExpiry_DGCX,
										l_objDGCXFNOTouchlineInfo))
									{
										//since this scrip is not present in the Exchange ScripFile
										return -1;
									}
							
									l_MarketWatchInfo.CopyFrom(l_objDGCXFNOTouchlineInfo);
								}
								break;
						}
						break;
	
						//ENUM_CURRENCY_CME
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.LEC_TP_PRODUCT_CODE_CURRENCY_CME:
					{
						// Both CME segments read field 4 as the key with scrip 1, but they call
						// different lookup methods: segment 1 calls the FAO lookup and segment 2
						// calls the IRD lookup.
						switch(l_nSegment)
						{
							case 1:
							{
								TickerPlant_CME.CTickerPlantCMETouchline l_CME_ob_FutCurTouchlineInfo =
									new TickerPlant_CME.CTickerPlantCMETouchline();
								switch(l_nScrip)
								{
									case 1:
									{
										byte[] l_CME_key_Array = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										if((-1)==m_objCMEDataInfo.GetCMECURFAOTouchlineRecord(l_ExchangeCode,
											l_CME_key_Array,l_CME_ob_FutCurTouchlineInfo))
										{
											return -1;
										}
										else
										{
											l_MarketWatchInfo.CopyFrom(l_CME_ob_FutCurTouchlineInfo);
										}
										break;
									}
								}
								break;
							}
							case 2:
							{
								TickerPlant_CME.CTickerPlantCMETouchline l_CME_ob_FutIrdTouchlineInfo =
									new TickerPlant_CME.CTickerPlantCMETouchline();
								switch(l_nScrip)
								{
									case 1:
									{
										byte[] l_CME_key_Array = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										if((-1)==m_objCMEDataInfo.GetCMECURIRDTouchlineRecord(l_ExchangeCode,
											l_CME_key_Array,l_CME_ob_FutIrdTouchlineInfo))
										{
											return -1;
										}
										else
										{
											l_MarketWatchInfo.CopyFrom(l_CME_ob_FutIrdTouchlineInfo);
										}
										break;
									}
								}
								break;
							}
						}
						break;
					}

					//ENUM_BUSINESS_EQUITIES_CBOT
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.LEC_TP_PRODUCT_CODE_CBOT:
					{
						// Segment 2 calls the commodity lookup and segment 1 calls the FX index
						// lookup. Each requires scrip 1 and uses field 4 as the key.
						switch(l_nSegment)
						{
							case 2:
							{
								TickerPlant_CBOT.CTickerPlantCBOTTouchline l_CBOT_ob_CommTouchlineInfo =
									new TickerPlant_CBOT.CTickerPlantCBOTTouchline();
								switch(l_nScrip)
								{
									case 1:
									{
										byte[] l_CBOT_key_Array = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										if((-1)==m_objCBOTDataInfo.GetCBOTCommodityTouchlineRecord(l_ExchangeCode,
											l_CBOT_key_Array,l_CBOT_ob_CommTouchlineInfo))
										{
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_CBOT_ob_CommTouchlineInfo);
										break;
									}
								}
								break;
							}
							case 1:
							{
								TickerPlant_CBOT.CTickerPlantCBOTTouchline l_CBOT_ob_ForexIDXTouchlineInfo =
									new TickerPlant_CBOT.CTickerPlantCBOTTouchline();
								switch(l_nScrip)
								{
									case 1:
									{
										byte[] l_CBOT_key_Array = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										if((-1)==m_objCBOTDataInfo.GetCBOTFXIDXTouchlineRecord(l_ExchangeCode,
											l_CBOT_key_Array,l_CBOT_ob_ForexIDXTouchlineInfo))
										{
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_CBOT_ob_ForexIDXTouchlineInfo);
										break;
									}
								}
								break;
							}
						}
						break;
					}

					//ENUMLME_METAL
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.LEC_TP_PRODUCT_CODE_LME:
					{
						// Segments 1, 3 and 2 call the metal, steel and plastic lookups
						// respectively. Each uses a fresh LME touchline object and field 4 as the
						// key.
						switch(l_nSegment)
						{
							case 1:
							{
								TickerPlant_LME.CTickerPlantLMETouchline l_LME_ob_metalTouchlineInfo =
									new TickerPlant_LME.CTickerPlantLMETouchline();
								switch(l_nScrip)
								{
									case 1:
									{
										byte[] l_LME_key_Array = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										if((-1)==m_objLMEDataInfo.GetLMEMetalTouchLineInfo(l_ExchangeCode,
											l_LME_key_Array,l_LME_ob_metalTouchlineInfo))
										{
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_LME_ob_metalTouchlineInfo);
										break;
									}
								}
								break;
							}
							case 3:
							{
								TickerPlant_LME.CTickerPlantLMETouchline l_LME_ob_steelTouchlineInfo =
									new TickerPlant_LME.CTickerPlantLMETouchline();
								switch(l_nScrip)
								{
									case 1:
									{
										byte[] l_LME_key_Array = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										if((-1)==m_objLMEDataInfo.GetLMESteelTouchLineInfo(l_ExchangeCode,
											l_LME_key_Array,l_LME_ob_steelTouchlineInfo))
										{
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_LME_ob_steelTouchlineInfo);
										break;
									}
								}
								break;
							}
							case 2:
							{
								TickerPlant_LME.CTickerPlantLMETouchline l_LME_ob_plasticTouchlineInfo =
									new TickerPlant_LME.CTickerPlantLMETouchline();
								switch(l_nScrip)
								{
									case 1:
									{
										byte[] l_LME_key_Array = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										if((-1)==m_objLMEDataInfo.GetLMEPlasticTouchLineInfo(l_ExchangeCode,
											l_LME_key_Array,l_LME_ob_plasticTouchlineInfo))
										{
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_LME_ob_plasticTouchlineInfo);
										break;
									}
								}
								break;
							}
						}
						break;
					}


						//EQUITY/NSE
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_EQUITY:

						TickerPlant_NSE.CTickerPlantNSEEQTouchline  
							l_objNSEEQTouchlineInfo 
							= new TickerPlant_NSE.CTickerPlantNSEEQTouchline();
					
						// Three NSE result objects are created whatever the segment, and at most
						// one is used per call.
						TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast  
							l_objNSEEQIndicesInfo 
							= new TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast();
					
						TickerPlant_NSE.CTickerPlantNSEFAOTouchline  
							l_objNSEFAOTouchlineInfo 
							= new TickerPlant_NSE.CTickerPlantNSEFAOTouchline();

						switch(l_nSegment)
						{
							case 1:
								switch(l_nScrip)
								{
									case 1:
										// A fixed byte value is passed for the instrument type
										// instead of one read from the key.
										byte l_EQ_InstType = (byte)78;
										byte[] l_chSecId = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
										if((-1) == m_objNSEDataInfo.GetNSEEQTouchlineRecord(
											l_ExchangeCode ,  
											l_chSecId , 
											l_EQ_InstType , 
											l_objNSEEQTouchlineInfo))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
							
										l_MarketWatchInfo.CopyFrom(l_objNSEEQTouchlineInfo);
										break;
									
									case 2 :
										// This index lookup takes only the exchange code, so no
										// key fields after index 3 are needed.
										if((-1) == m_objNSEDataInfo.GetNSEEQIndexRecord(
											l_ExchangeCode ,
											l_objNSEEQIndicesInfo))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objNSEEQIndicesInfo);
										break;
								}

								break;
								
							case 2:
								switch(l_nScrip)
								{
									case 1: 
										// The NSE FAO layout takes field 4 as symbol bytes, fields
										// 5 and 6 as integers and field 7 as expiry bytes.
										byte[] l_chSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
										int l_nTxtInstRaw3 = System.Convert.ToInt32(l_strArr[5]);
										int l_nTxtOptFlRaw3 = System.Convert.ToInt32(l_strArr[6]);
										byte[] l_chExpDtRaw3 = System.Text.Encoding.ASCII.GetBytes(
											l_strArr[7]);
							
										if((-1) == m_objNSEDataInfo.GetNSEFAOTouchlineRecord(
											l_ExchangeCode ,  
											l_chSymbol , 
											l_nTxtInstRaw3, 
											l_nTxtOptFlRaw3 , 
											l_chExpDtRaw3 ,
											l_objNSEFAOTouchlineInfo))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objNSEFAOTouchlineInfo);
										break;
								}
								break;
						}
						break;

						//EQUITY/BSE
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_BSE:

						TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo  
							l_objBSEMarketPictureInfo 
							= new TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo();

						TickerPlant_BSE.CTerminalBSEEQIndicesInfo  
							l_objBSEIndicesInfo 
							= new TickerPlant_BSE.CTerminalBSEEQIndicesInfo();
					
						switch(l_nSegment)
						{
							case 1:
								switch(l_nScrip)
								{
									case 1:
										// The scrip index starts at 0 and is passed by ref. The
										// value written back is not read after the call.
										short l_nScripIndex1 = 0;
										if((-1) == m_objBSEDataInfo.GetBSEEQMarketPictureRecord(
											l_ExchangeCode ,  
											ref l_nScripIndex1 , 
											l_objBSEMarketPictureInfo))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
					
										l_MarketWatchInfo.CopyFrom(l_objBSEMarketPictureInfo);
										break;
									
									case 2 :
										short l_nScripIndex2 = 0;
										if((-1) == m_objBSEDataInfo.GetBSEIndicesInfoRecord(
											l_nProductCode , 
											l_nSegment,
											l_ExchangeCode ,
											ref l_nScripIndex2 ,
											l_objBSEIndicesInfo))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objBSEIndicesInfo);
										break;

									// Scrip 3 makes the same call as scrip 2, with its own ref
									// index, and copies from the same indices object.
									case 3 :
										short l_nScripIndex3 = 0;
										if((-1) == m_objBSEDataInfo.GetBSEIndicesInfoRecord(
											l_nProductCode , 
											l_nSegment,
											l_ExchangeCode ,
											ref l_nScripIndex3 ,
											l_objBSEIndicesInfo))
										{
											//since this scrip is nopt present in the Exchange ScripFile
											return -1;
										}
										l_MarketWatchInfo.CopyFrom(l_objBSEIndicesInfo);
										break;
								}
								break;
						}
						break;
					
					//NSEL/NCX
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_NSEL:

						TickerPlant_NCX.CTickerPlantNCXFAOTouchline  
							l_objNCXFAOTouchlineInfo 
							= new TickerPlant_NCX.CTickerPlantNCXFAOTouchline();
				
						switch(l_nSegment)
						{
							case 1:
								byte[] l_chScripName_NCX = new byte[7];					
								byte[] l_chInstId_NCX = new byte[3];

								// The NCX fields are read out of order: field 4 is the scrip name,
								// 7 the instrument id, 6 the expiry and 5 the instrument. Each
								// GetBytes result replaces the fixed-size allocation above it.
								l_chScripName_NCX = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
								l_chInstId_NCX = System.Text.Encoding.ASCII.GetBytes(l_strArr[7]);
								
								int l_nTxtcExpDtRaw_NCX = System.Convert.ToInt32(l_strArr[6]);
								int l_nTxtcInstRaw_NCX = System.Convert.ToInt32(l_strArr[5]);
							
								if((-1) == m_objNCXDataInfo.GetNCXFAOTouchlineRecord(
									l_ExchangeCode ,  
									l_chScripName_NCX, 
									l_nTxtcInstRaw_NCX , 
									l_nTxtcExpDtRaw_NCX , 
									l_chInstId_NCX ,
									l_objNCXFAOTouchlineInfo))
								{
									//since this scrip is nopt present in the Exchange ScripFile
									return -1;
								}
					
								l_MarketWatchInfo.CopyFrom(l_objNCXFAOTouchlineInfo);
								break;
							case 2:
								// This branch parses four fields but makes no lookup. A malformed
								// field still throws and becomes -1; otherwise the snapshot stays
								// empty and 0 is returned.
								if(l_nScrip == 1)
								{
									byte[] l_Nwe_chScripName_NCX = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
									int l_Nwe_nTxtcInstRaw_NCX = System.Convert.ToInt32(l_strArr[5]);
									int l_Nwe_nTxtcExpDtRaw_NCX = System.Convert.ToInt32(l_strArr[6]);
									byte[] l_Nwe_chInstId_NCX = System.Text.Encoding.ASCII.GetBytes(l_strArr[7]);
								}
								break;
						}
						break;
						
						//ENUM_SMESCRIP =51
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.LEC_TP_PRODUCT_CODE_SMEEXCHANGE:
					{
						// Neither segment does a lookup, so SME keys always yield an empty
						// snapshot with 0.
						switch(l_nSegment)
						{
							case 1:
							case 2:
								break;
						}
						break;
					}

						//ENUM_INDICES =52
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.LEC_TP_PRODUCT_CODE_INDICES:
						// Accepted without any lookup, so the result is an empty snapshot and 0.
						break;

						//RATES
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_ECO_PRODUCT_CODE_MONEY_MKT_RATES:
						break;

						//ENUM_EC_EQUITYINDICES =53
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.LEC_ECO_PRODUCT_CODE_EQUITYINDICES:
						break;
						
						//BursaMalaysia_Commodity
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_
						.LEC_TP_PRODUCT_CODE_BURSAMALAYSIA_COMMODITY:
						TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline l_objBURSAMALAYSIAFAOTouchlineInfo
							= new TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline();

						// Only segment 1 is looked up, with field 4 as the Bursa Malaysia
						// commodity key.
						switch(l_nSegment)
						{
							case 1:
								byte[] l_FAO_chKey = new byte[21];					
								l_FAO_chKey = System.Text.Encoding.ASCII.GetBytes(l_strArr[4]);
							
								if((-1) == m_objBURSAMALAYSIADataInfo.GetBURSAMALAYSIACOMMODITYFAOTouchlineRecord(
									l_ExchangeCode ,  
									l_FAO_chKey ,
									l_objBURSAMALAYSIAFAOTouchlineInfo))
								{
									//since this scrip is nopt present in the Exchange ScripFile
									return -1;
								}
							
								l_MarketWatchInfo.CopyFrom(l_objBURSAMALAYSIAFAOTouchlineInfo);
								break;
						}
						break;
		
					// These product codes are accepted with no lookup. They produce an empty
					// snapshot rather than falling to the end of the switch with no matching case.
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.LEC_TP_PRODUCT_CODE_INDICES_BSE:
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.ENUM_BURSA_OPTIONS:
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.ENUM_CURRENCY_NSECOM:
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.ENUM_CURRENCY_BSECOM:
					case (int)TickerPlant_UI.CGlobals.SPREADAPP_PRODUCT_CODE_.ENUM_CURRENCY_DCSX:
						break;				
				
				}

				// Reached only when no branch returned -1. The caller's reference is replaced only
				// on this path.
				f_MarketWatchDataInfo = l_MarketWatchInfo;
			
				return 0;
			}
			catch(Exception ex)
			{
				// Only the exception message is logged, under the spread-app file name with code
				// 45. No stack trace is kept.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP ," ProcessTouchlineInfo()" ,
					ex.Message.ToString() , 45);
				
				return -1;
			}

		}

		/// <summary>
		/// Each list entry names one spread symbol whose use is being released. Returns 0 after all
		/// entries are handled, or -1 if an exception stops the loop. Entries processed before the
		/// exception keep their table changes.
		/// </summary>
		private short ProcessSpreadSymbolDelBCastRequest(System.Collections.ArrayList 
			f_objSpreadSymbolArrayList , short f_nControlBCastType)
		{
			try
			{
				for(int l_nCount = 0 ; l_nCount < 
					f_objSpreadSymbolArrayList.Count ; l_nCount++)
				{
					// The spread symbol is field 3 of each entry's string form. For example, an
					// entry "a|b|c|SPR1" releases "SPR1".
					string l_strKeyWithMsgType = 
						f_objSpreadSymbolArrayList[l_nCount].ToString();

					char[] l_Char = new char[1];
					l_Char[0] = '|';
					string[] l_strArr = l_strKeyWithMsgType.Split(l_Char);
					string l_strKey = l_strArr[3];

					// Symbols not in the count table are skipped without any change.
					if(m_objSpreadSymbolCount.Contains(l_strKey))
					{
						int l_nCount_l_strKeyExists = System.Convert.ToInt32(
							m_objSpreadSymbolCount[l_strKey]);
						// A stored count of zero or below is left as it is, and no teardown runs
						// for it.
						if(l_nCount_l_strKeyExists > 0)
						{
							// A count of 2 becomes 1 and is written back below. A count of 1
							// becomes 0, which triggers the teardown of every link the symbol
							// holds.
							l_nCount_l_strKeyExists = l_nCount_l_strKeyExists - 1;

							//No more ticker exists for the spreadSymbol to send to Client.So delete the symbol
							//from DB file and remove all the entry
							if(l_nCount_l_strKeyExists == 0)
							{
								if(m_objSpreadsymbolKeysHash.Contains(l_strKey))
								{
									// The key-with-message-type strings still linked to this
									// symbol. Only detail entries whose string is in this list are
									// released.
									ArrayList l_objKeyArrayList 
										= (ArrayList)m_objSpreadsymbolKeysHash[l_strKey];

									// Quote keys and FOACS keys are collected separately, because
									// each list goes to a different delete routine.
									ArrayList l_objControlAddBCastQuoteArrayList 
										= new ArrayList();

									ArrayList l_objControlAddBCastFOACSArrayList 
										= new ArrayList();

									// The details table must hold the symbol whenever the keys
									// table does. Otherwise the null cast result throws on
									// KeyDetailshashtable, and the method returns -1 before any
									// removal.
									Tickerplant_SpreadSymbol.SpreadSymbolDetails l_objSpreadSymbolDetails = 
										(Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[l_strKey];

									System.Collections.Hashtable l_objKeyDetailsHashtable = 
										l_objSpreadSymbolDetails.KeyDetailshashtable;

									System.Collections.IDictionaryEnumerator l_objKeyDetailsEnumerator = 
										l_objKeyDetailsHashtable.GetEnumerator();

									//Clearing the Sent Entries
									while(l_objKeyDetailsEnumerator.MoveNext())
									{
										Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails l_objScripDetails = 
											(Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails)l_objKeyDetailsEnumerator.Value;

										if(l_objKeyArrayList.Contains(l_objScripDetails.m_strKeyWithMsgType))
										{
											char[] l_MsgTypeChar = new char[1];
											l_MsgTypeChar[0] = '|';
											// Field 2 of the key-with-message-type string is the
											// message type. For example, "K|X|7" gives 7, which
											// puts K in the quote list.
											int l_nMsgType = System.Convert.ToInt32(
												l_objScripDetails.m_strKeyWithMsgType.Split(l_MsgTypeChar)[2]);

											// Types 1 and 7 both go to the quote list and type 2
											// goes to the FOACS list. Contains checks keep each
											// scrip key once per list; other types add nothing but
											// are still unlinked below.
											switch(l_nMsgType)
											{
												case 1:
													if(!l_objControlAddBCastQuoteArrayList.Contains(l_objScripDetails.m_strKey))
													{
														l_objControlAddBCastQuoteArrayList.Add(l_objScripDetails.m_strKey);
													}
													break;
												case 2:
													if(!l_objControlAddBCastFOACSArrayList.Contains(l_objScripDetails.m_strKey))
													{
														l_objControlAddBCastFOACSArrayList.Add(l_objScripDetails.m_strKey);
													}
													break;
												case 7:
													if(!l_objControlAddBCastQuoteArrayList.Contains(l_objScripDetails.m_strKey))
													{
														l_objControlAddBCastQuoteArrayList.Add(l_objScripDetails.m_strKey);
													}
													break;
											}

											// Removes this spread symbol from the reverse map of
											// scrip key to spread symbols. Other symbols that
											// share the scrip key keep their entries.
											if(m_objKeySpreadsymbolsHash.Contains(l_objScripDetails.m_strKey))
											{
												ArrayList l_objSpreadSymbolArrayList = 
													(ArrayList)m_objKeySpreadsymbolsHash[l_objScripDetails.m_strKey];
												l_objSpreadSymbolArrayList.Remove(l_strKey);

												// An emptied list is dropped from the reverse map so
												// that a Contains check on the scrip key no longer
												// finds it.
												if(l_objSpreadSymbolArrayList.Count > 0)
												{
													m_objKeySpreadsymbolsHash[l_objScripDetails.m_strKey] = 
														l_objSpreadSymbolArrayList;
												}
												else
												{
													m_objKeySpreadsymbolsHash.Remove(l_objScripDetails.m_strKey);
												}
											}
										}
									}	

									string[] l_strQuoteSubscribedKeys = new string[l_objControlAddBCastQuoteArrayList.Count];
									l_objControlAddBCastQuoteArrayList.CopyTo(l_strQuoteSubscribedKeys);

									string[] l_strIndicesSubscribedKeys = new string[l_objControlAddBCastFOACSArrayList.Count];
									l_objControlAddBCastFOACSArrayList.CopyTo(l_strIndicesSubscribedKeys);
								
									if(l_strQuoteSubscribedKeys.Length > 0)
									{
										// Walks each array from the end. Any key for which the
										// broadcast monitor reports zero total instances is
										// replaced with an empty string. The array keeps its
										// length and is passed on whole.
										for(int l_nQuoteDelRequestCount = l_strQuoteSubscribedKeys.Length - 1 ;
											l_nQuoteDelRequestCount >= 0 ; l_nQuoteDelRequestCount--)
										{
											if(0 == m_objControlBCastMonitor.
												GetTotalInstanceCount(l_strQuoteSubscribedKeys[l_nQuoteDelRequestCount]))
											{
												l_strQuoteSubscribedKeys[l_nQuoteDelRequestCount] = "";
											}
										}
										// The quote keys go to the server delete request with type
										// 1.
										SendBcastDeleteRequestToServer(l_strQuoteSubscribedKeys , 1);
									}

									if(l_strIndicesSubscribedKeys.Length > 0)
									{
										for(int l_nIndicesDelRequestCount = l_strIndicesSubscribedKeys.Length - 1 ;
											l_nIndicesDelRequestCount >= 0 ; l_nIndicesDelRequestCount--)
										{
											if(0 == m_objControlBCastMonitor.
												GetTotalInstanceCount(l_strIndicesSubscribedKeys[l_nIndicesDelRequestCount]))
											{
												l_strIndicesSubscribedKeys[l_nIndicesDelRequestCount] = "";
											}
										}
										// The FOACS keys go to the indices delete routine rather
										// than the quote delete request.
										ProcessBCastIndicesDeleteReq(l_strIndicesSubscribedKeys , 1);
									}
								}

								// These removals run whether or not the keys table held the
								// symbol, so a symbol at zero never stays in any of the three
								// tables.
								m_objSpreadsymbolKeysHash.Remove(l_strKey);
								m_objSpreadSymbolHashtable.Remove(l_strKey);
								m_objSpreadSymbolCount.Remove(l_strKey);

								// The stored spread symbol record is deleted using the ASCII bytes
								// of the symbol name.
								m_objSpreadSymbolDataInfo.DeleteSpreadSymbolRecord(
									System.Text.Encoding.ASCII.GetBytes(l_strKey));
							
							}
							else
							{
								// The count is still above zero, so only the decremented value is
								// stored and all links stay in place.
								m_objSpreadSymbolCount[l_strKey] = l_nCount_l_strKeyExists;
							}
						}
					}
				}
				
				// Returns 0 even when no entry matched a known symbol.
				return 0;	
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP ," ProcessSpreadSymbolDelBCastRequest()" ,
					ex.Message.ToString() , 45);

				return -1;
			}
		}

		/// <summary>
		/// Returns true only when the symbol has a count entry above zero, that is, when at least
		/// one use of it is still held.
		/// </summary>
		private bool l_objFrmSpreadConfig_m_eventSpreadSymbolApplied(string f_strSpreadSymbol) {
			if(m_objSpreadSymbolCount.Contains(f_strSpreadSymbol))
			{
				// The unboxing cast requires the stored value to be a boxed int, which the
				// decrement path writes. A value of another numeric type would throw
				// InvalidCastException, and there is no catch here.
				int l_nSymbolCount = (int)m_objSpreadSymbolCount[f_strSpreadSymbol];
				if(l_nSymbolCount > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Empties the in-memory tables only. Unlike the zero-count path in
		/// ProcessSpreadSymbolDelBCastRequest, it sends no delete requests and removes no stored
		/// records.
		/// </summary>
		public void DeIntializeSpreadApp()
		{
			m_objSpreadSymbolCount.Clear();
			m_objKeySpreadsymbolsHash.Clear();
			m_objSpreadsymbolKeysHash.Clear();

			m_objNearhashtable.Clear();
			m_objSpreadSymbolHashtable.Clear();

			m_objSpreadConfigHash.Clear();
		}			
	}

}
