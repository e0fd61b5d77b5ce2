/*
 * Turns one live feed record into chart points and pushes them into the chart page held by
 * m_objWebBrowserChart. UpdateChartData screens the record with CheckChartTimeSettings and caches
 * it per feed key in m_objFeedDataHashTable. It then finds the chart symbol that
 * m_objChartHashTable maps to that key and takes one pass for each chart type
 * m_objChartTypeHashTable lists for that symbol. Each pass drops unchanged data, builds a chart
 * key and price strings through a segment and instrument-type switch, and applies per-segment
 * overrides. It then fills the shared m_objArg array and calls the page's UpdateChartdata script
 * once isDataLoaded reports true.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Security.Permissions;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NCX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_LME;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_BSECOM;
using TickerPlant_CCIL;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using FennoRel;
using Tickerplant_SpreadSymbol;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_FBIL;

namespace VelviNor
{
	public partial class CFrmCustomIndexChart : Form, IGeneralUIWindow, IChartToolbar
	{
		/// <summary>
		/// The record is read through its header (segment id, instrument type, message code,
		/// timestamp) and its body fields. f_strKeyInfo is the feed key the record is cached under,
		/// and it must appear as a value in m_objChartHashTable for any chart work to happen. Every
		/// return statement yields 0, whether a point was sent, a filter stopped the work or an
		/// exception was swallowed, so the result carries no status for the caller.
		/// </summary>
		private short UpdateChartData(CCommonFeedDataInfo f_objCommonFeedDataInfo, string f_strKeyInfo)
		{
			// CheckChartTimeSettings judges the record before anything else. A result of -1 ends
			// the call here, before the cache is written, so a rejected record never becomes the
			// baseline that later records are compared with.
			if (-1 == CheckChartTimeSettings(f_objCommonFeedDataInfo))  
			{
				return 0;
			}

			// This is the baseline for the change filter inside the loop. It stays this newly
			// built object only on the first call for a key, so on that call the object's default
			// field values decide whether the first record passes the filter.
			CCommonFeedDataInfo objFeedDataInfo = new CCommonFeedDataInfo();
			
			// The first sighting of a key caches the incoming record directly. Later sightings
			// leave the cache alone here and read the earlier record back; the change filter
			// replaces it only when a watched field differs.
			if (!m_objFeedDataHashTable.Contains(f_strKeyInfo))
			{
				m_objFeedDataHashTable.Add(f_strKeyInfo, f_objCommonFeedDataInfo);
			}
			else
			{
				// This local keeps the earlier record for the whole call. Writing the new record
				// into the table inside the loop does not change the local, so every chart type in
				// this call is compared against the same snapshot. A second chart type is
				// therefore not hidden by the first one's cache write.
				objFeedDataInfo = (CCommonFeedDataInfo)m_objFeedDataHashTable[f_strKeyInfo];
			}

			int nSegmentID;
			int nInstrumentType;
			int nMsgCode;
			int nFTCode;
			string strChartSymbol = "";
			string strExchSymbol;
			string strOptionType,strMarketType;
			double dblLTP = 0;
			string strLTP = "";
			double dblOpen = 0;
			string strOpen = "";
			double dblHigh = 0;
			string strHigh = "";
			double dblLow = 0;
			string strLow = "";
			double dblClose = 0;
			string strClose = "";
			// strVWAP starts as "0" and is only reassigned in the BSE equity branch, where it
			// becomes dblVWAP formatted to four places. It goes into m_objArg slot 10 for every
			// chart type and every segment.
			double dblVWAP=0;
			string strVWAP="0";

			// These header values choose the branch in the segment switch. nFTCode starts as the
			// body's FT code. Several branches replace it with an underlying, instrument or
			// long-name identifier before building the key, and the replacement lasts for the rest
			// of the call, including later passes of the loop and the CME and segment-2 checks
			// after the switch.
			nSegmentID = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
			nInstrumentType = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
			nMsgCode = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode;
			nFTCode = f_objCommonFeedDataInfo.m_nFTCode;
			
			// m_objChartHashTable maps chart symbol (key) to feed key (value), so presence is
			// checked by value with a linear scan over all entries. A feed key that no chart uses
			// returns here, but only after its record has been cached above.
			if (!m_objChartHashTable.ContainsValue(f_strKeyInfo))
			{
				return 0;
			}

			// This is a reverse lookup of the chart symbol for the feed key. The loop does not
			// stop at the first match, so when several symbols share this feed key, the one the
			// enumerator yields last wins, and Hashtable enumeration order is not defined.
			IDictionaryEnumerator enumerator = m_objChartHashTable.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// Convert.ToString of a null stored value gives an empty string, which cannot
				// match a non-empty feed key.
				string strKey = Convert.ToString(enumerator.Value);

				if (strKey == f_strKeyInfo)
				{
					// The matching key is read back as text the same way; a later match overwrites
					// an earlier one. If nothing matches, strChartSymbol stays empty and the chart
					// type lookup below finds nothing.
					strChartSymbol = Convert.ToString(enumerator.Key);
				}
			}

			// m_objChartTypeHashTable holds, per chart symbol, an ArrayList of chart type entries
			// kept as strings. A symbol with no entry, or an empty list, ends the call with
			// nothing pushed. The list is fetched once, so reassigning strChartSymbol inside the
			// loop does not change which chart types are visited.
			if (m_objChartTypeHashTable.Contains(strChartSymbol))
			{
				// The stored value is cast straight to ArrayList. Any other type stored under the
				// symbol throws InvalidCastException, and because this line sits outside every
				// try, the exception leaves the method.
				ArrayList ChartTypeArraylist = (ArrayList)m_objChartTypeHashTable[strChartSymbol];
				if (ChartTypeArraylist.Count > 0)
				{
				
					// The loop takes one pass per chart type. A pass ends in one of these ways:
					// continue when the watched fields are unchanged, a push to the page, a
					// skipped push when the key is empty or an exception is caught, or a return
					// that abandons all remaining chart types.
					for (int j = 0; j < ChartTypeArraylist.Count; j++)
					{
						// ToString on a null list entry throws NullReferenceException. This line
						// is outside every try, so that exception leaves the method.
						string strChartType = ChartTypeArraylist[j].ToString();
						// chartTypeNo defaults to 1 and is replaced by the integer after the last
						// '<' of the entry. For example, "x<7" splits into ["x","7"] and gives 7,
						// and "a<b<12" gives 12. Entries such as "x<" or "x<y" make
						// Convert.ToInt32 throw FormatException, and the empty catch keeps 1.
						// Entries without '<' keep 1 as well.
						int chartTypeNo = 1;
						if (strChartType.Contains("<"))
						{
							try
							{
								// Split runs twice on the same text, once to count the pieces and
								// once to index the last one. Both calls produce the same array,
								// so the last piece is the text after the final '<'.
								chartTypeNo = Convert.ToInt32(strChartType.Split('<')[strChartType.Split('<').Length - 1]);
							}
							catch (Exception)
							{
							}
						}
						// This is the change filter per chart type. Each case compares the field
						// that chart type plots, plus traded volume and last traded yield, between
						// the snapshot and the new record. If all match, continue skips to the
						// next chart type, because continue inside a switch applies to the
						// enclosing for loop. If any differs, the new record becomes the cached
						// entry and the pass goes on. Chart types with no case here are never
						// filtered.
						switch (chartTypeNo)
						{
							case (int)CONSTANTS.LTP:
								{
									// LTP watches close rate, traded volume and last traded yield.
									// A record that differs only in, say, high or low rate counts
									// as unchanged and is skipped for this chart type.
									if ((objFeedDataInfo.m_nCloseRate == f_objCommonFeedDataInfo.m_nCloseRate) && (objFeedDataInfo.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume) && (objFeedDataInfo.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate))
									
									{
										continue; 
									}	
									else
									{
										// The cache advances on the first chart type that sees a
										// change. The snapshot in objFeedDataInfo does not change,
										// so later chart types in this call still compare against
										// the older record.
										m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
									}
									break;
								}
							case (int)CONSTANTS.BUY:
								{

                                    // BUY watches the level-0 buy rate in m_objBestBuySell, so
                                    // both records need at least one best buy/sell entry. An empty
                                    // collection throws here, outside any try, and the exception
                                    // leaves the method.
                                    if ((objFeedDataInfo.m_objBestBuySell[0].m_nBuyRate == f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate)  && (objFeedDataInfo.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume) && (objFeedDataInfo.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate))
                                    {
                                        continue;
                                    }
                                    else
                                    {
										m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
									}
									break;
								}
							case (int)CONSTANTS.SELL:
								{
                                    // SELL mirrors BUY, using the level-0 sell rate with the same
                                    // volume and yield checks.
                                    if ((objFeedDataInfo.m_objBestBuySell[0].m_nSellRate == f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate) && (objFeedDataInfo.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume) && (objFeedDataInfo.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate))
									{
										continue;
									}
									else
									{
										m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
									}
									break;
								}
							case (int)CONSTANTS.VOLUME:
								{
									// VOLUME watches the same three fields as LTP in another
									// order, so both chart types skip or pass on exactly the same
									// records.
									if ((objFeedDataInfo.m_nCloseRate == f_objCommonFeedDataInfo.m_nCloseRate) && (objFeedDataInfo.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate) && (objFeedDataInfo.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume))
									{
										continue;
									}
									else
									{
										m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
									}
									break;									
								}
							case (int)CONSTANTS.BIDYIELD:
								{
									// BIDYIELD watches the bid yield together with traded volume
									// and last traded yield.
									if ((objFeedDataInfo.m_nBidYield == f_objCommonFeedDataInfo.m_nBidYield) && (objFeedDataInfo.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume) && (objFeedDataInfo.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate))
									{
										continue;
									}
									else
									{
										m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
									}
									break;	
								}
							case (int)CONSTANTS.ASKYIELD:
								{
									// ASKYIELD watches the ask yield together with traded volume
									// and last traded yield.
									if (objFeedDataInfo.m_nAskYield == f_objCommonFeedDataInfo.m_nAskYield && (objFeedDataInfo.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume) && (objFeedDataInfo.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate))
									{
										continue;
									}
									else
									{
										m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
									}
									break;	
								}
							case (int)CONSTANTS.AVGTRADERATE:
								{
									// The average trade rate filter exists only for the seven
									// listed segment ids. For any other segment, neither continue
									// nor the cache write runs. Every record then passes on to be
									// charted for this chart type, and the cache keeps whatever
									// the other cases left.
									if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.NSE || f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.NSEL || f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.NSECD || f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.NSECURR || f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.BSECURR || f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.BSEX || f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.BSELD)
									{
										if (((objFeedDataInfo.m_nAverageTradedPrice == f_objCommonFeedDataInfo.m_nAverageTradedPrice && (objFeedDataInfo.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume) && (objFeedDataInfo.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate))))
										{
											continue;
										}
										else
										{
											m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
										}
									}
									break;
								}
						}



						#region Segment Switch
						// This switch builds strChartSymbol, the key the chart page uses to find
						// the series, plus the LTP and OHLC strings. Most keys are joined with
						// '|': a segment prefix, the header instrument type, a flag that is 0 for
						// LTP_MSG keys and 1 for DEPTH_MSG keys, then identifying fields. When the
						// point is screened before sending, the prefix is read back as field 0 and
						// the flag as field 2. A default branch empties the key, which skips the
						// push for this chart type.
						switch (nSegmentID)
						{
							case (int)CONSTANTS.BSE:   // BSE
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.EQUITY:  // EQUITY
											{
												// A message code other than LTP_MSG or DEPTH_MSG
												// leaves strChartSymbol as it was found in
												// m_objChartHashTable. The prices below are still
												// computed, so the point goes out under the
												// looked-up key.
												switch (nMsgCode)
												{
													case (int)CONSTANTS.LTP_MSG:
														{
															// With nInstrumentType 5 and nFTCode 1234, the key
															// is c_strChartEqBse followed by "|5|0|1234".
															// Because the first operand is a string, every '|'
															// char and number after it is concatenated as text.
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode;
															break;
														}
													case (int)CONSTANTS.DEPTH_MSG:
														{
															// The DEPTH_MSG key differs only in the flag,
															// "|5|1|1234" for the same inputs. A flag of 1 later
															// makes the screening step ask for non-zero prices
															// instead of non-zero volume.
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
															break;
														}
												}

												if (((CONSTANTS)nFTCode == CONSTANTS.INDEX_CLOSE) || ((CONSTANTS)nFTCode == CONSTANTS.INDEX_OPEN) || ((CONSTANTS)nFTCode == CONSTANTS.BSEEQUITYINDEX) || ((CONSTANTS)nFTCode == CONSTANTS.BSE_OPENINTEREST) || ((CONSTANTS)nFTCode == CONSTANTS.BSE_AVG_TRADE_PRICE))
												{
													// Rates are divided by 100 and rounded to two
													// places. A close rate of 123456 gives 1234.56 and
													// the text "1234.56"; 123450 gives 1234.5, which the
													// format pads to "1234.50". The LTP here starts from
													// the close rate, not from a last-trade field.
													dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100, 2);
													// GetLTPFromDataInfo receives the chart type and the
													// record and may replace the value through ref. Any
													// value it substitutes is what gets formatted and
													// sent as LTP.
													GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
													strLTP = dblLTP.ToString("0.00").Trim();
													dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100, 2);
													strOpen = dblOpen.ToString("0.00");
													dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100, 2);
													strHigh = dblHigh.ToString("0.00");
													dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100, 2);
													strLow = dblLow.ToString("0.00");
													dblClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100, 2);
                                                    strClose = dblClose.ToString("0.00");
                                                    // VWAP is kept to four places: 1234567 / 100 =
                                                    // 12345.67, sent as "12345.6700". A zero VWAP skips
                                                    // the division and leaves dblVWAP at 0.
                                                    if (f_objCommonFeedDataInfo.m_nVWAP != 0)
                                                    {
                                                        dblVWAP = Math.Round(f_objCommonFeedDataInfo.m_nVWAP / 100, 4);
                                                    }
                                                    // strVWAP is formatted even when m_nVWAP is zero, so
                                                    // in this branch the page receives "0.0000" rather
                                                    // than the initial "0".
                                                    strVWAP = dblVWAP.ToString("0.0000");
												}

												break;
											}
										case (int)CONSTANTS.DEBT:  // DEBT
											{
												// DEBT keys use the underlying identifier in place
												// of the header FT code. The replacement also feeds
												// the FT code test below and the DEPTH_MSG key, and
												// it stays in nFTCode for the rest of the call.
												nFTCode = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
												int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
												int nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
												strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
												switch (nMsgCode)
												{
													case (int)CONSTANTS.LTP_MSG:
														{
															// The debt LTP key holds the prefix, type, 0, the
															// underlying, the expiry, the strike converted with
															// Convert.ToInt32 without scaling, and the trimmed
															// option type. A strike of 250 appears as 250 here,
															// unlike the option branches further down, which
															// multiply by 100 first.
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType;
															break;
														}
													case (int)CONSTANTS.DEPTH_MSG:
														{
															// The DEPTH_MSG key carries the underlying
															// identifier set above, not the header FT code.
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
															break;
														}
												}


												// This test covers fewer FT codes than the equity
												// branch: open-interest and average-trade-price
												// codes get no prices here, and no VWAP is computed.
												if (((CONSTANTS)nFTCode == CONSTANTS.INDEX_CLOSE) || ((CONSTANTS)nFTCode == CONSTANTS.INDEX_OPEN) || ((CONSTANTS)nFTCode == CONSTANTS.BSEEQUITYINDEX))
												{
													dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100, 2);
													GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
													strLTP = dblLTP.ToString("0.00").Trim();
													dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100, 2);
													strOpen = dblOpen.ToString("0.00");
													dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100, 2);
													strHigh = dblHigh.ToString("0.00");
													dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100, 2);
													strLow = dblLow.ToString("0.00");
													dblClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100, 2);
													strClose = dblClose.ToString("0.00");
												}

												break;
											}
										case (int)CONSTANTS.FUTIDX:  //FUTIDX
											{

												// strChartSymbol first holds the trimmed symbol,
												// which the LTP key then appends last. For a message
												// code that is neither LTP_MSG nor DEPTH_MSG, the
												// bare trimmed symbol is left as the key.
												strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
												int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
												int nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
												strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
												string btIsNormalCot = "N";
												strMarketType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
												switch (nMsgCode)
												{
													case (int)CONSTANTS.LTP_MSG:
														{
															// Layout: prefix|type|0|market type|expiry|unscaled
															// strike|option type|N|symbol. The market type comes
															// from the trimmed instrument text, and the N is a
															// fixed literal.
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + strMarketType + '|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType + '|' + btIsNormalCot + '|' + strChartSymbol;
															break;
														}
													case (int)CONSTANTS.DEPTH_MSG:
														{
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
															break;
														}
												}
												// Unlike the equity and debt branches, prices here
												// are filled for every record regardless of FT code,
												// with the same divide-by-100, two-decimal scaling.
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100, 2);
													GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
													strLTP = dblLTP.ToString("0.00").Trim();
													dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100, 2);
													strOpen = dblOpen.ToString("0.00");
													dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100, 2);
													strHigh = dblHigh.ToString("0.00");
													dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100, 2);
													strLow = dblLow.ToString("0.00");
													dblClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100, 2);
													strClose = dblClose.ToString("0.00");
												
												break;
											}
										case (int)CONSTANTS.FUTSTK:  // FUTSTK
											{
												// FUTSTK builds the same key layout and the same
												// prices as FUTIDX; only the instrument type written
												// into the key differs.
												strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
												int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
												int nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
												strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
												string btIsNormalCot = "N";
												strMarketType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
												switch (nMsgCode)
												{
													case (int)CONSTANTS.LTP_MSG:
														{

															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + strMarketType + '|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType + '|' + btIsNormalCot + '|' + strChartSymbol;
															break;
														}
													case (int)CONSTANTS.DEPTH_MSG:
														{
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
															break;
														}
												}

												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100, 2);
													GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
													strLTP = dblLTP.ToString("0.00").Trim();
													dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100, 2);
													strOpen = dblOpen.ToString("0.00");
													dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100, 2);
													strHigh = dblHigh.ToString("0.00");
													dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100, 2);
													strLow = dblLow.ToString("0.00");
													dblClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100, 2);
													strClose = dblClose.ToString("0.00");
												
												break;
											}
											case (int)CONSTANTS.CURRFUT_CODE:
                                            {
                                                // For currency futures, the key body is instrument,
                                                // symbol, expiry text, strike text and option type,
                                                // each with trailing nulls removed, followed by "N".
                                                // LTP_MSG puts prefix, type and 0 in front of the
                                                // whole body; DEPTH_MSG replaces it with the short
                                                // FT-code key.
                                                strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol) + "|"+ CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExpiryDate2) + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btStrikePrice) + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType)+ "|" + "N";
                                                switch (nMsgCode)
                                                {
                                                    case (int)CONSTANTS.LTP_MSG:
                                                        {
                                                            strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;
                                                            break;
                                                        }
                                                    case (int)CONSTANTS.DEPTH_MSG:
                                                        {
                                                            strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
                                                            break;
                                                        }
                                                }
                                                // Prices use m_nLastTradedPrice, not the close rate,
                                                // with a fixed 0.0001 scale and four decimals:
                                                // 12345678 × 0.0001 = 1234.5678. Any binary error
                                                // the double multiplication leaves beyond four
                                                // places is hidden by the "0.0000" format.
                                                dblLTP = Convert.ToDouble(f_objCommonFeedDataInfo.m_nLastTradedPrice) * 0.0001;
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                                strLTP = dblLTP.ToString("0.0000").Trim();                                                
                                                dblOpen = Convert.ToDouble(f_objCommonFeedDataInfo.m_nOpenRate) * 0.0001;
                                                strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = Convert.ToDouble(f_objCommonFeedDataInfo.m_nHighRate) * 0.0001;
                                                strHigh = dblHigh.ToString("0.0000");
                                                dblLow = Convert.ToDouble(f_objCommonFeedDataInfo.m_nLowRate) * 0.0001;
                                                strLow = dblLow.ToString("0.0000");
                                                dblClose = Convert.ToDouble(f_objCommonFeedDataInfo.m_nPreviousCloseRate) * 0.0001;
                                                strClose = dblClose.ToString("0.0000");
                                                break;
                                            }

											case (int)CONSTANTS.BSEMTSS:
											{
												// The BSEMTSS key body is instrument, bond type
												// number, ISIN and symbol, joined with '|'. The
												// LTP_MSG key puts prefix, type and 0 in front of
												// it.
												strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + "|" +f_objCommonFeedDataInfo.m_nBondType +"|"+ CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btISIN) + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
												switch (nMsgCode)
												{
													case (int)CONSTANTS.LTP_MSG:
														{
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;
															break;
														}
													case (int)CONSTANTS.DEPTH_MSG:
														{
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
															break;
														}
												}
												// Prices use the same 0.0001 scaling as the currency
												// future branch: a last traded price of 987654 gives
												// "98.7654".
												dblLTP = Convert.ToDouble(f_objCommonFeedDataInfo.m_nLastTradedPrice) * 0.0001;
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
												dblOpen = Convert.ToDouble(f_objCommonFeedDataInfo.m_nOpenRate) * 0.0001;
												strOpen = dblOpen.ToString("0.0000");
												dblHigh = Convert.ToDouble(f_objCommonFeedDataInfo.m_nHighRate) * 0.0001;
												strHigh = dblHigh.ToString("0.0000");
												dblLow = Convert.ToDouble(f_objCommonFeedDataInfo.m_nLowRate) * 0.0001;
												strLow = dblLow.ToString("0.0000");
												dblClose = Convert.ToDouble(f_objCommonFeedDataInfo.m_nPreviousCloseRate) * 0.0001;
												strClose = dblClose.ToString("0.0000");
												break;
											}

										case 57:  // BSE_REPO_CASH
											{

												// This branch uses flag 1 and the trimmed scrip code
												// whatever the message code. At screening, the
												// flag-1 rule then applies: open, high or low must
												// be non-zero.
												strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btScripCode);
												strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + strChartSymbol;
												// Prices use Convert.ToString of a value rounded to
												// DIGIT_NO_4 places, which drops trailing zeros:
												// 12345000 × 0.0001 is sent as "1234.5", not
												// "1234.5000". The string overload of
												// GetLTPFromDataInfo is used.
												strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradedPrice * 0.0001, (int)CONSTANTS.DIGIT_NO_4));
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
												strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, (int)CONSTANTS.DIGIT_NO_4));
												strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, (int)CONSTANTS.DIGIT_NO_4));
												strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, (int)CONSTANTS.DIGIT_NO_4));
												strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, (int)CONSTANTS.DIGIT_NO_4));

												break;
											}
                                        case (int)CONSTANTS.CODE_BSE_SPREAD://spread
                                            {
                                                // Inside the spread case, nInstrumentType is tested
                                                // again. Equity or debt gives the debt-style key
                                                // with underlying, expiry, unscaled strike and
                                                // option type, and nFTCode is replaced by the
                                                // underlying identifier.
                                                if ((nInstrumentType == (int)CONSTANTS.EQUITY) || (nInstrumentType == (int)CONSTANTS.DEBT))
                                                {
                                                    nFTCode = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                                    int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                                    int nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                                                    strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                    switch (nMsgCode)
                                                    {
                                                        case (int)CONSTANTS.LTP_MSG:
                                                            {
                                                                strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode+ '|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType;
                                                                break;
                                                            }
                                                        case (int)CONSTANTS.DEPTH_MSG:
                                                            {
                                                                strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
                                                                break;
                                                            }
                                                    }
                                                    // Spread prices are the record's rate times its own
                                                    // m_nPriceMultiplier. With a multiplier of 0.01, a
                                                    // last traded price of 250075 becomes 2500.75 and is
                                                    // sent as "2500.75"; a result of 2500.70 would be
                                                    // sent as "2500.7".
                                                    strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

                                                }
                                                // FUTIDX or FUTSTK gives the futures-style key
                                                // ending in N and the trimmed symbol, with the same
                                                // multiplier scaling.
                                                if ((nInstrumentType == (int)CONSTANTS.FUTIDX) || (nInstrumentType == (int)CONSTANTS.FUTSTK))
                                                {
                                                    strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                                    int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                                    int nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                                                    strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                    string btIsNormalCot = "N";
                                                    strMarketType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                                    switch (nMsgCode)
                                                    {
                                                        case (int)CONSTANTS.LTP_MSG:
                                                            {

                                                                strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + strMarketType + '|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType + '|' + btIsNormalCot+ '|' + strChartSymbol;
                                                                break;
                                                            }
                                                        case (int)CONSTANTS.DEPTH_MSG:
                                                            {
                                                                strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
                                                                break;
                                                            }
                                                    }
                                                    strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

                                                }

                                                // INDEX gives a short key of prefix, type, 0 and
                                                // trimmed symbol.
                                                if (nInstrumentType == (int)CONSTANTS.INDEX)
                                                {
                                                    strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                                    switch (nMsgCode)
                                                    {
                                                        case (int)CONSTANTS.LTP_MSG:
                                                            {

                                                                // The index LTP key starts with
                                                                // C_STR_BSE_CALCTYPE_VALUE rather than
                                                                // c_strChartEqBse, while its DEPTH_MSG key keeps
                                                                // c_strChartEqBse.
                                                                strChartSymbol = CCommonConstants.C_STR_BSE_CALCTYPE_VALUE + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;
                                                                break;
                                                            }
                                                        case (int)CONSTANTS.DEPTH_MSG:
                                                            {
                                                                strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
                                                                break;
                                                            }
                                                    }
                                                    strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                }
                                                break;
                                            }
                                       
										// Any other BSE instrument type empties the key, so no
										// point is sent for any chart type of this record.
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


							case (int)CONSTANTS.NSECOM:   // NSECOM
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.EQUITY:  // EQUITY
											{
                                                
                                                // For NSECOM equity, the key is prefix, type, 0 and
                                                // the trimmed exchange symbol for every message
                                                // code.
                                                strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;

                                                    strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    // LTP above is rounded, but open, high, low and
                                                    // close are Convert.ToString of the raw product
                                                    // without rounding, so they can show more digits
                                                    // than LTP.
                                                    strOpen = Convert.ToString(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                    strHigh = Convert.ToString(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                    strLow = Convert.ToString(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                    strClose = Convert.ToString(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier);

												break;
											}
										case (int)CONSTANTS.EQUITY_DERIVATIVE:  // EQUITY_DERIVATIVE
											{
                                                // This switch reads m_nInstrumentType from the
                                                // record body, not the header type held in
                                                // nInstrumentType, though the key still carries the
                                                // header type. A body type with no case here leaves
                                                // the key and prices as they were. The three plain
                                                // cases all build prefix, type, 0 and exchange
                                                // symbol.
                                                switch (f_objCommonFeedDataInfo.m_nInstrumentType)
                                                {
                                                    case (int)CONSTANTS.EQUITY:
                                                        {
                                                             strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                             strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;
                                                            
                                                            strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                            strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            break;
                                                        }
                                                    case (int)CONSTANTS.FUTIDX:  // FUTIDX
                                                        {
                                                            strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                             strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;

                                                            strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                            strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

                                                            break;
                                                        }
                                                    case (int)CONSTANTS.FUTSTK:  // FUTSTK
                                                        {
                                                            strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                            strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;
                                                            
                                                            strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                            strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                            strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

                                                            break;
                                                        }
													// These are the same three layouts as the BSE spread
													// case, with the NSE prefix, and with
													// C_STR_NSE_CALCTYPE_VALUE for the index LTP key.
													case (int)CONSTANTS.CODE_BSE_SPREAD://spread
														{
															// The inner tests read the header instrument type,
															// not the body type switched on above; prices use
															// m_nLastTradedPrice rather than m_nLastTradeRate.
															if ((nInstrumentType == (int)CONSTANTS.EQUITY) || (nInstrumentType == (int)CONSTANTS.DEBT))
															{
																nFTCode = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
																int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
																int nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
																strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
																switch (nMsgCode)
																{
																	case (int)CONSTANTS.LTP_MSG:
																		{
																			strChartSymbol = CComTokenManager.c_strChartEqNse+'|' + nInstrumentType + '|' + 0 + '|' + nFTCode+'|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType;
																			break;
																		}
																	case (int)CONSTANTS.DEPTH_MSG:
																		{
																			strChartSymbol = CComTokenManager.c_strChartEqNse+'|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
																			break;
																		}
																}
                                                                strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                                strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                                strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                                strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                                strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

															}
															if ((nInstrumentType == (int)CONSTANTS.FUTIDX) || (nInstrumentType == (int)CONSTANTS.FUTSTK))
															{
																strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
																int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
																int nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
																strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
																string btIsNormalCot = "N";
																strMarketType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
																switch (nMsgCode)
																{
																	case (int)CONSTANTS.LTP_MSG:
																		{

                                                                            strChartSymbol = CComTokenManager.c_strChartEqNse + '|' +	 nInstrumentType + '|' + 0 + '|' + strMarketType+'|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType + '|' + btIsNormalCot+'|' + strChartSymbol;
																			break;
																		}
																	case (int)CONSTANTS.DEPTH_MSG:
																		{
																			strChartSymbol = CComTokenManager.c_strChartEqNse+'|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
																			break;
																		}
																}
                                                                strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                                strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                                strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                                strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                                strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

															}
															
															if (nInstrumentType == (int)CONSTANTS.INDEX)
															{
																strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
																switch (nMsgCode)
																{
																	case (int)CONSTANTS.LTP_MSG:
																		{
																			
																			strChartSymbol = CCommonConstants.C_STR_NSE_CALCTYPE_VALUE + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;
																			break;
																		}
																	case (int)CONSTANTS.DEPTH_MSG:
																		{
																			strChartSymbol = CComTokenManager.c_strChartEqNse+'|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
																			break;
																		}
																}
																strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
																GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
																strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
																strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
																strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
																strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
															}
											    			break;
														}
                                            }break;
                                            }
										// Any other NSECOM header instrument type empties the key
										// and sends nothing.
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


							// The MCX futures key is prefix, type, 0, FT code and trimmed exchange
							// symbol.
							case (int)CONSTANTS.MCX:   // MCX
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTURE:  // FUTURE
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqMcx + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
												// LTP is rounded to four places before
												// GetLTPFromDataInfo. With a multiplier of 0.01, a
												// last trade rate of 5234550 gives 52345.5 and the
												// text "52345.5000".
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                // Open, high, low and close are not rounded. The
                                                // "0.0000" format does their rounding, so all five
                                                // strings end up with four decimals.
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


							// NCDEX futures follow the same key shape and scaling as MCX, using
							// the NCDEX prefix and instrument type FUTCOM.
							case (int)CONSTANTS.NCDEX:   // NCDEX
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTCOM:  // FUTCOM
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqNcdex + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


							// ICEX futures follow the same shape as MCX with the ICEX prefix.
							// These prices are rebuilt further down when the chart type is
							// LIFFE_REUTERS_INFO.
							case (int)CONSTANTS.ICEX:   // ICEX
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTRT:  // FUTRT
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqIcex + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							// COMEX uses the same key shape and four-decimal scaling as MCX, for
							// instrument type XFUT_1.
							case (int)CONSTANTS.COMEX:   // COMEX
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.XFUT_1:  // XFUT
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqComex + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							// NYMEX uses the same shape, for XFUT_2. The c_strChartEqNymex prefix
							// is also used by the INSTYP_FUTINT and JISLDJ_MSG branches.
							case (int)CONSTANTS.NYMEX:   // NYMEX
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.XFUT_2:  // XFUT_2
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqNymex + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


							// NCX uses the same shape, for XFUT_1, with the NCX prefix.
							case (int)CONSTANTS.NCX:   // NCX
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.XFUT_1:  // XFUT
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqNcx + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							// OPTIDX_MSG is compared with the segment id here. Options get the BSE
							// prefix and, like debt, use the underlying identifier, expiry,
							// unscaled strike and option type.
							case (int)CONSTANTS.OPTIDX_MSG:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.OPTION:  // OPTION
											{
                                                
												// The FT code is replaced by the underlying
												// identifier, which both keys below then carry.
												nFTCode = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
												int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
												int nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
												strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
												switch (nMsgCode)
												{
													case (int)CONSTANTS.LTP_MSG:
														{
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType;
															break;
														}
													case (int)CONSTANTS.DEPTH_MSG:
														{
															strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
															break;
														}
												}
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							case (int)CONSTANTS.OPTSTK_MSG:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.OPTION:  // OPTION
											{
												// For OPTSTK_MSG, the key is rebuilt only on
												// LTP_MSG. Any other message code keeps the symbol
												// found in m_objChartHashTable, while prices are
												// still computed.
												if (nMsgCode == (int)CONSTANTS.LTP_MSG)
												{
                                                    strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                    int nExpDate = +(f_objCommonFeedDataInfo.m_nExpiryDate);
                                                    // The strike is multiplied by 100 before
                                                    // Convert.ToInt32, so a strike of 250 appears as
                                                    // 25000. If the product has a fraction,
                                                    // Convert.ToInt32 rounds it to the nearest integer,
                                                    // with ties going to even.
                                                    int nStrkPrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice) * 100);
                                                    strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                    strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' +0+ '|' + strChartSymbol + '|' + nExpDate + '|' + nStrkPrice + '|' + strOptionType+'|'+"N";
												}
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										// CALL takes the last key field from m_btForthCoulmn
										// instead of the fixed "N" used by OPTION.
										case (int)CONSTANTS.CALL:  // CALL
											{
												if (nMsgCode == (int)CONSTANTS.LTP_MSG)
												{
                                                    strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                    int nExpDate = +(f_objCommonFeedDataInfo.m_nExpiryDate);
                                                    int nStrkPrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice) * 100);
                                                    strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                    string strIsNormalCot = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btForthCoulmn);
                                                    strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|'+0+'|' + strChartSymbol + '|' + nExpDate + '|' + nStrkPrice + '|' + strOptionType + '|' + strIsNormalCot;

												}
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										// PUT repeats the CALL layout; its key differs from CALL
										// through the header instrument type and the record's
										// option type.
										case (int)CONSTANTS.PUT:  // PUT
											{
												if (nMsgCode == (int)CONSTANTS.LTP_MSG)
												{
                                                    strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                    int nExpDate = +(f_objCommonFeedDataInfo.m_nExpiryDate);
                                                    int nStrkPrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice) * 100);
                                                    strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                    string strIsNormalCot = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btForthCoulmn);

                                                    strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|'+0+'|' + strChartSymbol + '|' + nExpDate + '|' + nStrkPrice + '|' + strOptionType + '|' + strIsNormalCot;
												}

												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;

												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										case (int)CONSTANTS.CALCTR:  // CALCTR
											{
												if (nMsgCode == (int)CONSTANTS.LTP_MSG)
												{
                                       
                                                  
                                                 // CALCTR: the expiry goes through
                                                 // DateFrom1980ToString and then convCmaToDash.
                                                 string strExpDate = CCommonFunctions.convCmaToDash(CCommonFunctions.DateFrom1980ToString(f_objCommonFeedDataInfo.m_nExpiryDate));
                                                 // The strike field is the DateFrom1980ToString text
                                                 // of the strike times 1000. The option side is the
                                                 // literal "CE" rather than the record's option type,
                                                 // and the last field is "0".
                                                 string strStrkPrice = Convert.ToString(CCommonFunctions.DateFrom1980ToString(f_objCommonFeedDataInfo.m_nStrikePrice * 1000));
                                                 string strIsNormalCOT = "0";
                                                 
                                                 strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                 strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol + '|' + strExpDate + '|' + strStrkPrice + '|' + "CE" + '|' + strIsNormalCOT;
												}
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;

												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										// PUTTR repeats CALCTR with the literal "PE" in place of
										// "CE".
										case (int)CONSTANTS.PUTTR:  // PUTTR
											{
												if (nMsgCode == (int)CONSTANTS.LTP_MSG)
												{


                                                    string strExpDate = CCommonFunctions.convCmaToDash(CCommonFunctions.DateFrom1980ToString(f_objCommonFeedDataInfo.m_nExpiryDate));
                                                    string strStrkPrice = Convert.ToString(CCommonFunctions.DateFrom1980ToString(f_objCommonFeedDataInfo.m_nStrikePrice * 1000));
                                                    string strIsNormalCOT = "0";

                                                    strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                    strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol + '|' + strExpDate + '|' + strStrkPrice + '|' + "PE" + '|' + strIsNormalCOT;
												}
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;

												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							case (int)CONSTANTS.MF_MSG:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.INDEX:  // INDEX
											{
                                                // For mutual fund entries, the LTP_MSG key is the
                                                // NSE prefix, type, 0 and the trimmed scheme name.
                                                strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSchemeName);
                                                switch (nMsgCode)
                                                {
                                                    case (int)CONSTANTS.LTP_MSG:
                                                        {

                                                            strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;
                                                            break;
                                                        }
                                                    case (int)CONSTANTS.DEPTH_MSG:
                                                        {
                                                            strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
                                                            break;
                                                        }
                                                }

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                                strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}
							case (int)CONSTANTS.INTLFE_MSG:
								{
									// Only LTP_MSG records of type XFUT_1 are handled. Other
									// combinations change nothing, so the key from
									// m_objChartHashTable and the empty price strings reach the
									// later steps.
									if ((CONSTANTS)nMsgCode == CONSTANTS.LTP_MSG && nInstrumentType == (int)CONSTANTS.XFUT_1)
									{
                                                
                                                // The key is the form's m_strChartKey field, not
                                                // anything built from the record.
                                                strChartSymbol = m_strChartKey;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                // GetLTPFromDataInfo runs only for
                                                // CHART_TYPE_OHLC_LTP_AVGTRADE_RATE_NO here; every
                                                // other chart type plots the multiplied last trade
                                                // rate.
                                                if ((CONSTANTS)chartTypeNo == CONSTANTS.CHART_TYPE_OHLC_LTP_AVGTRADE_RATE_NO)
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                                strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strClose = dblClose.ToString("0.0000");
                                            }
									break;
								}

							case (int)CONSTANTS.NSE_IDXDAILY:
								{
									if (nInstrumentType == (int)CONSTANTS.INDEX)
									{
                                       
                                        // For daily NSE indices, the key is the bare trimmed
                                        // exchange symbol with no segment prefix. The screening
                                        // step later parses the key's first field as a segment
                                        // number, so a symbol that is not an integer makes that
                                        // parse throw, and the catch drops the point.
                                        strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                        
                                        // LTP comes from the close rate at a fixed 0.0001 scale:
                                        // 225000000 × 0.0001 = 22500, sent as "22500.0000".
                                        dblLTP = Convert.ToDouble(f_objCommonFeedDataInfo.m_nCloseRate) * 0.0001;
                                        GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.0000").Trim();
                                        dblOpen = Convert.ToDouble(f_objCommonFeedDataInfo.m_nOpenRate) * 0.0001;
                                        strOpen = dblOpen.ToString("0.0000");
                                        dblHigh = Convert.ToDouble(f_objCommonFeedDataInfo.m_nHighRate) * 0.0001;
                                        strHigh = dblHigh.ToString("0.0000");
                                        dblLow = Convert.ToDouble(f_objCommonFeedDataInfo.m_nLowRate) * 0.0001;
                                        strLow = dblLow.ToString("0.0000");
                                        dblClose = Convert.ToDouble(f_objCommonFeedDataInfo.m_nPreviousCloseRate) * 0.0001;
                                        strClose = dblClose.ToString("0.0000");
                                    }
									break;
								}

							case (int)CONSTANTS.BSE_IDXDAILY:
								{
									if (nInstrumentType == (int)CONSTANTS.INDEX)
									{
                                     
                                        strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                        
                                        // For daily BSE indices, the key is also bare. LTP comes
                                        // from m_nLastTradePrice, a different field from the
                                        // m_nLastTradedPrice read by the BSE branches, scaled by
                                        // 0.0001.
                                        dblLTP = Convert.ToDouble(f_objCommonFeedDataInfo.m_nLastTradePrice) * 0.0001;
                                        GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.0000").Trim();
                                        dblOpen = Convert.ToDouble(f_objCommonFeedDataInfo.m_nOpenRate) * 0.0001;
                                        strOpen = dblOpen.ToString("0.0000");
                                        dblHigh = Convert.ToDouble(f_objCommonFeedDataInfo.m_nHighRate) * 0.0001;
                                        strHigh = dblHigh.ToString("0.0000");
                                        dblLow = Convert.ToDouble(f_objCommonFeedDataInfo.m_nLowRate) * 0.0001;
                                        strLow = dblLow.ToString("0.0000");
                                        dblClose = Convert.ToDouble(f_objCommonFeedDataInfo.m_nPreviousCloseRate) * 0.0001;
                                        strClose = dblClose.ToString("0.0000");
                                    }
									break;
								}


							case (int)CONSTANTS.NSE_FAO_MSG:
								{
									switch (nInstrumentType)
									{
										// OPTION and OPTSTK share this block through stacked case
										// labels; expiry, strike times 100 and option type are
										// read once for both.
										case (int)CONSTANTS.OPTION:  // OPTION
										case (int)CONSTANTS.OPTSTK:   // OPTSTK
											{
												// The unary plus leaves the expiry value unchanged;
												// it is a plain copy.
												int nExpDate = +(f_objCommonFeedDataInfo.m_nExpiryDate);
												int nStrkPrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice) * 100);
												strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
												if (nInstrumentType == (int)CONSTANTS.OPTION)
												{
													switch (nMsgCode)
													{
														case (int)CONSTANTS.LTP_MSG:
															{
																strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                                                // OPTION keys use the trimmed instrument text and
                                                                // end with the char 'N', which is concatenated as
                                                                // text because the left side is already a string.
                                                                // DEPTH_MSG uses the flag-1 FT-code key.
                                                                strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' +0+ '|' + strChartSymbol + '|' + nExpDate + '|' + nStrkPrice + '|' + strOptionType + '|' + 'N';
																break;
															}
														case (int)CONSTANTS.DEPTH_MSG:
															{
																strChartSymbol = CComTokenManager.c_strChartEqNse+'|' + nInstrumentType + '|' + 1 + '|' + nFTCode;
																break;
															}
													}
												}
												// OPTSTK keys use the trimmed symbol and are built
												// only for LTP_MSG; other message codes keep the
												// symbol from m_objChartHashTable.
												if (nInstrumentType == (int)CONSTANTS.OPTSTK)
												{
													if (nMsgCode == (int)CONSTANTS.LTP_MSG)
													{
														strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
														strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol + '|' + nExpDate + '|' + nStrkPrice + '|' + strOptionType + '|' + 'N';
													}
												}
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}

										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


                            case (int)CONSTANTS.BSE_CURR_CALLT_QUOTE: // BSECALLT
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTCUR:  // FUTCUR
											{
                                                // No key is built for these futures, so the symbol
                                                // from the lookup is sent. Prices go through
                                                // Convert.ToString after rounding to DIGIT_NO_4
                                                // places, so trailing zeros are dropped.
                                                strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

                                                break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
                                    break;
								}


							// DGCX futures (XFUT_2) use the c_strChartEqDgcx prefix with FT code
							// and exchange symbol. The DGCX_SEG case further down uses the
							// separately named c_strChartEqDGCX.
							case (int)CONSTANTS.DGCX:   // DGCX
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.XFUT_2:  // XFUT
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqDgcx + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}

									}
									break;
								}

							case (int)CONSTANTS.LIFFE_SEG:   // LIFFE
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTIDX:  // FUTIDX
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                // For LIFFE futures, the FT code is replaced by the
                                                // instrument identifier, and the key adds the market
                                                // type before the exchange symbol.
                                                nFTCode = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;
												int nMarketType = +f_objCommonFeedDataInfo.m_nMarketType;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);

												strChartSymbol = CComTokenManager.c_strChartEqLiffe + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + nMarketType + '|' + strExchSymbol;

												// dblLTP is computed before the key and again here
												// from the same fields; only this second result goes
												// on to GetLTPFromDataInfo.
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


							case (int)CONSTANTS.INSTYP_FUTINT:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.XFUT:  // XFUT
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                // For INSTYP_FUTINT futures, the FT code becomes the
                                                // instrument identifier and the key uses the NYMEX
                                                // prefix.
                                                nFTCode = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;
												int nExpDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                                strChartSymbol = CComTokenManager.c_strChartEqNymex + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							// JISLDJ_MSG builds the same NYMEX-prefixed key shape as
							// INSTYP_FUTINT, from the instrument identifier and the exchange
							// symbol.
							case (int)CONSTANTS.JISLDJ_MSG:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.XFUT:  // XFUT
											{

												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                nFTCode = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;
                                                strChartSymbol = CComTokenManager.c_strChartEqNymex + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}



							case (int)CONSTANTS.NSECURR:   // NSECURR
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTCUR:  // FUTCUR
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												// NSE currency futures keep the header FT code in
												// the key. Their prices are recomputed later when
												// the chart type is LIFFE_REUTERS_INFO, at five
												// decimals for INR symbols.
												strChartSymbol = CComTokenManager.c_strChartEqNse + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;

												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							// Three segment ids share this block through stacked case labels and
							// build identical keys.
							case (int)CONSTANTS.BSECURR:   // BSECURR  
							case (int)CONSTANTS.RBI_REF_CODE:  // RBI_REF
                            case (int)CONSTANTS.BSE_CURR_QUOTE: //BSE_CURR
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTCUR:  // FUTCUR & OPTCUR
											{
                                                
											    strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                string strLot = Convert.ToString(f_objCommonFeedDataInfo.m_nLotSize);;
												// m_nLongName becomes the FT code in the key and
												// stays in nFTCode for the rest of the call.
												nFTCode = f_objCommonFeedDataInfo.m_nLongName;
												strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strExchSymbol;
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							case (int)CONSTANTS.CDS_MSG:   // CDS
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTBAS:  // FUTBAS
											{
												double fName = f_objCommonFeedDataInfo.m_nFTCode;
												int nInstID = Convert.ToInt32(f_objCommonFeedDataInfo.m_nInstrumentIdentifier);
												int lName = Convert.ToInt32(f_objCommonFeedDataInfo.m_nLongName);
												// The CDS FUTBAS key keeps the header FT code and
												// adds the instrument identifier and the long name,
												// both converted to int.
												strChartSymbol = CComTokenManager.c_strChartEqBse+'|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + nInstID + '|' + lName;
											    dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										case (int)CONSTANTS.FUTCIDX:  // FUTCIDX
											{

												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                                // CDS FUTCIDX: as in the LIFFE branch, the FT code
                                                // becomes the instrument identifier, and the market
                                                // type sits before the exchange symbol.
                                                nFTCode = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;
												int nMarketType = +f_objCommonFeedDataInfo.m_nMarketType;
												strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + nMarketType + '|' + strExchSymbol;
                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							case (int)CONSTANTS.BFX_SEG_MSG:    // BFX
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTBLN:  // FUTBLN
											{

												// The BFX futures key uses the underlying
												// identifier, and m_nLongName converted to int as
												// its expiry field.
												nFTCode = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
												int lExpDate = Convert.ToInt32(f_objCommonFeedDataInfo.m_nLongName);
												int lIsNormalCot = Convert.ToInt32(f_objCommonFeedDataInfo.m_nLotSize);

												strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + lExpDate;
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										case (int)CONSTANTS.OPTBLN:  // OPTBLN
											{

												nFTCode = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
												int lExpDate = Convert.ToInt32(f_objCommonFeedDataInfo.m_nLongName);
												// BFX options add the strike times 100 and the
												// trimmed option type to the futures layout; a
												// strike of 250 is keyed as 25000.
												int lStrkPrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice) * 100);
												strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);

												strChartSymbol = CComTokenManager.c_strChartEqBse + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + lExpDate + '|' + lStrkPrice + '|' + strOptionType;
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
												GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}

									}
									break;
								}


							case (int)CONSTANTS.CCIL_CODE:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.RBINDS:  // RBI
											{
												string strChartKey = "";
												// Each CCIL branch calls the matching touchline
												// CreateKey with segment, type, FT code and that
												// product's identity fields; the key comes back
												// through ref.
												CCCILRBINDSOMTouchlineInfo.CreateKey(nSegmentID, nInstrumentType, nFTCode, f_objCommonFeedDataInfo.m_btISIN, f_objCommonFeedDataInfo.m_btInstrument, f_objCommonFeedDataInfo.m_btSettlementIndicator, f_objCommonFeedDataInfo.m_btInstrumentShortDescription, f_objCommonFeedDataInfo.m_btMarketTypes_CCIL, f_objCommonFeedDataInfo.m_btBookIndicator, f_objCommonFeedDataInfo.m_btSymbolType, ref strChartKey);
												// The two Remove calls drop the first two
												// '|'-separated fields: "a|b|c|d" becomes "b|c|d"
												// and then "c|d". If there is no '|', IndexOf
												// returns -1, Remove(0, 0) removes nothing, and the
												// string is kept whole.
												strChartKey = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);
												strChartSymbol = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);

												// Symbol type "P" or "Y" decides the key prefix
												// below. Any other value leaves the stripped key
												// without a segment prefix, and the later parse of
												// its first field decides whether the point
												// survives.
												string strSymType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolType);

												// CCIL prices use a fixed 0.0001 scale: a last trade
												// price of 982500 becomes 98.25, sent as "98.2500".
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
												                                 GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);

												strLTP = dblLTP.ToString("0.0000").Trim();
												dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001;
												strClose = dblClose.ToString("0.0000");

												dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * 0.0001;
												strOpen = dblOpen.ToString("0.0000");
												dblHigh = f_objCommonFeedDataInfo.m_nHighRate * 0.0001;
												strHigh = dblHigh.ToString("0.0000");
												dblLow = f_objCommonFeedDataInfo.m_nLowRate * 0.0001;
												strLow = dblLow.ToString("0.0000");

												// For "P", the key gets the CCIL segment number,
												// type and flag 0 in front.
												if (strSymType == "P")
												{
													strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;
													// For the LTP, AVGTRADERATE and OHLCLTP chart types,
													// all five values become "0.0000", so the chart
													// receives a zero point; other chart types keep the
													// computed prices.
													switch (chartTypeNo)
													{
														case (int)CONSTANTS.LTP:
														case (int)CONSTANTS.AVGTRADERATE:
														case (int)CONSTANTS.OHLCLTP:
															dblLTP = 0;
															strLTP = dblLTP.ToString("0.0000").Trim();
															strOpen = strLTP;
															strHigh = strLTP;
															strLow = strLTP;
															strClose = strLTP;
															break;
													}
												}
												else if (strSymType == "Y")
												{
													// "Y" uses flag 3 in place of 0, and zeroes LTHAVGRT
													// instead of AVGTRADERATE, along with LTP and
													// OHLCLTP.
													strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 3 + '|' + strChartSymbol;
													switch (chartTypeNo)
													{
														case (int)CONSTANTS.LTP:
														case (int)CONSTANTS.LTHAVGRT:
														case (int)CONSTANTS.OHLCLTP:
															dblLTP = 0;
															strLTP = dblLTP.ToString("0.0000").Trim();
															strOpen = strLTP;
															strHigh = strLTP;
															strLow = strLTP;
															strClose = strLTP;
															break;
													}
												}
												break;
											}
										case (int)CONSTANTS.CALSCI:  // CALSCI
											{
												string strChartKey = "";
												// CALSCI keys come from the instrument identity,
												// instrument indicator and settlement indicator
												// fields.
												CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(nSegmentID, nInstrumentType, nFTCode, f_objCommonFeedDataInfo.m_btInstrumentIdentity, f_objCommonFeedDataInfo.m_btInstrumentIndicator, f_objCommonFeedDataInfo.m_btSettlementIndicator, ref strChartKey);
												strChartKey = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);
												strChartSymbol = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);

												// After stripping, the CCIL segment number, type, 0
												// and FT code are put back in front: a stripped
												// "x|y" with FT code 7 becomes that number followed
												// by "|<type>|0|7|x|y".
												strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strChartSymbol;

												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);

												strLTP = dblLTP.ToString("0.0000").Trim();
												dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * 0.0001;
												strOpen = dblOpen.ToString("0.0000");
												dblHigh = f_objCommonFeedDataInfo.m_nHighRate * 0.0001;
												strHigh = dblHigh.ToString("0.0000");
												dblLow = f_objCommonFeedDataInfo.m_nLowRate * 0.0001;
												strLow = dblLow.ToString("0.0000");
												dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										// CBLO keys come from the CBLO id and settlement
										// indicator, with the same strip-and-prefix step and
										// 0.0001 prices.
										case (int)CONSTANTS.CBLO:  // CBLO
											{
												string strChartKey = "";
												CCILCBLOTouchlineInfo.CreateKey(nSegmentID, nInstrumentType, nFTCode, f_objCommonFeedDataInfo.m_btCBLOID, f_objCommonFeedDataInfo.m_btSettlementIndicator, ref strChartKey);
												strChartKey = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);
												strChartSymbol = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);

												strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strChartSymbol;

												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);

												strLTP = dblLTP.ToString("0.0000").Trim();
												dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * 0.0001;
												strOpen = dblOpen.ToString("0.0000");
												dblHigh = f_objCommonFeedDataInfo.m_nHighRate * 0.0001;
												strHigh = dblHigh.ToString("0.0000");
												dblLow = f_objCommonFeedDataInfo.m_nLowRate * 0.0001;
												strLow = dblLow.ToString("0.0000");
												dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										// CREPO keys come from the CCIL symbol field through
										// CCCILREPOTouchlineInfo.
										case (int)CONSTANTS.CREPO:  // CREPO
											{

												string strChartKey = "";
												CCCILREPOTouchlineInfo.CreateKey(nSegmentID, nInstrumentType, nFTCode, f_objCommonFeedDataInfo.m_btCCILSymbol, ref strChartKey);
												strChartKey = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);
												strChartSymbol = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);

												strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strChartSymbol;

												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);

												strLTP = dblLTP.ToString("0.0000").Trim();
												dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * 0.0001;
												strOpen = dblOpen.ToString("0.0000");
												dblHigh = f_objCommonFeedDataInfo.m_nHighRate * 0.0001;
												strHigh = dblHigh.ToString("0.0000");
												dblLow = f_objCommonFeedDataInfo.m_nLowRate * 0.0001;
												strLow = dblLow.ToString("0.0000");
												dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										// CSPOT keys come from the composite symbol through
										// CCCILFOREXSpotTouchlineInfo.
										case (int)CONSTANTS.CSPOT:  // CFCSPOT
											{
												string strChartKey = "";
												CCCILFOREXSpotTouchlineInfo.CreateKey(nSegmentID, nInstrumentType, nFTCode, f_objCommonFeedDataInfo.m_btCompositeSymbol, ref strChartKey);
												strChartKey = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);
												strChartSymbol = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);

												strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strChartSymbol;

												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);

												strLTP = dblLTP.ToString("0.0000").Trim();
												dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * 0.0001;
												strOpen = dblOpen.ToString("0.0000");
												dblHigh = f_objCommonFeedDataInfo.m_nHighRate * 0.0001;
												strHigh = dblHigh.ToString("0.0000");
												dblLow = f_objCommonFeedDataInfo.m_nLowRate * 0.0001;
												strLow = dblLow.ToString("0.0000");
												dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										// CCALL keys come from the CCIL symbol field, the same
										// input as CREPO, but through CCCILCALLTouchlineInfo.
										case (int)CONSTANTS.CCALL:  // CFCALL
											{
												string strChartKey = "";
												CCCILCALLTouchlineInfo.CreateKey(nSegmentID, nInstrumentType, nFTCode, f_objCommonFeedDataInfo.m_btCCILSymbol, ref strChartKey);
												strChartKey = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);
												strChartSymbol = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);

												strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strChartSymbol;

												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);

												strLTP = dblLTP.ToString("0.0000").Trim();
												dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * 0.0001;
												strOpen = dblOpen.ToString("0.0000");
												dblHigh = f_objCommonFeedDataInfo.m_nHighRate * 0.0001;
												strHigh = dblHigh.ToString("0.0000");
												dblLow = f_objCommonFeedDataInfo.m_nLowRate * 0.0001;
												strLow = dblLow.ToString("0.0000");
												dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										case (int)CONSTANTS.CCROMS:  // CFCROMS
											{
												string strChartKey = "";
												CCCILCROMSTouchlineInfo.CreateKey(nSegmentID, nInstrumentType, nFTCode, f_objCommonFeedDataInfo.m_btInstrumentShortDescription, f_objCommonFeedDataInfo.m_btCCILREPOIndicator, f_objCommonFeedDataInfo.m_btSettlementIndicator, f_objCommonFeedDataInfo.m_btInstrumentIndicator, ref strChartKey);
												strChartKey = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);
												strChartSymbol = strChartKey.Remove(0, strChartKey.IndexOf('|') + 1);

												strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 0 + '|' + nFTCode + '|' + strChartSymbol;

												string strSymType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolType);

												// CCROMS reads LTP from m_nLastTradeRate rather than
												// m_nLastTradePrice.
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.0001, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
												dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * 0.0001;
												strOpen = dblOpen.ToString("0.0000");
												dblHigh = f_objCommonFeedDataInfo.m_nHighRate * 0.0001;
												strHigh = dblHigh.ToString("0.0000");
												dblLow = f_objCommonFeedDataInfo.m_nLowRate * 0.0001;
												strLow = dblLow.ToString("0.0000");
												// Close comes from m_nCloseRate rather than the
												// previous close used by the other CCIL branches.
												dblClose = f_objCommonFeedDataInfo.m_nCloseRate * 0.0001;
												strClose = dblClose.ToString("0.0000");

												// For "P" and "Y", another segment, type and flag
												// prefix goes in front of the key already prefixed
												// above, and the same chart types as in RBINDS are
												// zeroed.
												if (strSymType == "P")
												{
													strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 0 + '|' + strChartSymbol;
													switch (chartTypeNo)
													{
														case (int)CONSTANTS.LTP:
														case (int)CONSTANTS.AVGTRADERATE:
														case (int)CONSTANTS.OHLCLTP:
															dblLTP = 0;
															strLTP = dblLTP.ToString("0.0000").Trim();
															strOpen = strLTP;
															strHigh = strLTP;
															strLow = strLTP;
															strClose = strLTP;
															break;
													}
												}
												else if (strSymType == "Y")
												{
													strChartSymbol = ((int)CONSTANTS.CCIL_CODE).ToString() + '|' + nInstrumentType + '|' + 3 + '|' + strChartSymbol;
													switch (chartTypeNo)
													{
														case (int)CONSTANTS.LTP:
														case (int)CONSTANTS.LTHAVGRT:
														case (int)CONSTANTS.OHLCLTP:
															dblLTP = 0;
															strLTP = dblLTP.ToString("0.0000").Trim();
															strOpen = strLTP;
															strHigh = strLTP;
															strLow = strLTP;
															strClose = strLTP;
															break;
													}
												}
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


							case (int)CONSTANTS.MSE_REFCODE:
								{
									// FUTSTK and FUTSTKIDX keys are c_strChartEqMcxMsx, type, 0
									// and exchange symbol; prices are rounded and passed through
									// Convert.ToString.
									if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.MSE_REFCODE)
									{
										switch (nInstrumentType)
										{
											case (int)CONSTANTS.FUTSTK:  // FUTSTK
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

													strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

													break;
												}
											case (int)CONSTANTS.OPTSTK:  // OPTSTK
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													int nExpDate = +(f_objCommonFeedDataInfo.m_nExpiryDate);
													int nStrkPrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice) * 100);
													strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
													// The OPTSTK key puts a fixed "N" before expiry,
													// strike times 100 and option type, with the
													// exchange symbol last.
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0+'|' +"N" + '|' + nExpDate + '|' + nStrkPrice + '|' + strOptionType + '|'+ strExchSymbol;
                                                    
													strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													break;

												}
											case (int)CONSTANTS.FUTSTKIDX:  // FUTSTKIDX
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

													strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													break;
												}
											default:
												{
													strChartSymbol = "";
													break;
												}
										}
									}
									else
									{
										switch (nInstrumentType)
										{
											case (int)CONSTANTS.FUTSTKIDX:  // FUTSTKIDX
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

													strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													break;
												}
											default:
												{
													strChartSymbol = "";
													break;
												}
										}
									}
									break;
								}
							// For NMCE_SEG_MSG, instrument type CC gets the NMCE prefix, type, 0
							// and exchange symbol; prices go through Convert.ToString after
							// rounding.
							case (int)CONSTANTS.NMCE_SEG_MSG:   // NMCE SEG
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.CC:  // CC
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqNmce + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

												strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
												strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
												strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
												strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
												break;
											}

										default:
											{
												strChartSymbol = "";
												break;
											}

									}
									break;
								}
							case (int)CONSTANTS.DCE_MSG:
								{
									if (nSegmentID == (int)CONSTANTS.DCE_MSG)
									{
										switch (nInstrumentType)
										{
											case (int)CONSTANTS.FUTSTK:  // FUTSTK
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

													strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

													break;
												}
											case (int)CONSTANTS.OPTSTK:  // OPTSTK
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													int nExpDate = +(f_objCommonFeedDataInfo.m_nExpiryDate);
													int nStrkPrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice) * 100);
													strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
													// DCE_MSG repeats the MSE_REFCODE layouts with the
													// same c_strChartEqMcxMsx prefix. Its OPTSTK key
													// ends in a '|' with no symbol after it.
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + 'N' + '|' + nExpDate + '|' + nStrkPrice + '|' + strOptionType+'|';

													strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													break;

												}
											case (int)CONSTANTS.FUTSTKIDX:  // FUTSTKIDX
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

													strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													break;
												}
											default:
												{
													strChartSymbol = "";
													break;
												}
										}
									}
									else
									{
										switch (nInstrumentType)
										{
											case (int)CONSTANTS.FUTSTKIDX:  // FUTSTKIDX
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

													strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);
                                                    strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
													break;
												}
											default:
												{
													strChartSymbol = "";
													break;
												}
										}
									}
									break;
								}
							// SGX index futures use prefix, type, 0 and exchange symbol, with
							// four-decimal prices.
							case (int)CONSTANTS.SGX_SEG:   // SGX
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTIDX:  // FUTIDX
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqSgx + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();

                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;

								}

							case (int)CONSTANTS.BURSA_G_MSG:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTIDX:  // FUTIDX
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												// BURSA_G_MSG uses c_strChartEqBs, the same prefix
												// as the BURSA_MSG case below, so both segments
												// produce identical keys for the same symbol and
												// type.
												strChartSymbol = CComTokenManager.c_strChartEqBs + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;

								}

							// SMX FUTINT uses the c_strChartEqSm prefix with the exchange symbol.
							case (int)CONSTANTS.SMX_SEG_MSG:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTINT:  // FUTINT
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqSm + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							case (int)CONSTANTS.DGCX_SEG:
								{

									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTINT:  // FUTINT
											{
												// DGCX_SEG takes its symbol from
												// m_btUniqueIdentifier_DGCX rather than from the
												// exchange symbol.
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btUniqueIdentifier_DGCX);
												strChartSymbol = CComTokenManager.c_strChartEqDGCX + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();

                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
										}
									break;
								}


							// CFE's FUTCUR and FUTIR build identical key shapes, told apart only
							// by the instrument type field.
							case (int)CONSTANTS.CFE_MSG:    // CFE
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTCUR:  // FUTCUR
											{
                                                strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqCfe + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										case (int)CONSTANTS.FUTIR:  // FUTIR
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqCfe + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							// TL XFUT uses the c_strChartEqTl prefix with the exchange symbol.
							case (int)CONSTANTS.TL_MSG:   // TL
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.XFUT:  // XFUT
											{
                                                
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqTl + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							

							case (int)CONSTANTS.MSECD_MSG:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTBAS:  // FUTBAS
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

												// MSECD FUTBAS uses m_nLastTradePrice with a fixed
												// 0.0001 scale and rounds all five values to four
												// places, not just LTP.
												dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
												dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
												strOpen = dblOpen.ToString("0.0000");
												dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
												strHigh = dblHigh.ToString("0.0000");
												dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
												strLow = dblLow.ToString("0.0000");
												dblClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}
							case (int)CONSTANTS.MSE_MSG:
								{
									if (nSegmentID == (int)CONSTANTS.MSE_MSG)
									{
										switch (nInstrumentType)
										{
											case (int)CONSTANTS.FUTSTK:  // FUTSTK
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                    dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
													strLTP = dblLTP.ToString("0.0000").Trim();
                                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
													strOpen = dblOpen.ToString("0.0000");
                                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
													strHigh = dblHigh.ToString("0.0000");
                                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
													strLow = dblLow.ToString("0.0000");
                                                    dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
													strClose = dblClose.ToString("0.0000");
													break;
												}
											case (int)CONSTANTS.OPTSTK:  // OPTSTK
												{
													strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
													int nExpDate = +(f_objCommonFeedDataInfo.m_nExpiryDate);
													int nStrkPrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice) * 100);
													strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
													// MSE_MSG's OPTSTK key stops at the option type,
													// with no trailing separator or symbol.
													strChartSymbol = CComTokenManager.c_strChartEqMcxMsx + '|' + nInstrumentType + '|' + 0 + '|' + 'N' + '|' + nExpDate + '|' + nStrkPrice + '|' + strOptionType;

                                                    dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
													strLTP = dblLTP.ToString("0.0000").Trim();
                                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
													strOpen = dblOpen.ToString("0.0000");
                                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
													strHigh = dblHigh.ToString("0.0000");
                                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
													strLow = dblLow.ToString("0.0000");
                                                    dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
													strClose = dblClose.ToString("0.0000");
													break;
												}
											default:
												{
													strChartSymbol = "";
													break;
												}
										}
									}
									break;
								}

                            // ICE FUTUR uses the c_strChartEqIce prefix with the exchange symbol.
                            case (int)CONSTANTS.ICE_SEG:    //ICE
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTUR:  // FUTUR
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqIce + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


							// NMCE_MSG MNFUTS uses the same c_strChartEqNmce prefix as
							// NMCE_SEG_MSG.
							case (int)CONSTANTS.NMCE_MSG:   // NMCE 
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.MNFUTS:  // MNFUTS
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqNmce + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}

									}
									break;
								}
							// CBOT_CODE and CBOT_SEG share this block and build the same key.
							case (int)CONSTANTS.CBOT_CODE:
                            case (int)CONSTANTS.CBOT_SEG:   // CBOT
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.XFUT_1:  // XFUT
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqCbot + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}

									}
									break;
								}



							// The prices set here for CME XFUT_2 can be zeroed or recomputed by
							// the CME checks after the switch.
							case (int)CONSTANTS.CME_SEG:   // CME SEG
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.XFUT_2:  // XFUT
											{

												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqCme + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}


							// BURSA_MSG mirrors BURSA_G_MSG, with the same prefix and scaling.
							case (int)CONSTANTS.BURSA_MSG:   // BURSA
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTIDX:  // FUTIDX
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqBs + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							// USE_QTDATA FUTUR and USE_SEG FUTIR below share the c_strChartEqUse
							// prefix.
							case (int)CONSTANTS.USE_QTDATA:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTUR:  // FUTUR
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqUse + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
												strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
												strClose = dblClose.ToString("0.0000");
												break;
											}
										default:
											{
												strChartSymbol = "";
												break;
											}
									}
									break;
								}

							// USE_SEG builds the same layout for FUTIR.
							case (int)CONSTANTS.USE_SEG:
								{
									switch (nInstrumentType)
									{
										case (int)CONSTANTS.FUTIR:  // FUTIR
											{
												strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
												strChartSymbol = CComTokenManager.c_strChartEqUse + '|' + nInstrumentType + '|' + 0 + '|' + strExchSymbol;

                                                dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                                strLTP = dblLTP.ToString("0.0000").Trim();
                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strOpen = dblOpen.ToString("0.0000");
                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strHigh = dblHigh.ToString("0.0000");
                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strLow = dblLow.ToString("0.0000");
                                                dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strClose = dblClose.ToString("0.0000");
                                                break;
                                            }
                                        default:
                                            {
                                                strChartSymbol = "";
                                                break;
                                            }
                                    }
                                    break;
                                }

                            case (int)CONSTANTS.IFSC_MSG:
                                {
                                    // Header instrument type 1 gets prices but no new key, so the
                                    // symbol found in m_objChartHashTable is sent. The break that
                                    // ends this case sits after the closing brace.
                                    if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 1)
                                    {
                                        dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                        GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.0000").Trim();

                                        dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strOpen = dblOpen.ToString("0.0000");
                                        dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strHigh = dblHigh.ToString("0.0000");
                                        dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strLow = dblLow.ToString("0.0000");
                                        dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strClose = dblClose.ToString("0.0000");
                                    }
                                    else
                                    {
                                        // Any other type clears the key, so this chart type sends
                                        // nothing.
                                        strChartSymbol = "";
                                    }
                                } 
                                break;

                            // HKFE_SEG follows the same rule as IFSC_MSG: prices only for type 1,
                            // and the key is cleared otherwise.
                            case (int)CONSTANTS.HKFE_SEG:
                            {
                                if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 1)
                                {
                                        dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                        GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                    strLTP = dblLTP.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");
                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");
                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");
                                    dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strClose = dblClose.ToString("0.0000");
                                }
                                else
                                {
                                    strChartSymbol = "";
                                }
                            }
                            break;
                            
                            // PHLX_SEG follows the same type-1 rule.
                            case (int)CONSTANTS.PHLX_SEG:
                            {
                                    if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 1)
                                    {
                                        dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                        GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.0000").Trim();

                                        dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strOpen = dblOpen.ToString("0.0000");
                                        dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strHigh = dblHigh.ToString("0.0000");
                                        dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strLow = dblLow.ToString("0.0000");
                                        dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strClose = dblClose.ToString("0.0000");
                                    }
                                    else
                                    {
                                        strChartSymbol = "";
                                    }
                                }
                            break;

                            case (int)CONSTANTS.DRADARIA_QTDATA:
                            {
                                    if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 1)
                                    {
                                        // Math.Round without a digit count rounds to a whole
                                        // number, with halves going to even. With a multiplier of
                                        // 0.01, 12345 gives 123.45, then 123, sent as "123.0000".
                                        dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                        GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.0000").Trim();

                                        // Open, high, low and close are the raw rates, not
                                        // multiplied, so they can sit on a different scale from
                                        // LTP.
                                        dblOpen = f_objCommonFeedDataInfo.m_nOpenRate;
                                        strOpen = dblOpen.ToString("0.0000");
                                        dblHigh = f_objCommonFeedDataInfo.m_nHighRate;
                                        strHigh = dblHigh.ToString("0.0000");
                                        dblLow = f_objCommonFeedDataInfo.m_nLowRate;
                                        strLow = dblLow.ToString("0.0000");
                                        dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate;
                                        strClose = dblClose.ToString("0.0000");
                                    }
                                    else
                                    {
                                        strChartSymbol = "";
                                    }
                                }
                            break;

                            // NSEGALTADOR_QTDATA uses the same no-key, type-1 rule with the usual
                            // multiplier scaling.
                            case (int)CONSTANTS.NSEGALTADOR_QTDATA: 
                                {
                                    if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 1)
                                    {
                                        dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier  , 4);
                                        GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.0000").Trim();

                                        dblOpen = f_objCommonFeedDataInfo.m_nOpenRate  * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strOpen = dblOpen.ToString("0.0000");
                                        dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strHigh = dblHigh.ToString("0.0000");
                                        dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strLow = dblLow.ToString("0.0000");
                                        dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strClose = dblClose.ToString("0.0000");

                                    }
                                    else 
                                    {
                                        strChartSymbol = "";
                                    }                                     
                                    
                                }                                 
                            break;
							case (int)CONSTANTS.DUMMY_SYMBOL_ID:
								{
									strChartSymbol = m_strChartKey;
                                    // The key is m_strChartKey. The d suffix makes the division
                                    // floating point, so a close rate of 12345678 gives 1234.5678.
                                    dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 10000d, 4);
									GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                    strLTP = dblLTP.ToString("0.0000").Trim();
                                    dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 10000d, 4);
                                    strOpen = dblOpen.ToString("0.0000");
                                    dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 10000d, 4);
                                    strHigh = dblHigh.ToString("0.0000");
                                    dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 10000d, 4);
                                    strLow = dblLow.ToString("0.0000");
                                    dblClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 10000d, 4);
                                    strClose = dblClose.ToString("0.0000");
									break;
								}

                            case (int)CONSTANTS.BSE_GLOBALINDICES://BSEGLOBAL
                                {
                                    if (nInstrumentType == 1)
                                    {
                                        // Global indices with instrument type 1 use the trimmed
                                        // instrument text as the whole key, with no prefix, and
                                        // the 10000 divisor.
                                        strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                        dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 10000d, 4);
                                        GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.0000").Trim();
                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 10000d, 4);
                                        strOpen = dblOpen.ToString("0.0000");
                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 10000d, 4);
                                        strHigh = dblHigh.ToString("0.0000");
                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 10000d, 4);
                                        strLow = dblLow.ToString("0.0000");
                                        dblClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 10000d, 4);
                                        strClose = dblClose.ToString("0.0000");
                                    }
                                    else
                                    {
                                        strChartSymbol = "";
                                    }
                                    break;
                                }

							case (int)CONSTANTS.BANKEX_SEG:
								{
									if (nInstrumentType == 8)
									{

										strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
										// Only instrument type 8 is charted. The key is the
										// trimmed symbol, and prices use a 0.01 factor with four
										// places, so 123456 gives "1234.5600".
										dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.01, 4);
                                        GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.0000").Trim(); ;
										dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.01, 4);
										strOpen = dblOpen.ToString("0.0000");
										dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.01, 4);
										strHigh = dblHigh.ToString("0.0000");
										dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.01, 4);
										strLow = dblLow.ToString("0.0000");
										dblClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.01, 4);
										strClose = dblClose.ToString("0.0000");


									}
									else
									{
										strChartSymbol = "";
									}
									break;
								}


                            // GBOT XFUT_1 uses m_strChartKey as the key, as INTLFE_MSG does.
                            case (int)CONSTANTS.GBOT_MSG:
                            {
                                if (nInstrumentType == (int)CONSTANTS.XFUT_1)
                                {

                                        strChartSymbol = m_strChartKey;
                                        dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                            GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.0000").Trim();
                                        dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strOpen = dblOpen.ToString("0.0000");
                                        dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strHigh = dblHigh.ToString("0.0000");
                                        dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strLow = dblLow.ToString("0.0000");
                                        dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strClose = dblClose.ToString("0.0000");
                                    }
                                    else
                                    {
                                        strChartSymbol = "";
                                    }
                                    break;
                            }

							case (int)CONSTANTS.NCDEX_SPOT:
								{
								if (nInstrumentType == 3 || nInstrumentType == 4)
									{

										strChartSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
										// Spot instruments of type 3 or 4 use the bare exchange
										// symbol as key and two decimals: 123456 × 0.01 = 1234.56.
										// These two types are also flattened to LTP by the types 3
										// to 6 rule after the switch.
										dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.01, 2);
										GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
                                        strLTP = dblLTP.ToString("0.00").Trim(); ;
										dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.01, 2);
										strOpen = dblOpen.ToString("0.00");
										dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.01, 2);
										strHigh = dblHigh.ToString("0.00");
										dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.01, 2);
										strLow = dblLow.ToString("0.00");
										dblClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.01, 2);
										strClose = dblClose.ToString("0.00");


									}
									else
									{
										strChartSymbol = "";
									}
									break;
								}
							// Any unknown segment empties the key and sends nothing.
							default:
								{
									strChartSymbol = "";
									break;
								}
						}
						#endregion

						//Code For Yield START
						if ((CONSTANTS)chartTypeNo == CONSTANTS.CHART_TYPE_OHLC_LTP_VOLUME_OI_LTYIELD_NO) 
						{
							if (nInstrumentType == (int)CONSTANTS.DEBT)
							{
								// The volume/OI/yield chart type replaces debt prices with the
								// price fields (m_nClosePrice and the others) at 0.0001 scale:
								// 985000 gives "98.5000".
								dblClose = Math.Round((double)f_objCommonFeedDataInfo.m_nClosePrice * 0.0001, 4);
								strClose = dblClose.ToString("0.0000");
								dblOpen = Math.Round((double)f_objCommonFeedDataInfo.m_nOpenPrice * 0.0001, 4);
								strOpen = dblOpen.ToString("0.0000");
								dblHigh = Math.Round((double)f_objCommonFeedDataInfo.m_nHighPrice * 0.0001, 4);
								strHigh = dblHigh.ToString("0.0000");
								dblLow = Math.Round((double)f_objCommonFeedDataInfo.m_nLowPrice * 0.0001, 4);
								strLow = dblLow.ToString("0.0000");
								// LTP becomes the last traded yield through Convert.ToString, so
								// trailing zeros drop: 71200 is sent as "7.12".
								strLTP = Convert.ToString(Math.Round((double)f_objCommonFeedDataInfo.m_nLastTradedYieldRate * 0.0001, 4));
							}
						}

                        // This is a separate if, not an else of the block above; its else-if arm
                        // covers the bid and ask yield chart types. For debt, it puts the yield in
                        // LTP and keeps the prices from the switch.
                        if ((CONSTANTS)chartTypeNo == CONSTANTS.CHART_TYPE_OHLCLTPYIELD_NO || (CONSTANTS)chartTypeNo == CONSTANTS.CHART_TYPE_OHLCLTYIELD_NO)
						{
							if (nInstrumentType == (int)CONSTANTS.DEBT)
							{
								strLTP = Convert.ToString(Math.Round((double)f_objCommonFeedDataInfo.m_nLastTradedYieldRate * 0.0001, 4));
							}
						}

						else if ((CONSTANTS)chartTypeNo == CONSTANTS.CHART_TYPE_BID_YIELD_NO || (CONSTANTS)chartTypeNo == CONSTANTS.CHART_TYPE_ASK_YIELD_NO)
						{
							// Bid yield charts take m_nBidYield and ask yield charts take
							// m_nAskYield, both times 0.0001 and rounded to four places.
							if ((CONSTANTS)chartTypeNo == CONSTANTS.CHART_TYPE_BID_YIELD_NO)
							{
								if (nInstrumentType == (int)CONSTANTS.DEBT)
								{
									strLTP = Convert.ToString(Math.Round((double)f_objCommonFeedDataInfo.m_nBidYield * 0.0001, 4));
								}
							}
							else
							{
								if (nInstrumentType == (int)CONSTANTS.DEBT)
								{
									strLTP = Convert.ToString(Math.Round((double)f_objCommonFeedDataInfo.m_nAskYield * 0.0001, 4));
								}
							}
						}
						//Code For Yield END

						if (nInstrumentType == (int)CONSTANTS.INDEX || nInstrumentType == (int)CONSTANTS.MNIDX || nInstrumentType == (int)CONSTANTS.DEBT)
						{
							// Index, MNIDX and debt instruments plot a single value: all four OHLC
							// strings become the LTP. For debt, this also replaces the price-based
							// OHLC set by the yield block above.
							strOpen = strLTP;
							strHigh = strLTP;
							strLow = strLTP;
							strClose = strLTP;
						}

						if (nSegmentID == (int)CONSTANTS.CME_SEG) 
						{
							if (nInstrumentType == (int)CONSTANTS.XFUT_2)
							{
								if (nMsgCode == (int)CONSTANTS.TICKER_PLANT_3009)
								{
									// CME futures with message code TICKER_PLANT_3009 and FT code
									// 48, 49 or 50 send OHLC as "0". nFTCode here is the value
									// left after any reassignment in the switch.
									if(nFTCode==48||nFTCode==49||nFTCode==50)
									{
										strOpen = "0";
										strHigh = "0";
										strLow = "0";
										strClose = "0";
									}
								}
							}
						}

						if (nSegmentID == (int)CONSTANTS.CME_SEG) // CME SEG
						{
							if (nInstrumentType == (int)CONSTANTS.XFUT_2)  // FUTURE
							{
								// For the two CHATHAM underlyings, all five values are rebuilt
								// with Convert.ToString, replacing the four-decimal text from the
								// switch.
								if ((f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying == (int)CONSTANTS.CHATHAM_EUROPE) || (f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying == (int)CONSTANTS.CHATHAM_NORTH))
								{
									// With a multiplier of 0.01, an open rate of 123450 is sent as
									// "1234.5", with no padding.
									strOpen = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
									strHigh = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
									strLow = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
									strClose = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));

									strLTP = Convert.ToString(Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, (int)CONSTANTS.DIGIT_NO_4));
                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref strLTP);                                
								}
							}
						}

						if (nSegmentID == (int)CONSTANTS.NSECURR && nInstrumentType == (int)CONSTANTS.FUTCUR && chartTypeNo == (int)CONSTANTS.LIFFE_REUTERS_INFO)
						{
							// For LIFFE_REUTERS_INFO charts of NSE currency futures, prices are
							// rebuilt at five decimals when the text from
							// m_btExchangeSymbol.ToString() contains "INR". The test runs on that
							// ToString result, not on the trimmed text the switch uses.
							if (f_objCommonFeedDataInfo.m_btExchangeSymbol.ToString().Contains("INR"))
							{
								// With five places, a product of 83.12345 is kept whole instead of
								// being rounded to 83.1235.
								dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 5);
                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
								strLTP = dblLTP.ToString("0.00000").Trim();
								
								dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strOpen = dblOpen.ToString("0.00000");
								dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strHigh = dblHigh.ToString("0.00000");
								dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strLow = dblLow.ToString("0.00000");
								dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strClose = dblClose.ToString("0.00000");
							}
							else
							{
								// Other symbols get four decimals, the same scaling as the switch,
								// after a second GetLTPFromDataInfo call.
								dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
								strLTP = dblLTP.ToString("0.0000").Trim();
								
								dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strOpen = dblOpen.ToString("0.0000");
								dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strHigh = dblHigh.ToString("0.0000");
								dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strLow = dblLow.ToString("0.0000");
								dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strClose = dblClose.ToString("0.0000");
							}
						}

						//Code For ICEX STARTS
						else if (nSegmentID == (int)CONSTANTS.ICEX && nInstrumentType == (int)CONSTANTS.FUTRT && chartTypeNo == (int)CONSTANTS.LIFFE_REUTERS_INFO)
						{
							// The ICEX block mirrors the NSECURR rebuild for FUTRT. Being an
							// else-if, it is evaluated only when the NSECURR test fails.
							if (f_objCommonFeedDataInfo.m_btExchangeSymbol.ToString().Contains("INR"))
							{
								dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 5);
                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
								strLTP = dblLTP.ToString("0.00000").Trim();
								dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strOpen = dblOpen.ToString("0.00000");
								dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strHigh = dblHigh.ToString("0.00000");
								dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strLow = dblLow.ToString("0.00000");
								dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strClose = dblClose.ToString("0.00000");
							}
							else
							{
								dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
								strLTP = dblLTP.ToString("0.0000").Trim();
								dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strOpen = dblOpen.ToString("0.0000");
								dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strHigh = dblHigh.ToString("0.0000");
								dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strLow = dblLow.ToString("0.0000");
								dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
								strClose = dblClose.ToString("0.0000");
							}
						}

						//Code For ICEX ENDS
						if (nSegmentID == 2 && nInstrumentType == 16)
						{
							// For header segment 2, type 16 and the two INDX FT codes, the same
							// five-decimal rebuild applies.
							if (nFTCode == (int)CONSTANTS.INDX_MILLICONTRACT || nFTCode == (int)CONSTANTS.INDX_LARGECONTRACT)
							{
								// m_btScripCode.ToString() must equal "INR" exactly; nothing is
								// trimmed before the compare.
								if (f_objCommonFeedDataInfo.m_btScripCode.ToString() == "INR")
								{
									dblLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 5);
                                    GetLTPFromDataInfo(chartTypeNo, f_objCommonFeedDataInfo, ref dblLTP);
									strLTP = dblLTP.ToString("0.00000").Trim();
									dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
									strOpen = dblOpen.ToString("0.00000");
									dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
									strHigh = dblHigh.ToString("0.00000");
									dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
									strLow = dblLow.ToString("0.00000");
									dblClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
									strClose = dblClose.ToString("0.00000");
								}
							}
						}
						// Header types 3 to 6 are flattened to LTP after every earlier override,
						// so this rule wins over the five-decimal and CME adjustments for those
						// types.
						if (nInstrumentType == 3 || nInstrumentType == 4 || nInstrumentType == 5 || nInstrumentType == 6)
						{
							strOpen = strLTP;
							strHigh = strLTP;
							strLow = strLTP;
							strClose = strLTP;
						}

                        if (nSegmentID == (int)CONSTANTS.BSEMSE )
                        {
                            // BSEMSE contract-price records send OHLC as "0".
                            if ((nInstrumentType == (int)CONSTANTS.CONTRACT_PRICE))
                            {
                                strClose = "0";
                                strOpen = "0";
                                strHigh = "0";
                                strLow = "0";
                            }
                            // BSEMSE index records send the close string in all five slots.
                            if (nInstrumentType == (int)CONSTANTS.INDEX)
                            {
                                strLTP = strClose;
                                strOpen = strClose; 
                                strHigh = strClose;
                                strLow = strClose;
                            }
                        }

						// Repo market records plot one value, except for the buy and sell chart
						// types, which keep their own OHLC.
						if (nSegmentID == (int)CONSTANTS.BSE_REPO_MARKET_TYPE_CODE && chartTypeNo != (int)CONSTANTS.CHART_TYPE_BUY_NO && chartTypeNo != (int)CONSTANTS.CHART_TYPE_SELL_NO)
						{
							strOpen = strLTP;
							strHigh = strLTP;
							strLow = strLTP;
							strClose = strLTP;
						}

						// Only a non-empty key is sent. Every default branch above empties it, as
						// do the type checks in the no-key segments.
						if (strChartSymbol != "")
						{
							// Exceptions anywhere in the send path are swallowed by the catch
							// below, including parse failures, missing page elements and script
							// errors. The loop then carries on with the next chart type.
							try
							{

								// nStatus starts at 1 and later receives the result of the page's
								// UpdateChartdata call.
								int nStatus = 1;
								// The page must be loaded and contain the m_HdnSearchKey element;
								// otherwise this chart type is skipped silently.
								if (nStatus != -1 && m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey") != null)
								{
									string strKeyValue = m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey").GetAttribute("value");
									string strTime = "";
									string strDate = "";

									// A timestamp of zero or less leaves date and time empty, and
									// the page receives empty strings for both.
									if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp > 0)
									{
										// The offset is taken off a copy, not the caller's header or
										// the cached object, so each chart type the loop visits
										// sees the time moved once.
										int l_nMsgTimeStamp = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp - CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
										// The adjusted seconds are added to m_objReference. If
										// m_objReference were at midnight, an adjusted value of
										// 3661 would give the time "010101" and that day's date.
										strTime = m_objReference.AddSeconds(l_nMsgTimeStamp).ToString("HHmmss");
										strDate = m_objReference.AddSeconds(l_nMsgTimeStamp).ToString("yyyyMMdd");

										// For NSEFAO options while m_bNSEFAODuration is set, the
										// date comes from the business timestamp.
										if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.NSEFAO && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)CONSTANTS.OPTION && m_bNSEFAODuration)
										{
											// The business timestamp is added to m_objReference
											// without the time zone offset; the time still comes
											// from the message timestamp.
											string strBusinessDate = m_objReference.AddSeconds(f_objCommonFeedDataInfo.m_nBusinessTimeStamp).ToString("yyyyMMdd");
											if (!strBusinessDate.Equals(strDate))
											{
												strDate = strBusinessDate;
											}
										}
									}


									// m_objArg is a form field reused by every call. Slots 0 to 16
									// are all written before each send, so nothing from an earlier
									// point carries over, and the array must hold at least 17
									// elements.
									m_objArg[0] = strChartSymbol;
									m_objArg[1] = strDate;
									m_objArg[2] = strTime;
									m_objArg[3] = strLTP;
									m_objArg[4] = strOpen;
									m_objArg[5] = strHigh;
									m_objArg[6] = strLow;
									m_objArg[7] = strClose;
									
									// Slot 10 always gets strVWAP, which is "0" unless the BSE
									// equity branch formatted a VWAP.
									m_objArg[10] = strVWAP;
									// Only the volume chart type sends volume (slot 8) and open
									// interest (slot 9). CCIL records use m_nTradedVolume_CCIL for
									// the volume.
									if (chartTypeNo == (int)CONSTANTS.CHART_TYPE_VOLUME_NO)
									{
                                        if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.NSECURR && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)CONSTANTS.FUTCUR)
                                        {
                                            // NSE currency futures volume is scaled by 0.0001:
                                            // 25000 becomes 2.5, sent through double.ToString.
                                            double tradedvolinMill = (double)f_objCommonFeedDataInfo.m_nTradedVolume * (double)0.0001;

                                            m_objArg[8] = tradedvolinMill.ToString();
                                        }
										else if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)CONSTANTS.CCIL_CODE)
											m_objArg[8] = f_objCommonFeedDataInfo.m_nTradedVolume_CCIL.ToString();
										else
											m_objArg[8] = f_objCommonFeedDataInfo.m_nTradedVolume.ToString();

										// Open interest is sent unscaled, straight from the
										// record.
										m_objArg[9] = f_objCommonFeedDataInfo.m_nOpenInterest.ToString();
										// Slots 11 to 16 are "0" for every chart type.
										m_objArg[11] = "0";
										m_objArg[12] = "0";
										m_objArg[13] = "0";
										m_objArg[14] = "0";
										m_objArg[15] = "0";
										m_objArg[16] = "0";
									}
									else
									{
										// Other chart types send "0" for volume and open interest.
										m_objArg[8] = "0";
										m_objArg[9] = "0";
										m_objArg[11] = "0";
										m_objArg[12] = "0";
										m_objArg[13] = "0";
										m_objArg[14] = "0";
										m_objArg[15] = "0";
										m_objArg[16] = "0";
									}
									string[] words = strChartSymbol.Split('|');

									// The key's first field is read back as the segment group. A
									// key whose first field is not an integer, such as a bare
									// symbol, makes Convert.ToInt32 throw, and the catch drops the
									// point.
									int nChartSegID = Convert.ToInt32(words[0].ToString());
                                    // This group, which includes the literal ids 69 and 47, needs
                                    // at least one non-zero value among open, high and low.
                                    if (nChartSegID == (int)CONSTANTS.NSECD || nChartSegID == (int)CONSTANTS.MCX || nChartSegID == (int)CONSTANTS.NCDEX || nChartSegID == (int)CONSTANTS.ICEX || nChartSegID == (int)CONSTANTS.COMEX || nChartSegID == (int)CONSTANTS.NYMEX || nChartSegID == (int)CONSTANTS.NCX || nChartSegID == (int)CONSTANTS.MSE_REFCODE || nChartSegID == 69 || nChartSegID == 47 ||nChartSegID == (int)CONSTANTS.DGCX_SEG)
									{
										if (Convert.ToDouble(m_objArg[4]) != 0 || Convert.ToDouble(m_objArg[5]) != 0 || Convert.ToDouble(m_objArg[6]) != 0)
										{
										}
										else
										{
											// This return leaves the whole method, not just this
											// pass, so chart types later in the list get nothing
											// for this record.
											return 0;
										}
									}
                                    else if (nChartSegID == (int)CONSTANTS.NSE || nChartSegID == (int)CONSTANTS.NSEL || nChartSegID == (int)CONSTANTS.BSE || nChartSegID == (int)CONSTANTS.BSEL || nChartSegID == (int)CONSTANTS.BSE_DCX || nChartSegID == (int)CONSTANTS.BSE_TL || nChartSegID == (int)CONSTANTS.IFSC_MSG || nChartSegID == (int)CONSTANTS.DCE_MSG || nChartSegID == 60 || nChartSegID == 45 || nChartSegID == (int)CONSTANTS.GBOT_MSG || nChartSegID == (int)CONSTANTS.NCDEX_SPOT)
									{
										// This group reads field 2 of the key, the 0/1 flag. Flag
										// 1 needs a non-zero open, high or low; any other flag
										// needs non-zero traded volume. A key with fewer than
										// three fields throws IndexOutOfRangeException, which the
										// catch below absorbs.
										if (Convert.ToInt32(words[2].ToString()) == 1)
										{
											if (Convert.ToDouble(m_objArg[4]) != 0 || Convert.ToDouble(m_objArg[5]) != 0 || Convert.ToDouble(m_objArg[6]) != 0)
											{
											}
											else
											{
												return 0;
											}
										}
										else
										{
											// Zero volume here also returns from the method rather
											// than moving on to the next chart type.
											if (f_objCommonFeedDataInfo.m_nTradedVolume != 0)
											{
											}
											else
											{
												return 0;
											}
										}
									}
									else
									{
										// Every remaining segment needs non-zero traded volume.
										if (nChartSegID == (int)CONSTANTS.CCIL_CODE)
										{
											// CCIL keys are checked against m_nTradedVolume_CCIL
											// instead of m_nTradedVolume.
											if (f_objCommonFeedDataInfo.m_nTradedVolume_CCIL != 0)
											{
											}
											else
											{
												return 0;
											}
										}
										else
										{
											if (f_objCommonFeedDataInfo.m_nTradedVolume != 0)
											{
											}
											else
											{
												return 0;
											}
										}
									}

									// The page's Chart element reports through isDataLoaded
									// whether it is ready. Convert.ToBoolean turns a null result
									// into false. A missing Chart element throws, and the catch
									// absorbs it.
									Boolean bIsDataLoaded = Convert.ToBoolean(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("isDataLoaded"));

									// UpdateChartdata receives the 17 slots of m_objArg as script
									// arguments. While the page is still loading, the point is not
									// kept anywhere, yet the cache already holds the record, so an
									// unchanged repeat is filtered out later.
									if (bIsDataLoaded)
										nStatus = Convert.ToInt32(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("UpdateChartdata", m_objArg));

								}

							}
							catch (Exception)
							{
							}
						}
					}
				}
			}
			// Reached after every chart type has been processed; as on every other path, the
			// caller gets 0.
			return 0;

		}
    }
}
