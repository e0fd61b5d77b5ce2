/*
 * Adds a scrip to the market watch on the other exchanges it trades on, starting from the
 * pipe-separated key in m_strBSENSEKey. A BSE equity key is added to NSE equity (if the user has
 * NSE privilege) and then to MCX SE. An NSE equity key is added to BSE (if the user has BSE
 * privilege and the code is non-zero) and then to MCX SE. An MCX SE key is added to NSE and then
 * to BSE. Each target exchange goes through the same steps: build its key, skip it if the market
 * watch already has it, check the subscription limit, add the row, then send a KEY_ADDED broadcast
 * request and mark the portfolio changed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
namespace BriroDor
{
	public partial class CMDITerminalApp:Form
	{
		/// <summary>
		/// Returns -1 when a scrip fetch, series lookup, key build, row add or broadcast step
		/// fails, after logging it. Otherwise it returns 0, including when a scrip has no NSE code
		/// or the subscription limit stops it. Either early return leaves any later exchange in the
		/// sequence unprocessed.
		/// </summary>
		public  Int16 ProcessMarketWatchKeyForBSENSE()
		    {
		           string strMarketInfo = m_strBSENSEKey;
		           // The key is read as exchange|market|FT code; only the first three fields are
		           // used, and nothing here catches the exception if a field is missing or not
		           // numeric.
		           string[] strSplitMarketInfo = strMarketInfo.Split('|');
		           
		           int nExchangeType = Convert.ToInt32(strSplitMarketInfo[0]);
		           // The parsed market type is replaced in every branch before it is used.
		           int nMarketType = Convert.ToInt32(strSplitMarketInfo[1]);
		           int nFTCode = Convert.ToInt32(strSplitMarketInfo[2]);
		           
		           string strSymbol = "";
		           string strSeries = "";
		           string strKey= "";
		           
		           // Each list gets at most one request per call, because one scrip is added per
		           // exchange; the broadcast helpers take a list.
		           System.Collections.ArrayList arTempNSE_Touchline = new System.Collections.ArrayList();
		           System.Collections.ArrayList arTempBSE_Touchline = new System.Collections.ArrayList();
		           System.Collections.ArrayList arTempMCXSE_Touchline = new System.Collections.ArrayList();
		           
		           TickerPlant_NSE.tagInfoFeedNSEEQProfileReq objInfoFeedNSEEQProfileReq;	
		           TickerPlant_BSE.tagInfoFeedBSEEQProfileReq objInfoFeedBSEEQProfileReq;
		           TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq objInfoFeedMCXSEEQProfileReq;
		           
                    
		           // Exchange types other than BSE_EQ, NSE_EQ and MCX_SE match no branch and fall
		           // through to the final return with strKey unchanged.
		           if(nExchangeType == (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.BSE_EQ)
	                {
					   // The NSE step runs only when this privilege call returns 1; otherwise
					   // control goes straight to the MCX SE step below.
					   if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Global.TICKERPLANT_EXCHANGE.NSE_EQ,1)==1)
					   {
						
	                        nExchangeType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.NSE_EQ;
						    nMarketType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.EQ;
                            
							// Resolves the FT code to an NSE symbol, the symbol to a series, and
							// then both to the full NSE scrip record; only the scrip fetch's -1
							// ends the method.
							m_objNSEDataInfo.GetNSEEQSymbol(nExchangeType,nMarketType,nFTCode,ref strSymbol);
					        m_objNSEDataInfo.GetSeriesForSymbol(ref strSeries,strSymbol);
							TickerPlant_NSE.CTickerPlantNSEEQScripInfo objLorvaDexNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                            if(-1==m_objNSEDataInfo.GetNSEEQScripForQuickWatch(strSeries,strSymbol,objLorvaDexNSEEQScripInfo))
							{
							   CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKeyForBSENSE()","GetNSEEQSymbolforQuickWatch() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
							   return -1;
							}  

							byte[] btSeries = new byte[3];
							// NSE touchline keys and requests in this method use the market-type
							// byte for the character 'N'.
							byte btMarketType = Convert.ToByte('N');
							// A zero code in the fetched record means no NSE match; the method
							// then returns 0, so the MCX SE step after this block does not run
							// either.
							if(objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode!=0)
							{
								// From here nFTCode holds the NSE record's code, and the MCX SE
								// lookup further down uses that value, not the parsed one.
								nFTCode  = objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode;
								btSeries = objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries;
							}
							else
							{
								return 0;
							}
							
							// This key is what the market-watch check, the broadcast-monitor check
							// and the final MakeItemVisible call all work with.
							if(-1==TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nExchangeType,nMarketType,nFTCode,btSeries,btMarketType,ref strKey))							
							{
							   CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","CNCDEXSpotTouchlineDetail.CreateKey() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
							   return -1;
							}	

                             //If Key does not Exists in MarkeWatch File then call the function to price and send it to Users .
							if(m_objfrmMarketWatch.IsKeyExistsInMarketWatch(strKey)==0)
							{
								  //Send Bcast
								 objInfoFeedNSEEQProfileReq = new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq();
							    
							    objInfoFeedNSEEQProfileReq.FTCode = nFTCode;
								objInfoFeedNSEEQProfileReq.MarketType = btMarketType;
								// The request gets its own 3-byte series buffer, filled from the
								// scrip record.
								objInfoFeedNSEEQProfileReq.Series = new byte[3];
								Buffer.BlockCopy(objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries,0,objInfoFeedNSEEQProfileReq.Series,0,objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries.Length);
               
							    // Only keys the broadcast monitor does not already track count
							    // against the limit. With a limit of 100 and 100 sent, 101 > 100
							    // blocks the key; with 99 sent, 100 > 100 is false and the key
							    // goes ahead. A block returns 0 after the message, so later
							    // exchanges are skipped.
							    if(m_objControlBCastMonitor.IsBCastKeyExist(strKey)==0  && ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch))
									{
										CTopMostMessageBox.Show(" Maximum subscription limit exceeded.","Ticker MVT™",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									
									    return 0;
									}
							
							
							    // The request is queued before the row is added; if adding the row
							    // fails, the method returns and no broadcast is sent.
							    arTempNSE_Touchline.Add(objInfoFeedNSEEQProfileReq);
							
								if(-1==ProcessNSEEQTouchlineScrip(m_objfrmMarketWatch,
													  nFTCode,
													  objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries,btMarketType))
								{							
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessNSEEQTouchlineScrip() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
									return -1;
								}

                                
						
							   // The list has just received one request, so this test always
							   // passes on this path.
							   if(arTempNSE_Touchline.Count>0)
								{
									if(-1==ProcessNSEEQCntrlBCast(arTempNSE_Touchline,(short)TickerPlant_Global.ACTION_TYPE.KEY_ADDED))
								        {
									        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessNSEEQCntrlBCast() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
									        return -1;
								        }
								}
								// Set only after both the row add and the broadcast have
								// succeeded.
								m_objfrmMarketWatch.m_bPortfolioChanged=true;
							  
							}
					   }

					   // The MCX SE step runs whether or not the NSE step ran, unless that step
					   // returned early; the key uses market type 3, and the key and request use 2
					   // in their short market field.
					   nExchangeType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.MCX_SE;
					   nMarketType = 3;
						   short shMarketType = 2;
						// The series is looked up by FT code, which at this point may be the NSE
						// record's code rather than the parsed one.
						if(-1==m_objMCXSEDataInfo.GetSeriesForFTCode(nFTCode,ref strSeries))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","CMCXSXEQTouchlineDetail.GetSeriesForFTCode() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
							return -1;
						}
						// The ASCII bytes of the series feed both the key and the request.
						byte[] btMCXSESeries = Encoding.ASCII.GetBytes(strSeries);
						if(-1==TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(nExchangeType,nMarketType,nFTCode,btMCXSESeries,shMarketType,ref strKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","CMCXSXEQTouchlineDetail.CreateKey() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
							return -1;
						} 
						if(m_objfrmMarketWatch.IsKeyExistsInMarketWatch(strKey)==0)
					  	{
						  	
							objInfoFeedMCXSEEQProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq();
                            
							objInfoFeedMCXSEEQProfileReq.FTCode = nFTCode;
							objInfoFeedMCXSEEQProfileReq.MarketType = shMarketType;
							objInfoFeedMCXSEEQProfileReq.Series = new byte[3];
							// Copies the series bytes into the request's fixed 3-byte field.
							Buffer.BlockCopy(btMCXSESeries,0,objInfoFeedMCXSEEQProfileReq.Series,0,btMCXSESeries.Length);
                            					
							// Same limit rule as for NSE: a new key is blocked once the number
							// already sent plus one would exceed the maximum.
							if(m_objControlBCastMonitor.IsBCastKeyExist(strKey)==0 && ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch))
							{
								CTopMostMessageBox.Show(" Maximum subscription limit exceeded.","Ticker MVT™",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								
							    return 0;
							}
							arTempMCXSE_Touchline.Add(objInfoFeedMCXSEEQProfileReq);
							
							
                            
                          
							// The row is added before the broadcast; a failure here means no
							// request is sent.
							if(-1==ProcessMCXSEEQTouchlineScrip(m_objfrmMarketWatch,
												  nFTCode,
												  btMCXSESeries,
												  shMarketType))
								{							
									
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessMCXSEEQTouchlineScrip() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
									return -1;
								}

                              
							
							if(arTempMCXSE_Touchline.Count>0)
							{
                                if(-1==ProcessMCXSEEQCntrlBCast(arTempMCXSE_Touchline,(short)TickerPlant_Global.ACTION_TYPE.KEY_ADDED))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessMCXSEEQCntrlBCast() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
										return -1;
									}
							}
							// Marks the portfolio changed only when the MCX SE row and broadcast
							// both succeeded.
							m_objfrmMarketWatch.m_bPortfolioChanged=true;
					  	}

	                }
		           
	               else if(nExchangeType == (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.NSE_EQ)
	                {
					     // BSE is skipped for a zero FT code or when the user lacks BSE privilege;
					     // the MCX SE step below runs in either case.
					     if(nFTCode!=0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Global.TICKERPLANT_EXCHANGE.BSE_EQ,1)==1)
					   {
						
                        // The BSE step uses the parsed code directly, with no symbol or series
                        // lookup.
                        nExchangeType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.BSE_EQ;
					    nMarketType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.EQ;

                             // The BSE key is built from exchange, market and code only, without a
                             // series, and the BSE request below carries only the FT code.
                             if(-1==TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(nExchangeType,nMarketType,nFTCode,ref strKey))
							{
							   CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKeyForBSENSE()","CBSEEQMarketPictureInfo.CreateKey() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
							   return -1;
							}

                             //If Key does not Exists in MarkeWatch File then call the function to price and send it to Users .
							if(m_objfrmMarketWatch.IsKeyExistsInMarketWatch(strKey)==0)
							{
								  //Send Bcast
								 objInfoFeedBSEEQProfileReq = new TickerPlant_BSE.tagInfoFeedBSEEQProfileReq();
							    
							    objInfoFeedBSEEQProfileReq.FTCode = nFTCode;

							    // A new BSE key is refused once the count already sent plus one
							    // exceeds the maximum; the 0 return also skips MCX SE.
							    if(m_objControlBCastMonitor.IsBCastKeyExist(strKey)==0  && ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch))
									{
										CTopMostMessageBox.Show(" Maximum subscription limit exceeded.","Ticker MVT™",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									
									    return 0;
									}
							
							
							    arTempBSE_Touchline.Add(objInfoFeedBSEEQProfileReq);
							
								// BSE rows go through the market-picture path rather than the
								// touchline path used for NSE and MCX SE.
								if(-1==ProcessBSEEQMarketPictureScrip(m_objfrmMarketWatch,
													  nFTCode))
								{							
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessBSEEQMarketPictureScrip() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
									return -1;
								}

                                
						
							   if(arTempBSE_Touchline.Count>0)
								{
									if(-1==ProcessBSECntrlBCast(arTempBSE_Touchline,(short)TickerPlant_Global.ACTION_TYPE.KEY_ADDED))
								        {
									        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessBSECntrlBCast() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
									        return -1;
								        }
								}
								// Set after the BSE row and broadcast both succeed.
								m_objfrmMarketWatch.m_bPortfolioChanged=true;
							  
								}	
							}   

					    // In this branch nFTCode is never replaced, so MCX SE is looked up with
					    // the code parsed from the stored key.
					    nExchangeType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.MCX_SE;
					    nMarketType = 3;
						short shMarketType = 2;
						if(-1==m_objMCXSEDataInfo.GetSeriesForFTCode(nFTCode,ref strSeries))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","CMCXSXEQTouchlineDetail.GetSeriesForFTCode() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
							return -1;
						}
						byte[] btMCXSESeries = Encoding.ASCII.GetBytes(strSeries);
						if(-1==TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(nExchangeType,nMarketType,nFTCode,btMCXSESeries,shMarketType,ref strKey))
							{
							   CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","CMCXSXEQTouchlineDetail.CreateKey() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
							   return -1;
							} 
							// Already present MCX SE rows are left alone, but strKey still names
							// them for MakeItemVisible.
							if(m_objfrmMarketWatch.IsKeyExistsInMarketWatch(strKey)==0)
							  {
								  	
								objInfoFeedMCXSEEQProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq();
                                
								objInfoFeedMCXSEEQProfileReq.FTCode = nFTCode;
								objInfoFeedMCXSEEQProfileReq.MarketType = shMarketType;
								objInfoFeedMCXSEEQProfileReq.Series = new byte[3];
								Buffer.BlockCopy(btMCXSESeries,0,objInfoFeedMCXSEEQProfileReq.Series,0,btMCXSESeries.Length);
                            					
								// A new MCX SE key is refused when the count sent plus one exceeds
								// the maximum.
								if(m_objControlBCastMonitor.IsBCastKeyExist(strKey)==0 && ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch))
								{
									CTopMostMessageBox.Show(" Maximum subscription limit exceeded.","Ticker MVT™",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								
									return 0;
								}
								arTempMCXSE_Touchline.Add(objInfoFeedMCXSEEQProfileReq);

								if(-1==ProcessMCXSEEQTouchlineScrip(m_objfrmMarketWatch,
												   nFTCode,
												   btMCXSESeries,
												   shMarketType))
									{							
										
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessMCXSEEQTouchlineScrip() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
										return -1;
									}

							   
							   // Always true here, because one request was just added.
							   if(arTempMCXSE_Touchline.Count>0)
									{
										if(-1==ProcessMCXSEEQCntrlBCast(arTempMCXSE_Touchline,(short)TickerPlant_Global.ACTION_TYPE.KEY_ADDED))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessMCXSEEQCntrlBCast() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
											return -1;
										}
									}
									m_objfrmMarketWatch.m_bPortfolioChanged=true;
							  }
							 
				  }//if(nExchangeType == (int)LORVADEX_EXCHANGE.NSE_EQ)
						    
		
				 else if(nExchangeType == (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.MCX_SE)
					  {
			//MCX SE
							nExchangeType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.NSE_EQ;
							// Unlike the other branches, this one adds to NSE and BSE without a
							// privilege check.
							nMarketType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.EQ;

							m_objNSEDataInfo.GetNSEEQSymbol(nExchangeType,nMarketType,nFTCode,ref strSymbol);
							m_objNSEDataInfo.GetSeriesForSymbol(ref strSeries,strSymbol);
							TickerPlant_NSE.CTickerPlantNSEEQScripInfo objLorvaDexNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
							// A failed NSE scrip fetch ends the method with -1, before BSE is
							// tried.
							if(-1==m_objNSEDataInfo.GetNSEEQScripForQuickWatch(strSeries,strSymbol,objLorvaDexNSEEQScripInfo))
							{
							   CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKeyForBSENSE()","GetNSEEQSymbolforQuickWatch() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
							   return -1;
							}  

							byte[] btSeries = new byte[3];
							byte btMarketType = Convert.ToByte('N');
							// A zero NSE code returns 0 here, so the BSE step is never reached for
							// such a scrip.
							if(objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode!=0)
							{
								// Replaces the parsed MCX SE code with the NSE record's code,
								// which the BSE key below then uses.
								nFTCode  = objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode;
								btSeries = objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries;
							}
							else
							{
								return 0;
							}

							if(-1==TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nExchangeType,nMarketType,nFTCode,btSeries,btMarketType,ref strKey))							
							{
							   CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","CNCDEXSpotTouchlineDetail.CreateKey() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
							   return -1;
							}	


							// NSE rows already in the watch are skipped, and control moves on to
							// BSE.
							if(m_objfrmMarketWatch.IsKeyExistsInMarketWatch(strKey)==0)
							{
								 
									//Send Bcast
								objInfoFeedNSEEQProfileReq = new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq();
							    
							    objInfoFeedNSEEQProfileReq.FTCode = nFTCode;
								objInfoFeedNSEEQProfileReq.MarketType = btMarketType;
								objInfoFeedNSEEQProfileReq.Series = new byte[3];
								Buffer.BlockCopy(objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries,0,objInfoFeedNSEEQProfileReq.Series,0,objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries.Length);
               
							    // The same limit rule applies; a block here also prevents the BSE
							    // step.
							    if(m_objControlBCastMonitor.IsBCastKeyExist(strKey)==0  && ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch))
									{
										CTopMostMessageBox.Show(" Maximum subscription limit exceeded.","Ticker MVT™",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									
									    return 0;
									}
							
							
							    arTempNSE_Touchline.Add(objInfoFeedNSEEQProfileReq);
							
								if(-1==ProcessNSEEQTouchlineScrip(m_objfrmMarketWatch,
													  nFTCode,
													  objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries,btMarketType))
								{							
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessNSEEQTouchlineScrip() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
									return -1;
								}

                                
						
							   if(arTempNSE_Touchline.Count>0)
								{
									if(-1==ProcessNSEEQCntrlBCast(arTempNSE_Touchline,(short)TickerPlant_Global.ACTION_TYPE.KEY_ADDED))
								        {
									        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessNSEEQCntrlBCast() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
									        return -1;
								        }
								}
								m_objfrmMarketWatch.m_bPortfolioChanged=true;
							  
										
							}

							//BSE
							if(nFTCode!=0)
							{
							
							// nFTCode is non-zero here, because a zero NSE code returned earlier;
							// BSE is keyed by the NSE record's code.
							nExchangeType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.BSE_EQ;
							nMarketType = (int)TickerPlant_Global.TICKERPLANT_EXCHANGE.EQ;

							 if(-1==TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(nExchangeType,nMarketType,nFTCode,ref strKey))
								{
								   CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKeyForBSENSE()","CBSEEQMarketPictureInfo.CreateKey() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
								   return -1;
								}

							 //If Key does not Exists in MarkeWatch File then call the function to price and send it to Users .
								if(m_objfrmMarketWatch.IsKeyExistsInMarketWatch(strKey)==0)
								{
									  //Send Bcast
									 objInfoFeedBSEEQProfileReq = new TickerPlant_BSE.tagInfoFeedBSEEQProfileReq();
									
									objInfoFeedBSEEQProfileReq.FTCode = nFTCode;

									// A new BSE key is refused once the count sent plus one would
									// pass the maximum.
									if(m_objControlBCastMonitor.IsBCastKeyExist(strKey)==0  && ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch))
										{
											CTopMostMessageBox.Show(" Maximum subscription limit exceeded.","Ticker MVT™",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										
											return 0;
										}
								
								
									arTempBSE_Touchline.Add(objInfoFeedBSEEQProfileReq);
								
									// The BSE row is added via the market-picture path, then the
									// broadcast below is sent.
									if(-1==ProcessBSEEQMarketPictureScrip(m_objfrmMarketWatch,
														  nFTCode))
									{							
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessBSEEQMarketPictureScrip() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
										return -1;
									}

									
							
								   if(arTempBSE_Touchline.Count>0)
									{
										if(-1==ProcessBSECntrlBCast(arTempBSE_Touchline,(short)TickerPlant_Global.ACTION_TYPE.KEY_ADDED))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"ProcessMarketWatchKey()","ProcessBSECntrlBCast() Failed",(short)TickerPlant_Global.SEVERITY_LEVEL.HIGH);
											return -1;
										}
									}
									m_objfrmMarketWatch.m_bPortfolioChanged=true;
								  
								}	
		
								// Returns 0 from this branch, so the MakeItemVisible call below is
								// not reached on this path.
								return 0;
							}  
					  
						 }

				 // strKey holds the last key built, which is the MCX SE key for BSE and NSE
				 // inputs. That row is made visible whether it was just added or already existed.
				 if(strKey!="")
					{
						m_objfrmMarketWatch.MakeItemVisible(strKey);
					}
				 
				 return 0;
				 
		    }//method ProcessMarketWatchKeyForBSENSE()
	}
}
