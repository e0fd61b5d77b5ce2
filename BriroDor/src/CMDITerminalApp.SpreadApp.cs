/*
 * Works out the value of a spread formula from live market data. The formula is parsed into
 * variables, and each variable name is looked up in the caller's hash to get a key and a data
 * type. That key loads a market-watch record, whose raw prices and yields are scaled by
 * segment-specific rules. The value matching the data type is written into the variable, and the
 * filled expression is then evaluated into a string. An empty string comes back for an empty
 * formula, a failed record lookup or any exception, and the caller's timestamp is raised from the
 * record whose key matches the caller's key.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using TickerPlant_Common;
using TickerPlant_UI;

using Tickerplant_SpreadSymbol;
using FennoRel;

namespace BriroDor
{
    public partial class CMDITerminalApp: Form
	{

		/// <summary>
		/// Returns the evaluated formula as a string. f_objScripHash must map spaced variable names
		/// to CSpreadSymbolScripDetails entries. f_nTimeStamp is only ever raised, never lowered,
		/// and only from the record whose m_strKey equals f_strKeyInfo.
		/// </summary>
		public String EvaluateFormula(string f_strFormula, string f_strKeyInfo, Hashtable f_objScripHash, ref int f_nTimeStamp)
		{
            // A null or empty formula returns "" before any parsing or lookup. The string ==
            // operator does not throw on null, so the order of the two tests does not matter.
            if (f_strFormula == "" || f_strFormula == null)
            {
                return "";
            }

			// Stays "" unless the evaluator fills it, so every early exit and the catch path give
			// the caller the same empty result.
			string result = "";

			// Position in the parsed variable list. It is advanced once per variable, found or
			// not, so it always equals the foreach position when a value is written back.
			int lCounter = 0;
			// Receives the evaluator's reason text. It is neither returned nor logged.
			string lReason = "";
			CMarketWatchDataInfo lmarketWatchDataInfo;
			double lLastTrdPrice;
			string lIndexName;

			double lBidRate;
			double lAskRate;
			double lLastTrdYield;
			double lAskYield;
			double lBidYield;

            // Holds m_nTypeOfData of the current variable and decides which computed figure
            // becomes that variable's value.
            int lScripDataType=0; 


			try
			{
				lCounter = 0;
				lReason  = "";
				// Parses the formula once; the same token object is later handed to the Evaluator
				// with its variable values filled in.
				Token lScripRegularExpress = new Token( f_strFormula );

				foreach( Variable lVar in lScripRegularExpress.Variables )
				{
					String lStrSearch = lVar.VarName;
					// Every '$' in a variable name becomes a space before lookup, so "X$Y" is
					// searched as "X Y". Hash keys must therefore be stored in the spaced form.
					lStrSearch		  = lStrSearch.Replace("$", " ");

					// Stays "" when the data type matches no case in the switch, and that empty
					// string is then assigned to the variable.
					String lStrResult = "";

					// A variable with no entry in the hash is left unset, but lCounter still
					// advances for it.
					if( !f_objScripHash.Contains( lStrSearch ) )
					{
						lCounter ++;
					}
					if( f_objScripHash.Contains( lStrSearch ) )
					{
					
						String lStrKey;
						String lStrKeyInfo;					
				
						// All three reads cast the same hash entry. A value of any other type
						// throws InvalidCastException, which the catch turns into a "" result.
						lStrKey         = ((CSpreadSymbolScripDetails)f_objScripHash[lStrSearch]).m_strKey;
						lStrKeyInfo     = ((CSpreadSymbolScripDetails)f_objScripHash[lStrSearch]).m_strKeyWithMsgType;

                        lScripDataType = ((CSpreadSymbolScripDetails)f_objScripHash[lStrSearch]).m_nTypeOfData;
						
						// A new record is made for each variable so that no value from a previous
						// variable can carry over; ProcessTouchlineInfo fills it by ref.
						lmarketWatchDataInfo = new CMarketWatchDataInfo();

						// A -1 from the lookup aborts the whole formula with "" and skips
						// evaluation. Any timestamp already raised for an earlier variable is
						// kept, because f_nTimeStamp is by ref.
						if( -1 == ProcessTouchlineInfo( lStrKeyInfo, ref	lmarketWatchDataInfo))
						{
							result = "";
							return result;
						}



						// Holds the negated, truncated base-10 log of the multiplier and is only
						// tested against 0. A multiplier of 0.01 gives log10 -2, so lExp is 2 and
						// the raw value is scaled. A multiplier of 1 gives 0, so the raw value is
						// used as is; so does 0.5, because -log10(0.5) is about 0.30 and truncates
						// to 0.
						int lExp=0;

                        // For Settlemnet Price of BSE Index.
                        byte[] s = new byte[] { lmarketWatchDataInfo.m_btSymbolType }; // the window holds the symbol type as one byte
                        CCommonFunctions.RemoveTrailingNullChar(s);

                        byte[]  ch = lmarketWatchDataInfo.m_btIndexName ;
                        
                        // Index name text with trailing nulls removed; it is compared with "GOI"
                        // below to route one BSECM case to the last-trade-price rule.
                        lIndexName = CCommonFunctions.RemoveTrailingNullChar(ch);
                     
                       
                        
                        // The last traded price defaults to 0 and stays 0 where no branch assigns
                        // it, for example an NSECM record whose last trade price is 0.
                        lLastTrdPrice  = 0;

						// With a nonzero multiplier the raw price is scaled by it. Because &&
						// binds tighter than ||, each segNSECD test pairs with one instrument type
						// (1, 2 or 8). Those cases, NSECM, and BSECM with index name "GOI" use the
						// last trade price; all other segments use the close rate. Example: a last
						// trade price of 12345 with multiplier 0.01 gives 123.45.
						if( lmarketWatchDataInfo.m_nPriceMultiplier != 0)
						{
							if (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSECM ||
								lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSECD && lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 1 ||
                                lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSECD && lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 2 ||
                                lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSECD && lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 8 ||
                                lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segBSECM && lIndexName == "GOI")
							{
								if( lmarketWatchDataInfo.m_nLastTradePrice != 0 )
								{
									lLastTrdPrice  = ( lmarketWatchDataInfo.m_nLastTradePrice * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
							}	
							else if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segCCIL)
							{
								lLastTrdPrice  = ( lmarketWatchDataInfo.m_nCloseRate * lmarketWatchDataInfo.m_nPriceMultiplier );
							}
                            else if (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segLME ||
                                     (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNMCE &&
                                      lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 5))
                            {
                                // LME, and NMCE with instrument type 5, use the close rate
                                // unscaled when lExp is 0 and multiplied by the multiplier
                                // otherwise.
                                lExp = (int)-Math.Log10(lmarketWatchDataInfo.m_nPriceMultiplier);
                                if (lExp == 0)
                                {
                                    lLastTrdPrice = lmarketWatchDataInfo.m_nCloseRate;
                                }
                                else
                                {
                                    lLastTrdPrice = (lmarketWatchDataInfo.m_nCloseRate * lmarketWatchDataInfo.m_nPriceMultiplier);
                                }
                            }
							else
							{
								lLastTrdPrice = ( lmarketWatchDataInfo.m_nCloseRate * lmarketWatchDataInfo.m_nPriceMultiplier );
							}
						}
						else if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNYMEX )
						{
							// With a zero multiplier, NYMEX scales the close rate down by 10000,
							// for example 12340000 becomes 1234.
							lLastTrdPrice  = ( lmarketWatchDataInfo.m_nCloseRate / 10000);
						}
						else if(lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segSMX )
						{
							if(lmarketWatchDataInfo.m_nPriceMultiplier != 0)
							{
								lLastTrdPrice  = ( lmarketWatchDataInfo.m_nCloseRate * lmarketWatchDataInfo.m_nPriceMultiplier );
							}
						}
						else
						{
							// Every other segment with a zero multiplier divides the close rate by
							// 100.
							lLastTrdPrice  = ( lmarketWatchDataInfo.m_nCloseRate / 100);
						}							

						
						// The bid defaults to 0 before the segment rules below. Each rule reads
						// element [0] of a best-price array, so the record must carry at least one
						// level.
						lBidRate = 0;
						// Segments in this list scale their bid by the multiplier. NMCE belongs
						// here only when its instrument type is not 5. NSECM, CCIL, COMEX, NYMEX,
						// LME and SMX are not in the list.
						if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segBSECM ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSECD ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segBSECD ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segMCX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segICEX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNCDEX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNCDEX_MCX_SX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segCSE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segACE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSEL ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segUIMF ||
                            (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNMCE &&
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType != 5 ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segGLOBAL ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSCUS ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segBSECUR ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segKGBD ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segMONEY_MARKET ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segMUTUAL_FUND ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segAGRI_WATCH ||
                            lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segAgriDx ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segTULLETT ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segFIMMDA ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segAB_GLOBAL_INDICES ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segINSURANCE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segSGX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segDGCX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segGCM||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segICE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNMCE_INDX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segBURSA ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segLIFFE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segDCE ))
						{

							// ICEX takes its bid from the first entry of
							// m_objInfofeedCOMEXNYMEXBestBidAsk, times the multiplier, whether or
							// not that bid is zero.
							if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segICEX )
							{
								if( lmarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate != 0)
								{
									lBidRate  = ( lmarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate * lmarketWatchDataInfo.m_nPriceMultiplier );
								}	
								else
								{
									lBidRate = ( lmarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
							}	
							else if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)ScripSegment.segCCIL )
							{
								if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)ScripSegment.segCOMEX &&
									lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)ScripSegment.segNYMEX)
								{
									// The other listed segments use the buy rate at best-price
									// level 0 times the multiplier.
									lBidRate = ( lmarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
								else
								{
									lBidRate  = ( lmarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
							}
							else //CCIL
							{
								if( lmarketWatchDataInfo.m_objBestBuySell[0].m_nBuyYield != 0 )
								{
									lBidRate = ( lmarketWatchDataInfo.m_objBestBuySell[0].m_nBuyYield * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
								else
								{
									lBidRate = ( lmarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
							}

						}
                        else if (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segLME ||
                                 (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNMCE &&
                                  lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 5))
                        {
                            // Same lExp rule as for the last traded price: the buy rate is used
                            // unscaled when lExp is 0, otherwise times the multiplier.
                            lExp = (int)-Math.Log10(lmarketWatchDataInfo.m_nPriceMultiplier);
                            if (lExp == 0)
                            {
                                lBidRate = lmarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate;
                            }
                            else
                            {
                                lBidRate = (lmarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate * lmarketWatchDataInfo.m_nPriceMultiplier);
                            }
                        }
						else
						{
							// The remaining segments, NSECM among them, divide the buy rate by 100
							// whatever the multiplier is.
							lBidRate = ( lmarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate / 100);
						}

						// The ask follows the same segment list as the bid, but ICEX has no
						// special case here. Its ask comes from m_objBestBuySell sell rate times
						// the multiplier, while its bid comes from the infofeed array.
						lAskRate = 0;
						if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segBSECM ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSECD ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segBSECD ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segMCX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segICEX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNCDEX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNCDEX_MCX_SX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segCSE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segACE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSEL ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segUIMF ||
                            (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNMCE &&
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType != 5 ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segGLOBAL ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNSCUS ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segBSECUR ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segKGBD ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segMONEY_MARKET ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segAGRI_WATCH ||
                            lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segAgriDx ||
                            lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segMUTUAL_FUND ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segTULLETT ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segFIMMDA ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segAB_GLOBAL_INDICES ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segINSURANCE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segSGX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segDGCX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segGCM||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segICE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNMCE_INDX ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segBURSA ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segLIFFE ||
							lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segDCE ))
						{	
							if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)ScripSegment.segCCIL )
							{
								if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)ScripSegment.segCOMEX &&
									lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)ScripSegment.segNYMEX)
								{
									// Listed segments take the sell rate at best-price level 0
									// times the multiplier.
									lAskRate = ( lmarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
								else
								{
									lAskRate  = ( lmarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskRate * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
							}
							else
							{
								if( lmarketWatchDataInfo.m_objBestBuySell[0].m_nSellYield != 0 )
								{
									lAskRate = ( lmarketWatchDataInfo.m_objBestBuySell[0].m_nSellYield * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
								else
								{
									lAskRate = ( lmarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate * lmarketWatchDataInfo.m_nPriceMultiplier );
								}
							}
						}
                        else if (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segLME ||
                                 (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNMCE &&
                                  lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 5))
                        {
                            // LME and NMCE type 5 apply the lExp rule to the sell rate.
                            lExp = (int)-Math.Log10(lmarketWatchDataInfo.m_nPriceMultiplier);
                            if (lExp == 0)
                            {
                                lAskRate = lmarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate;
                            }
                            else
                            {
                                lAskRate = (lmarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate * lmarketWatchDataInfo.m_nPriceMultiplier);
                            }
                        }
						else
						{
							// The remaining segments divide the sell rate by 100.
							lAskRate = ( lmarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate / 100);
						}

						// The last-trade yield stays 0 for the money market segment, because no
						// branch assigns it there.
						lLastTrdYield = 0;
                        if (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segLME ||
                            (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ScripSegment.segNMCE &&
                             lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 5))
                        {
                            // LME and NMCE type 5 apply the lExp rule to the last-trade yield
                            // rate.
                            lExp = (int)-Math.Log10(lmarketWatchDataInfo.m_nPriceMultiplier);
                            if (lExp == 0)
                            {
                                lLastTrdYield = lmarketWatchDataInfo.m_nLastTradeYieldRate;
                            }
                            else
                            {
                                lLastTrdYield = (lmarketWatchDataInfo.m_nLastTradeYieldRate * lmarketWatchDataInfo.m_nPriceMultiplier);
                            }
                        }
                        else if (lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)ScripSegment.segMONEY_MARKET)
                            //Not money market
						{
							// Other non-money-market segments scale the yield by a nonzero
							// multiplier, or divide it by 100 when the multiplier is 0.
							if( lmarketWatchDataInfo.m_nPriceMultiplier != 0)
							{
								lLastTrdYield = ( lmarketWatchDataInfo.m_nLastTradeYieldRate * lmarketWatchDataInfo.m_nPriceMultiplier );
							}
							else
							{
								lLastTrdYield = ( lmarketWatchDataInfo.m_nLastTradeYieldRate / 100);
							}
						}
			
						// Both yields are multiplied by the multiplier with no segment rule, so a
						// zero multiplier makes both 0. Only the bid yield is rounded.
						lAskYield = ( lmarketWatchDataInfo.m_nAskYield * lmarketWatchDataInfo.m_nPriceMultiplier );

						lBidYield = ( lmarketWatchDataInfo.m_nBidYield * lmarketWatchDataInfo.m_nPriceMultiplier );
						lBidYield = Math.Round(lBidYield, 4); // Rounding off to 4 decimal places

						// Only the variable whose m_strKey equals f_strKeyInfo can move the
						// caller's timestamp, and zero or negative message timestamps are ignored.
						// Example: with f_nTimeStamp 100, a message at 150 raises it to 150, while
						// one at 90 leaves 100.
						int lMsgTimeStamp = 0;

						if(lStrKey == f_strKeyInfo)
						{

							if( lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp > 0)
							{
								lMsgTimeStamp = lmarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
							}

							if (lMsgTimeStamp > f_nTimeStamp)
							{
								f_nTimeStamp = lMsgTimeStamp;
							}

						}


                        // Each case formats its double with the current culture, so the decimal
                        // separator of the value given to the evaluator follows the machine's
                        // settings.
                        switch (lScripDataType)
                        {
                            case (int)ScripDataType.scrLtp:
							{
								lStrResult = lLastTrdPrice.ToString();
								break;
							}

                            case (int)ScripDataType.scrBid:
							{
								lStrResult = lBidRate.ToString();
								break;
							}

                            case (int)ScripDataType.scrAsk:
							{
								lStrResult = lAskRate.ToString();
								break;
							}
							
                            case (int)ScripDataType.scrLtyield:
							{
								lStrResult = lLastTrdYield.ToString();
								break;
							}

                            case (int)ScripDataType.scrBidYield:
							{
								lStrResult = lBidYield.ToString();
								break;
							}

                            case (int)ScripDataType.scrAskYield:
							{
								lStrResult = lAskYield.ToString();
								break;
							}
						}

						// Values are assigned by position, so lCounter must advance in step with
						// each variable in the formula.
						lScripRegularExpress.Variables[lCounter].VariableValue = lStrResult;	
						// Advances in step with the foreach so that the next found variable is
						// written to its own slot.
						lCounter ++;						
					}
					
				}

				// The Evaluator works on the same token object, now holding the values set above.
				// The result comes back by ref, and the reason is discarded.
				Evaluator lEvalLogic = new Evaluator( lScripRegularExpress );
				lEvalLogic.Evaluate( ref result, ref lReason );

			}
			catch (Exception exc)
			{
				// Logs the message under this file's name and the method name, then resets the
				// result so the caller sees the same "" as for other failures.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP," EvaluateFormula()",exc.Message.ToString(),(short)ErrorLogType.eltError);
				result="";
			}

			return result;
		}


	}

}
