/*
 * Refreshes one strike row of an option chain's call or put grid from a single MCX touchline
 * message. The method scales the message's raw integer rates and quantities and finds the grid row
 * through the strike-price table. It works out the time to expiry and asks the form's pricing
 * helpers for implied volatility, delta, gamma and theta, then writes each result into named
 * cells. It runs only when the form's apply flag is set, and the underlying-price flag chooses
 * between two near-identical branches: one prices against the caller's spot argument, the other
 * against the form's typed-in underlying value. Zero values show as blank cells, and price and
 * quantity cells turn red or green against the value they held before.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExcelXL = Microsoft.Office.Interop.Excel;
using TickerPlant_Common;
using TickerPlant_Global;


using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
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
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TorveZo;

namespace TickerPlant_UI
{
	public partial class CFrmOptionChainReq
	{		
		/// <summary>
		/// Takes a general feed message that must be an MCX touchline, the key it arrived under and
		/// the current spot price. A row is written only when the raw strike text and f_strKeyInfo
		/// are both registered in the form's tables. Otherwise the call returns without touching
		/// either grid. Any exception is caught at the end and logged, including a failed cast, an
		/// unparsable date or a row index outside the grid. Cells already written in that call keep
		/// their new values, so a row can then show a mix of old and new figures.
		/// </summary>
		private void UpdateRecordsInGridViewForMCX(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag, string f_strKeyInfo, double f_nSpotPrice)
		{
			// The single try block covers both branches, so one failing cell update stops every
			// later cell of the same row for this message.
			try
			{
				// First branch: the applied chain is priced against f_nSpotPrice. When the apply
				// flag is false, neither branch runs and the message is dropped without any grid
				// change.
				if (m_bUnderLyingPriceTextBoxValue == false && m_bApplyButton == true)
				{
					int nCurrentRow = 0;
					string strOptionType = "";
					double dblBuyQty = 0, dblSellQty = 0, dblBuyPrice = 0, dblSellPrice = 0;
					double dblStrikePrice = 0, dblCallIV = 0, dblPutIV = 0, dblTouchLTP = 0;
					double dblTouchOpenInterest = 0, dblTouchPrevOpenInterest = 0, dblTouchPrevVolume = 0;
					double dblCallIVNumerator = 0, dblPutIVNumerator = 0, dblCallIVDenominator = 0, dblPutIVDenominator = 0;
					double dblPutOpenInterestValue = 0;
					double dblTouchVolumeTraded = 0;
					double dblDaysUntilExpiration = 0, dblInterestRate = 0, dblDividendYield = 0;
					double dblTime = 0, dblBaseTime = 0;
					double dblDryIV = 0, dblDelta = 0, dblGamma = 0, dblTheta = 0;
					DateTime dtInstrumentExpiryDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
					DateTime dtTime = new DateTime();
					bool bIsExpiredOption = false;
					// Divisor for every rate read in this branch. A raw bid rate of 250000 becomes
					// 2500.00 here, while the second branch divides by 10000 and would show 25.00
					// for the same message.
					double dblcontactPerUnits = 100.0;
					// This calculation-method constant is the only method handed to
					// CalculateImpliedVolatility in this method; the delta, gamma and theta
					// helpers take no method argument.
					string strCalculationMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

					CMarketWatchDataInfo objMWDataInfo = new CMarketWatchDataInfo();

					// The cast throws for any message object other than the MCX touchline; that
					// exception goes to the catch block below and is only logged.
					TickerPlant_MCX.CTickerPlantMCXTouchline objtplMCX = (TickerPlant_MCX.CTickerPlantMCXTouchline)f_objGeneralMessage;

					dblCallIV = 0;
					// This unscaled strike is replaced at the row step by the value in hundredths,
					// and only the scaled value reaches the pricing calls.
					dblStrikePrice = Convert.ToDouble(objtplMCX.m_nMCXStrikePrice);

					dblTouchPrevOpenInterest = Convert.ToDouble(objtplMCX.m_nPreviousOI);
					// Index 0 of the best bid and best ask arrays is read, so only the first depth
					// level reaches the grid. Quantities are taken as they arrive, with no
					// scaling.
					dblBuyQty = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXBestBid[0].m_nBestBidVolume);
					dblSellQty = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXBestAsk[0].m_nBestAskVolume);
					dblBuyPrice = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXBestBid[0].m_nBestBidRate) / dblcontactPerUnits;
					dblSellPrice = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate) / dblcontactPerUnits;
					dblTouchLTP = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / dblcontactPerUnits;
					// dblPutIV is given the same scaled close rate as dblTouchLTP. It is the
					// option price handed to CalculateImpliedVolatility further down.
					dblPutIV = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / dblcontactPerUnits;
					// Total volume traded is later set against the previous session's volume to
					// give the percentage change column.
					dblTouchVolumeTraded = Convert.ToDouble(objtplMCX.m_nMCXTotalVolumeTraded);

					string strStrikePrice = objtplMCX.m_nMCXStrikePrice.ToString();

					// RemoveTrailingNullChar turns the fixed-size option type bytes into text. The
					// result is later tested against "CE" to choose between the call grid and the
					// put grid.
					strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objtplMCX.m_btMCXOptionType);

					// The spot price is stored in the form field before the row lookup, so it is
					// kept even when this message's strike has no row. The second branch does not
					// set this field.
					m_nSpotPriceNCX = f_nSpotPrice;

					dblTouchPrevOpenInterest = Convert.ToDouble(objtplMCX.m_nPreviousOI);
					dblTouchOpenInterest = Convert.ToDouble(objtplMCX.m_nMCXOpenInterest);

					// The lookup uses the raw integer strike as text, for example "550000", not
					// the scaled 5500. The keys in m_objStrikepriceKeyValue must therefore be in
					// the same raw form. The message key must also be present in
					// m_objHashTableEqFAOBroadCastKeyMCX, or nothing is written.
					if (m_objStrikepriceKeyValue.Contains(strStrikePrice) && (m_objHashTableEqFAOBroadCastKeyMCX.Contains(f_strKeyInfo)))
					{
						// The table value is a row index that is used in both the call grid and
						// the put grid, so one strike occupies the same row in each. An index
						// beyond the grid's rows throws into the catch block.
						nCurrentRow = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);

						// Previous volume is read only once the row is known. It is the base of
						// the volume change percentage below.
						dblTouchPrevVolume = Convert.ToDouble(objtplMCX.m_nPrevVolume);

						// These scratch values are cleared for each row. Further down they hold
						// the previous text of quantity, price and LTP cells, which is compared
						// against the new values to pick the tick colour.
						dblCallIVNumerator = 0;
						dblCallIVDenominator = 0;
						dblPutIVDenominator = 0;
						dblPutIVNumerator = 0;
						dblPutOpenInterestValue = 0;
						strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objtplMCX.m_btMCXOptionType);

						// Strikes arrive in hundredths, so 550000 becomes 5500. This scaled strike
						// is what the volatility and Greek helpers receive.
						dblStrikePrice = objtplMCX.m_nMCXStrikePrice * 0.01;

						// Every second count in this method is measured from midnight on 1 January
						// 1980, both for the message time and for the contract expiry.
						DateTime m_dtDateTime = new DateTime(1980, 1, 1, 0, 0, 0);
						// ConvertToDate turns the header timestamp into a date string. An empty
						// result means no usable time.
						string str_Time = ConvertToDate(objtplMCX.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);

						// An empty string leaves dblTime at 0, which places the message at the
						// 1980 base date. A non-empty string that Convert.ToDateTime cannot parse
						// throws into the catch block.
						if (str_Time == "")
						{
							dblTime = 0;
						}
						else
						{
							// Parsing uses the current culture, so ConvertToDate's output must
							// match the machine's date format.
							dtTime = Convert.ToDateTime(str_Time);
							TimeSpan diffTime = dtTime - m_dtDateTime;
							dblTime = diffTime.TotalSeconds;
						}

						// The expiry number is turned into a date string by
						// CCommonFunctions.ConvertToDateTime with mode "2" and then parsed. The
						// seconds-from-1980 count below is the expiry side of the expired test.
						dtInstrumentExpiryDateTime = Convert.ToDateTime(CCommonFunctions.ConvertToDateTime(objtplMCX.m_nMCXContractExpiry, "2"));
						TimeSpan diffIExpTime = dtInstrumentExpiryDateTime - m_dtDateTime;
						double dblIDiffExpTime = diffIExpTime.TotalSeconds;
						// The message time is taken back to the start of its day, so the option
						// stays live through its expiry day and counts as expired from the next day.
						double dblExpValue = dblIDiffExpTime - (dblTime - dblTime % 86400);
						// Worked example: a message at 14:00 on a day that starts 86400 × N
						// seconds after the base has dblTime = 86400 × N + 50400, and the
						// remainder 50400 is dropped. An expiry stamped at 00:00 that same day
						// then gives 0 and is not expired. An expiry one day earlier gives −86400
						// and is expired.
						if (dblExpValue < 0)
						{
							bIsExpiredOption = true;
						}
						else
						{
							bIsExpiredOption = false;
						}

						// The header timestamp assigned here is always replaced by one of the two
						// branches just below.
						double dblMsgTime = objtplMCX.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

						// dblBaseTime stays at 0 throughout this method, so dblMsgTime takes
						// dblTime whenever dblTime is not negative. For any message dated after
						// 1980 that is the parsed message time.
						if (dblBaseTime > dblTime)
						{
							dblMsgTime = dblBaseTime;
						}
						else
						{
							dblMsgTime = dblTime;
						}

						// Rebuilds the message's own date and time from the seconds count. That
						// moment is the start point for the days-to-expiry count.
						DateTime message_DateTime = m_dtDateTime.AddSeconds(dblMsgTime);
						string dtTimeStamp = message_DateTime.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();

						// The expiry is printed with the current culture and split on spaces.
						// words[0] is the date part when the culture prints the date, then a
						// space, then the time.
						string strexpiryTimeNSECurExpirySplit = dtInstrumentExpiryDateTime.ToString(); string[] words = strexpiryTimeNSECurExpirySplit.Split(' ');
						// In this branch the expiry moment is fixed at 16:30 on the expiry date.
						// The second branch uses 17:00, so for the same message the two branches
						// give times to expiry that differ by half an hour.
						string strInstrumentExpiryDateTime = words[0] + " 16:30";

						// The rebuilt date and time text is parsed again with the current culture,
						// so it must round-trip through the same format it was printed in.
						dtInstrumentExpiryDateTime = Convert.ToDateTime(strInstrumentExpiryDateTime);
						// GetDaysUntilExpiration receives the message moment and the 16:30 expiry
						// moment. Its result is used as a count of days.
						dblDaysUntilExpiration = GetDaysUntilExpiration(message_DateTime, dtInstrumentExpiryDateTime);

						// Days become years on a 365-day basis and are rounded to 8 decimals: 73
						// days gives 0.2, and 30 days gives 0.08219178.
						double dblTime2Expiration = dblDaysUntilExpiration / 365;
						dblTime2Expiration = Math.Round(dblTime2Expiration, 8);
						// The form fields hold percentages, so an interest rate of 7.5 becomes
						// 0.075 before pricing. The dividend yield on the next line is scaled the
						// same way.
						dblInterestRate = ((double)m_TxtBoxInterestRatePercent) / 100;
						dblDividendYield = ((double)m_TxtboxDividendYieldPercent) / 100;
						// Implied volatility is solved only for an unexpired option. For an
						// expired one dblCallIV and dblDryIV both stay 0, and the Greeks are then
						// priced with zero volatility.
						if (!bIsExpiredOption)
						{
							dblCallIV = CalculateImpliedVolatility(f_nSpotPrice, dblStrikePrice, dblDividendYield, dblTime2Expiration, dblInterestRate, dblPutIV, strOptionType, strCalculationMethod);
							dblCallIV = Math.Round(dblCallIV, 8);

							// dblDryIV is a local that starts at 0 on every call, so this test
							// always takes the freshly solved volatility. The Greek helpers below
							// use it as their volatility input.
							if (dblDryIV == 0)
							{
								dblDryIV = dblCallIV;
							}
						}

						// Without a spot price the Greeks are not priced. All four values,
						// volatility included, are set to zero, so their cells come out blank.
						if (f_nSpotPrice != 0)
						{
							dblDelta = CalculateDelta(f_nSpotPrice, dblStrikePrice, dblDividendYield, dblTime2Expiration, dblInterestRate, dblDryIV, strOptionType);
							dblDelta = Math.Round(dblDelta, 8);
							dblGamma = CalculateGamma(f_nSpotPrice, dblStrikePrice, dblDividendYield, dblTime2Expiration, dblInterestRate, dblDryIV, strOptionType);
							dblGamma = Math.Round(dblGamma, 8);
							dblTheta = CalculateTheta(f_nSpotPrice, dblStrikePrice, dblDividendYield, dblTime2Expiration, dblInterestRate, dblDryIV, strOptionType);
							dblTheta = Math.Round(dblTheta, 8);
							// Volatility is rounded to 8 places only on this path. The zero-spot
							// path has already set it to exactly 0.
							dblDryIV = Math.Round(dblDryIV, 8);
						}
						else
						{
							dblDelta = 0;
							dblGamma = 0;
							dblTheta = 0;
							dblDryIV = 0;
						}

						// The stripped option type chooses the grid. Exactly "CE" goes to the call
						// grid, and any other text, an empty string included, goes to the put
						// grid.
						if (strOptionType == "CE")
						{
							// Zero means no value in every column of this method: the cell gets an
							// empty string rather than "0.0000".
							if (dblDelta == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = dblDelta.ToString("0.0000");
							}
							// A delta that prints as "1.0000" is replaced by the integer 1, so the
							// cell reads 1. The value is parsed back from the four-decimal text
							// with the current culture.
							if ((m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "") && (Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1))
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
							}
							// Gamma and theta follow the same rule as delta: four decimals, or
							// blank when exactly zero.
							if (dblGamma == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = dblGamma.ToString("0.0000");
							}
							if (dblTheta == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = dblTheta.ToString("0.0000");
							}
							if (dblDryIV == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = dblDryIV.ToString("0.0000");
							}
							// Volatility is printed to four places, so a value of 0.00004 shows as
							// "0.0000". This check then blanks it, as it would a true zero.
							if ((m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "") && (Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0))
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
							}
							// Tick colouring: the new value is compared with the number already in
							// the cell, red if lower, green if equal or higher. An empty previous
							// cell counts as 0, so the first real value is green. A null cell
							// simply takes the value and keeps its colour.
							if (dblBuyQty == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value != null)
								{
									string strbuyQty = m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value.ToString();
									if (strbuyQty != "")
									{
										// dblCallIVNumerator only holds the cell's previous
										// quantity for this comparison. The other scratch
										// variables are reused the same way for sell quantity,
										// bid, ask and LTP.
										dblCallIVNumerator = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value.ToString());
									}
									else
									{
										dblCallIVNumerator = 0;
									}
									// The raw new quantity is compared with the parsed old text. A
									// quantity of 40 against an old "50" turns red, and 50 against
									// "50" stays green.
									if (dblBuyQty < dblCallIVNumerator)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = (dblBuyQty.ToString());
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = (dblBuyQty.ToString());
								}
							}
							// Sell quantity follows the same blank-or-colour rule as buy quantity.
							if (dblSellQty == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value != null)
								{
									string strPreVol = m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value.ToString();
									if (strPreVol != "")
									{
										dblCallIVDenominator = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value.ToString());
									}
									else
									{
										dblCallIVDenominator = 0;
									}
									if (dblSellQty < dblCallIVDenominator)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value = (dblSellQty.ToString());
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value = (dblSellQty.ToString());
								}
							}
							// Prices are written with two decimals. Quantities and volume use the
							// plain ToString form.
							if (dblBuyPrice == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value != null)
								{
									string strBid = m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value.ToString();
									if (strBid != "")
									{
										dblPutIVDenominator = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value.ToString());
									}
									else
									{
										dblPutIVDenominator = 0;
									}
									if (dblBuyPrice < dblPutIVDenominator)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Style.ForeColor = Color.Green;
									}
									// The comparison uses the unrounded scaled price, but the
									// stored text is rounded to two places. The next message is
									// therefore compared against the rounded text.
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value = (dblBuyPrice.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value = (dblBuyPrice.ToString("0.00"));
								}
							}
							// The volume change column is refreshed only when there is traded
							// volume. A zero volume blanks the volume cell and leaves the change
							// cell as it was.
							if (dblTouchVolumeTraded == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value != null)
								{
									string strVolume = m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value.ToString();
									if (strVolume != "")
									{
										Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value.ToString());
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value = (dblTouchVolumeTraded.ToString());
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value = (dblTouchVolumeTraded.ToString());
								}

								if (dblTouchVolumeTraded != 0)
								{
									// Percentage change of volume against the previous session:
									// 1500 traded against 1200 gives (1500 − 1200) / 1200 = 0.25,
									// shown as 25 after the multiply and rounding below. The
									// division is done before the zero test, and the result is
									// used only when the previous volume is non-zero.
									dblCallIV = (dblTouchVolumeTraded - dblTouchPrevVolume) / dblTouchPrevVolume;

									if (dblTouchPrevVolume == 0)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
									}
									else
									{
										// dblCallIV is reused here for the volume change, after
										// its volatility value has already been copied into
										// dblDryIV and written.
										dblCallIV *= 100;

										dblCallIV = Math.Round(dblCallIV, 2);

										// A change that rounds to 0.00 is blanked, and the cell
										// background is reset to the stripe colour for its row.
										if (dblCallIV == 0)
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
											// Even rows get black and odd rows get
											// CUIFunctions.OddRowVS, so a blanked change cell
											// blends back into the row striping.
											if ((nCurrentRow % 2) == 0)
											{
												m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = Color.Black;
											}
											else
											{
												m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = CUIFunctions.OddRowVS;
											}
										}
										else if (m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value != null)
										{
											string strChongeVolume = m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString();
											if (strChongeVolume != "")
											{
												Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString());
											}
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = (dblCallIV.ToString());
										}
										else
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = (dblCallIV.ToString());
										}
									}
								}
							}
							// Ask follows the same blank, colour and two-decimal rules as bid.
							if (dblSellPrice == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value != null)
								{
									string strAsk = m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value.ToString();
									if (strAsk != "")
									{
										dblPutIVNumerator = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value.ToString());
									}
									else
									{
										dblPutIVNumerator = 0;
									}
									if (dblSellPrice < dblPutIVNumerator)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value = (dblSellPrice.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value = dblSellPrice.ToString("0.00");
								}
							}

							// The open interest cell is first set from this message. A zero
							// previous open interest then blanks it again in the next test, so on
							// the call grid the cell shows a value only when both figures are
							// non-zero.
							if (dblTouchOpenInterest == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value = dblTouchOpenInterest.ToString();
							}
							// Net change in open interest is current minus previous. 12000 against
							// 10000 shows 2000, and a fall to 9000 shows −1000. No change shows
							// blank because the printed text is "0".
							if (dblTouchPrevOpenInterest == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value = "";
							}
							else if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value.ToString() != "")
							{
								double dblNetCallOpenInterest = dblTouchOpenInterest - dblTouchPrevOpenInterest;
								double dblOpenInterestValue = 0;

								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value != "")
								{
									dblOpenInterestValue = dblNetCallOpenInterest;
								}
								string str = dblOpenInterestValue.ToString();
								// The double zero prints as "0", so this text test blanks an
								// unchanged open interest.
								if (str == "0")
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = (str.ToString());
								}
							}
							else
							{
								double dbls = Convert.ToDouble(m_objCallOIKeyValue[strStrikePrice]);
							}
							// Percent change of open interest. The two divisions by 100 cancel, so
							// the result is the net change over the absolute previous value, times
							// 100. For example (12000 − 10000) / 10000 × 100 = 20, and a fall to
							// 9000 gives −10. The sign follows the net change because the divisor
							// is made absolute.
							if (dblTouchPrevOpenInterest == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
							}
							else
							{
								double chgOI = 0, dblPrevOI = 0;
								// This method never writes DBNull into the open interest cell, so
								// the empty-text test just below is what usually decides the path.
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value != System.DBNull.Value)
								{
									if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value.ToString() != "")
									{
										double netCallOpenInterest = dblTouchOpenInterest - dblTouchPrevOpenInterest;

										if (dblTouchPrevOpenInterest != 0)
										{
											dblPrevOI = netCallOpenInterest / 100;
										}
										double alp = (Math.Abs(dblTouchPrevOpenInterest)) / 100;
										// With 10000 previous and 10500 current: dblPrevOI is 5,
										// alp is 100, and chgOI is 5 / 100 × 100 = 5.
										chgOI = (dblPrevOI / alp) * 100;

										chgOI = Math.Round(chgOI, 2);

										// After rounding to two places, a change under 0.005
										// prints as "0" and is blanked.
										string str1 = chgOI.ToString();
										if (str1 == "0")
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
										}
										else
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = (str1);
										}
									}
									else
									{
										// Reached when the open interest cell is empty. chgOI is
										// still 0 at this point, so the percent cell is always
										// blanked.
										string str1 = chgOI.ToString();
										if (str1 == "0")
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
										}
										else
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = (str1);
										}
									}
								}
							}
							// The last traded price is the scaled close rate of the message. It is
							// coloured against the previous cell text and written with two
							// decimals.
							if (dblTouchLTP == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value != null)
								{
									string strLtp = m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value.ToString();
									if (strLtp != "")
									{
										dblPutOpenInterestValue = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value.ToString());
									}
									else
									{
										dblPutOpenInterestValue = 0;
									}
									if (dblTouchLTP < dblPutOpenInterestValue)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value = (dblTouchLTP.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value = (dblTouchLTP.ToString("0.00"));
								}
							}
						}
						else
						{
							// The put grid repeats the call grid's steps on the same row index. On
							// this side zero quantities also set the text colour to WhiteSmoke,
							// and a missing previous volume turns the change cell's text white.
							if (dblDelta == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = dblDelta.ToString("0.0000");
							}
							// As on the call side, a delta printing as "1.0000" is stored as the
							// integer 1.
							if ((m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "") && (Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1))
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
							}
							if (dblGamma == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = dblGamma.ToString("0.0000");
							}
							if (dblTheta == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = dblTheta.ToString("0.0000");
							}
							if (dblDryIV == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = dblDryIV.ToString("0.0000");
							}
							if ((m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "") && (Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0))
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
							}
							if (dblBuyQty == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = "";
								// Only the put grid does this, giving a blank quantity WhiteSmoke
								// text. A later non-zero quantity written into a non-null cell
								// replaces that colour with red or green.
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.WhiteSmoke;
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value != null)
								{
									string strbid = m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value.ToString();
									if (strbid != "")
									{
										dblCallIVNumerator = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value.ToString());
									}
									else
									{
										dblCallIVNumerator = 0;
									}
									if (dblBuyQty < dblCallIVNumerator)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = (dblBuyQty.ToString());
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = (dblBuyQty.ToString());
								}
							}
							if (dblSellQty == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value = "";
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.WhiteSmoke;
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value != null)
								{
									string strPriceValue = m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value.ToString();
									if (strPriceValue != "")
									{
										dblCallIVDenominator = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value.ToString());
									}
									else
									{
										dblCallIVDenominator = 0;
									}
									if (dblSellQty < dblCallIVDenominator)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value = (dblSellQty.ToString());
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value = (dblSellQty.ToString());
								}
							}
							if (dblBuyPrice == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value != null)
								{
									string strPrice = m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value.ToString();
									if (strPrice != "")
									{
										dblPutIVDenominator = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value.ToString());
									}
									else
									{
										dblPutIVDenominator = 0;
									}
									if (dblBuyPrice < dblPutIVDenominator)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value = (dblBuyPrice.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value = (dblBuyPrice.ToString("0.00"));
								}
							}
							// Put volume and volume change use the same rules and percentage
							// formula as the call side.
							if (dblTouchVolumeTraded == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value != null)
								{
									string strVolume = m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value.ToString();
									if (strVolume != "")
									{
										Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value.ToString());
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value = (dblTouchVolumeTraded.ToString());
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value = (dblTouchVolumeTraded.ToString());
								}
								if (dblTouchVolumeTraded != 0)
								{
									dblCallIV = (dblTouchVolumeTraded - dblTouchPrevVolume) / dblTouchPrevVolume;

									if (dblTouchPrevVolume == 0)
									{
										// On the put grid a missing previous volume also sets the
										// change cell's text colour to white.
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.ForeColor = Color.White;
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
									}
									else
									{
										dblCallIV = dblCallIV * 100;
										dblCallIV = Math.Round(dblCallIV, 2);
										if (dblCallIV == 0)
										{
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
											if ((nCurrentRow % 2) == 0)
											{
												m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = Color.Black;
											}
											else
											{
												m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = CUIFunctions.OddRowVS;
											}
										}
										else if (m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value != null)
										{
											string strChongVol = m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString();
											if (strChongVol != "")
											{
												Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString());
											}
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = (dblCallIV.ToString());
										}
										else
										{
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = (dblCallIV.ToString());
										}
									}
								}
							}
							if (dblSellPrice == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value != null)
								{
									string strAsk = m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value.ToString();
									if (strAsk != "")
									{
										dblPutIVDenominator = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value.ToString());
									}
									else
									{
										dblPutIVDenominator = 0;
									}
									if (dblSellPrice < dblPutIVDenominator)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value = (dblSellPrice.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value = (dblSellPrice.ToString("0.00"));
								}
							}
							// On the put grid, too, open interest is blanked first for a zero
							// current value and then again for a zero previous value.
							if (dblTouchOpenInterest == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value = dblTouchOpenInterest.ToString();
							}
							if (dblTouchPrevOpenInterest == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value.ToString() != "")
								{
									double dblPutOpenInterest = dblTouchOpenInterest - dblTouchPrevOpenInterest;
									double dblOpenInterestValue = 0;
									if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value != "")
									{
										dblOpenInterestValue = dblPutOpenInterest;
									}
									string str = dblOpenInterestValue.ToString();
									if (str == "0")
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = (str.ToString());
									}
								}
							}
							// Put percent change uses the same formula as the call side, net
							// change over the absolute previous value times 100.
							if (dblTouchPrevOpenInterest == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
							}
							else
							{
								double chgOI = 0, dblPrevOI = 0;
								// On this side the else belongs to the DBNull test. An open
								// interest cell holding empty text writes nothing to the percent
								// cell.
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value != System.DBNull.Value)
								{
									if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value.ToString() != "")
									{
										double netPutOpenInterest = dblTouchOpenInterest - dblTouchPrevOpenInterest;

										if (dblTouchPrevOpenInterest != 0)
										{
											dblPrevOI = netPutOpenInterest / 100;
										}
										double alop = Math.Abs(dblTouchPrevOpenInterest) / 100;
										chgOI = (dblPrevOI / alop) * 100;
										chgOI = Math.Round(chgOI, 2);

										string str1 = chgOI.ToString();
										if (str1 == "0")
										{
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
										}
										else
										{
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = (str1.ToString());
										}
									}
								}
								else
								{
									// chgOI is still 0 here, so this path always blanks the
									// percent cell.
									string str1 = chgOI.ToString();
									if (str1 == "0")
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = (str1.ToString());
									}
								}
							}
							// Put LTP uses the same scaling, colour and two-decimal rules as the
							// call LTP.
							if (dblTouchLTP == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value != null)
								{
									string strValue = m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value.ToString();
									if (strValue != "")
									{
										dblPutOpenInterestValue = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value.ToString());
									}
									else
									{
										dblPutOpenInterestValue = 0;
									}
									if (dblTouchLTP < dblPutOpenInterestValue)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value = (dblTouchLTP.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value = (dblTouchLTP.ToString("0.00"));
								}
							}
						}
					}
				}
				else if (m_bUnderLyingPriceTextBoxValue == true && m_bApplyButton == true)
				{
					// Second branch: the typed-in m_nUnderLyingPriceTextBoxValue replaces
					// f_nSpotPrice for volatility and the Greeks. It is also written into each
					// row's commodity spot price column. The form's stored spot field is left
					// untouched here.
					int nCurrentRow = 0;
					string strOptionType = "";
					// The quantity variables carry different names in this branch but hold the
					// same unscaled best bid and best ask volumes.
					double nBestBuyQty = 0, nBestSellQty = 0, dblBuyPrice = 0, dblSellPrice = 0;
					double dblStrikePrice = 0, dblCallIV = 0, dblPutIV = 0, dblTouchLTP = 0;
					double dblTouchOpenInterest = 0, dblTouchPrevOpenInterest = 0, dblTouchPrevVolume = 0;
					double dblCallIVNumerator = 0, dblPutIVNumerator = 0, dblCallIVDenominator = 0, dblPutIVDenominator = 0;
					double dblPutOpenInterestValue = 0;
					double dblTouchVolumeTraded = 0;
					DateTime dtInstrumentExpiryDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
					DateTime dtTime = new DateTime();
					double dblDaysUntilExpiration = 0, dblInterestRate = 0, dblDividendYield = 0;
					double dblTime = 0, dblBaseTime = 0;
					double dblDryIV = 0, dblDelta = 0, dblGamma = 0, dblTheta = 0;
					bool bIsExpiredOption = false;
					string strCalculationMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

					CMarketWatchDataInfo objMWDataInfo = new CMarketWatchDataInfo();

					TickerPlant_MCX.CTickerPlantMCXTouchline objtplMCX = (TickerPlant_MCX.CTickerPlantMCXTouchline)f_objGeneralMessage;

					// As in the first branch, this unscaled strike is replaced by the value in
					// hundredths once the row is found.
					dblStrikePrice = Convert.ToDouble(objtplMCX.m_nMCXStrikePrice);

					dblTouchPrevOpenInterest = Convert.ToDouble(objtplMCX.m_nPreviousOI);
					nBestBuyQty = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXBestBid[0].m_nBestBidVolume);
					nBestSellQty = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXBestAsk[0].m_nBestAskVolume);
					// Rates in this branch are divided by 10000 instead of 100. A raw bid rate of
					// 250000 shows as 25.00 here, against 2500.00 in the first branch.
					dblBuyPrice = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXBestBid[0].m_nBestBidRate) / 10000;
					dblSellPrice = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate) / 10000;
					dblTouchLTP = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / 10000;
					// The close rate, scaled by 10000, again serves both as the displayed LTP and
					// as the option price for the volatility solver.
					dblPutIV = Convert.ToDouble(objtplMCX.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / 10000;
					dblTouchVolumeTraded = Convert.ToDouble(objtplMCX.m_nMCXTotalVolumeTraded);
					dblTouchOpenInterest = Convert.ToDouble(objtplMCX.m_nMCXOpenInterest);
					string strStrikePrice = objtplMCX.m_nMCXStrikePrice.ToString();
					strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objtplMCX.m_btMCXOptionType);
					// Same row lookup as the first branch: the raw strike text plus a registered
					// message key, or nothing is written.
					if (m_objStrikepriceKeyValue.Contains(strStrikePrice) && (m_objHashTableEqFAOBroadCastKeyMCX.Contains(f_strKeyInfo)))
					{
						nCurrentRow = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);
						dblTouchPrevVolume = Convert.ToDouble(objtplMCX.m_nPrevVolume);
						dblCallIVNumerator = 0;
						dblCallIVDenominator = 0;
						dblPutIVDenominator = 0;
						dblPutIVNumerator = 0;
						dblPutOpenInterestValue = 0;
						strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objtplMCX.m_btMCXOptionType);
						// Strike in hundredths, so 550000 becomes 5500 for the pricing helpers.
						dblStrikePrice = objtplMCX.m_nMCXStrikePrice * 0.01;
						DateTime m_dtDateTime = new DateTime(1980, 1, 1, 0, 0, 0);
						string str_Time = ConvertToDate(objtplMCX.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);

						// Same time handling as the first branch: empty text means second 0 from
						// the 1980 base, and unparsable text throws into the catch block.
						if (str_Time == "")
						{
							dblTime = 0;
						}
						else
						{
							dtTime = Convert.ToDateTime(str_Time);
							TimeSpan diffTime = dtTime - m_dtDateTime;
							dblTime = diffTime.TotalSeconds;
						}

						dtInstrumentExpiryDateTime = Convert.ToDateTime(CCommonFunctions.ConvertToDateTime(objtplMCX.m_nMCXContractExpiry, "2"));
						TimeSpan diffIExpTime = dtInstrumentExpiryDateTime - m_dtDateTime;
						double dblIDiffExpTime = diffIExpTime.TotalSeconds;
						// As above, measured from the start of the message's day.
						double dblExpValue = dblIDiffExpTime - (dblTime - dblTime % 86400);
						// A negative value means the expiry falls before the start of the
						// message's day, so the option counts as expired and no volatility is
						// solved.
						if (dblExpValue < 0)
						{
							bIsExpiredOption = true;
						}
						else
						{
							bIsExpiredOption = false;
						}
						// With dblBaseTime at 0, the parsed message time replaces this header
						// value whenever it is not negative.
						double dblMsgTime = objtplMCX.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						if (dblBaseTime > dblTime)
						{
							dblMsgTime = dblBaseTime;
						}
						else
						{
							dblMsgTime = dblTime;
						}
						DateTime message_DateTime = m_dtDateTime.AddSeconds(dblMsgTime);
						string dtTimeStamp = message_DateTime.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();
						string strexpiryTimeNSECurExpirySplit = dtInstrumentExpiryDateTime.ToString(); string[] words = strexpiryTimeNSECurExpirySplit.Split(' ');
						// The expiry moment here is 17:00 on the expiry date, half an hour later
						// than in the first branch.
						string strInstrumentExpiryDateTime = words[0] + " 17:00";
						dtInstrumentExpiryDateTime = Convert.ToDateTime(strInstrumentExpiryDateTime);
						// The day count is turned into years on a 365-day basis and rounded to 8
						// places, as in the first branch.
						dblDaysUntilExpiration = GetDaysUntilExpiration(message_DateTime, dtInstrumentExpiryDateTime);
						double dblTime2Expiration = dblDaysUntilExpiration / 365;
						dblTime2Expiration = Math.Round(dblTime2Expiration, 8);
						dblInterestRate = ((double)m_TxtBoxInterestRatePercent) / 100;
						dblDividendYield = ((double)m_TxtboxDividendYieldPercent) / 100;
						if (!bIsExpiredOption)
						{
							// Volatility is solved against the typed-in price. When that price is
							// zero, the Greeks test below still zeroes every result, volatility
							// included.
							dblCallIV = CalculateImpliedVolatility(m_nUnderLyingPriceTextBoxValue, dblStrikePrice, dblDividendYield, dblTime2Expiration, dblInterestRate, dblPutIV, strOptionType, strCalculationMethod);
							dblCallIV = Math.Round(dblCallIV, 8);

							if (dblDryIV == 0)
							{
								dblDryIV = dblCallIV;
							}
						}
						// The typed-in price, not the feed's spot, decides whether the Greeks are
						// priced or every Greek cell is blanked.
						if (m_nUnderLyingPriceTextBoxValue != 0)
						{
							dblDelta = CalculateDelta(m_nUnderLyingPriceTextBoxValue, dblStrikePrice, dblDividendYield, dblTime2Expiration, dblInterestRate, dblDryIV, strOptionType);
							dblDelta = Math.Round(dblDelta, 8);
							dblGamma = CalculateGamma(m_nUnderLyingPriceTextBoxValue, dblStrikePrice, dblDividendYield, dblTime2Expiration, dblInterestRate, dblDryIV, strOptionType);
							dblGamma = Math.Round(dblGamma, 8);
							dblTheta = CalculateTheta(m_nUnderLyingPriceTextBoxValue, dblStrikePrice, dblDividendYield, dblTime2Expiration, dblInterestRate, dblDryIV, strOptionType);
							dblTheta = Math.Round(dblTheta, 8);
							dblDryIV = Math.Round(dblDryIV, 8);
						}
						else
						{
							dblDelta = 0;
							dblGamma = 0;
							dblTheta = 0;
							dblDryIV = 0;
						}
						// The call-side cell updates match the first branch. The only addition is
						// the spot price column at the end.
						if (strOptionType == "CE")
						{
							if (dblDelta == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = dblDelta.ToString("0.0000");
							}
							if ((m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "") && (Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1))
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
							}
							if (dblGamma == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = dblGamma.ToString("0.0000");
							}
							if (dblTheta == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = dblTheta.ToString("0.0000");
							}
							if (dblDryIV == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = dblDryIV.ToString("0.0000");
							}
							// A four-decimal volatility that reads as zero is blanked, the same as
							// in the first branch.
							if ((m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "") && (Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0))
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
							}
							if (nBestBuyQty == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value != null)
								{
									string strBid = m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value.ToString();
									if (strBid != "")
									{
										dblCallIVNumerator = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value.ToString());
									}
									else
									{
										dblCallIVNumerator = 0;
									}
									// Tick colouring as before: red when lower than the previous
									// cell text, otherwise green, with empty text counting as 0.
									if (nBestBuyQty < dblCallIVNumerator)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = nBestBuyQty.ToString();
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = nBestBuyQty.ToString();
								}
							}
							if (nBestSellQty == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value != null)
								{
									string strPrice = m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value.ToString();
									if (strPrice != "")
									{
										dblCallIVDenominator = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value.ToString());
									}
									else
									{
										dblCallIVDenominator = 0;
									}
									if (nBestSellQty < dblCallIVDenominator)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value = nBestSellQty.ToString();
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nBestSellQty"].Value = nBestSellQty.ToString();
								}
							}
							if (dblBuyPrice == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value != null)
								{
									string strPrice = m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value.ToString();
									if (strPrice != "")
									{
										dblPutIVDenominator = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value.ToString());
									}
									else
									{
										dblPutIVDenominator = 0;
									}
									if (dblBuyPrice < dblPutIVDenominator)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Style.ForeColor = Color.Green;
									}
									// Prices here carry the 10000 scaling but are still written
									// with two decimals, so finer digits are rounded in the
									// displayed text.
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value = (dblBuyPrice.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Bid"].Value = (dblBuyPrice.ToString("0.00"));
								}
							}
							if (dblTouchVolumeTraded == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value != null)
								{
									string strValue = m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value.ToString();
									if (strValue != "")
									{
										Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value.ToString());
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value = (dblTouchVolumeTraded.ToString());
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Volume"].Value = (dblTouchVolumeTraded.ToString());
								}
								if ((dblTouchVolumeTraded) != 0)
								{
									// Volume change example: 800 traded against 1000 previous
									// gives −0.2, shown as −20. A previous volume of zero blanks
									// the cell instead.
									dblCallIV = ((dblTouchVolumeTraded) - dblTouchPrevVolume) / dblTouchPrevVolume;

									if (dblTouchPrevVolume == 0)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = ("");
									}
									else
									{
										dblCallIV = dblCallIV * 100;

										dblCallIV = Math.Round(dblCallIV, 2);

										// A change that rounds to zero is blanked, and the
										// background is reset by row parity as in the first
										// branch.
										if (dblCallIV == 0)
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = ("");
											if ((nCurrentRow % 2) == 0)
											{
												m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = Color.Black;
											}
											else
											{
												m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = CUIFunctions.OddRowVS;
											}
										}
										else if (m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value != null)
										{
											string strVol = m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString();
											if (strVol != "")
											{
												Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString());
											}
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = (dblCallIV.ToString());
										}
										else
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = (dblCallIV.ToString());
										}
									}
								}
							}
							if (dblSellPrice == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value != null)
								{
									string strVal = m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value.ToString();
									if (strVal != "")
									{
										dblPutIVNumerator = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value.ToString());
									}
									else
									{
										dblPutIVNumerator = 0;
									}
									if (dblSellPrice < dblPutIVNumerator)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value = (dblSellPrice.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["Ask"].Value = dblSellPrice.ToString("0.00");
								}
							}
							// The call open interest cell is set and then blanked again when the
							// previous figure is zero, as in the first branch.
							if (dblTouchOpenInterest == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value = dblTouchOpenInterest.ToString();
							}
							// Net change example: 10000 previous and 10500 current shows 500; an
							// unchanged figure prints "0" and is blanked.
							if (dblTouchPrevOpenInterest == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value = "";
							}
							else if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value.ToString() != "")
							{
								double dblPutOpenInterest = dblTouchOpenInterest - dblTouchPrevOpenInterest;
								double dblOpenInterestValue = 0;
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value != "")
								{
									dblOpenInterestValue = dblPutOpenInterest;
								}
								string str = dblOpenInterestValue.ToString();
								if (str == "0")
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = (str.ToString());
								}
							}
							else
							{
								double dbl = Convert.ToDouble(m_objCallOIKeyValue[strStrikePrice]);
							}
							if (dblTouchPrevOpenInterest == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
							}
							else
							{
								double chgOI = 0, dblPrevOI = 0;
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value != System.DBNull.Value)
								{
									if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nOpenInterest"].Value.ToString() != "")
									{
										double dblCallOpenInterest1 = dblTouchOpenInterest - dblTouchPrevOpenInterest;

										if (dblTouchPrevOpenInterest != 0)
										{
											dblPrevOI = dblCallOpenInterest1 / 100;
										}
										double alp = (Math.Abs(dblTouchPrevOpenInterest)) / 100;
										// The divisions by 100 cancel again, so 500 / 10000 × 100
										// gives 5 for the example above.
										chgOI = (dblPrevOI / alp) * 100;

										chgOI = Math.Round(chgOI, 2);

										string str1 = chgOI.ToString();
										if (str1 == "0")
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
										}
										else
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = (str1.ToString());
										}
									}
									else
									{
										string str1 = chgOI.ToString();
										if (str1 == "0")
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
										}
										else
										{
											m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = (str1.ToString());
										}
									}
								}
							}
							// The scaled close rate is written as LTP with two decimals and
							// coloured against the previous text.
							if (dblTouchLTP == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value != null)
								{
									string strValueLtp = m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value.ToString();
									if (strValueLtp != "")
									{
										dblPutOpenInterestValue = Convert.ToDouble(m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value.ToString());
									}
									else
									{
										dblPutOpenInterestValue = 0;
									}
									if (dblTouchLTP < dblPutOpenInterestValue)
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value = (dblTouchLTP.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Call.Rows[nCurrentRow].Cells["nLTP"].Value = (dblTouchLTP.ToString("0.00"));
								}
							}
							// Only this branch fills the commodity spot price column. The typed-in
							// price is printed with its default ToString form, or left blank when
							// zero.
							if (m_nUnderLyingPriceTextBoxValue == 0)
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
							}
							else
							{
								m_dgvGridView_Call.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nUnderLyingPriceTextBoxValue.ToString();
							}
						}
						else
						{
							// The put grid mirrors the call grid for this branch, with the
							// WhiteSmoke and white text colours used on the put side of the first
							// branch.
							if (dblDelta == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = dblDelta.ToString("0.0000");
							}
							if ((m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "") && (Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1))
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
							}
							if (dblGamma == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = dblGamma.ToString("0.0000");
							}
							if (dblTheta == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = dblTheta.ToString("0.0000");
							}
							if (dblDryIV == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = dblDryIV.ToString("0.0000");
							}
							if ((m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "") && (Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0))
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
							}
							if (nBestBuyQty == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = "";
								// A zero put quantity gets blank text and WhiteSmoke colouring, as
								// in the first branch.
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.WhiteSmoke;
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value != null)
								{
									string strBid = m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value.ToString();
									if (strBid != "")
									{
										dblCallIVNumerator = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value.ToString());
									}
									else
									{
										dblCallIVNumerator = 0;
									}
									if (nBestBuyQty < dblCallIVNumerator)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = nBestBuyQty.ToString();
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestBuyQty"].Value = nBestBuyQty.ToString();
								}
							}
							if (nBestSellQty == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value = "";
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.WhiteSmoke;
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value != null)
								{
									string strVal = m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value.ToString();
									if (strVal != "")
									{
										dblCallIVDenominator = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value.ToString());
									}
									else
									{
										dblCallIVDenominator = 0;
									}
									if (nBestSellQty < dblCallIVDenominator)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value = nBestSellQty.ToString();
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nBestSellQty"].Value = nBestSellQty.ToString();
								}
							}
							if (dblBuyPrice == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value != null)
								{
									string strPrice = m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value.ToString();
									if (strPrice != "")
									{
										dblPutIVDenominator = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value.ToString());
									}
									else
									{
										dblPutIVDenominator = 0;
									}
									if (dblBuyPrice < dblPutIVDenominator)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value = (dblBuyPrice.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Bid"].Value = (dblBuyPrice.ToString("0.00"));
								}
							}
							if (dblTouchVolumeTraded == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value = ("");
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value != null)
								{
									string strValue = m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value.ToString();
									if (strValue != "")
									{
										Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value.ToString());
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value = (dblTouchVolumeTraded.ToString());
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Volume"].Value = (dblTouchVolumeTraded.ToString());
								}
								if (dblTouchVolumeTraded != 0)
								{
									dblCallIV = (dblTouchVolumeTraded - dblTouchPrevVolume) / dblTouchPrevVolume;

									if (dblTouchPrevVolume == 0)
									{
										// Without a previous volume, the put change cell's text
										// turns white and the cell is blanked.
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.ForeColor = Color.White;
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
									}
									else
									{
										dblCallIV = dblCallIV * 100;
										dblCallIV = Math.Round(dblCallIV, 2);
										if (dblCallIV == 0)
										{
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
											if ((nCurrentRow % 2) == 0)
											{
												m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = Color.Black;
											}
											else
											{
												m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = CUIFunctions.OddRowVS;
											}
										}
										else if (m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value != null)
										{
											string incVol = m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString();
											if (incVol != "")
											{
												Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString());
											}
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = (dblCallIV.ToString());
										}
										else
										{
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = (dblCallIV.ToString());
										}
									}
								}
							}
							// Put ask follows the same blank, colour and two-decimal rules as the
							// other price cells.
							if (dblSellPrice == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value != null)
								{
									string strData = m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value.ToString();
									if (strData != "")
									{
										dblPutIVDenominator = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value.ToString());
									}
									else
									{
										dblPutIVDenominator = 0;
									}
									if (dblSellPrice < dblPutIVDenominator)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value = (dblSellPrice.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["Ask"].Value = (dblSellPrice.ToString("0.00"));
								}
							}
							// Net change for the put row: the cell is blank when the previous
							// figure is zero or when the difference prints as "0".
							if (dblTouchPrevOpenInterest == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value.ToString() != "")
								{
									double netPutOI = dblTouchOpenInterest - dblTouchPrevOpenInterest;
									double dblOpenInterestValue = 0;
									if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value != "")
									{
										dblOpenInterestValue = netPutOI;
									}
									string str = dblOpenInterestValue.ToString();
									if (str == "0")
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = (str.ToString());
									}
								}
							}
							// Put percent change: the net change over the absolute previous value
							// times 100, rounded to two places, blank when it prints as "0".
							if (dblTouchPrevOpenInterest == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
							}
							else
							{
								double chgOI = 0, dblPrevOI = 0;
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value != System.DBNull.Value)
								{
									if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nOpenInterest"].Value.ToString() != "")
									{
										double netPutOI = dblTouchOpenInterest - dblTouchPrevOpenInterest;

										if (dblTouchPrevOpenInterest != 0)
										{
											dblPrevOI = netPutOI / 100;
										}
										double alpt = Math.Abs(dblTouchPrevOpenInterest) / 100;
										chgOI = (dblPrevOI / alpt) * 100;
										chgOI = Math.Round(chgOI, 2);

										string str1 = chgOI.ToString();
										if (str1 == "0")
										{
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
										}
										else
										{
											m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = (str1.ToString());
										}
									}
								}
								else
								{
									// Reached only through the DBNull test. chgOI is still 0, so
									// the percent cell is blanked.
									string str1 = chgOI.ToString();
									if (str1 == "0")
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = (str1.ToString());
									}
								}
							}
							if (dblTouchLTP == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value = "";
							}
							else
							{
								if (m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value != null)
								{
									string strdata = m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value.ToString();
									if (strdata != "")
									{
										dblPutOpenInterestValue = Convert.ToDouble(m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value.ToString());
									}
									else
									{
										dblPutOpenInterestValue = 0;
									}
									if (dblTouchLTP < dblPutOpenInterestValue)
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Style.ForeColor = Color.Red;
									}
									else
									{
										m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Style.ForeColor = Color.Green;
									}
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value = (dblTouchLTP.ToString("0.00"));
								}
								else
								{
									m_dgvGridView_Put.Rows[nCurrentRow].Cells["nLTP"].Value = (dblTouchLTP.ToString("0.00"));
								}
							}
							// The put row gets the same typed-in spot price text as the call row,
							// so both sides of a strike show the price the Greeks were computed
							// from.
							if (m_nUnderLyingPriceTextBoxValue == 0)
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
							}
							else
							{
								m_dgvGridView_Put.Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nUnderLyingPriceTextBoxValue.ToString();
							}
						}
					}
				}
			}
			catch (Exception objException)
			{
				// Failures are only logged with the exception message. The message is dropped, and
				// any cells already written in this call keep their new values.
				CErrorLog.WriteLog("CFrmOptionChainReq", "UpdateRecordsInGridViewForNSECUR()", objException.Message, 3);
			}
		}
	}
}
