/*
 * Recomputes the forward-to-forward rows of one currency's month-wise rate table when a live rate
 * arrives, then sends the changed rows to any Excel RTD subscribers registered for them. Three
 * per-currency hashtables on the form supply the state: the month-wise table, a holiday list and a
 * four-date list. The month-wise table is edited in place, so the stored table keeps the new
 * values. For a composite symbol containing "REF", both legs are rebuilt from the given spot buy
 * and sell rates. Otherwise each leg is copied from, or linearly interpolated between, quoted rows
 * of the curve table, whose row 0 holds the spot rates; the two legs are then combined into swap
 * points and a swap outright.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common;

    namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Curve table rows carry sLastForwardDate, Days, nBidRate and nAskRate, and row 0 holds
		/// the spot bid and ask. f_nRowNumber picks the curve row whose date gates the
		/// interpolation, f_nDefaultDivisionFactor scales raw points, and f_nOnlineFlag must be 1
		/// for anything to reach Excel. m_dbBuyRate and m_dbSellRate are used only on the REF path,
		/// and f_nRowNumber only on the other path.
		/// </summary>
		private void LiveUpdateForwardGridForTullet(DataTable l_objDataTable, string m_strCompositeSymbol, double m_dbBuyRate, double m_dbSellRate, int f_nRowNumber, string f_strCurrencyName, int f_nDefaultDivisionFactor, Int16 f_nOnlineFlag)
		{
			try
			{
				// When the currency has no month-wise table, this empty table makes the row loop
				// run zero times, so the call does nothing.
				DataTable l_objIntForexForwardDataTable = new DataTable();
				if(m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName+"#Month Wise Rates"))
				{
					// The cast returns the stored DataTable object itself, so every cell written
					// below changes the table that the hashtable holds.
					l_objIntForexForwardDataTable =  (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"];
				}

				StringBuilder l_objForwardHolidayDates = new StringBuilder();
				StringBuilder l_objSaturdayMonthsInString = new StringBuilder();
				StringBuilder l_objLastAvailableDates = new StringBuilder();

				DateTime l_objLastForwardDate = new DateTime();
				DateTime l_objCalculatedNextDate = new DateTime();
				DateTime l_objFixedMonthEndDate = new DateTime();
				DateTime l_objCalculatedMonthEndDate = new DateTime();

				double l_dAbsoluteIntForexMonthEndDays = 0;

				// Only the first StringBuilder (the holiday dates) is used below; the other two
				// are read and then ignored. When the list has fewer than three entries, an empty
				// holiday set is passed on.
				if(m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
				{
					ArrayList l_objListOfHoliday = new ArrayList();
					l_objListOfHoliday = (ArrayList) m_objFWRCHolidayListHashTable[f_strCurrencyName];
					if(l_objListOfHoliday.Count>=3)
					{
						l_objForwardHolidayDates = (StringBuilder) l_objListOfHoliday[0];
						l_objSaturdayMonthsInString = (StringBuilder) l_objListOfHoliday[1];
						l_objLastAvailableDates = (StringBuilder) l_objListOfHoliday[2];
					}
				}

				if(m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
				{
					ArrayList l_objDateList = new ArrayList();
					l_objDateList = (ArrayList) m_objFWRCDateTimeListHashTable[f_strCurrencyName];
					// The list's order is [0] last forward date, [1] fixed month end, [2]
					// calculated next date, [3] calculated month end; note the assignments below
					// are not in index order. When the list is missing, all four stay at
					// DateTime.MinValue, so the "not before last forward date" test always passes.
					if(l_objDateList.Count == 4)
					{
					l_objLastForwardDate		= Convert.ToDateTime(l_objDateList[0]);
					l_objCalculatedNextDate		= Convert.ToDateTime(l_objDateList[2]);
					l_objFixedMonthEndDate	= Convert.ToDateTime(l_objDateList[1]);
					l_objCalculatedMonthEndDate = Convert.ToDateTime(l_objDateList[3]);
					}
				}

				// Each row is handled on its own. Locals are re-declared for every row, so no rate
				// carries over from one row to the next.
				for(int i=0; i<= l_objIntForexForwardDataTable.Rows.Count-1;i++)
				{
					string m_strFarLegBidRate = "";
					string m_strFarLegAskRate = "";
					string m_strNearLegBidRate =  "";
					string m_strNearLegAskRate =  "";

					string m_strFarLegOutrightBidRate = "";
					string m_strFarLegOutrightAskRate = "";
					string m_strNearLegOutrightBidRate =  "";
					string m_strNearLegOutrightAskRate =  "";

					double m_dbFarLegBidRate = 0;
					double m_dbFarLegAskRate = 0;
					double m_dbNearLegBidRate = 0;
					double m_dbNearLegAskRate = 0;

					double m_dbFarLegOutrightBidRate = 0;
					double m_dbFarLegOutrightAskRate = 0;
					double m_dbFarLegSpotStarBidRate = 0;
					double m_dbFarLegSpotStarAskRate = 0;

					string date1 = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["Date1"]);
					string date2 = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["Date2"]);
					string symbol1=Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["Symbol1"]);
					string symbol2=Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["Symbol2"]);

					// "Custom" symbols get their date appended so that the FWRC3 request key used
					// for Excel matches the custom tenor.
					if(symbol1=="Custom")
					{
						symbol1+=date1;
					}

					if(symbol2=="Custom")
					{
						symbol2+=date2;
					}

					string strMonthEndDateLastForwardDate="";
					string strLastForwardDateLastForwardDate = "";
					string strMonthEndDateBidRate = "";
					string strMonthEndDateAskRate = "";
					string strLastForwardDateAskRate = "";
					string strLastForwardDateBidRate = "";
					double dbLastForwardDateBidRate = 0;
					double dbLastForwardDateAskRate = 0;
					int nNumberOfRow = 0;
					TimeSpan ObjTimeSpantemp;
					TimeSpan ObjTimeSpantemp1;
					TimeSpan ObjTimeSpantemp2;

					double dbMonthEndDateBidRate = 0;
					double dbMonthEndDateAskRate = 0;
					double dbLastForwardDateBidRate1 = 0;
					double dbLastForwardDateAskRate1 = 0;
					double dbDays = 0;

					bool l_bBoolCalculateFarLeg = false;
					
					// These are the values already held in the row. An empty string leaves the
					// matching double at 0, and the four outright strings are kept as strings so
					// later steps can test them for emptiness.
					m_strNearLegBidRate = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["FF1Bid"]);
					m_strNearLegAskRate = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["FF1Ask"]);
					m_strFarLegBidRate = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["FF2Bid"]);
					m_strFarLegAskRate = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["FF2Ask"]);
					m_strNearLegOutrightBidRate = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["FF1OutrightBid"]);
					m_strNearLegOutrightAskRate = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["FF1OutrightAsk"]);
					m_strFarLegOutrightBidRate = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["FF2OutrightBid"]);
					m_strFarLegOutrightAskRate = Convert.ToString(l_objIntForexForwardDataTable.Rows[i]["FF2OutrightAsk"]);

					if(m_strNearLegBidRate!="")
						m_dbNearLegBidRate = Convert.ToDouble( Convert.ToString(m_strNearLegBidRate));
					if(m_strNearLegAskRate!="")
						m_dbNearLegAskRate =  Convert.ToDouble(m_strNearLegAskRate);

					if(m_strFarLegBidRate!="")
						m_dbFarLegBidRate =  Convert.ToDouble(m_strFarLegBidRate);
					if(m_strFarLegAskRate!="")
						m_dbFarLegAskRate =  Convert.ToDouble(m_strFarLegAskRate);

					DateTime l_objForwardLastDateTime = new DateTime();
					// The first and last curve rows are read for every table row. An empty curve
					// table throws here, and the catch ends the whole update.
					string ldtForwardLastDate =  Convert.ToString(l_objDataTable.Rows[0]["sLastForwardDate"]);
					l_objForwardLastDateTime = Convert.ToDateTime(ldtForwardLastDate);
					string ldtForwardLastDate1 =  Convert.ToString(l_objDataTable.Rows[l_objDataTable.Rows.Count-1]["sLastForwardDate"]);
					DateTime l_objForwardLastDateTime1 = Convert.ToDateTime(ldtForwardLastDate1);

					// A leg date counts only when it is on or after the last forward date from the
					// date list, GetValidDateCalculate returns false for it, and it is on or
					// before the last curve row's date. An empty date leaves its flag false and
					// its DateTime at MinValue.
					bool l_bDate1Exists = false, l_bDate2Exists =  false;

					DateTime l_dtNearDate = new DateTime();
					DateTime l_dtFarDate = new DateTime();
					if(date1!="")
					{
						l_dtNearDate = DateTime.Parse(date1);
						Boolean l_bDate1 = GetValidDateCalculate(l_dtNearDate, l_objForwardHolidayDates);
						if((DateTime.Compare(l_dtNearDate.Date,l_objLastForwardDate.Date)>=0)&&!l_bDate1&&(DateTime.Compare(l_dtNearDate.Date,l_objForwardLastDateTime1.Date)<=0))
							l_bDate1Exists = true;
					}
					if(date2!="")
					{
						l_dtFarDate = DateTime.Parse(date2);
						Boolean l_bDate2 = GetValidDateCalculate(l_dtFarDate, l_objForwardHolidayDates);
						if((DateTime.Compare(l_dtFarDate.Date,l_objLastForwardDate.Date)>=0)&&!l_bDate2&&(DateTime.Compare(l_dtFarDate.Date,l_objForwardLastDateTime1.Date)<=0))
							l_bDate2Exists = true;
					}

					// On this path the flag is set true at once, so the block at 193 always runs,
					// and the Excel send at 219 runs whenever either leg date is valid.
					if(m_strCompositeSymbol.Trim().Contains("REF"))
					{
						l_bBoolCalculateFarLeg = true;
						l_objIntForexForwardDataTable.Rows[i]["SpotBid"]	= Convert.ToDouble(m_dbBuyRate).ToString("0.0000");
						l_objIntForexForwardDataTable.Rows[i]["SpotAsk"]	= Convert.ToDouble(m_dbSellRate).ToString("0.0000");

						// On this path the FF1 and FF2 columns are treated as points over spot.
						// Worked numbers: spot 83.0000/83.0200 with near points 0.10/0.12 gives
						// FF1 outright 83.1000/83.1400, and far points 0.30/0.33 give FF2 outright
						// 83.3000/83.3500.
						m_dbFarLegOutrightBidRate = m_dbBuyRate+   m_dbNearLegBidRate ;
						m_dbFarLegOutrightAskRate = m_dbSellRate+	m_dbNearLegAskRate;
						m_dbFarLegSpotStarBidRate = m_dbBuyRate+	m_dbFarLegBidRate ;
						m_dbFarLegSpotStarAskRate = m_dbSellRate+	m_dbFarLegAskRate;

						// An outright is only refreshed when the row already had both outright
						// cells filled and the leg date is valid; otherwise the old cells stay as
						// they were.
						if(m_strNearLegOutrightBidRate!="" && m_strNearLegOutrightAskRate!="" && date1!="")
						{
							if(l_bDate1Exists)
							{
								l_objIntForexForwardDataTable.Rows[i]["FF1OutrightBid"]	=  m_dbFarLegOutrightBidRate.ToString("0.0000");
								l_objIntForexForwardDataTable.Rows[i]["FF1OutrightAsk"]	=  m_dbFarLegOutrightAskRate.ToString("0.0000");
							}
						}
						if(m_strFarLegOutrightBidRate!="" && m_strFarLegOutrightAskRate!="" && date2!="")
						{
							if(l_bDate2Exists)
							{
								l_objIntForexForwardDataTable.Rows[i]["FF2OutrightBid"]	=	m_dbFarLegSpotStarBidRate.ToString("0.0000");
								l_objIntForexForwardDataTable.Rows[i]["FF2OutrightAsk"]	=	m_dbFarLegSpotStarAskRate.ToString("0.0000");
							}
						}
						if(m_strNearLegOutrightBidRate!="" && m_strNearLegOutrightAskRate!="" && m_strFarLegOutrightBidRate!="" && m_strFarLegOutrightAskRate!="" && date1!=""&& date2!="")
						{
							if(l_bBoolCalculateFarLeg)
							{
								if(l_bDate1Exists)
								{
									if(l_bDate2Exists)
									{
										l_dtNearDate = Convert.ToDateTime(l_objIntForexForwardDataTable.Rows[i]["Date1"]);
										l_dtFarDate  = Convert.ToDateTime(l_objIntForexForwardDataTable.Rows[i]["Date2"]);
										// Days is the calendar gap between the two legs. It is
										// written as a double, unlike the rate cells, which hold
										// "0.0000" strings.
										ObjTimeSpantemp = l_dtFarDate.Date-l_dtNearDate.Date;
										l_dAbsoluteIntForexMonthEndDays  = ObjTimeSpantemp.TotalDays;
										l_objIntForexForwardDataTable.Rows[i]["Days"]	= l_dAbsoluteIntForexMonthEndDays;
										// The swap is priced by crossing the spread: far bid minus
										// near ask, and far ask minus near bid. With the numbers
										// above, FFBid = 0.30 - 0.12 = 0.18 and FFAsk = 0.33 -
										// 0.10 = 0.23.
										m_dbFarLegSpotStarBidRate = m_dbFarLegBidRate-m_dbNearLegAskRate;
										m_dbFarLegSpotStarAskRate = m_dbFarLegAskRate-m_dbNearLegBidRate;
										// This adds the swap points to the near outright.
										// Continuing the example, FFOutrightBid = 83.10 + 0.18 =
										// 83.28 and FFOutrightAsk = 83.14 + 0.23 = 83.37.
										m_dbFarLegOutrightBidRate = m_dbFarLegOutrightBidRate+m_dbFarLegSpotStarBidRate;
										m_dbFarLegOutrightAskRate = m_dbFarLegOutrightAskRate+m_dbFarLegSpotStarAskRate;

										l_objIntForexForwardDataTable.Rows[i]["FFBid"]	=	m_dbFarLegSpotStarBidRate.ToString("0.0000");
										l_objIntForexForwardDataTable.Rows[i]["FFAsk"]	=	m_dbFarLegSpotStarAskRate.ToString("0.0000");
										
										l_objIntForexForwardDataTable.Rows[i]["FFOutrightBid"]	=	m_dbFarLegOutrightBidRate.ToString("0.0000");
										l_objIntForexForwardDataTable.Rows[i]["FFOutrightAsk"]	=	m_dbFarLegOutrightAskRate.ToString("0.0000");
									}
								}
							}
						}
						
						if(l_bBoolCalculateFarLeg && ( l_bDate1Exists || l_bDate2Exists))
						{
							//"FWRC3#" + CurrencyName + "#" + NearLeg + "#" + FarLeg + "#" + "Month Wise Rates" + #0 or #1:
							//"FWRC3#USDINR#CompNear8#CompFar9#Month Wise Rates#0"

							if(f_nOnlineFlag==1)
							{
								// The two keys differ only in the trailing 0 or 1. Each registered
								// key receives its own send for this row, with that trailing value
								// passed on as the mode argument.
								if(m_objExcelRequestCollection.Contains("FWRC3#" + f_strCurrencyName + "#" + symbol1 + "#"+ symbol2 + "#Month Wise Rates#0"))
								{
									List<IntPtr> rtdDataSenderArr = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + f_strCurrencyName + "#" + symbol1 + "#"+ symbol2 + "#Month Wise Rates#0"];
									SendToExcelFwdFwdDateData(l_objIntForexForwardDataTable,i,1,f_strCurrencyName,"Month Wise Rates",0,rtdDataSenderArr,f_nDefaultDivisionFactor);
								}
								if(m_objExcelRequestCollection.Contains("FWRC3#" + f_strCurrencyName + "#" + symbol1 + "#"+ symbol2 + "#Month Wise Rates#1"))
								{
									List<IntPtr> rtdDataSenderArr = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + f_strCurrencyName + "#" + symbol1 + "#"+ symbol2 + "#Month Wise Rates#1"];
									SendToExcelFwdFwdDateData(l_objIntForexForwardDataTable,i,1,f_strCurrencyName,"Month Wise Rates",1,rtdDataSenderArr,f_nDefaultDivisionFactor);
								}
							}
						}

					}
					else
					{

						// This is the curve row chosen by the caller. The interpolation branches
						// below run only when this row's date is after the calculated next date.
						string l_dtLastForwardDate =  Convert.ToString(l_objDataTable.Rows[f_nRowNumber]["sLastForwardDate"]);
						DateTime l_objRowLastForwardDate = Convert.ToDateTime(l_dtLastForwardDate);
						if(date1!="")
						{
							nNumberOfRow = 0;
							if(l_bDate1Exists)
							{
								// The else-if chain is tested in order: after the calculated next
								// date, equal to it, equal to the fixed month end, equal to the
								// last forward date. The month-end case is reached only when the
								// near date is not after the calculated next date.
								if(DateTime.Compare(l_dtNearDate.Date,l_objCalculatedNextDate.Date)>0)
								{
									if(DateTime.Compare(l_objRowLastForwardDate.Date,l_objCalculatedNextDate.Date)>0)
									{
										// dbDays is the near date's distance from the calculated
										// next date. It is matched against the curve's Days column
										// and is the x value at which the line is evaluated. The
										// month-end day count computed next is not used on this
										// path.
										ObjTimeSpantemp  = l_dtNearDate.Date - l_objCalculatedNextDate.Date;
										dbDays = ObjTimeSpantemp.TotalDays;
										ObjTimeSpantemp = l_objCalculatedMonthEndDate.Date -l_objCalculatedNextDate.Date;
										l_dAbsoluteIntForexMonthEndDays = ObjTimeSpantemp.TotalDays;

										int l_nLastForwardIndex=0;
										// The bound lets j reach Rows.Count. Row 0 counts as Days
										// 0, so for a positive dbDays the first hit is the first
										// row from 1 up whose Days is at least dbDays.
										for(int j=0;j-1<l_objDataTable.Rows.Count;j++)
										{
											double dbtempDays=0;
											if(j!=0)
											{
												dbtempDays = Convert.ToDouble(l_objDataTable.Rows[j]["Days"]);
											}
											if(dbtempDays >= dbDays)
											{
												nNumberOfRow =  j;
												// The names are crossed here.
												// strLastForwardDateLastForwardDate starts as the
												// row below (j-1), and
												// strMonthEndDateLastForwardDate starts as row j;
												// both are then replaced by the nearest quoted rows.
												strLastForwardDateLastForwardDate = l_objDataTable.Rows[j-1]["sLastForwardDate"].ToString();
												strMonthEndDateLastForwardDate = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();

												bool l_bBoolTemp = false;
												// Walks down from j-1 to the nearest row with both
												// rates filled. That row becomes the lower pillar,
												// giving its date and rates.
												for(int k=j-1;k>=0;k--)
												{
													if(l_objDataTable.Rows[k]["nBidRate"].ToString()!="" && l_objDataTable.Rows[k]["nAskRate"].ToString()!="")
													{
														strMonthEndDateLastForwardDate = l_objDataTable.Rows[k]["sLastForwardDate"].ToString();
														strMonthEndDateBidRate = l_objDataTable.Rows[k]["nBidRate"].ToString();
														strMonthEndDateAskRate = l_objDataTable.Rows[k]["nAskRate"].ToString();

														dbMonthEndDateBidRate = Convert.ToDouble(strMonthEndDateBidRate.ToString());
														dbMonthEndDateAskRate = Convert.ToDouble(strMonthEndDateAskRate.ToString());
														l_nLastForwardIndex = k;
														break;
													}
												}
												// When the lower quoted row is row 0 (the spot row),
												// or none is found, the lower pillar's points are
												// taken as 0. A row-0 hit keeps row 0's date, so the
												// line starts from the spot date with zero points.
												if(l_nLastForwardIndex==0)
												{
													strMonthEndDateBidRate = "0";
													strMonthEndDateAskRate = "0";
													dbMonthEndDateBidRate = Convert.ToDouble(strMonthEndDateBidRate.ToString());
													dbMonthEndDateAskRate = Convert.ToDouble(strMonthEndDateAskRate.ToString());
													l_nLastForwardIndex = 0;
												}
												// Walks up from j to the nearest quoted row. That
												// row becomes the upper pillar, and nNumberOfRow
												// points at it. Both branches of the following test
												// leave the j loop after this first match.
												for(int k=j;k<l_objDataTable.Rows.Count;k++)
												{
													if(l_objDataTable.Rows[k]["nBidRate"].ToString()!="" && l_objDataTable.Rows[k]["nAskRate"].ToString()!="")
													{
														l_bBoolTemp = true;
														strLastForwardDateLastForwardDate = l_objDataTable.Rows[k]["sLastForwardDate"].ToString();
														nNumberOfRow = k;
														break;
													}
												}
												if(l_bBoolTemp)
												{
													break;
												}
												else
												{
													break;
												}
											}
										}
										// FwdDate1 is the lower pillar and FwdDate2 the upper.
										// Both x values are day counts from row 0's date: the
										// "BidRate1" variable holds the upper x and the "AskRate1"
										// variable the lower x.
										DateTime l_objFwdDate1 = Convert.ToDateTime(strMonthEndDateLastForwardDate);
										DateTime l_objFwdDate2 = Convert.ToDateTime(strLastForwardDateLastForwardDate);
										ObjTimeSpantemp2  = l_objFwdDate2.Date - l_objForwardLastDateTime.Date;
										dbLastForwardDateBidRate1 = ObjTimeSpantemp2.TotalDays;
										ObjTimeSpantemp1  = l_objFwdDate1.Date - l_objForwardLastDateTime.Date;
										dbLastForwardDateAskRate1 = ObjTimeSpantemp1.TotalDays;


										// Nothing is written for the near leg unless the upper
										// pillar row is quoted. Note that the row-0 bid goes into
										// the "AskRate" variable and the row-0 ask into the
										// "BidRate" variable, and later sums keep that pairing.
										if(l_objDataTable.Rows[nNumberOfRow]["nBidRate"].ToString()!="" && l_objDataTable.Rows[nNumberOfRow]["nAskRate"].ToString()!="")
										{
											strLastForwardDateAskRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
											strLastForwardDateBidRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
											dbLastForwardDateAskRate = Convert.ToDouble(strLastForwardDateAskRate);
											dbLastForwardDateBidRate = Convert.ToDouble(strLastForwardDateBidRate);

											m_strNearLegBidRate = l_objDataTable.Rows[nNumberOfRow]["nBidRate"].ToString();
											m_strNearLegAskRate = l_objDataTable.Rows[nNumberOfRow]["nAskRate"].ToString();
											m_dbNearLegBidRate = Convert.ToDouble(m_strNearLegBidRate.ToString());
											m_dbNearLegAskRate = Convert.ToDouble(m_strNearLegAskRate.ToString());

											// Writes the spot rates back into the curve row that
											// was used, so l_objDataTable itself is changed by
											// this call.
											l_objDataTable.Rows[nNumberOfRow]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
											l_objDataTable.Rows[nNumberOfRow]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];

                                            m_strNearLegBidRate = l_objDataTable.Rows[nNumberOfRow]["nBidRate"].ToString();
                                          m_strNearLegAskRate = l_objDataTable.Rows[nNumberOfRow]["nAskRate"].ToString();
											m_dbNearLegBidRate = Convert.ToDouble(m_strNearLegBidRate.ToString());
											m_dbNearLegAskRate = Convert.ToDouble(m_strNearLegAskRate.ToString());
											// Without an FWRC1 "#1" subscription, the curve points
											// are divided by 100 before interpolation and
											// multiplied back by 100 at 395. The FF1 cells are
											// written unscaled either way.
											if(!m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName+"#Month Wise Rates#1"))
											{
												m_dbNearLegBidRate = m_dbNearLegBidRate/100;
												m_dbNearLegAskRate = m_dbNearLegAskRate/100;
												dbMonthEndDateBidRate = dbMonthEndDateBidRate/100;
												dbMonthEndDateAskRate = dbMonthEndDateAskRate/100;
											}
											strLastForwardDateAskRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
											strLastForwardDateBidRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
											dbLastForwardDateAskRate = Convert.ToDouble(strLastForwardDateAskRate);
											dbLastForwardDateBidRate = Convert.ToDouble(strLastForwardDateBidRate);

											double l_dbReqMonthEndDays = dbDays;
											double l_dLastForwardBidRate = dbLastForwardDateBidRate1;
											double l_dLastForwardAskRate = dbLastForwardDateAskRate1;

											// When both pillars fall on the same day, the lower
											// rates are replaced by the upper ones, so y0 equals
											// y1 and no division by a zero day gap is done.
											if(l_dLastForwardBidRate == l_dLastForwardAskRate)
											{
												dbMonthEndDateBidRate = m_dbNearLegBidRate;
												dbMonthEndDateAskRate = m_dbNearLegAskRate;
											}

											// Each y value is pillar points plus the spot rate, so
											// the interpolation runs on outright prices. y0 is the
											// lower pillar and y1 the upper.
											double l_dMonthEndDateBidRate1 = dbMonthEndDateBidRate+dbLastForwardDateAskRate;
											double l_dMonthEndDateAskRate1 = dbMonthEndDateAskRate+dbLastForwardDateBidRate;
											double l_dNearLegDateBidRate1 = m_dbNearLegBidRate+dbLastForwardDateAskRate;
											double l_dNearLegDateAskRate1 = m_dbNearLegAskRate+dbLastForwardDateBidRate;
											double l_dForwardBidRate,	l_dForwardAskRate;

											if(l_dLastForwardBidRate == l_dLastForwardAskRate) 
											{
												l_dForwardBidRate = l_dMonthEndDateBidRate1;
												l_dForwardAskRate = l_dMonthEndDateAskRate1;
											}
											else
											{
												// These lines form the straight line through (x0,
												// y0) and (x1, y1), with slope (y1-y0)/(x1-x0), and
												// evaluate it at dbDays. Example: spot bid 83.00,
												// lower 0.10 at x0 = 30, upper 0.30 at x1 = 61,
												// dbDays = 45. The slope is 0.20/31, about 0.006452;
												// the intercept is 83.10 - 0.19355 = 82.90645; the
												// forward is 82.90645 + 0.29032, about 83.1968.
												double l_dTemp = l_dMonthEndDateBidRate1-((l_dNearLegDateBidRate1-l_dMonthEndDateBidRate1)/(l_dLastForwardBidRate-l_dLastForwardAskRate)*l_dLastForwardAskRate);
												double l_dTemp1 = l_dMonthEndDateAskRate1-((l_dNearLegDateAskRate1-l_dMonthEndDateAskRate1)/(l_dLastForwardBidRate-l_dLastForwardAskRate)*l_dLastForwardAskRate);
		
                                                l_dForwardBidRate = ( l_dNearLegDateBidRate1-l_dMonthEndDateBidRate1)/(l_dLastForwardBidRate-l_dLastForwardAskRate)*(l_dbReqMonthEndDays)+l_dTemp;
												l_dForwardAskRate = (l_dNearLegDateAskRate1-l_dMonthEndDateAskRate1)/(l_dLastForwardBidRate-l_dLastForwardAskRate)*(l_dbReqMonthEndDays)+l_dTemp1;
											}

											if(m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName+"#Month Wise Rates#1"))
											{
												m_dbNearLegBidRate = l_dForwardBidRate-dbLastForwardDateAskRate;
												m_dbNearLegAskRate = l_dForwardAskRate-dbLastForwardDateBidRate;
											}
											else
											{
												m_dbNearLegBidRate = Convert.ToDouble((l_dForwardBidRate-dbLastForwardDateAskRate)*100);
												m_dbNearLegAskRate = Convert.ToDouble((l_dForwardAskRate-dbLastForwardDateBidRate)*100);
											}

											// The forward points are the outright minus spot:
											// 83.1968 - 83.00 = 0.1968 in the example above. They
											// are written with four decimals.
											l_objIntForexForwardDataTable.Rows[i]["FF1Bid"]	= Convert.ToDouble(l_dForwardBidRate-dbLastForwardDateAskRate).ToString("0.0000");
											l_objIntForexForwardDataTable.Rows[i]["FF1Ask"]	= Convert.ToDouble(l_dForwardAskRate-dbLastForwardDateBidRate).ToString("0.0000");

											m_dbFarLegOutrightBidRate = l_dForwardBidRate;
											m_dbFarLegOutrightAskRate = l_dForwardAskRate;

											l_objIntForexForwardDataTable.Rows[i]["FF1OutrightBid"]	= Convert.ToDouble(m_dbFarLegOutrightBidRate).ToString("0.0000");
											l_objIntForexForwardDataTable.Rows[i]["FF1OutrightAsk"]	= Convert.ToDouble(m_dbFarLegOutrightAskRate).ToString("0.0000");
											l_bBoolCalculateFarLeg = true;
										}
									}
								}
								else if(DateTime.Compare(l_dtNearDate.Date,l_objCalculatedNextDate.Date)==0)
								{
									// A near date equal to the calculated next date has zero
									// points, and its outright is the spot rate from row 0.
									strLastForwardDateAskRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
									strLastForwardDateBidRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
									m_dbFarLegOutrightBidRate = Convert.ToDouble(strLastForwardDateAskRate);
									m_dbFarLegOutrightAskRate = Convert.ToDouble(strLastForwardDateBidRate);
									l_objIntForexForwardDataTable.Rows[i]["FF1Bid"]	= "0.0000";
									l_objIntForexForwardDataTable.Rows[i]["FF1Ask"]	= "0.0000";
									l_objIntForexForwardDataTable.Rows[i]["FF1OutrightBid"]	= Convert.ToDouble(m_dbFarLegOutrightBidRate).ToString("0.0000");
									l_objIntForexForwardDataTable.Rows[i]["FF1OutrightAsk"]	= Convert.ToDouble(m_dbFarLegOutrightAskRate).ToString("0.0000");
									l_bBoolCalculateFarLeg = true;
								}
								else if(DateTime.Compare(l_dtNearDate.Date,l_objFixedMonthEndDate.Date)==0)
								{
									// Row 2's quote is negated, bid and ask are swapped, and the
									// result is divided by f_nDefaultDivisionFactor. Example: row
									// 2 bid 5, ask 7, factor 100 gives near bid -0.07 and ask
									// -0.05. With spot bid 83.00 the outright bid is 82.93.
									// Nothing is written when row 2 is unquoted.
									if(Convert.ToString(l_objDataTable.Rows[2]["nBidRate"])!="" && Convert.ToString(l_objDataTable.Rows[2]["nAskRate"])!="")
									{
										strLastForwardDateAskRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
										strLastForwardDateBidRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
										m_dbFarLegOutrightBidRate = Convert.ToDouble(strLastForwardDateAskRate);
										m_dbFarLegOutrightAskRate = Convert.ToDouble(strLastForwardDateBidRate);
										m_dbNearLegBidRate = Convert.ToDouble(l_objDataTable.Rows[2]["nAskRate"].ToString());
										m_dbNearLegAskRate = Convert.ToDouble(l_objDataTable.Rows[2]["nBidRate"].ToString());
										m_dbNearLegBidRate = -m_dbNearLegBidRate/f_nDefaultDivisionFactor;
										m_dbNearLegAskRate = -m_dbNearLegAskRate/f_nDefaultDivisionFactor;
										l_objIntForexForwardDataTable.Rows[i]["FF1Bid"]	= Convert.ToDouble(m_dbNearLegBidRate).ToString("0.0000");
										l_objIntForexForwardDataTable.Rows[i]["FF1Ask"]	= Convert.ToDouble(m_dbNearLegAskRate).ToString("0.0000");
										m_dbFarLegOutrightBidRate = m_dbNearLegBidRate+m_dbFarLegOutrightBidRate;
										m_dbFarLegOutrightAskRate = m_dbNearLegAskRate+m_dbFarLegOutrightAskRate;
										l_objIntForexForwardDataTable.Rows[i]["FF1OutrightBid"] = Convert.ToDouble(m_dbFarLegOutrightBidRate).ToString("0.0000");
										l_objIntForexForwardDataTable.Rows[i]["FF1OutrightAsk"] = Convert.ToDouble(m_dbFarLegOutrightAskRate).ToString("0.0000");
										l_bBoolCalculateFarLeg = true;
									}
								}
								else if(DateTime.Compare(l_dtNearDate.Date,l_objLastForwardDate.Date)==0)
								{
									// For a near date equal to the last forward date, the points
									// are the sum of rows 1 and 2, negated and divided by the
									// factor; an empty row counts as 0. Row bids sum into the ask
									// side and row asks into the bid side. Example: asks 3 and 7
									// with factor 100 give a bid of -0.10.
									string l_strExcelVarTypecast1	 = Convert.ToString(l_objDataTable.Rows[1]["nBidRate"]);
									string l_strExcelVarTypecast2	 = Convert.ToString(l_objDataTable.Rows[1]["nAskRate"]);
									string l_strExcelVarTypecast3	 = Convert.ToString(l_objDataTable.Rows[2]["nBidRate"]);
									string l_strExcelVarTypecast4	 = Convert.ToString(l_objDataTable.Rows[2]["nAskRate"]);

									double l_dQuery1 = 0,l_dQuery2 = 0,l_dQuery3 = 0,l_dQuery4 = 0;
									if(l_strExcelVarTypecast1!="" && l_strExcelVarTypecast2!="")
									{
										l_dQuery1 = Convert.ToDouble(l_strExcelVarTypecast1);
										l_dQuery2 = Convert.ToDouble(l_strExcelVarTypecast2);
									}
									if(l_strExcelVarTypecast3!="" && l_strExcelVarTypecast4!="")
									{
										l_dQuery3 = Convert.ToDouble(l_strExcelVarTypecast3);
										l_dQuery4 = Convert.ToDouble(l_strExcelVarTypecast4);
									}
									strLastForwardDateAskRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
									strLastForwardDateBidRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
									m_dbFarLegOutrightBidRate = Convert.ToDouble(strLastForwardDateAskRate);
									m_dbFarLegOutrightAskRate = Convert.ToDouble(strLastForwardDateBidRate);

									m_dbNearLegAskRate = l_dQuery1+l_dQuery3;
									m_dbNearLegBidRate = l_dQuery2+l_dQuery4;

									m_dbNearLegBidRate = -m_dbNearLegBidRate/f_nDefaultDivisionFactor;
									m_dbNearLegAskRate = -m_dbNearLegAskRate/f_nDefaultDivisionFactor;
									l_objIntForexForwardDataTable.Rows[i]["FF1Bid"]	= Convert.ToDouble(m_dbNearLegBidRate).ToString("0.0000");
									l_objIntForexForwardDataTable.Rows[i]["FF1Ask"]	= Convert.ToDouble(m_dbNearLegAskRate).ToString("0.0000");
									m_dbFarLegOutrightBidRate = m_dbNearLegBidRate+m_dbFarLegOutrightBidRate;
									m_dbFarLegOutrightAskRate = m_dbNearLegAskRate+m_dbFarLegOutrightAskRate;
									l_objIntForexForwardDataTable.Rows[i]["FF1OutrightBid"] = Convert.ToDouble(m_dbFarLegOutrightBidRate).ToString("0.0000");
									l_objIntForexForwardDataTable.Rows[i]["FF1OutrightAsk"] = Convert.ToDouble(m_dbFarLegOutrightAskRate).ToString("0.0000");
									l_bBoolCalculateFarLeg = true;
								}
							}
						}
						// For FAR LEG
						if(date2!="")
						{
							// The far leg shares l_bBoolCalculateFarLeg with the near leg. A near
							// leg written above therefore also allows the far interpolation at
							// 571, even when the curve row's date matches neither far pillar.
							nNumberOfRow = 0;
							if(l_bDate2Exists)
							{
								if(DateTime.Compare(l_dtFarDate.Date,l_objCalculatedNextDate.Date)>0)
								{
									if(DateTime.Compare(l_objRowLastForwardDate.Date,l_objCalculatedNextDate.Date)>0)
									{
										// Here dbDays_new is the far date's distance from the
										// calculated next date. When it equals the calculated
										// month end's distance, the far date is the calculated
										// month end and the single-pillar branch is taken.
										ObjTimeSpantemp  = l_dtFarDate.Date - l_objCalculatedNextDate.Date;
										double dbDays_new = ObjTimeSpantemp.TotalDays;
										ObjTimeSpantemp = l_objCalculatedMonthEndDate.Date -l_objCalculatedNextDate.Date;
										l_dAbsoluteIntForexMonthEndDays = ObjTimeSpantemp.TotalDays;
										if(l_dAbsoluteIntForexMonthEndDays==dbDays_new)
										{
											// The scans start at row 3, so rows 0 to 2 are never
											// used as far pillars. The first row whose Days
											// reaches dbDays_new becomes the pillar.
											for(int j=3;j<l_objDataTable.Rows.Count;j++)
											{
												if(Convert.ToDouble(l_objDataTable.Rows[j]["Days"])>=dbDays_new)
												{
													nNumberOfRow =  j;
													strMonthEndDateLastForwardDate = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();
													break;
												}
											}
											// In this branch the lower rates are not reset, so the
											// interpolation uses whatever the near-leg step left
											// in dbMonthEndDateBidRate and AskRate, or 0 if it set
											// none.
											DateTime l_objStrLastFwdDate = Convert.ToDateTime(strMonthEndDateLastForwardDate);
											if(DateTime.Compare(l_objRowLastForwardDate.Date,l_objStrLastFwdDate.Date)==0)
											{
												l_bBoolCalculateFarLeg = true;
											}
											// The span is the pillar's distance from the
											// calculated next date. The offset is the far date's
											// distance from the same date, so equal values make
											// the pillar rate apply in full.
											ObjTimeSpantemp1  = l_objStrLastFwdDate.Date - l_objCalculatedNextDate.Date;
											dbLastForwardDateBidRate1 = ObjTimeSpantemp1.TotalDays;
											ObjTimeSpantemp2  = l_dtFarDate.Date - l_objCalculatedNextDate.Date;
											dbLastForwardDateAskRate1 = ObjTimeSpantemp2.TotalDays;
										}
										else
										{
											for(int j=3;j<l_objDataTable.Rows.Count;j++)
											{
												if(Convert.ToDouble(l_objDataTable.Rows[j]["Days"])>=dbDays_new)
												{
													nNumberOfRow =  j;
													// Row j-1 is the first guess for the lower pillar
													// and row j for the upper; both are refined to the
													// nearest quoted rows by the two walks below.
													strMonthEndDateLastForwardDate = l_objDataTable.Rows[j-1]["sLastForwardDate"].ToString();
													strLastForwardDateLastForwardDate = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();

													// Steps back no further than row 3 to find the lower
													// quoted pillar. If none is found, the month-end
													// rates are taken as 0.
													dbMonthEndDateBidRate = 0;
													dbMonthEndDateAskRate = 0;
													for(int k=j-1;k>=3;k--)
													{
														if(l_objDataTable.Rows[k]["nBidRate"].ToString()!="" && l_objDataTable.Rows[k]["nAskRate"].ToString()!="")
														{
															strMonthEndDateLastForwardDate = l_objDataTable.Rows[k]["sLastForwardDate"].ToString();
															strMonthEndDateBidRate = l_objDataTable.Rows[k]["nBidRate"].ToString();
															strMonthEndDateAskRate = l_objDataTable.Rows[k]["nAskRate"].ToString();

															dbMonthEndDateBidRate = Convert.ToDouble(strMonthEndDateBidRate.ToString());
															dbMonthEndDateAskRate = Convert.ToDouble(strMonthEndDateAskRate.ToString());
															break;
														}
													}
													// Walks up from j to the first quoted row, which
													// becomes the upper pillar and nNumberOfRow. The
													// outer loop then stops after this first match.
													for(int k=j;k<l_objDataTable.Rows.Count;k++)
													{
														if(l_objDataTable.Rows[k]["nBidRate"].ToString()!="" && l_objDataTable.Rows[k]["nAskRate"].ToString()!="")
														{
															nNumberOfRow = k;
															strLastForwardDateLastForwardDate = l_objDataTable.Rows[k]["sLastForwardDate"].ToString();
															break;
														}
													}
													break;
												}
											}
											DateTime l_objFwdDate1 = Convert.ToDateTime(strMonthEndDateLastForwardDate);
											DateTime l_objFwdDate2 = Convert.ToDateTime(strLastForwardDateLastForwardDate);
											// Far-leg values are only computed when the caller's
											// curve row is one of the two pillars, unless the near
											// leg already set the flag.
											if(DateTime.Compare(l_objRowLastForwardDate.Date,l_objFwdDate1.Date)==0 || DateTime.Compare(l_objRowLastForwardDate.Date,l_objFwdDate2.Date)==0)
											{
												l_bBoolCalculateFarLeg = true;
											}
											// The span is the gap between the pillars, and the
											// offset is the far date's distance past the lower
											// pillar.
											ObjTimeSpantemp2  = l_objFwdDate2.Date - l_objFwdDate1.Date;
											dbLastForwardDateBidRate1 = ObjTimeSpantemp2.TotalDays;
											ObjTimeSpantemp1  = l_dtFarDate.Date - l_objFwdDate1.Date;
											dbLastForwardDateAskRate1 = ObjTimeSpantemp1.TotalDays;
										}

										// Besides the flag, the upper pillar row must be quoted
										// for anything to be written.
										if(l_objDataTable.Rows[nNumberOfRow]["nBidRate"].ToString()!="" && l_objDataTable.Rows[nNumberOfRow]["nAskRate"].ToString()!="")
										{												
											if(l_bBoolCalculateFarLeg)
											{												
												strLastForwardDateAskRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
												strLastForwardDateBidRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
												dbLastForwardDateAskRate = Convert.ToDouble(strLastForwardDateAskRate);
												dbLastForwardDateBidRate = Convert.ToDouble(strLastForwardDateBidRate);

												m_strFarLegBidRate = l_objDataTable.Rows[nNumberOfRow]["nBidRate"].ToString();
												m_strFarLegAskRate = l_objDataTable.Rows[nNumberOfRow]["nAskRate"].ToString();
												m_dbFarLegBidRate =  Convert.ToDouble(m_strFarLegBidRate.ToString());
												m_dbFarLegAskRate =  Convert.ToDouble(m_strFarLegAskRate.ToString());

												// Linear interpolation on points, then divided by
												// the factor. Example: lower 20, upper 50, span 30
												// days, offset 10 days gives 20 + 30/30*10 = 30,
												// which is 0.30 with factor 100.
												m_dbNearLegBidRate = dbMonthEndDateBidRate+(m_dbFarLegBidRate-dbMonthEndDateBidRate)/dbLastForwardDateBidRate1*dbLastForwardDateAskRate1;
												m_dbNearLegBidRate = m_dbNearLegBidRate/f_nDefaultDivisionFactor;

												l_objIntForexForwardDataTable.Rows[i]["FF2Bid"] = Convert.ToDouble(m_dbNearLegBidRate).ToString("0.0000");

												m_dbNearLegAskRate = dbMonthEndDateAskRate+(m_dbFarLegAskRate-dbMonthEndDateAskRate)/dbLastForwardDateBidRate1*dbLastForwardDateAskRate1;
												m_dbNearLegAskRate = m_dbNearLegAskRate/f_nDefaultDivisionFactor;

												l_objIntForexForwardDataTable.Rows[i]["FF2Ask"] = Convert.ToDouble(m_dbNearLegAskRate).ToString("0.0000");

												// The outright is the points plus spot from row 0;
												// the bid side adds the row-0 bid and the ask side
												// the row-0 ask.
												m_dbFarLegOutrightBidRate = m_dbNearLegBidRate+dbLastForwardDateAskRate;
												m_dbFarLegOutrightAskRate = m_dbNearLegAskRate+dbLastForwardDateBidRate;

												l_objIntForexForwardDataTable.Rows[i]["FF2OutrightBid"]	= Convert.ToDouble(m_dbFarLegOutrightBidRate).ToString("0.0000");
												l_objIntForexForwardDataTable.Rows[i]["FF2OutrightAsk"]	= Convert.ToDouble(m_dbFarLegOutrightAskRate).ToString("0.0000");
												l_bBoolCalculateFarLeg = true;
											}
										}
									}
								}
								else if(DateTime.Compare(l_dtFarDate.Date,l_objCalculatedNextDate.Date)==0)
								{
									// A far date equal to the calculated next date gets zero
									// points and the spot outright, as on the near side.
									strLastForwardDateAskRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
									strLastForwardDateBidRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
									m_dbFarLegOutrightBidRate = Convert.ToDouble(strLastForwardDateAskRate);
									m_dbFarLegOutrightAskRate = Convert.ToDouble(strLastForwardDateBidRate);
									l_objIntForexForwardDataTable.Rows[i]["FF2Bid"]	= "0.0000";
									l_objIntForexForwardDataTable.Rows[i]["FF2Ask"]	= "0.0000";
									l_objIntForexForwardDataTable.Rows[i]["FF2OutrightBid"]	= Convert.ToDouble(m_dbFarLegOutrightBidRate).ToString("0.0000");
									l_objIntForexForwardDataTable.Rows[i]["FF2OutrightAsk"]	= Convert.ToDouble(m_dbFarLegOutrightAskRate).ToString("0.0000");
									l_bBoolCalculateFarLeg = true;
								}
								else if(DateTime.Compare(l_dtFarDate.Date,l_objLastForwardDate.Date)==0)
								{
									// Same rows 1 and 2 sum, sign flip and bid/ask swap as the
									// near-leg last-forward-date case, written to the FF2 columns.
									// There is no fixed-month-end case for the far leg.
									string l_strExcelVarTypecast1	 = Convert.ToString(l_objDataTable.Rows[1]["nBidRate"]);
									string l_strExcelVarTypecast2	 = Convert.ToString(l_objDataTable.Rows[1]["nAskRate"]);
									string l_strExcelVarTypecast3	 = Convert.ToString(l_objDataTable.Rows[2]["nBidRate"]);
									string l_strExcelVarTypecast4	 = Convert.ToString(l_objDataTable.Rows[2]["nAskRate"]);

									double l_dQuery1 = 0,l_dQuery2 = 0,l_dQuery3 = 0,l_dQuery4 = 0;
									if(l_strExcelVarTypecast1!="" && l_strExcelVarTypecast2!="")
									{
										l_dQuery1 = Convert.ToDouble(l_strExcelVarTypecast1);
										l_dQuery2 = Convert.ToDouble(l_strExcelVarTypecast2);
									}
									if(l_strExcelVarTypecast3!="" && l_strExcelVarTypecast4!="")
									{
										l_dQuery3 = Convert.ToDouble(l_strExcelVarTypecast3);
										l_dQuery4 = Convert.ToDouble(l_strExcelVarTypecast4);
									}
									strLastForwardDateAskRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
									strLastForwardDateBidRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
									m_dbFarLegOutrightBidRate = Convert.ToDouble(strLastForwardDateAskRate);
									m_dbFarLegOutrightAskRate = Convert.ToDouble(strLastForwardDateBidRate);

									m_dbFarLegAskRate = l_dQuery1+l_dQuery3;
									m_dbFarLegBidRate = l_dQuery2+l_dQuery4;

									m_dbFarLegBidRate = -m_dbFarLegBidRate/f_nDefaultDivisionFactor;
									m_dbFarLegAskRate = -m_dbFarLegAskRate/f_nDefaultDivisionFactor;
									l_objIntForexForwardDataTable.Rows[i]["FF2Bid"]	= Convert.ToDouble(m_dbFarLegBidRate).ToString("0.0000");
									l_objIntForexForwardDataTable.Rows[i]["FF2Ask"]	= Convert.ToDouble(m_dbFarLegAskRate).ToString("0.0000");
									m_dbFarLegOutrightBidRate = m_dbFarLegBidRate+m_dbFarLegOutrightBidRate;
									m_dbFarLegOutrightAskRate = m_dbFarLegAskRate+m_dbFarLegOutrightAskRate;
									l_objIntForexForwardDataTable.Rows[i]["FF2OutrightBid"]	= Convert.ToDouble(m_dbFarLegOutrightBidRate).ToString("0.0000");
									l_objIntForexForwardDataTable.Rows[i]["FF2OutrightAsk"]	= Convert.ToDouble(m_dbFarLegOutrightAskRate).ToString("0.0000");
									l_bBoolCalculateFarLeg = true;
								}
							}
						}
						// The swap is recomputed only when both dates are valid and the row
						// originally had all four outright cells filled. Values are read back from
						// the cells, so a leg not refreshed in this call uses its previous cell
						// values.
						if(date2!="" && date1!="")
						{
							if(l_bBoolCalculateFarLeg)
							{
								if(l_bDate1Exists)
								{
									if(l_bDate2Exists)
									{
										if(m_strNearLegOutrightBidRate!="" && m_strNearLegOutrightAskRate!="" && m_strFarLegOutrightBidRate!="" && m_strFarLegOutrightAskRate!="")
										{

											// The FF2 outright values read here are overwritten at
											// 675 before any use.
											m_dbFarLegOutrightBidRate = Convert.ToDouble(l_objIntForexForwardDataTable.Rows[i]["FF1OutrightBid"]);
											m_dbFarLegOutrightAskRate = Convert.ToDouble(l_objIntForexForwardDataTable.Rows[i]["FF1OutrightAsk"]);
											m_dbFarLegSpotStarBidRate = Convert.ToDouble(l_objIntForexForwardDataTable.Rows[i]["FF2OutrightBid"]);
											m_dbFarLegSpotStarAskRate = Convert.ToDouble(l_objIntForexForwardDataTable.Rows[i]["FF2OutrightAsk"]);
											m_dbNearLegBidRate = Convert.ToDouble(l_objIntForexForwardDataTable.Rows[i]["FF1Bid"]);
											m_dbNearLegAskRate = Convert.ToDouble(l_objIntForexForwardDataTable.Rows[i]["FF1Ask"]);
											m_dbFarLegBidRate = Convert.ToDouble(l_objIntForexForwardDataTable.Rows[i]["FF2Bid"]);
											m_dbFarLegAskRate = Convert.ToDouble(l_objIntForexForwardDataTable.Rows[i]["FF2Ask"]);
											ObjTimeSpantemp = l_dtFarDate.Date-l_dtNearDate.Date;
											double l_dAbsoluteIntForexMonthEndDays1 = ObjTimeSpantemp.TotalDays;
											l_objIntForexForwardDataTable.Rows[i]["Days"]	= l_dAbsoluteIntForexMonthEndDays1;
											// Same crossed-spread rule as the REF path. Example:
											// FF1 0.20/0.22 and FF2 0.45/0.48 give a swap of 0.45
											// - 0.22 = 0.23 bid and 0.48 - 0.20 = 0.28 ask, each
											// added to the FF1 outright.
											m_dbFarLegSpotStarBidRate = m_dbFarLegBidRate-m_dbNearLegAskRate;
											m_dbFarLegSpotStarAskRate = m_dbFarLegAskRate-m_dbNearLegBidRate;
											m_dbFarLegOutrightBidRate = m_dbFarLegOutrightBidRate+m_dbFarLegSpotStarBidRate;
											m_dbFarLegOutrightAskRate = m_dbFarLegOutrightAskRate+m_dbFarLegSpotStarAskRate;

											l_objIntForexForwardDataTable.Rows[i]["FFBid"]	= Convert.ToDouble(m_dbFarLegSpotStarBidRate).ToString("0.0000");
											l_objIntForexForwardDataTable.Rows[i]["FFAsk"]	= Convert.ToDouble(m_dbFarLegSpotStarAskRate).ToString("0.0000");
										
											l_objIntForexForwardDataTable.Rows[i]["FFOutrightBid"]	= Convert.ToDouble(m_dbFarLegOutrightBidRate).ToString("0.0000");
											l_objIntForexForwardDataTable.Rows[i]["FFOutrightAsk"]	= Convert.ToDouble(m_dbFarLegOutrightAskRate).ToString("0.0000");

										}
									}
								}
							}
						}

						// Same FWRC3 dispatch as the REF path. It needs a set flag and at least
						// one valid leg date, so a row with no computed leg is not sent.
						if(l_bBoolCalculateFarLeg && ( l_bDate1Exists || l_bDate2Exists))
						{
							//"FWRC3#" + CurrencyName + "#" + NearLeg + "#" + FarLeg + "#" + "Month Wise Rates" + #0 or #1:
							//"FWRC3#USDINR#CompNear8#CompFar9#Month Wise Rates#0"

							if(f_nOnlineFlag==1)
							{
								if(m_objExcelRequestCollection.Contains("FWRC3#" + f_strCurrencyName + "#" + symbol1 + "#"+ symbol2 + "#Month Wise Rates#0"))
								{
									List<IntPtr> rtdDataSenderArr = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + f_strCurrencyName + "#" + symbol1 + "#"+ symbol2 + "#Month Wise Rates#0"];
									SendToExcelFwdFwdDateData(l_objIntForexForwardDataTable,i,1,f_strCurrencyName,"Month Wise Rates",0,rtdDataSenderArr,f_nDefaultDivisionFactor);
								}
								if(m_objExcelRequestCollection.Contains("FWRC3#" + f_strCurrencyName + "#" + symbol1 + "#"+ symbol2 + "#Month Wise Rates#1"))
								{
									List<IntPtr> rtdDataSenderArr = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + f_strCurrencyName + "#" + symbol1 + "#"+ symbol2 + "#Month Wise Rates#1"];
									SendToExcelFwdFwdDateData(l_objIntForexForwardDataTable,i,1,f_strCurrencyName,"Month Wise Rates",1,rtdDataSenderArr,f_nDefaultDivisionFactor);
								}
							}
						}
					}
				}
			}

			catch (Exception e1)
			{
				// Any exception, such as a missing column, an unparsable date or rate, or an
				// out-of-range row index, ends the loop. Rows already processed keep their new
				// values. The log entry is written under the "ExcelRTD.cs" tag and a method name
				// other than this one.
				CErrorLog.WriteLog("ExcelRTD.cs","LiveUpdateForwardGridForIntlForex()",e1.Message,3);
			}

		}


	}
}
