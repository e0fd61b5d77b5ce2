/*
 * Reprices the rows of the forward-rate calculator grid m_dgvGridViewCalculator each time a live
 * rate arrives, writing spot, swap-point, forward and Days cells as four-decimal text and
 * colouring cells by tick direction. For the four composite symbols the incoming buy and sell
 * rates are the spot and each row keeps its own swap points. For other symbols the swap points
 * come from the terminal grid m_dgvGridView: row 0 gives the spot, rows 1 and 3 serve the
 * current-date and T1 rows, monthly rows drive linear interpolation between forward dates, and
 * rows 14 and 15 drive extrapolation past the last listed forward date. The spot, T1 and current
 * dates are read from fields, and the format and currency combo boxes choose the scaling and the
 * divisor. A row whose old cells show TERMINAL_NA_STRING is filled for the first time; later
 * updates compare old and new values to pick m_UpTickColor, m_DownTickColor or m_DefaultColor.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Security.Cryptography;

using TickerPlant_Common;


namespace TickerPlant_UI
{
	public partial class CFrmFWDRateCalculator : frmUIBaseAsync,IGeneralUIWindow
	{
		#region CalculateForwardRate Functions In LiveUpdateDateSelectGrid

		/// <summary>
		/// LiveUpdateDateSelectGrid() function which is used to calculate the forward rate as well as display the symbol
		/// rate,swap point values for live feeds and calculated the values for live feeds which have not come.
		/// </summary>
		/// <param name="m_strCompositeSymbol"></param>
		/// <param name="m_dbBuyRate"></param>
		/// <param name="m_dbSellRate"></param>
		/// <param name="f_nRowCount"></param>
		private void LiveUpdateDateSelectGrid(string m_strCompositeSymbol,double m_dbBuyRate,double m_dbSellRate,int f_nRowCount)
		{
			try
			{

				// These locals are declared once for the whole loop, not per row. m_Fwddate, the
				// dblrowsremove pair and m_dbOldFWDBid/m_dbOldFWDAsk can carry a value from an
				// earlier row into a later one when a branch does not reassign them.
				string m_Fwddate = "";
				string m_Fwddate1 = "";
				string m_TerminalBid = "";
				string m_TerminalAsk = "";
				string m_bidvalue = "";
				string m_askvalue = "";
				string bid = "";
				string ask = "";
				string strBid = "";
				string strAsk = "";
				double m_dbBidrate = 0;
				double m_dbAskrate = 0;
				double dblfwdbuyrate = 0;
				double dblfwdsellrate = 0;
				string m_strrowsremove = "";
				string m_strrowsremoveask = "";
				double dblrowsremove = 0;
				double dblrowsremoveask = 0;
				string m_strrowInt = "";
				string m_strrowIntask = "";
				double m_dbTerminalBid = 0;
				double m_dbTerminalAsk = 0;
				double m_dbBidInt =0;
				double m_dbAskInt = 0;
				double m_dbFWDBid = 0;
				double m_dbFWDAsk = 0;
				double m_dblDays = 0;
				double m_dblTotaldays = 0;
				double m_dblCurrentdays = 0;
				double m_dblInterpolatedBid = 0;
				double m_dblInterpolatedAsk = 0;
				double m_dblFwdbuyrate = 0;
				double m_dblFwdsellrate = 0;
				double m_dbOldFWDBid = 0;
				double m_dbOldFWDAsk = 0;
				// With m_bIsBrokenDateGridAddLastRow set, the calculator's last row is left out of
				// the pass (Count - 1); otherwise every row is visited. For example, 6 rows give 5
				// iterations in the first case and 6 in the second.
				int intCheckLastrow = m_dgvGridViewCalculator.Rows.Count - 1;
                if(!m_bIsBrokenDateGridAddLastRow)
                    intCheckLastrow = m_dgvGridViewCalculator.Rows.Count;

				// For these four composite symbols the incoming m_dbBuyRate and m_dbSellRate are
				// used as the spot itself. Each row is repriced from the swap points already
				// stored in its own cells, without reading the terminal grid or f_nRowCount.
				if(m_strCompositeSymbol == "USDINRCOMP" || m_strCompositeSymbol == "EURINRCOMP" || m_strCompositeSymbol == "GBPINRCOMP" || m_strCompositeSymbol == "JPYINRCOMP")
					{
					for(int i=0;i<intCheckLastrow;i++)
					{
						strBid = "";
						strAsk = "";
						// The prior spot texts are captured before being overwritten so the tick
						// colours below can compare old against new. A row whose spot bid or ask
						// still shows TERMINAL_NA_STRING is skipped entirely.
						strBid = m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Value.ToString();
						strAsk = m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Value.ToString();
						if(strBid != TERMINAL_NA_STRING && strAsk != TERMINAL_NA_STRING)
						{
							double dblFwdBid = Convert.ToDouble(strBid);
							double dblFwdAsk = Convert.ToDouble(strAsk);
							m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbBuyRate).ToString("0.0000");
							m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbSellRate).ToString("0.0000");
							// The swap points come from this row's own cells rather than from the
							// terminal grid, and they must parse as numbers here.
							m_bidvalue = m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Value.ToString();
							m_askvalue = m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Value.ToString();
							m_dbBidrate = Convert.ToDouble(m_bidvalue);
							m_dbAskrate = Convert.ToDouble(m_askvalue);
							string strFwdDateCalc = Convert.ToString(m_dgvGridViewCalculator.Rows[0+i].Cells["Date"].Value);
							DateTime dtFwdDateSelect = DateTime.Parse(strFwdDateCalc);
							// On rows dated on the T1 date or the current date, swap points are
							// subtracted crosswise: bid forward = buy spot minus ask swap, and ask
							// forward = sell spot minus bid swap. Any other row adds the same-side
							// swap. Example: buy 83.2000 with ask swap 0.0200 on the T1 row gives
							// 83.1800; on a later row with bid swap 0.1500 it gives 83.3500.
							if(DateTime.Compare(dtFwdDateSelect.Date,m_dtCalculateT1date.Date) == 0 || DateTime.Compare(dtFwdDateSelect.Date,m_dtCalculateCurrentDate.Date) == 0)
							{
								dblfwdbuyrate = m_dbBuyRate - m_dbAskrate;
								dblfwdsellrate = m_dbSellRate - m_dbBidrate;
							}
							else
							{
								dblfwdbuyrate = m_dbBuyRate + m_dbBidrate;
								dblfwdsellrate = m_dbSellRate + m_dbAskrate;
							}
							// The old forward values are read before the cells are overwritten, so
							// the colour tests below see the previous tick.
							double dblOldFwdBid = Convert.ToDouble(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value);
							double dblOldFwdAsk = Convert.ToDouble(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value);
							m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value = dblfwdbuyrate.ToString("0.0000");
							m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value = dblfwdsellrate.ToString("0.0000");
							// Spot colouring: a rise from the old spot gets m_UpTickColor, a fall
							// gets m_DownTickColor and no change gets m_DefaultColor. The three
							// tests exclude each other, so exactly one colour is set per cell.
							if(dblFwdBid < m_dbBuyRate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Style.ForeColor = m_UpTickColor;
							}
							if(dblFwdBid > m_dbBuyRate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Style.ForeColor = m_DownTickColor;
							}
							if(dblFwdBid == m_dbBuyRate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Style.ForeColor = m_DefaultColor;
							}
							if(dblFwdAsk < m_dbSellRate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_UpTickColor;
							}
							if(dblFwdAsk > m_dbSellRate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_DownTickColor;
							}
							if(dblFwdAsk == m_dbSellRate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_DefaultColor;
							}
							// Forward cells are coloured by the same rule, comparing the value
							// read before the write with the freshly computed one.
							if(dblOldFwdBid < dblfwdbuyrate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_UpTickColor;
							}
							if(dblOldFwdBid > dblfwdbuyrate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DownTickColor;
							}
							if(dblOldFwdBid == dblfwdbuyrate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
							}
							if(dblOldFwdAsk < dblfwdsellrate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_UpTickColor;
							}
							if(dblOldFwdAsk > dblfwdsellrate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DownTickColor;
							}
							if(dblOldFwdAsk == dblfwdsellrate)
							{
								m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;
							}

						}
					}
					}
				else
				{
					// For all other symbols each row's swap points are derived from m_dgvGridView.
					// There, row 0 supplies the spot bid and ask, and monthly rows carry an
					// upper-case month-year symbol with a forward date and swap bid/ask quotes.
					TimeSpan m_ts = new TimeSpan();
					TimeSpan m_tsCurrent = new TimeSpan();
					for(int i=0;i<intCheckLastrow;i++)
					{
						// intint indexes the terminal row used as the interpolation end point. It
						// restarts at 0 for each calculator row, so if no terminal row matches,
						// row 0 is used.
						int intint=0;
						string strFwdCalculateDates = m_dgvGridViewCalculator.Rows[0+i].Cells["Date"].Value.ToString();
						// Convert.ToDateTime parses the row's date text with the current culture.
						DateTime dtFwdCalculateDate = Convert.ToDateTime(strFwdCalculateDates);
						// Rows for which GetValidDateCalculate returns true never enter the live
						// window below. They fall to the final else branch, where the same flag
						// keeps them out again.
						bool getHolidayCheck = GetValidDateCalculate(dtFwdCalculateDate,m_strHolidayList);
						// The last terminal row's forward date bounds the window of dates priced
						// from listed terminal rows. Calculator dates after it go to the
						// extrapolation branch at the end.
						string strLastSlastFwdDate = m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
						DateTime dtLastSlastFwdDate = Convert.ToDateTime(strLastSlastFwdDate);

						//If the date is not beyond the last SLAST forward date.
						if(DateTime.Compare(dtFwdCalculateDate.Date,m_dtCalculateCurrentDate.Date) >= 0 && !getHolidayCheck && DateTime.Compare(dtFwdCalculateDate.Date,dtLastSlastFwdDate.Date) <= 0)
						{
							// The row's month and year are turned into the same upper-case
							// MMM-yyyy text used in the terminal symbol column, so rows can be
							// matched by plain string equality.
							string strFwdMonthYear = dtFwdCalculateDate.ToString("MMM-yyyy").ToUpper();
							
							// Dates after spot are priced by interpolating swap points. The spot
							// date itself, the T1 date and the current date are handled by the
							// else-if branches below, and other dates before spot are left
							// unchanged.
							if(DateTime.Compare(dtFwdCalculateDate.Date,m_dtCalculateSpotdate.Date) > 0)
							{
								string strSpotMonthYear = m_dtCalculateSpotdate.ToString("MMM-yyyy").ToUpper();
								// This compares with the month of the spot date.
								if(strFwdMonthYear == strSpotMonthYear)
								{
									// Both start values are zeroed, so the interpolation below
									// runs from zero at spot to the terminal quote at the matched
									// month's forward date.
									dblfwdbuyrate = 0;
									dblfwdsellrate = 0;
									// The loop has no break, so when several terminal rows carry
									// this month's symbol the last one wins for intint and
									// m_Fwddate. If none match, intint stays 0 and m_Fwddate keeps
									// its previous value.
									for(int k=0;k<m_dgvGridView.Rows.Count;k++)
									{
										if(m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString() == strFwdMonthYear)
										{
											intint=k;
											m_Fwddate = m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
										}
									}

									//When Bid , Ask is Not Empty
									if(m_dgvGridView.Rows[intint].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[intint].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
									{
										// Cells 5 and 6 are read before they are overwritten.
										// Their old text decides below whether this is a first
										// fill (NA) or a tick to colour.
										m_bidvalue = m_dgvGridViewCalculator.Rows[0+i].Cells[5].Value.ToString();
										m_askvalue = m_dgvGridViewCalculator.Rows[0+i].Cells[6].Value.ToString();
										// Row 0 of the terminal grid supplies the spot bid and ask
										// that the interpolated swap points are added to.
										bid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
										ask = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
										m_dbBidrate = Convert.ToDouble(bid);
										m_dbAskrate = Convert.ToDouble(ask);
										m_TerminalBid = m_dgvGridView.Rows[intint].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
										m_TerminalAsk = m_dgvGridView.Rows[intint].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
										m_dbTerminalBid = Convert.ToDouble(m_TerminalBid.ToString());
										m_dbTerminalAsk = Convert.ToDouble(m_TerminalAsk.ToString());

										DateTime m_dtFwddate = Convert.ToDateTime(m_Fwddate);
										
										// Total days run from spot to the matched row's forward
										// date, and current days run from spot to this row's date.
										// Both use .Date, so the time of day never counts.
										m_ts = m_dtFwddate.Date - m_dtCalculateSpotdate.Date;
										m_dblTotaldays = m_ts.TotalDays; 
										
										m_tsCurrent = dtFwdCalculateDate.Date - m_dtCalculateSpotdate.Date;
										m_dblCurrentdays = m_tsCurrent.TotalDays;


										// In True Decimal mode the terminal quotes are scaled by
										// m_nDefaultFormatConverter before interpolating.
										// dblfwdbuyrate and dblfwdsellrate are still zero here, so
										// scaling them changes nothing.
										if(m_TPComboBoxFormat.Text == "True Decimal")
										{
											dblfwdbuyrate = dblfwdbuyrate * m_nDefaultFormatConverter;
											m_dbTerminalBid = m_dbTerminalBid * m_nDefaultFormatConverter;
											dblfwdsellrate = dblfwdsellrate * m_nDefaultFormatConverter;
											m_dbTerminalAsk = m_dbTerminalAsk * m_nDefaultFormatConverter;
										}

										// Linear interpolation from zero: a terminal bid of 20, 30
										// total days and 15 current days give 0 + (20 - 0) / 30 *
										// 15 = 10.
										dblfwdbuyrate = dblfwdbuyrate + ((m_dbTerminalBid - dblfwdbuyrate)/m_dblTotaldays) * m_dblCurrentdays;

										// The result is divided into rate units: by 10000 for
										// GBPINR and JPYINR, and by 100 otherwise. The 10 above
										// therefore shows as 0.1000 for other pairs and 0.0010 for
										// those two.
										if(m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
											m_dblFwdbuyrate = dblfwdbuyrate/10000;
										else
											m_dblFwdbuyrate = dblfwdbuyrate/100;


										// Cell 5 receives the bid swap and cell 6 the ask swap,
										// each rounded to four decimals for display. The unrounded
										// values feed the forward sums below.
										m_dgvGridViewCalculator.Rows[0+i].Cells[5].Value = Convert.ToDouble(m_dblFwdbuyrate).ToString("0.0000");
										dblfwdsellrate = dblfwdsellrate + ((m_dbTerminalAsk - dblfwdsellrate)/m_dblTotaldays) * m_dblCurrentdays;
										if(m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
											m_dblFwdsellrate = dblfwdsellrate/10000;
										else
											m_dblFwdsellrate = dblfwdsellrate/100;

										m_dgvGridViewCalculator.Rows[0+i].Cells[6].Value = Convert.ToDouble(m_dblFwdsellrate).ToString("0.0000");
										// The forward rate is the spot plus the same-side swap;
										// for example, spot bid 83.1000 plus 0.1000 gives 83.2000
										// in cell 7.
										m_dbFWDBid = m_dblFwdbuyrate + m_dbBidrate;
										m_dbFWDAsk = m_dblFwdsellrate + m_dbAskrate;
										m_dgvGridViewCalculator.Rows[0+i].Cells[7].Value = Convert.ToDouble(m_dbFWDBid).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[0+i].Cells[8].Value = Convert.ToDouble(m_dbFWDAsk).ToString("0.0000");
										// If both previous values were NA, the row is being filled
										// for the first time: spot and Days (calendar days from
										// spot) are written and no colour is set. Otherwise cells
										// 5 and 7 (bid) and cells 6 and 8 (ask) are coloured by
										// the move from the previous value.
										if(m_bidvalue == TERMINAL_NA_STRING && m_askvalue == TERMINAL_NA_STRING)
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbBidrate).ToString("0.0000");
											m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbAskrate).ToString("0.0000");
											m_dgvGridViewCalculator.Rows[0+i].Cells["Days"].Value  = (m_dblCurrentdays).ToString();
										}
										else
										{
											m_dbBidInt = Convert.ToDouble(m_bidvalue);
											m_dbAskInt = Convert.ToDouble(m_askvalue);

											// An old value above the new one marks a fall (down
											// colour), one below marks a rise, and equal values
											// get the default colour. The swap cell and its
											// forward cell always share one colour.
											if (m_dbBidInt > m_dblFwdbuyrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[5].Style.ForeColor = m_DownTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[7].Style.ForeColor = m_DownTickColor;
											}
											if (m_dbBidInt < m_dblFwdbuyrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[5].Style.ForeColor = m_UpTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[7].Style.ForeColor = m_UpTickColor;
											}
											if (m_dbBidInt == m_dblFwdbuyrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[5].Style.ForeColor = m_DefaultColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[7].Style.ForeColor = m_DefaultColor;
											}
											if (m_dbAskInt > m_dblFwdsellrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[6].Style.ForeColor = m_DownTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[8].Style.ForeColor = m_DownTickColor;
											}
											if (m_dbAskInt < m_dblFwdsellrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[6].Style.ForeColor = m_UpTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[8].Style.ForeColor = m_UpTickColor;
											}
											if (m_dbAskInt == m_dblFwdsellrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[6].Style.ForeColor = m_DefaultColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[8].Style.ForeColor = m_DefaultColor;
											}
										}
									}
								}

									// When Month and Year Comes on Calculator After Spot Month and Year.
								else if(strFwdMonthYear != strSpotMonthYear)
								{
									// For a later month the swap is interpolated between two
									// neighbouring terminal rows: the previous row gives the start
									// quote and start date, and the row for this month gives the
									// end quote and end date. The start values are reset, so a
									// month with no usable previous row starts from zero.
									dblrowsremove = 0;
									dblrowsremoveask = 0;
									// The search starts at terminal row 4, so rows 0 to 3 are
									// never taken as this month's row. The first match whose
									// previous row has both quotes present ends the loop with
									// break.
									for(int k=4;k<m_dgvGridView.Rows.Count;k++)
									{
										if(m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString() == strFwdMonthYear)
										{
											intint=k;
											m_Fwddate = m_dgvGridView.Rows[k-1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
											m_Fwddate1 = m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
											if(m_dgvGridView.Rows[k-1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[k-1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
											{
												m_strrowsremove = m_dgvGridView.Rows[k-1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
												m_strrowsremoveask = m_dgvGridView.Rows[k-1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
												dblrowsremove = Convert.ToDouble(m_strrowsremove.ToString());
												dblrowsremoveask = Convert.ToDouble(m_strrowsremoveask.ToString());
												break;
											}

										}

										// From row 16 on a looser test applies: only the year part
										// after '-' is compared, so every such row with the same
										// year replaces intint and both dates, and the last one
										// reached wins. At row 16 itself the end row is moved to
										// 17, so row 16 becomes the start row.
										if(k >= 16)
										{
											string[] strMonth = strFwdMonthYear.Split('-');
											string strSplitDate = strMonth[1].ToString();
											string strGetnTermValue = m_dgvGridView.Rows[k].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString();
											string[] strDate = strGetnTermValue.Split('-');
											strGetnTermValue = strDate[1].ToString();
											if(strGetnTermValue == strSplitDate)
											{
												if(k == 16)
												{
													intint = k+1;
												}
												else
												{
													intint = k;
												}
												m_Fwddate = m_dgvGridView.Rows[intint-1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
												m_Fwddate1 = m_dgvGridView.Rows[intint].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
											
												if(m_dgvGridView.Rows[intint-1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[intint-1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
												{
													m_strrowsremove = m_dgvGridView.Rows[intint-1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
													m_strrowsremoveask = m_dgvGridView.Rows[intint-1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
													dblrowsremove = Convert.ToDouble(m_strrowsremove.ToString());
													dblrowsremoveask = Convert.ToDouble(m_strrowsremoveask.ToString());
												}	
											}
										}

									}
									//When Bid , Ask is Not Empty
									if(m_dgvGridView.Rows[intint].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[intint].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
									{
										// Cells 5 and 6 again hold the previous values. The spot
										// from terminal row 0 goes into m_dbBidInt and m_dbAskInt,
										// which are added to the swap below.
										m_bidvalue = m_dgvGridViewCalculator.Rows[0+i].Cells[5].Value.ToString();
										m_askvalue = m_dgvGridViewCalculator.Rows[0+i].Cells[6].Value.ToString();
										m_strrowInt = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
										m_strrowIntask = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
										m_dbBidInt = Convert.ToDouble(m_strrowInt.ToString());
										m_dbAskInt = Convert.ToDouble(m_strrowIntask.ToString());
										m_TerminalBid = m_dgvGridView.Rows[intint].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
										m_TerminalAsk = m_dgvGridView.Rows[intint].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
										m_dbTerminalBid = Convert.ToDouble(m_TerminalBid.ToString());
										m_dbTerminalAsk = Convert.ToDouble(m_TerminalAsk.ToString());

										// Total days span the two terminal forward dates, and
										// current days run from the start row's date to this row's
										// date. m_dblcalcurrentdays is measured from spot and is
										// only shown in the Days column.
										DateTime m_DtPreExpdate = Convert.ToDateTime(m_Fwddate);
										DateTime m_DtExpdate = Convert.ToDateTime(m_Fwddate1);
										m_ts = m_DtExpdate.Date - m_DtPreExpdate.Date;
										m_dblTotaldays = m_ts.TotalDays; 
										m_tsCurrent = dtFwdCalculateDate.Date - m_DtPreExpdate.Date;
										m_dblCurrentdays = m_tsCurrent.TotalDays;
    

										TimeSpan m_tscalcurrentdays = dtFwdCalculateDate.Date - m_dtCalculateSpotdate.Date;
										double m_dblcalcurrentdays = m_tscalcurrentdays.TotalDays;

										//If Decimal format adjusted for Base Currencies rather than USDINR , EURINR.
										if(m_TPComboBoxFormat.Text == "True Decimal")
										{
											// Start and end quotes are scaled alike, so the
											// interpolation stays in one unit.
											dblrowsremove = dblrowsremove * m_nDefaultFormatConverter;
											m_dbTerminalBid = m_dbTerminalBid * m_nDefaultFormatConverter;
											dblrowsremoveask = dblrowsremoveask * m_nDefaultFormatConverter;
											m_dbTerminalAsk = m_dbTerminalAsk * m_nDefaultFormatConverter;
										}
												
										m_dblInterpolatedBid = 0;
										// Example: start 50, end 80, 30 days between the two
										// forward dates and 10 days into that span give 50 + (80 -
										// 50) / 30 * 10 = 60. This shows as 0.6000 after the
										// divide by 100, or 0.0060 for GBPINR and JPYINR.
										m_dblInterpolatedBid = dblrowsremove + ((m_dbTerminalBid - dblrowsremove)/m_dblTotaldays) * m_dblCurrentdays;
										m_dblFwdbuyrate = m_dblInterpolatedBid;

										//Logic For GBPINR & JPYINR.
										if(m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
											m_dblFwdbuyrate = m_dblInterpolatedBid/10000;
										else
											m_dblFwdbuyrate = m_dblInterpolatedBid/100;
													
										m_dgvGridViewCalculator.Rows[0+i].Cells[5].Value = Convert.ToDouble(m_dblFwdbuyrate).ToString("0.0000");
										m_dblInterpolatedAsk = 0;
										m_dblInterpolatedAsk = dblrowsremoveask + ((m_dbTerminalAsk - dblrowsremoveask)/m_dblTotaldays) * m_dblCurrentdays;
										m_dblFwdsellrate = m_dblInterpolatedAsk;

										//Logic For GBPINR & JPYINR.
										if(m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
											m_dblFwdsellrate = m_dblInterpolatedAsk/10000;
										else
											m_dblFwdsellrate = m_dblInterpolatedAsk/100;
														
										m_dgvGridViewCalculator.Rows[0+i].Cells[6].Value = Convert.ToDouble(m_dblFwdsellrate).ToString("0.0000");
										// Forward bid and ask add the spot held in m_dbBidInt and
										// m_dbAskInt to the unrounded swap.
										m_dbFWDBid = m_dblFwdbuyrate + m_dbBidInt;
										m_dbFWDAsk = m_dblFwdsellrate + m_dbAskInt;
										m_dgvGridViewCalculator.Rows[0+i].Cells[7].Value = Convert.ToDouble(m_dbFWDBid).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[0+i].Cells[8].Value = Convert.ToDouble(m_dbFWDAsk).ToString("0.0000");
										// This uses the same first-fill test as above. On a tick,
										// the previous cell values are parsed into m_dbBidrate and
										// m_dbAskrate and compared with the new swap.
										if(m_bidvalue == TERMINAL_NA_STRING && m_askvalue == TERMINAL_NA_STRING)
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbBidInt).ToString("0.0000");
											m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbAskInt).ToString("0.0000");
											m_dgvGridViewCalculator.Rows[0+i].Cells["Days"].Value  = (m_dblcalcurrentdays).ToString();
										}
										else
										{
											m_dbBidrate = Convert.ToDouble(m_bidvalue);
											m_dbAskrate = Convert.ToDouble(m_askvalue);
											if (m_dbBidrate > m_dblFwdbuyrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[5].Style.ForeColor = m_DownTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[7].Style.ForeColor = m_DownTickColor;
											}
											if (m_dbBidrate < m_dblFwdbuyrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[5].Style.ForeColor = m_UpTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[7].Style.ForeColor = m_UpTickColor;
											}
											if (m_dbBidrate == m_dblFwdbuyrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[5].Style.ForeColor = m_DefaultColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[7].Style.ForeColor = m_DefaultColor;
											}
											if (m_dbAskrate > m_dblFwdsellrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[6].Style.ForeColor = m_DownTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[8].Style.ForeColor = m_DownTickColor;
											}
											if (m_dbAskrate < m_dblFwdsellrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[6].Style.ForeColor = m_UpTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[8].Style.ForeColor = m_UpTickColor;
											}
											if (m_dbAskrate == m_dblFwdsellrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[6].Style.ForeColor = m_DefaultColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[8].Style.ForeColor = m_DefaultColor;
											}
										}
									}
								}

							}
							//When Date is  Spot Date Then Only Need Swap point = 0.0000
							else if(DateTime.Compare(dtFwdCalculateDate.Date,m_dtCalculateSpotdate.Date) == 0)
							{
								// On the spot date nothing changes unless both swap cells show NA.
								// In that case the row is initialised with the terminal spot, zero
								// swap points, a forward equal to spot and an empty Days cell;
								// once filled, later ticks leave this row untouched.
								m_bidvalue = m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Value.ToString();
								m_askvalue = m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Value.ToString();
								bid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
								ask = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
								m_dbBidrate = Convert.ToDouble(bid);
								m_dbAskrate = Convert.ToDouble(ask);
								if(m_bidvalue == TERMINAL_NA_STRING && m_askvalue == TERMINAL_NA_STRING)
								{
									m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbBidrate).ToString("0.0000");
									m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbAskrate).ToString("0.0000");

									m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Value = "0.0000";
									m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Value = "0.0000";
									m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbBidrate).ToString("0.0000");
									m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbAskrate).ToString("0.0000");
									m_dgvGridViewCalculator.Rows[0+i].Cells["Days"].Value  = "";
								}
							}
							else if(DateTime.Compare(dtFwdCalculateDate.Date,m_dtCalculateT1date.Date) == 0)
							{
								//Start logic for GBPINR and JPYINR.
								if(f_nRowCount == 3)
								{
									// The T1 row is priced only when f_nRowCount is 3. Terminal
									// row 3 supplies its swap points, taken as they stand without
									// any interpolation.
									m_bidvalue = m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Value.ToString();
									m_askvalue = m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Value.ToString();
									bid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
									ask = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
									m_dbBidrate = Convert.ToDouble(bid);
									m_dbAskrate = Convert.ToDouble(ask);
									m_strrowInt = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
									m_strrowIntask = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
									m_dbBidInt = Convert.ToDouble(m_strrowInt);
									m_dbAskInt = Convert.ToDouble(m_strrowIntask);
									//If Decimal FormatConverter making to dotfive format.
									if(m_TPComboBoxFormat.Text == "True Decimal")
									{
										m_dbBidInt = m_dbBidInt * m_nDefaultFormatConverter;
										m_dbAskInt = m_dbAskInt * m_nDefaultFormatConverter;
									}

									//Finally Convert Decimal Format will be made to normal bid, ask value based on the forward dates.
									//T+2 date different logic.
									if(m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
									{
										// Example: a row-3 ask of 12 and bid of 10 give swaps of
										// 0.1200 and 0.1000 for pairs other than GBPINR and
										// JPYINR.
										m_dblFwdsellrate = m_dbAskInt/10000;
										m_dblFwdbuyrate = m_dbBidInt/10000;
									}
									else
									{
										m_dblFwdsellrate = m_dbAskInt/100;
										m_dblFwdbuyrate = m_dbBidInt/100;
									}

									// The swap cells here use the same divisor as the forward
									// calculation just above.
									m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Value = Convert.ToDouble(m_dblFwdbuyrate).ToString("0.0000");
									m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Value = Convert.ToDouble(m_dblFwdsellrate).ToString("0.0000");
									m_dbFWDBid = 0.0d;
									m_dbFWDAsk = 0.0d;
									// The forward is spot minus the opposite-side swap, as in the
									// composite branch: spot bid 83.1000 minus ask swap 0.1200
									// gives 83.0000.
									m_dbFWDBid = m_dbBidrate - m_dblFwdsellrate;
									m_dbFWDAsk = m_dbAskrate - m_dblFwdbuyrate;
									// The old forward is parsed only when the cell holds neither
									// empty text nor NA. Otherwise m_dbOldFWDBid or m_dbOldFWDAsk
									// keeps whatever an earlier row left, or its initial 0, and
									// the colour compares against that.
									if(Convert.ToString(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value) != "" && Convert.ToString(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value) != TERMINAL_NA_STRING)
									{
										m_dbOldFWDBid = Convert.ToDouble(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value);
									}
									if(Convert.ToString(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value) != "" && Convert.ToString(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value) != TERMINAL_NA_STRING)
									{
										m_dbOldFWDAsk = Convert.ToDouble(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value);
									}
									m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbFWDBid).ToString("0.0000");
									m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbFWDAsk).ToString("0.0000");
									// A first fill writes the spot and clears Days. On later ticks
									// the swap cells are coloured against their previous values
									// and the forward cells against the old forward.
									if(m_bidvalue == TERMINAL_NA_STRING && m_askvalue == TERMINAL_NA_STRING)
									{
										m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbBidrate).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbAskrate).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[0+i].Cells["Days"].Value  = "";
									}
									else
									{
										m_dbBidInt = Convert.ToDouble(m_bidvalue);
										m_dbAskInt = Convert.ToDouble(m_askvalue);
										if (m_dbAskInt > m_dblFwdsellrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbAskInt < m_dblFwdsellrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbAskInt == m_dblFwdsellrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DefaultColor;
										}
										if (m_dbBidInt > m_dblFwdbuyrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbBidInt < m_dblFwdbuyrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbBidInt == m_dblFwdbuyrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DefaultColor;
										}
										if (m_dbOldFWDBid < m_dbFWDBid) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbOldFWDBid > m_dbFWDBid) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbOldFWDBid == m_dbFWDBid) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
										}
										if (m_dbOldFWDAsk < m_dbFWDAsk) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbOldFWDAsk > m_dbFWDAsk) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbOldFWDAsk == m_dbFWDAsk) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;
										}
									}
								}
							}
							//Start logic for GBPINR and JPYINR.
							else if(DateTime.Compare(dtFwdCalculateDate.Date,m_dtCalculateCurrentDate.Date) == 0)
							{
								// The current-date row is priced when f_nRowCount is 1 or 3, using
								// the sum of the swap quotes in terminal rows 1 and 3. An empty
								// pair counts as 0 instead of throwing.
								if(f_nRowCount == 1 || f_nRowCount == 3)
								{
									m_bidvalue = m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Value.ToString();
									m_askvalue = m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Value.ToString();
									string m_strInBidFWD = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
									string m_strInAskFWD = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
									m_strrowInt = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
									m_strrowIntask = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
									double m_dbFWDInBid = 0.0d;
									double m_dbFWDInAsk = 0.0d;
									double m_dbfwdbid = 0.0d;
									double m_dbfwdask = 0.0d;
									if(m_strInBidFWD != "" && m_strInAskFWD !="")
									{
										m_dbfwdbid = Convert.ToDouble(m_strInBidFWD);
										m_dbfwdask =  Convert.ToDouble(m_strInAskFWD);
									}
									if(m_strrowInt != "" && m_strrowIntask !="")
									{
										m_dbFWDInBid = Convert.ToDouble(m_strrowInt);
										m_dbFWDInAsk =  Convert.ToDouble(m_strrowIntask);
									}
									
									//If Decimal FormatConverter making to dotfive format.
									if(m_TPComboBoxFormat.Text == "True Decimal")
									{
										m_dbfwdbid = m_dbfwdbid * m_nDefaultFormatConverter;
										m_dbfwdask = m_dbfwdask * m_nDefaultFormatConverter;
										m_dbFWDInBid = m_dbFWDInBid * m_nDefaultFormatConverter;
										m_dbFWDInAsk = m_dbFWDInAsk * m_nDefaultFormatConverter;
									}

									//Finally Convert Decimal Format will be made to normal bid, ask value.
									if(m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
									{
										// Example: a row-1 bid of 5 plus a row-3 bid of 10 give
										// 15, shown as 0.1500 for other pairs and 0.0015 for
										// GBPINR or JPYINR.
										m_dblFwdsellrate = (m_dbfwdask + m_dbFWDInAsk)/10000;
										m_dblFwdbuyrate = (m_dbfwdbid + m_dbFWDInBid)/10000;
										m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Value = Convert.ToDouble((m_dbfwdbid + m_dbFWDInBid)/10000).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Value = Convert.ToDouble((m_dbfwdask + m_dbFWDInAsk)/10000).ToString("0.0000");
									}
									else
									{
										m_dblFwdsellrate = (m_dbfwdask + m_dbFWDInAsk)/100;
										m_dblFwdbuyrate = (m_dbfwdbid + m_dbFWDInBid)/100;
										m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Value = Convert.ToDouble((m_dbfwdbid + m_dbFWDInBid)/100).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Value = Convert.ToDouble((m_dbfwdask + m_dbFWDInAsk)/100).ToString("0.0000");
									}
									bid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
									ask = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
									m_dbBidrate = Convert.ToDouble(bid);
									m_dbAskrate = Convert.ToDouble(ask);
									m_dbFWDBid = 0.0d;
									m_dbFWDAsk = 0.0d;
									// As on the T1 row, each forward side subtracts the
									// opposite-side swap from the terminal spot in row 0.
									m_dbFWDBid = m_dbBidrate - m_dblFwdsellrate;
									m_dbFWDAsk = m_dbAskrate - m_dblFwdbuyrate;
									if(Convert.ToString(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value) != "" && Convert.ToString(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value) != TERMINAL_NA_STRING)
									{
										m_dbOldFWDBid = Convert.ToDouble(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value);
									}
									if(Convert.ToString(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value) != "" && Convert.ToString(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value) != TERMINAL_NA_STRING)
									{
										m_dbOldFWDAsk = Convert.ToDouble(m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value);
									}
									m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbFWDBid).ToString("0.0000");
									m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbFWDAsk).ToString("0.0000");
									// The first-fill and colouring rules are the same as on the T1
									// row.
									if(m_bidvalue == TERMINAL_NA_STRING && m_askvalue == TERMINAL_NA_STRING)
									{
										m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbBidrate).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbAskrate).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[0+i].Cells["Days"].Value  = "";
									}
									else
									{
										m_dbBidInt = Convert.ToDouble(m_bidvalue);
										m_dbAskInt = Convert.ToDouble(m_askvalue);
										if (m_dbAskInt > m_dblFwdsellrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbAskInt < m_dblFwdsellrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbAskInt == m_dblFwdsellrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DefaultColor;
										}
										if (m_dbBidInt > m_dblFwdbuyrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbBidInt < m_dblFwdbuyrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbBidInt == m_dblFwdbuyrate) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DefaultColor;
										}
										if (m_dbOldFWDBid < m_dbFWDBid) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbOldFWDBid > m_dbFWDBid) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbOldFWDBid == m_dbFWDBid) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
										}
										if (m_dbOldFWDAsk < m_dbFWDAsk) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbOldFWDAsk > m_dbFWDAsk) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbOldFWDAsk == m_dbFWDAsk) 
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;
										}
									}
								}
							}
						}
						else
						{
							// Rows outside the live window land here: those earlier than the
							// current date, those rejected by GetValidDateCalculate and those past
							// the last terminal forward date. Only the last kind can pass the test
							// below, because it repeats the first two conditions.
							DateTime dtRecalSpotDate = m_dtCalculateSpotdate;
							// If the spot date equals the adjusted month end that
							// GetValidDscDateforMonthlySystem returns for the spot month, counting
							// starts from the day after that calendar month end. The +12, +13 and
							// +14 month ends below then move one month forward.
							string strSelectMonthEnd = GetMonthEndDate(m_dtCalculateSpotdate.Month,dtRecalSpotDate.Year);
							DateTime dtSelectMonthEnd = GetValidDscDateforMonthlySystem(DateTime.Parse(strSelectMonthEnd),m_strHolidayList);
							if(DateTime.Compare(dtSelectMonthEnd.Date,m_dtCalculateSpotdate.Date) == 0)
							{
								dtRecalSpotDate = DateTime.Parse(strSelectMonthEnd).AddDays(1);
							}
							// Dates are extrapolated only up to the calendar month end 14 months
							// after the recalculated spot month.
							string strLastExp = GetMonthEndDate(dtRecalSpotDate.AddMonths(14).Month,dtRecalSpotDate.AddMonths(14).Year);
							DateTime dtLastExp = DateTime.Parse(strLastExp);
							if(DateTime.Compare(dtFwdCalculateDate.Date,m_dtCalculateCurrentDate.Date) >= 0 && !getHolidayCheck && DateTime.Compare(dtFwdCalculateDate.Date,dtLastExp.Date) <= 0)
							{
								// Extrapolation needs f_nRowCount of 14 or 15 and both quotes
								// present in terminal rows 14 and 15. The step between those two
								// rows is added repeatedly to project later months.
								if(f_nRowCount == 14 || f_nRowCount == 15)
								{
									DateTime m_DtExpdate = new DateTime();
									string m_strSwapExpdate = "";
									double m_dbAskSpreadPrev = 0.0d;
									double m_dbBidSpreadPrev = 0.0d;
									m_dbBidInt = 0.0d;
									m_dbAskInt = 0.0d;
									if(m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "" && m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "" ) 
									{
										// Row 15's forward date is the first band's start date,
										// and the end of the 12th month after the recalculated
										// spot is its end date.
										m_strSwapExpdate = Convert.ToString(m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value);
										strLastExp = GetMonthEndDate(dtRecalSpotDate.AddMonths(12).Month,dtRecalSpotDate.AddMonths(12).Year);
										m_DtExpdate = DateTime.Parse(m_strSwapExpdate);
										dtLastExp = DateTime.Parse(strLastExp);
										double m_dbInBid = Convert.ToDouble(m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
										double m_dbInAsk = Convert.ToDouble(m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
										double m_dbExBid = Convert.ToDouble(m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
										double m_dbExAsk = Convert.ToDouble(m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
										// The bands run from month end to month end: up to month
										// 12 the swap goes from Ex to Ex + step, up to month 13
										// from Ex + step to Ex + 2*step, and up to month 14 from
										// Ex + 2*step to Ex + 3*step. Each band's start date is
										// the previous band's end. Example: In 100 and Ex 120 give
										// a step of 20 and bands 120-140, 140-160 and 160-180.
										if(DateTime.Compare(dtFwdCalculateDate.Date,dtLastExp.Date) <= 0)
										{
											//After A to B month days
											m_dbBidInt = m_dbExBid;
											m_dbAskInt = m_dbExAsk;
											m_dbBidInt = Convert.ToDouble(m_dbExBid);
											m_dbAskInt = Convert.ToDouble(m_dbExAsk);

											m_dbBidSpreadPrev = (m_dbExBid - m_dbInBid) + m_dbExBid;
											m_dbAskSpreadPrev = (m_dbExAsk - m_dbInAsk) + m_dbExAsk;
										}
										else
										{
											//From A + 1 to A + 2 month
											m_DtExpdate = dtLastExp;
											strLastExp = GetMonthEndDate(dtRecalSpotDate.AddMonths(13).Month,dtRecalSpotDate.AddMonths(13).Year);
											dtLastExp = DateTime.Parse(strLastExp);
											if(DateTime.Compare(dtFwdCalculateDate.Date,dtLastExp.Date) <= 0)
											{
												m_dbBidInt = (m_dbExBid - m_dbInBid) + m_dbExBid;
												m_dbAskInt = (m_dbExAsk - m_dbInAsk) + m_dbExAsk;
												m_dbBidSpreadPrev = 2 *(m_dbExBid - m_dbInBid)+ m_dbExBid;
												m_dbAskSpreadPrev = 2 *(m_dbExAsk - m_dbInAsk)+ m_dbExAsk;
											}
											else
											{
												//Month which comes after third
												m_DtExpdate = dtLastExp;
												strLastExp = GetMonthEndDate(dtRecalSpotDate.AddMonths(14).Month,dtRecalSpotDate.AddMonths(14).Year);
												dtLastExp = DateTime.Parse(strLastExp);
												//This should come only if the month is come after the second month
												if(DateTime.Compare(dtFwdCalculateDate.Date,dtLastExp.Date) <= 0)
												{
													m_dbBidInt = 2 *(m_dbExBid - m_dbInBid)+ m_dbExBid;
													m_dbAskInt = 2 *(m_dbExAsk - m_dbInAsk)+ m_dbExAsk;
													m_dbBidSpreadPrev = 3* (m_dbExBid - m_dbInBid)+ m_dbExBid;
													m_dbAskSpreadPrev =3 *(m_dbExAsk - m_dbInAsk)+ m_dbExAsk;
												}
											}
										}

										// Cells 5 and 6 are read before the write, for the
										// first-fill test and the colouring.
										m_bidvalue = m_dgvGridViewCalculator.Rows[0+i].Cells[5].Value.ToString();
										m_askvalue = m_dgvGridViewCalculator.Rows[0+i].Cells[6].Value.ToString();
										
										bid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
										ask = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
										double m_dbSpotBid = Convert.ToDouble(bid.ToString());
										double m_dbSpotAsk = Convert.ToDouble(ask.ToString());

										//Ndays will be Calculated like this.
										TimeSpan tsCalculateN = dtLastExp.Date - m_DtExpdate.Date;
										m_dblDays = tsCalculateN.TotalDays; 
										TimeSpan m_tsdays = dtFwdCalculateDate.Date - m_DtExpdate.Date;
										double dbCalculateDays = m_tsdays.TotalDays;
										TimeSpan m_tscalcurrentdays = dtFwdCalculateDate.Date - m_dtCalculateSpotdate.Date;
										double m_dblcalcurrentdays = m_tscalcurrentdays.TotalDays;

										//If Decimal format adjusted for Base Currencies rather than USDINR , EURINR.
										if(m_TPComboBoxFormat.Text == "True Decimal")
										{
											// In True Decimal mode both ends of the band are
											// scaled by m_nDefaultFormatConverter.
											m_dbBidInt = m_dbBidInt * m_nDefaultFormatConverter;
											m_dbBidSpreadPrev = m_dbBidSpreadPrev * m_nDefaultFormatConverter;
											m_dbAskInt = m_dbAskInt * m_nDefaultFormatConverter;
											m_dbAskSpreadPrev = m_dbAskSpreadPrev * m_nDefaultFormatConverter;
										}

										//Interpolated converted are assigned to Calculator.
										m_dblInterpolatedBid = 0.0d;
										// Example: a band from 120 to 140 over 30 days with the
										// row 15 days in gives 120 + (140 - 120) / 30 * 15 = 130.
										// This shows as 1.3000, or 0.0130 for GBPINR and JPYINR.
										m_dblInterpolatedBid = m_dbBidInt + ((m_dbBidSpreadPrev - m_dbBidInt)/m_dblDays) * dbCalculateDays;
										m_dblFwdbuyrate = m_dblInterpolatedBid;
										if(m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
											m_dblFwdbuyrate = m_dblInterpolatedBid/10000;
										else
											m_dblFwdbuyrate = m_dblInterpolatedBid/100;
									
										m_dgvGridViewCalculator.Rows[0+i].Cells[5].Value = Convert.ToDouble(m_dblFwdbuyrate).ToString("0.0000");
										m_dblInterpolatedAsk = 0.0d;
										m_dblInterpolatedAsk = m_dbAskInt + ((m_dbAskSpreadPrev - m_dbAskInt)/m_dblDays) * dbCalculateDays;
										m_dblFwdsellrate = m_dblInterpolatedAsk;
										if(m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
											m_dblFwdsellrate = m_dblInterpolatedAsk/10000;
										else
											m_dblFwdsellrate = m_dblInterpolatedAsk/100;

										m_dgvGridViewCalculator.Rows[0+i].Cells[6].Value = Convert.ToDouble(m_dblFwdsellrate).ToString("0.0000");
										// The forward adds the swap to the terminal spot from row
										// 0. On a first fill, Days shows the calendar days from
										// the spot date.
										m_dbFWDBid = m_dblFwdbuyrate + m_dbSpotBid;
										m_dbFWDAsk = m_dblFwdsellrate + m_dbSpotAsk;
										m_dgvGridViewCalculator.Rows[0+i].Cells[7].Value = Convert.ToDouble(m_dbFWDBid).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[0+i].Cells[8].Value = Convert.ToDouble(m_dbFWDAsk).ToString("0.0000");
										if(m_bidvalue == TERMINAL_NA_STRING && m_askvalue == TERMINAL_NA_STRING)
										{
											m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbSpotBid).ToString("0.0000");
											m_dgvGridViewCalculator.Rows[0+i].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbSpotAsk).ToString("0.0000");
											m_dgvGridViewCalculator.Rows[0+i].Cells["Days"].Value  = (m_dblcalcurrentdays).ToString();
										}
										else
										{
											// Colouring follows the same old-versus-new rule as
											// the interpolated months.
											m_dbBidrate = Convert.ToDouble(m_bidvalue);
											m_dbAskrate = Convert.ToDouble(m_askvalue);
											if (m_dbBidrate > m_dblFwdbuyrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[5].Style.ForeColor = m_DownTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[7].Style.ForeColor = m_DownTickColor;
											}
											if (m_dbBidrate < m_dblFwdbuyrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[5].Style.ForeColor = m_UpTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[7].Style.ForeColor = m_UpTickColor;
											}
											if (m_dbBidrate == m_dblFwdbuyrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[5].Style.ForeColor = m_DefaultColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[7].Style.ForeColor = m_DefaultColor;
											}
											if (m_dbAskrate > m_dblFwdsellrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[6].Style.ForeColor = m_DownTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[8].Style.ForeColor = m_DownTickColor;
											}
											if (m_dbAskrate < m_dblFwdsellrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[6].Style.ForeColor = m_UpTickColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[8].Style.ForeColor = m_UpTickColor;
											}
											if (m_dbAskrate == m_dblFwdsellrate) 
											{
												m_dgvGridViewCalculator.Rows[0+i].Cells[6].Style.ForeColor = m_DefaultColor;
												m_dgvGridViewCalculator.Rows[0+i].Cells[8].Style.ForeColor = m_DefaultColor;
											}
										}
									}
								}
							}
						}
					}

				}
			}
			catch(Exception ex)
			{
				// The exception stops the loop at the failing row and is only logged with the
				// method name. Rows processed before the failure keep their new values, and
				// nothing is rethrown to the caller.
				CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,"LiveUpdateDateSelectGrid()",ex.Message,EnumErrLvl.TP_PRO_ERR_LEVEL_ERR);
			}

		}

		#endregion
	}
}
