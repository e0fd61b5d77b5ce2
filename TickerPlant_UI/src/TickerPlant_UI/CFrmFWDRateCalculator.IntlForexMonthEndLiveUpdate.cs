/*
 * Applies one live quote to the month-end forward-rate grid of CFrmFWDRateCalculator. The symbol
 * is mapped to a grid row, and that row's bid, ask, mid, open, high, low, close, source and time
 * are rewritten. Annualised bid and ask percentages and forward bid and ask are then derived from
 * the row-0 spot, and each changed cell is coloured up, down or default against its previous
 * value. Spot quotes also go into row 0 of m_dtUSDINRCOMPmonthEndDataTable. The grid is the shared
 * state: previous cell text is both the baseline for tick colours and, for rows 0, 1 and 3, an
 * input to other rows' forwards.
 */
using System;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
	public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
	{
		#region IntlForexMonthEndLiveDataUpdate

		/// <summary>
		/// Takes one tick: the composite symbol, buy and sell rates, open, high, low and close, and
		/// the source and time strings copied into the row. Two near-identical paths follow. One is
		/// for a 16-row grid in month-end mode, which also accepts GBPINR and JPYINR symbols. The
		/// other is for every other case, with EUR symbols only and a fixed divisor of 100. After a
		/// month-end tenor update, both paths hand the symbol, the live rates and the chosen row to
		/// LiveUpdateDateSelectGrid and LiveUpdateForwardGridForTPContributor.
		/// </summary>
		private void IntlForexMonthEndLiveDataUpdate(string f_strCompositeSymbol, double f_dbBuyRate, double f_dbSellRate, double f_dbOpen, double f_dbHigh, double f_dbLow, double f_dbClose, string f_strSource, string f_strTime)
		{
			// Any exception stops the update silently at the point where it is raised, so cells
			// written before that point keep their new values. This includes a bad date string, an
			// empty or non-numeric cell, or a row index past the grid's end.
			try
			{
				// Both date flags stay false except for CASH/TOM and TOM/SPOT symbols. When true,
				// they stop rows 1 and 3 from being rewritten on this tick.
				bool bValidT1date = false;
				bool bValidSPOTdate = false;
				// Set only by the plain spot symbols, and it selects the row-0 block below.
				bool bSpotSymbol = false;
				string l_strSymbol = f_strCompositeSymbol;//Bloomberg Symbol received in the Live Data
				double l_dBidPriceLive = f_dbBuyRate;//Bid Price in Live Market Data Feed
				double l_dAskPriceLive = f_dbSellRate;//Ask Price in Live Market Data Feed
				// Mid of the raw live quote, e.g. buy 89.95 and sell 90.05 give 90.00. It is used
				// for row 0 and for the mid tick colour of every row.
				double l_dMidPriceLive = (f_dbBuyRate + f_dbSellRate) / 2;
				string l_strBidPriceGrid = "";
				double l_dBidPriceGrid = 0;//Bid Price in FWD-Rate Grid
				string l_strAskPriceGrid = "";
				double l_dAskPriceGrid = 0;//Ask Price in FWD-Rate Grid
				string l_strMidPriceGrid = "";
				double l_dMidPriceGrid = 0;//Mid Price in FWD-Rate Grid
				// Span, dSpanDate and dtForcalSpan start at zero or the default DateTime. For a
				// tenor row with an empty maturity cell in the first path, dtForcalSpan keeps that
				// default.
				TimeSpan span = new TimeSpan(0);//FWD-Rate Bid% Ask% Span Calculation
				double dSpanDate = 0;//FWD-Rate Bid% Ask% Span Calculation
				DateTime dtForcalSpan = new DateTime();//FWD-Rate Bid% Ask% Span Calculation
				double dBidPercent = 0;
				double dAskPercent = 0;
				string l_strBidPercentGrid = "";
				string l_strAskPercentGrid = "";
				double l_dBidPercentvalue = 0;
				double l_dAskPercentvalue = 0;
				// Despite its name, this is a grid row index. It stays 0 for spot and unmatched
				// symbols, which the tenor block treats as nothing to do.
				int nColumnno = 0;

				// The incoming open, high, low and close are written to the grid as received; they
				// are never compared with the previous cell values.
				double l_dOpenGrid = f_dbOpen;
				double l_dHighGrid = f_dbHigh;
				double l_dLowGrid = f_dbLow;
				double l_dCloseGrid = f_dbClose;

				string l_strOpenPriceGrid = "";
				string l_strHighPriceGrid = "";
				string l_strLowPriceGrid = "";
				string l_strClosePriceGrid = "";

				// Spot bid and ask are read from row 0 before this tick writes anything. Tenor
				// rows therefore use the spot value already shown when they build forwards and
				// percentages.
				string l_strSpotRateBid;//current contract bid rate on grid
				string l_strSpotRateAsk;//current contract ask rate on grid
				double l_nSpotRateBid;
				double l_nSpotRateAsk;

				// This path needs exactly 16 rows and month-end mode. Any other row count, or any
				// other rate mode, goes to the second path, which still does the title and spot
				// work.
				if ((m_dgvGridView.Rows.Count == 16) && (m_strFWDCalcMonthRates == "Month End Rates"))
				{
					// On the first call, the stored last-update time is seeded from the current
					// one, so the comparison below succeeds.
					if (m_strTempLUT == TPConstants.EMPTY)
					{
						m_strTempLUT = m_strLastUpdateTime;
					}

					// DateTime.Parse throws on text it cannot read, which ends the whole update
					// through the catch.
					DateTime dtCurrentLut = DateTime.Parse(m_strLastUpdateTime);
					DateTime dtTempLut = DateTime.Parse(m_strTempLUT);

					// The title changes only when the new time is not earlier than the stored one.
					// An out-of-order older time leaves the caption and Tag as they were.
					if (DateTime.Compare(dtCurrentLut, dtTempLut) >= 0)
					{
						m_strTempLUT = m_strLastUpdateTime;
						if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
						{
							// When the offset constant is zero, the literal suffix IST is appended
							// before the LUT prefix is added.
							m_strLastUpdateTime = m_strLastUpdateTime + " IST";
						}

						// m_strLastUpdateTime itself now carries the prefix, and the caption below
						// embeds it as it is.
						m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;

						// The caption depends on IsTitleVisible, but Tag is set below either way,
						// so the same text is still held on the form when the title is hidden.
						if (IsTitleVisible) this.Text = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + TPConstants.WHITE_SPACE + m_strFWDCalcMonthRates + TPConstants.WHITE_SPACE + m_strLastUpdateTime;
						this.Tag = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + TPConstants.WHITE_SPACE + m_strFWDCalcMonthRates + TPConstants.WHITE_SPACE + m_strLastUpdateTime;
					}

					bValidT1date = false;
					bValidSPOTdate = false;

					int nRowCount = m_dgvGridView.Rows.Count;

					// Double.Parse runs for every symbol, not only spot. An empty or non-numeric
					// row-0 bid or ask therefore aborts tenor updates too.
					l_strSpotRateBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
					l_nSpotRateBid = Double.Parse(l_strSpotRateBid);

					l_strSpotRateAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
					l_nSpotRateAsk = Double.Parse(l_strSpotRateAsk);

					string l_strEURINRName = f_strCompositeSymbol;//Bloomberg Name received in the Live Data

					// The switch maps a symbol to a row. CASH/TOM goes to 1, CASH/SPOT to 2,
					// TOM/SPOT to 3, month-end 1M to 11M go to rows 4 to 14, 1Y to 15, and USDINR
					// 2Y to 5Y go to rows 17 to 20. The plain spot symbols only set the spot flag.
					switch (l_strEURINRName)
					{
						//EURINR, GBPINR, JPYINR spot
						case "EURINRCOMP":
						case "GBPINRCOMP":
						case "JPYINRCOMP":
							// EUR, GBP and JPY spot all write row 0, so the row-0 spot is
							// whichever of them ticked last.
							bSpotSymbol = true;
							break;

						//EURINR CASH/TOM with CALC Real date
						case "EURINRCOMP CASH/TOM":

							// GetValidDateCalculate is applied to the calculation date against the
							// USD holiday list. A true result makes the tenor block leave row 1
							// unchanged for this tick.
							bValidT1date = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
							nColumnno = 1;

							break;

						//EURINR CASH/SPOT
						case "EURINRCOMP CASH/SPOT":
							nColumnno = 2;

							break;

						//EURINR TOM/SPOT
						case "EURINRCOMP TOM/SPOT":

							//CALCULATED SPOT DATE BASED ON THE CURRENT DATE FOR THE CASH SETTLEMENT EUR
							DateTime tempCashDate = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strINRHolidayList);

							//CHECK THIS CALCULATED CASH DATE IS A VALID DATE FOR USD HOLIDAYS LIST
							bValidSPOTdate = GetValidDateCalculate(tempCashDate, m_strUSDHolidayList);
							// For TOM/SPOT, the day after the calculation date is first moved by
							// GetValidDate against the INR holidays. That date is then tested
							// against the USD holidays. A true result leaves row 3 unchanged.
							nColumnno = 3;

							break;

						//EURINRCOMP Fwd ME 1M
						case "EURINRCOMP Fwd ME 1M":
							// Month-end tenors take consecutive rows from 4, one row per month,
							// e.g. 6M is row 9 and 11M is row 14.
							nColumnno = 4;
							break;

						//EURINRCOMP Fwd ME 2M
						case "EURINRCOMP Fwd ME 2M":
							nColumnno = 5;
							break;

						//EURINRCOMP Fwd ME 3M
						case "EURINRCOMP Fwd ME 3M":
							nColumnno = 6;
							break;

						//EURINRCOMP Fwd ME 4M
						case "EURINRCOMP Fwd ME 4M":
							nColumnno = 7;
							break;

						//EURINRCOMP Fwd ME 5M
						case "EURINRCOMP Fwd ME 5M":
							nColumnno = 8;
							break;

						//EURINRCOMP Fwd ME 6M
						case "EURINRCOMP Fwd ME 6M":
							nColumnno = 9;
							break;

						//EURINRCOMP Fwd ME 7M
						case "EURINRCOMP Fwd ME 7M":
							nColumnno = 10;
							break;

						//EURINRCOMP Fwd ME 8M
						case "EURINRCOMP Fwd ME 8M":
							nColumnno = 11;
							break;

						//EURINRCOMP Fwd ME 9M
						case "EURINRCOMP Fwd ME 9M":
							nColumnno = 12;
							break;

						//EURINRCOMP Fwd ME 10M
						case "EURINRCOMP Fwd ME 10M":
							nColumnno = 13;
							break;

						//EURINRCOMP Fwd ME 11M
						case "EURINRCOMP Fwd ME 11M":
							nColumnno = 14;
							break;

						//EURINRCOMP Fwd ME 1Y
						case "EURINRCOMP Fwd ME 1Y":
							nColumnno = 15;
							break;

						//USDINRCOMP Fwd ME 2Y
						case "USDINRCOMP Fwd ME 2Y":
							// The multi-year tenors skip row 16 and start at row 17.
							nColumnno = 17;
							break;

						//USDINRCOMP Fwd ME 3Y
						case "USDINRCOMP Fwd ME 3Y":
							nColumnno = 18;
							break;

						//USDINRCOMP Fwd ME 4Y
						case "USDINRCOMP Fwd ME 4Y":
							nColumnno = 19;
							break;

						//USDINRCOMP Fwd ME 5Y
						case "USDINRCOMP Fwd ME 5Y":
							nColumnno = 20;
							break;

						//GBPINR / JPYINR CASH/TOM
						case "GBPINRCOMP CASH/TOM":
						case "JPYINRCOMP CASH/TOM":

							// The GBP and JPY cases repeat the EUR row layout and the same holiday
							// checks, so the three currencies share one set of rows.
							bValidT1date = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
							nColumnno = 1;

							break;

						//GBPINR / JPYINR CASH/SPOT
						case "GBPINRCOMP CASH/SPOT":
						case "JPYINRCOMP CASH/SPOT":
							nColumnno = 2;

							break;

						//GBPINR / JPYINR TOM/SPOT
						case "GBPINRCOMP TOM/SPOT":
						case "JPYINRCOMP TOM/SPOT":

							//CALCULATED SPOT DATE BASED ON THE CURRENT DATE FOR THE CASH SETTLEMENT GBP
							DateTime tempCashDate1 = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strINRHolidayList);

							//CHECK THIS CALCULATED CASH DATE IS A VALID DATE FOR USD HOLIDAYS LIST
							bValidSPOTdate = GetValidDateCalculate(tempCashDate1, m_strUSDHolidayList);
							nColumnno = 3;

							break;

						//GBPINRCOMP Fwd ME 1M
						case "GBPINRCOMP Fwd ME 1M":
						case "JPYINRCOMP Fwd ME 1M":
							nColumnno = 4;
							break;

						//GBPINRCOMP Fwd ME 2M
						case "GBPINRCOMP Fwd ME 2M":
						case "JPYINRCOMP Fwd ME 2M":
							nColumnno = 5;
							break;

						//GBPINRCOMP Fwd ME 3M
						case "GBPINRCOMP Fwd ME 3M":
						case "JPYINRCOMP Fwd ME 3M":
							nColumnno = 6;
							break;

						//GBPINRCOMP Fwd ME 4M
						case "GBPINRCOMP Fwd ME 4M":
						case "JPYINRCOMP Fwd ME 4M":
							nColumnno = 7;
							break;

						//GBPINRCOMP Fwd ME 5M
						case "GBPINRCOMP Fwd ME 5M":
						case "JPYINRCOMP Fwd ME 5M":
							nColumnno = 8;
							break;

						//GBPINRCOMP Fwd ME 6M
						case "GBPINRCOMP Fwd ME 6M":
						case "JPYINRCOMP Fwd ME 6M":
							nColumnno = 9;
							break;

						//GBPINRCOMP Fwd ME 7M
						case "GBPINRCOMP Fwd ME 7M":
						case "JPYINRCOMP Fwd ME 7M":
							nColumnno = 10;
							break;

						//GBPINRCOMP Fwd ME 8M
						case "GBPINRCOMP Fwd ME 8M":
						case "JPYINRCOMP Fwd ME 8M":
							nColumnno = 11;
							break;

						//GBPINRCOMP Fwd ME 9M
						case "GBPINRCOMP Fwd ME 9M":
						case "JPYINRCOMP Fwd ME 9M":
							nColumnno = 12;
							break;

						//GBPINRCOMP Fwd ME 10M
						case "GBPINRCOMP Fwd ME 10M":
						case "JPYINRCOMP Fwd ME 10M":
							nColumnno = 13;
							break;

						//GBPINRCOMP Fwd ME 11M
						case "GBPINRCOMP Fwd ME 11M":
						case "JPYINRCOMP Fwd ME 11M":
							nColumnno = 14;
							break;

						//GBPINRCOMP Fwd ME 1Y
						case "GBPINRCOMP Fwd ME 1Y":
						case "JPYINRCOMP Fwd ME 1Y":
							nColumnno = 15;
							break;

						// Unmatched symbols leave the row at 0 and the spot flag false. The grid
						// rows stay unchanged, but the two downstream calls at the end still run
						// with row 0.
						default:
							break;
					}

					if (bSpotSymbol)
					{
						// The previous row-0 bid and ask are read before overwriting. They are the
						// baseline for the up and down colours, and their average is the previous
						// mid.
						l_strBidPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();//EURINR spot Bid
						l_strAskPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();//EURINR spot Ask
						l_dBidPriceGrid = Convert.ToDouble(l_strBidPriceGrid);
						l_dAskPriceGrid = Convert.ToDouble(l_strAskPriceGrid);
						l_dMidPriceGrid = (l_dBidPriceGrid + l_dAskPriceGrid) / 2;

						//Open,High,Low,Close Grid Column
						l_strOpenPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value.ToString();//EURINR spot Open
						l_strHighPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value.ToString();//EURINR spot High
						l_strLowPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value.ToString();//EURINR spot Low
						l_strClosePriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value.ToString();//EURINR spot Close


						// These conversions throw if a row-0 open, high, low or close cell is not
						// numeric. That ends the update before any row-0 cell is rewritten.
						double dbBidPriceGrid__Temp = Convert.ToDouble(l_strOpenPriceGrid);
						double dbAskPriceGrid_Temp = Convert.ToDouble(l_strHighPriceGrid);
						double BidPriceGrid_Temp = Convert.ToDouble(l_strLowPriceGrid);
						double AskPriceGrid_Temp = Convert.ToDouble(l_strClosePriceGrid);

						// The local spot rates are set to the pre-tick row-0 values, which are the
						// same numbers parsed above.
						l_nSpotRateBid = l_dBidPriceGrid;
						l_nSpotRateAsk = l_dAskPriceGrid;
						// The live spot quote is kept in fields that outlive this call.
						l_nSpotRateBidPriceLive = l_dBidPriceLive;
						l_nSpotRateAskPriceLive = l_dAskPriceLive;


						//Bid
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						//Ask
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						//Mid
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_dMidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						// Forward Bid
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						//Forward Ask
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						//For Activations USDINRCOMP INSTRUMENT
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NBID_RATE] = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
						// The month-end DataTable row 0 gets the same formatted bid, ask and mid
						// as the grid.
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NASK_RATE] = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_MID] = Convert.ToDouble(l_dMidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						// Open,High,Low,Close
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_dOpenGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_dHighGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_dLowGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_dCloseGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);

						// The source column is addressed by the literal name Source, not by a
						// constant.
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells["Source"].Value = f_strSource;
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;

						// For Activations

						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NOPEN] = l_dOpenGrid.ToString("0.0000");
						// The DataTable open, high, low and close use the fixed format 0.0000,
						// while the grid uses EURINR_RATE_FORMATTER.
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NHIGH_RATE] = l_dHighGrid.ToString("0.0000");
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NLOW_RATE] = l_dLowGrid.ToString("0.0000");
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NCLOSERATE] = l_dCloseGrid.ToString("0.0000");
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0]["Source"] = f_strSource;
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_TIMESTAMP] = f_strTime;

						//TickUpdate
						if (l_dBidPriceLive > l_dBidPriceGrid)
						{
							//UP

							//BID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
						}

						// Up, down and equal are three separate tests, so exactly one applies to
						// ordinary numbers. A NaN rate matches none of them and keeps the cell's
						// earlier colour. The forward bid cell on row 0 takes the same colour as
						// the bid.
						if (l_dBidPriceLive < l_dBidPriceGrid)
						{
							//DOWN

							//BID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
						}

						if (l_dBidPriceLive == l_dBidPriceGrid)
						{
							//NO CHANGE

							//BID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
						}

						// The ask and forward ask cells on row 0 are coloured together, like bid
						// above.
						if (l_dAskPriceLive > l_dAskPriceGrid)
						{
							//ASK
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
						}

						if (l_dAskPriceLive < l_dAskPriceGrid)
						{
							//ASK
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
						}

						if (l_dAskPriceLive == l_dAskPriceGrid)
						{
							//ASK
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
						}

						// The mid colour compares the live mid with the average of the previous
						// row-0 bid and ask, not with the mid cell's text.
						if (l_dMidPriceLive > l_dMidPriceGrid)
						{
							//MID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
						}

						if (l_dMidPriceLive < l_dMidPriceGrid)
						{
							//MID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
						}

						if (l_dMidPriceLive == l_dMidPriceGrid)
						{
							//MID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
						}
					}

					// This repeats the outer mode test. A spot tick therefore reaches the
					// downstream calls only in month-end mode.
					if (m_strFWDCalcMonthRates == "Month End Rates")
					{
						// Row 0 means either a spot tick, already handled, or an unmatched symbol,
						// so neither enters the tenor update.
						if (nColumnno != TERMINAL_ROW_INDEX_0)
						{
							// Rows 1 and 3 are left untouched when their date check returned true.
							// A row-3 (TOM/SPOT) symbol sets bValidSPOTdate from the TOM date, and
							// row 3 tests it, so the flag is checked for the row that computed it.
							if ((nColumnno == 1 && bValidT1date == true) || (nColumnno == 3 && bValidSPOTdate == true))
							{
								//Do nothing
							}
							else
							{
								// A row whose bid and ask are both empty is first seeded with the
								// raw live quote. The previous values read next then equal the
								// live ones, and the first tick on that row shows the default
								// colour.
								if (m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == TPConstants.EMPTY && m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == TPConstants.EMPTY)
								{
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_dMidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
								}

								l_strBidPriceGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();//tenor Bid
								l_strAskPriceGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();//tenor Ask
								l_strMidPriceGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Value.ToString();//tenor Mid

								l_dBidPriceGrid = Convert.ToDouble(l_strBidPriceGrid);
								l_dAskPriceGrid = Convert.ToDouble(l_strAskPriceGrid);
								l_dMidPriceGrid = Convert.ToDouble(l_strMidPriceGrid);
								// In TRUE_DECIMAL mode, bid, ask, open, high, low and close are
								// divided by m_nDefaultFormatConverter before display. The other
								// mode shows them as received.
								if (((Control)m_TPComboBoxFormat).Text == TPConstants.TRUE_DECIMAL)
								{

									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_dBidPriceLive / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_dAskPriceLive / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);

									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_dOpenGrid / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_dHighGrid / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_dLowGrid / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_dCloseGrid / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);

									m_dgvGridView.Rows[nColumnno].Cells["Source"].Value = f_strSource;
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;

									// Mid is recomputed from the scaled bid and ask, e.g. 25 and
									// 27 with a converter of 100 give 0.26.
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(((l_dBidPriceLive / m_nDefaultFormatConverter) + (l_dAskPriceLive / m_nDefaultFormatConverter)) / 2).ToString(TPConstants.EURINR_RATE_FORMATTER);

								}
								else
								{
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_dOpenGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_dHighGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_dLowGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_dCloseGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells["Source"].Value = f_strSource;
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
									// Mid in raw mode is the plain average of the live bid and
									// ask.
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble((l_dBidPriceLive + l_dAskPriceLive) / 2).ToString(TPConstants.EURINR_RATE_FORMATTER);

								}

								// The forward-date cell gives the maturity for tenor rows 4 and
								// up. An empty cell leaves dtForcalSpan at the default DateTime.
								string strMaturityDate = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
								if (strMaturityDate != "")
								{
									dtForcalSpan = Convert.ToDateTime(strMaturityDate);
								}

								// The day count depends on the row. Row 1 spans T1 minus today,
								// row 2 spot minus today, row 3 spot minus T1, and later rows
								// maturity minus spot, all compared as dates without time.
								if (nColumnno == 1)
								{
									span = m_dtCalculateT1date.Date - m_dtCalculateCurrentDate.Date;
								}
								else if (nColumnno == 2)
								{
									span = m_dtCalculateSpotdate.Date - m_dtCalculateCurrentDate.Date;
								}
								else if (nColumnno == 3)
								{
									span = m_dtCalculateSpotdate.Date - m_dtCalculateT1date.Date;
								}
								else
								{
									span = dtForcalSpan.Date - m_dtCalculateSpotdate.Date;
								}

								// Live points are divided by nDiff to turn them into rate units.
								// It is 100 by default and 10000 when the currency box shows
								// GBPINR or JPYINR, e.g. 250 points become 0.025.
								int nDiff = 100;
								if (((Control)m_TPComboBoxCurrencyName).Text == TPConstants.ENUM_CURRENCY_GBPINR || ((Control)m_TPComboBoxCurrencyName).Text == TPConstants.ENUM_CURRENCY_JPYINR)
								{
									nDiff = 10000;
								}
								dSpanDate = span.TotalDays;
								// A zero-day span is counted as one day so the percentage division
								// below never divides by zero days.
								if (dSpanDate == 0)
								{
									dSpanDate = 1;
								}
								// Bid percent annualises the live bid points against the spot ask,
								// rounded to 4 places. E.g. bid 25, 30 days, spot ask 90, nDiff
								// 100: 25*365*100 = 912500 and 30*90*100 = 270000, giving 3.3796.
								dBidPercent = System.Math.Round(l_dBidPriceLive * 365 * 100 / (dSpanDate * l_nSpotRateAsk * nDiff), 4);
								dBidPercent.ToString(TPConstants.EURINR_RATE_FORMATTER);

								// Ask percent uses the spot bid in its denominator, the reverse of
								// the pairing used for the bid percent.
								dAskPercent = System.Math.Round(l_dAskPriceLive * 365 * 100 / (dSpanDate * l_nSpotRateBid * nDiff), 4);
								dAskPercent.ToString(TPConstants.EURINR_RATE_FORMATTER);

								//Percentage Bid Ask
								l_strBidPercentGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
								l_strAskPercentGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();

								// An empty previous percentage cell is treated as equal to the new
								// value, so the first calculation shows the default colour.
								if (l_strBidPercentGrid == TPConstants.EMPTY)
								{
									l_dBidPercentvalue = dBidPercent;
								}
								else
								{
									l_dBidPercentvalue = Convert.ToDouble(l_strBidPercentGrid);
								}

								//Ask
								if (l_strAskPercentGrid == TPConstants.EMPTY)
								{
									l_dAskPercentvalue = dAskPercent;
								}
								else
								{
									l_dAskPercentvalue = Convert.ToDouble(l_strAskPercentGrid);
								}

								//Live update for Percentage Bid Ask
								m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = dBidPercent.ToString(TPConstants.EURINR_RATE_FORMATTER);
								m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = dAskPercent.ToString(TPConstants.EURINR_RATE_FORMATTER);

								// The old forward texts are captured before the forward cells are
								// overwritten below. Convert.ToString turns a null cell value into
								// an empty string, which the later check treats as no previous
								// value.
								string strAskFwdPercentvalue = Convert.ToString(m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value);
								string strBidFwdPercentvalue = Convert.ToString(m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value);

								double dFwdAskvalue = 0;
								double dFwdBidvalue = 0;
								double dFwdAskPrevvalue = 0;
								double dFwdBidPrevvalue = 0;

								//calculate Fwd Bid, Ask
								if (nColumnno == 1)
								{
									// For CASH/TOM, the live ask in rate units is charged against
									// the spot bid and the live bid against the spot ask.
									double dgroundBidNSE = l_dAskPriceLive / nDiff;
									double dgroundAskNSE = l_dBidPriceLive / nDiff;

									string strSpotNSEBid = "";
									string strSpotNSEAsk = "";
									double dSpotNSEBid = 0d;
									double dSpotNSEAsk = 0d;

									// Row 3 is added only when both its bid and ask are filled;
									// otherwise its contribution stays zero. Row-3 cells written
									// in TRUE_DECIMAL mode are already divided and are used as
									// read, while raw-mode cells are divided by nDiff here.
									if (m_dgvGridView.Rows[TERMINAL_ROW_INDEX_3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != TPConstants.EMPTY && m_dgvGridView.Rows[TERMINAL_ROW_INDEX_3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != TPConstants.EMPTY)
									{
										strSpotNSEBid = m_dgvGridView.Rows[TERMINAL_ROW_INDEX_3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
										strSpotNSEAsk = m_dgvGridView.Rows[TERMINAL_ROW_INDEX_3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

										if (((Control)m_TPComboBoxFormat).Text == TPConstants.TRUE_DECIMAL)
										{
											dSpotNSEAsk = Convert.ToDouble(strSpotNSEAsk);
											dSpotNSEBid = Convert.ToDouble(strSpotNSEBid);
										}
										else
										{
											dSpotNSEAsk = Convert.ToDouble(strSpotNSEAsk) / nDiff;
											dSpotNSEBid = Convert.ToDouble(strSpotNSEBid) / nDiff;
										}
									}
									// The TOM/SPOT ask is added to the bid side and its bid to the
									// ask side, matching the crossing used for the live quote.
									dgroundBidNSE += dSpotNSEAsk;
									dgroundAskNSE += dSpotNSEBid;

									// Example with nDiff 100 in raw mode: spot 90.00 and 90.10,
									// CASH/TOM 1.0 and 1.5, TOM/SPOT 2.0 and 2.5. The sums are
									// 0.015 + 0.025 = 0.040 and 0.010 + 0.020 = 0.030, so the
									// forward is 89.96 and 90.07.
									dFwdBidvalue = l_nSpotRateBid - dgroundBidNSE;
									dFwdAskvalue = l_nSpotRateAsk - dgroundAskNSE;

									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
								}
								else if (nColumnno == 3)
								{
									// For TOM/SPOT, the row-3 forward is the spot minus the
									// crossed live points in rate units.
									double dgroundBidBSE = l_dAskPriceLive / nDiff;
									double dgroundAskBSE = l_dBidPriceLive / nDiff;

									dFwdBidvalue = l_nSpotRateBid - dgroundBidBSE;
									dFwdAskvalue = l_nSpotRateAsk - dgroundAskBSE;


									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);

									// A TOM/SPOT tick also refreshes the row-1 forward when row 1
									// holds a bid and ask. The CASH/TOM points are combined with
									// the new TOM/SPOT points, so row 1 follows row 3 without
									// waiting for its own next tick.
									if (m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != TPConstants.EMPTY && m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != TPConstants.EMPTY)
									{
										string strBSEBid = m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
										string strBSEAsk = m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

										double dBSEAsk = 0d;
										double dBSEBid = 0d;
										if (((Control)m_TPComboBoxFormat).Text == TPConstants.TRUE_DECIMAL)
										{
											dBSEAsk = Convert.ToDouble(strBSEAsk);
											dBSEBid = Convert.ToDouble(strBSEBid);
										}
										else
										{
											dBSEAsk = Convert.ToDouble(strBSEAsk) / nDiff;
											dBSEBid = Convert.ToDouble(strBSEBid) / nDiff;
										}
										dBSEAsk += dgroundBidBSE;
										dBSEBid += dgroundAskBSE;
										dFwdBidvalue = l_nSpotRateBid - dBSEAsk;
										dFwdAskvalue = l_nSpotRateAsk - dBSEBid;

										m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
										m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);

									}
								}
								else if (nColumnno == 2)
								{
									// CASH/SPOT shows the row-0 spot bid and ask unchanged as its
									// forward.
									dFwdBidvalue = l_nSpotRateBid;
									dFwdAskvalue = l_nSpotRateAsk;
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
								}
								else
								{
									// Tenor forwards add the live points in rate units to the spot
									// on the same side. E.g. bid 25 and ask 27, spot 90.00 and
									// 90.10, nDiff 100 give 90.25 and 90.37.
									dFwdAskvalue = l_dAskPriceLive / nDiff + l_nSpotRateAsk;
									dFwdBidvalue = l_dBidPriceLive / nDiff + l_nSpotRateBid;
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
								}


								//TickUpdate
								//BID
								if (l_dBidPriceLive > l_dBidPriceGrid)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
								}

								// Tenor bid, ask and mid are coloured against the values read from
								// the row before the rewrite, with NaN matching none of the three
								// tests.
								if (l_dBidPriceLive < l_dBidPriceGrid)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
								}

								if (l_dBidPriceLive == l_dBidPriceGrid)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
								}

								//ASK
								if (l_dAskPriceLive > l_dAskPriceGrid)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
								}

								if (l_dAskPriceLive < l_dAskPriceGrid)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
								}

								if (l_dAskPriceLive == l_dAskPriceGrid)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
								}

								//MID
								if (l_dMidPriceLive > l_dMidPriceGrid)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
								}

								if (l_dMidPriceLive < l_dMidPriceGrid)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
								}

								if (l_dMidPriceLive == l_dMidPriceGrid)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
								}

								//UpTick DownTick Bid Ask %
								if (dBidPercent > l_dBidPercentvalue)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
								}

								// Percentage colours compare the new percentage with the cell's
								// previous text, or with itself when the cell was empty.
								if (dBidPercent < l_dBidPercentvalue)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
								}

								if (dBidPercent == l_dBidPercentvalue)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
								}

								if (dAskPercent > l_dAskPercentvalue)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
								}

								if (dAskPercent < l_dAskPercentvalue)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
								}

								if (dAskPercent == l_dAskPercentvalue)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
								}


								//forward bid,ask color change

								if (strBidFwdPercentvalue == TPConstants.EMPTY)
								{
									// An empty previous forward is replaced by the new forward, so
									// the colour stays default until a second value arrives.
									dFwdBidPrevvalue = dFwdBidvalue;
								}
								else
								{
									dFwdBidPrevvalue = Convert.ToDouble(strBidFwdPercentvalue);
								}

								if (strAskFwdPercentvalue == TPConstants.EMPTY)
								{
									dFwdAskPrevvalue = dFwdAskvalue;
								}
								else
								{
									dFwdAskPrevvalue = Convert.ToDouble(strAskFwdPercentvalue);
								}

								//Fwd Bid value
								if (dFwdBidvalue > dFwdBidPrevvalue)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
								}

								// The forward colours compare the value computed on this tick with
								// the forward text captured before the overwrite.
								if (dFwdBidvalue < dFwdBidPrevvalue)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
								}

								if (dFwdBidvalue == dFwdBidPrevvalue)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
								}


								//Fwd Ask value
								if (dFwdAskvalue > dFwdAskPrevvalue)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
								}

								if (dFwdAskvalue < dFwdAskPrevvalue)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
								}

								if (dFwdAskvalue == dFwdAskPrevvalue)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
								}
							}
						}

						// Both downstream updates run for every symbol in month-end mode,
						// including unmatched ones with row 0 and rows skipped by the holiday
						// checks.
						LiveUpdateDateSelectGrid(l_strSymbol, l_dBidPriceLive, l_dAskPriceLive, nColumnno);
						// UpDate For TPC GRID
						LiveUpdateForwardGridForTPContributor(l_strSymbol, l_dBidPriceLive, l_dAskPriceLive, nColumnno);
					}
				}
				else
				{
					// The second path repeats the last-update-time handling of the first path.
					if (m_strTempLUT == TPConstants.EMPTY)
					{
						m_strTempLUT = m_strLastUpdateTime;
					}

					DateTime dtCurrentLut = DateTime.Parse(m_strLastUpdateTime);
					DateTime dtTempLut = DateTime.Parse(m_strTempLUT);

					if (DateTime.Compare(dtCurrentLut, dtTempLut) >= 0)
					{
						m_strTempLUT = m_strLastUpdateTime;
						if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
						{
							m_strLastUpdateTime = m_strLastUpdateTime + " IST";
						}

						m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;

						// The caption here always names EURINR and takes the currency from no
						// other field.
						if (IsTitleVisible) this.Text = "FWD-Rate Calc - EURINR " + m_strFWDCalcMonthRates + " " + m_strLastUpdateTime;
						this.Tag = "FWD-Rate Calc - EURINR " + m_strFWDCalcMonthRates + " " + m_strLastUpdateTime;
					}

					bValidT1date = false;
					bValidSPOTdate = false;

					int nRowCount = m_dgvGridView.Rows.Count;

					l_strSpotRateBid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
					l_nSpotRateBid = Double.Parse(l_strSpotRateBid);

					l_strSpotRateAsk = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
					l_nSpotRateAsk = Double.Parse(l_strSpotRateAsk);

					string l_strEURINRName = f_strCompositeSymbol;//Bloomberg Name received in the Live Data

					// This mapping has no GBP or JPY cases; those symbols fall to the default and
					// leave the row at 0.
					switch (l_strEURINRName)
					{
						//EURINR spot
						case "EURINRCOMP":
							bSpotSymbol = true;
							break;

						//EURINR CASH/TOM with CALC Real date
						case "EURINRCOMP CASH/TOM":

							bValidT1date = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
							nColumnno = 1;

							break;

						//EURINR CASH/SPOT
						case "EURINRCOMP CASH/SPOT":
							nColumnno = 2;

							break;

						//EURINR TOM/SPOT
						case "EURINRCOMP TOM/SPOT":

							//CALCULATED SPOT DATE BASED ON THE CURRENT DATE FOR THE CASH SETTLEMENT EUR
							DateTime tempCashDate = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strINRHolidayList);

							//CHECK THIS CALCULATED CASH DATE IS A VALID DATE FOR USD HOLIDAYS LIST
							bValidSPOTdate = GetValidDateCalculate(tempCashDate, m_strUSDHolidayList);
							nColumnno = 3;

							break;

						//EURINRCOMP Fwd ME 1M
						case "EURINRCOMP Fwd ME 1M":
							nColumnno = 4;
							break;

						//EURINRCOMP Fwd ME 2M
						case "EURINRCOMP Fwd ME 2M":
							nColumnno = 5;
							break;

						//EURINRCOMP Fwd ME 3M
						case "EURINRCOMP Fwd ME 3M":
							nColumnno = 6;
							break;

						//EURINRCOMP Fwd ME 4M
						case "EURINRCOMP Fwd ME 4M":
							nColumnno = 7;
							break;

						//EURINRCOMP Fwd ME 5M
						case "EURINRCOMP Fwd ME 5M":
							nColumnno = 8;
							break;

						//EURINRCOMP Fwd ME 6M
						case "EURINRCOMP Fwd ME 6M":
							nColumnno = 9;
							break;

						//EURINRCOMP Fwd ME 7M
						case "EURINRCOMP Fwd ME 7M":
							nColumnno = 10;
							break;

						//EURINRCOMP Fwd ME 8M
						case "EURINRCOMP Fwd ME 8M":
							nColumnno = 11;
							break;

						//EURINRCOMP Fwd ME 9M
						case "EURINRCOMP Fwd ME 9M":
							nColumnno = 12;
							break;

						//EURINRCOMP Fwd ME 10M
						case "EURINRCOMP Fwd ME 10M":
							nColumnno = 13;
							break;

						//EURINRCOMP Fwd ME 11M
						case "EURINRCOMP Fwd ME 11M":
							nColumnno = 14;
							break;

						//EURINRCOMP Fwd ME 1Y
						case "EURINRCOMP Fwd ME 1Y":
							nColumnno = 15;
							break;

						//USDINRCOMP Fwd ME 2Y
						case "USDINRCOMP Fwd ME 2Y":
						// Either the USDINR month-end name or the EURINR plain-year name fills
						// each multi-year row, so whichever arrives last is shown.
						case "EURINRCOMP Fwd 02Y":
							nColumnno = 17;
							break;

						//USDINRCOMP Fwd ME 3Y
						case "USDINRCOMP Fwd ME 3Y":
						case "EURINRCOMP Fwd 03Y":
							nColumnno = 18;
							break;

						//USDINRCOMP Fwd ME 4Y
						case "USDINRCOMP Fwd ME 4Y":
						case "EURINRCOMP Fwd 04Y":
							nColumnno = 19;
							break;

						//USDINRCOMP Fwd ME 5Y
						case "USDINRCOMP Fwd ME 5Y":
						case "EURINRCOMP Fwd 05Y":
							nColumnno = 20;
							break;

						default:
							break;
					}

					// The spot handling matches the first path: the previous row-0 values are
					// read, then the live quote, OHLC, source and time are written to the grid and
					// to the DataTable.
					if (bSpotSymbol)
					{
						l_strBidPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();//EURINR spot Bid
						l_strAskPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();//EURINR spot Ask
						l_dBidPriceGrid = Convert.ToDouble(l_strBidPriceGrid);
						l_dAskPriceGrid = Convert.ToDouble(l_strAskPriceGrid);
						l_dMidPriceGrid = (l_dBidPriceGrid + l_dAskPriceGrid) / 2;

						//Open,High,Low,Close Grid Column
						l_strOpenPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value.ToString();//EURINR spot Open
						l_strHighPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value.ToString();//EURINR spot High
						l_strLowPriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value.ToString();//EURINR spot Low
						l_strClosePriceGrid = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value.ToString();//EURINR spot Close


						double dbBidPriceGrid__Temp = Convert.ToDouble(l_strOpenPriceGrid);
						double dbAskPriceGrid_Temp = Convert.ToDouble(l_strHighPriceGrid);
						double BidPriceGrid_Temp = Convert.ToDouble(l_strLowPriceGrid);
						double AskPriceGrid_Temp = Convert.ToDouble(l_strClosePriceGrid);

						l_nSpotRateBid = l_dBidPriceGrid;
						l_nSpotRateAsk = l_dAskPriceGrid;
						l_nSpotRateBidPriceLive = l_dBidPriceLive;
						l_nSpotRateAskPriceLive = l_dAskPriceLive;


						//Bid
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						//Ask
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						//Mid
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_dMidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						// Forward Bid
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						//Forward Ask
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);

						//For Activations USDINRCOMP INSTRUMENT
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NBID_RATE] = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NASK_RATE] = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_MID] = Convert.ToDouble(l_dMidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);


						// Open,High,Low,Close
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_dOpenGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_dHighGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_dLowGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_dCloseGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);

						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells["Source"].Value = f_strSource;
						m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;

						//For Activations
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NOPEN] = l_dOpenGrid.ToString("0.0000");
						// The DataTable keeps the fixed 0.0000 format for OHLC, as in the first
						// path.
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NHIGH_RATE] = l_dHighGrid.ToString("0.0000");
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NLOW_RATE] = l_dLowGrid.ToString("0.0000");
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_NCLOSERATE] = l_dCloseGrid.ToString("0.0000");
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0]["Source"] = f_strSource;
						m_dtUSDINRCOMPmonthEndDataTable.Rows[TERMINAL_ROW_INDEX_0][TERMINAL_COLUMN_TIMESTAMP] = f_strTime;

						//TickUpdate
						if (l_dBidPriceLive > l_dBidPriceGrid)
						{
							//UP

							//BID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
						}

						if (l_dBidPriceLive < l_dBidPriceGrid)
						{
							//DOWN

							//BID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
						}

						if (l_dBidPriceLive == l_dBidPriceGrid)
						{
							//NO CHANGE

							//BID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
						}

						if (l_dAskPriceLive > l_dAskPriceGrid)
						{
							//ASK
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
						}

						if (l_dAskPriceLive < l_dAskPriceGrid)
						{
							//ASK
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
						}

						if (l_dAskPriceLive == l_dAskPriceGrid)
						{
							//ASK
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
						}

						if (l_dMidPriceLive > l_dMidPriceGrid)
						{
							//MID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
						}

						if (l_dMidPriceLive < l_dMidPriceGrid)
						{
							//MID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
						}

						if (l_dMidPriceLive == l_dMidPriceGrid)
						{
							//MID
							m_dgvGridView.Rows[TERMINAL_ROW_INDEX_0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
						}
					}

					// Tenor work on this path happens only in month-end mode with a row count
					// other than 16. Row indexes past the last row raise an exception, and the
					// update ends there.
					if (m_strFWDCalcMonthRates == "Month End Rates")
					{
						if (nColumnno != TERMINAL_ROW_INDEX_0)
						{
							if ((nColumnno == 1 && bValidT1date == true) || (nColumnno == 3 && bValidSPOTdate == true))
							{
								//Do nothing
							}
							else
							{
								// Empty rows are seeded with the raw live quote so the first tick
								// compares equal, as in the first path.
								if (m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == TPConstants.EMPTY && m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == TPConstants.EMPTY)
								{
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_dMidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
								}

								l_strBidPriceGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();//tenor Bid
								l_strAskPriceGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();//tenor Ask
								l_strMidPriceGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Value.ToString();//tenor Mid

								l_dBidPriceGrid = Convert.ToDouble(l_strBidPriceGrid);
								l_dAskPriceGrid = Convert.ToDouble(l_strAskPriceGrid);
								l_dMidPriceGrid = Convert.ToDouble(l_strMidPriceGrid);
								// Display scaling follows the same TRUE_DECIMAL rule as the first
								// path.
								if (((Control)m_TPComboBoxFormat).Text == TPConstants.TRUE_DECIMAL)
								{

									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_dBidPriceLive / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_dAskPriceLive / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);

									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_dOpenGrid / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_dHighGrid / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_dLowGrid / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_dCloseGrid / m_nDefaultFormatConverter).ToString(TPConstants.EURINR_RATE_FORMATTER);

									m_dgvGridView.Rows[nColumnno].Cells["Source"].Value = f_strSource;
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;

									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(((l_dBidPriceLive / m_nDefaultFormatConverter) + (l_dAskPriceLive / m_nDefaultFormatConverter)) / 2).ToString(TPConstants.EURINR_RATE_FORMATTER);

								}
								else
								{
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_dBidPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_dAskPriceLive).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_dOpenGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_dHighGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_dLowGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_dCloseGrid).ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells["Source"].Value = f_strSource;
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble((l_dBidPriceLive + l_dAskPriceLive) / 2).ToString(TPConstants.EURINR_RATE_FORMATTER);

								}


								string strMaturityDate = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
								// The maturity is converted without an empty check, so a blank
								// forward-date cell throws here for every tenor row, including
								// rows 1 to 3.
								DateTime dtMaturityDate = Convert.ToDateTime(strMaturityDate);

								if (nColumnno == 1)
								{
									span = m_dtCalculateT1date.Date - m_dtCalculateCurrentDate.Date;
								}
								else if (nColumnno == 2)
								{
									span = m_dtCalculateSpotdate.Date - m_dtCalculateCurrentDate.Date;
								}
								else if (nColumnno == 3)
								{
									span = m_dtCalculateSpotdate.Date - m_dtCalculateT1date.Date;
								}
								else
								{
									span = dtMaturityDate.Date - m_dtCalculateSpotdate.Date;
								}

								// The divisor is fixed at 100 on this path, whatever the currency
								// box shows.
								int nDiff = 100;
								dSpanDate = span.TotalDays;
								if (dSpanDate == 0)
								{
									dSpanDate = 1;
								}
								// Same percentage formula as before. E.g. CASH/SPOT with spot date
								// equal to today counts as 1 day: bid 5 and spot ask 80 give
								// 5*36500/(1*80*100) = 22.8125.
								dBidPercent = System.Math.Round(l_dBidPriceLive * 365 * 100 / (dSpanDate * l_nSpotRateAsk * nDiff), 4);
								dBidPercent.ToString(TPConstants.EURINR_RATE_FORMATTER);

								dAskPercent = System.Math.Round(l_dAskPriceLive * 365 * 100 / (dSpanDate * l_nSpotRateBid * nDiff), 4);
								dAskPercent.ToString(TPConstants.EURINR_RATE_FORMATTER);

								//Percentage Bid Ask
								l_strBidPercentGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
								l_strAskPercentGrid = m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();

								if (l_strBidPercentGrid == TPConstants.EMPTY)
								{
									l_dBidPercentvalue = dBidPercent;
								}
								else
								{
									l_dBidPercentvalue = Convert.ToDouble(l_strBidPercentGrid);
								}

								//Ask
								if (l_strAskPercentGrid == TPConstants.EMPTY)
								{
									l_dAskPercentvalue = dAskPercent;
								}
								else
								{
									l_dAskPercentvalue = Convert.ToDouble(l_strAskPercentGrid);
								}

								//Live update for Percentage Bid Ask
								m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = dBidPercent.ToString(TPConstants.EURINR_RATE_FORMATTER);
								m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = dAskPercent.ToString(TPConstants.EURINR_RATE_FORMATTER);

								// The previous forward texts are again captured before they are
								// overwritten, with a null cell becoming empty.
								string strAskFwdPercentvalue = Convert.ToString(m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value);
								string strBidFwdPercentvalue = Convert.ToString(m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value);

								double dFwdAskvalue = 0;
								double dFwdBidvalue = 0;
								double dFwdAskPrevvalue = 0;
								double dFwdBidPrevvalue = 0;

								//calculate Fwd Bid, Ask
								if (nColumnno == 1)
								{
									// The CASH/TOM forward is built the same way as in the first
									// path, with nDiff of 100.
									double dgroundBidNSE = l_dAskPriceLive / nDiff;
									double dgroundAskNSE = l_dBidPriceLive / nDiff;

									string strSpotNSEBid = "";
									string strSpotNSEAsk = "";
									double dSpotNSEBid = 0d;
									double dSpotNSEAsk = 0d;

									if (m_dgvGridView.Rows[TERMINAL_ROW_INDEX_3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != TPConstants.EMPTY && m_dgvGridView.Rows[TERMINAL_ROW_INDEX_3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != TPConstants.EMPTY)
									{
										strSpotNSEBid = m_dgvGridView.Rows[TERMINAL_ROW_INDEX_3].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
										strSpotNSEAsk = m_dgvGridView.Rows[TERMINAL_ROW_INDEX_3].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

										if (((Control)m_TPComboBoxFormat).Text == TPConstants.TRUE_DECIMAL)
										{
											dSpotNSEAsk = Convert.ToDouble(strSpotNSEAsk);
											dSpotNSEBid = Convert.ToDouble(strSpotNSEBid);
										}
										else
										{
											dSpotNSEAsk = Convert.ToDouble(strSpotNSEAsk) / nDiff;
											dSpotNSEBid = Convert.ToDouble(strSpotNSEBid) / nDiff;
										}
									}
									dgroundBidNSE += dSpotNSEAsk;
									dgroundAskNSE += dSpotNSEBid;

									dFwdBidvalue = l_nSpotRateBid - dgroundBidNSE;
									dFwdAskvalue = l_nSpotRateAsk - dgroundAskNSE;

									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
								}
								else if (nColumnno == 3)
								{
									// TOM/SPOT sets row 3 from its own points and, when row 1 is
									// filled, refreshes row 1 as well.
									double dgroundBidBSE = l_dAskPriceLive / nDiff;
									double dgroundAskBSE = l_dBidPriceLive / nDiff;

									dFwdBidvalue = l_nSpotRateBid - dgroundBidBSE;
									dFwdAskvalue = l_nSpotRateAsk - dgroundAskBSE;

									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);

									// Row-1 cells are scaled by nDiff only in non-TRUE_DECIMAL
									// mode, since TRUE_DECIMAL cells were already divided when
									// written.
									if (m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != TPConstants.EMPTY && m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != TPConstants.EMPTY)
									{
										string strBSEBid = m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
										string strBSEAsk = m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

										double dBSEAsk = 0d;
										double dBSEBid = 0d;
										if (((Control)m_TPComboBoxFormat).Text == TPConstants.TRUE_DECIMAL)
										{
											dBSEAsk = Convert.ToDouble(strBSEAsk);
											dBSEBid = Convert.ToDouble(strBSEBid);
										}
										else
										{
											dBSEAsk = Convert.ToDouble(strBSEAsk) / nDiff;
											dBSEBid = Convert.ToDouble(strBSEBid) / nDiff;
										}
										dBSEAsk += dgroundBidBSE;
										dBSEBid += dgroundAskBSE;
										dFwdBidvalue = l_nSpotRateBid - dBSEAsk;
										dFwdAskvalue = l_nSpotRateAsk - dBSEBid;

										m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
										m_dgvGridView.Rows[TERMINAL_ROW_INDEX_1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);

									}
								}
								else if (nColumnno == 2)
								{
									// CASH/SPOT mirrors the row-0 spot into its forward columns.
									dFwdBidvalue = l_nSpotRateBid;
									dFwdAskvalue = l_nSpotRateAsk;
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
								}
								else
								{
									// Tenor forward is the spot plus the live points divided by
									// 100, e.g. spot bid 90.00 plus 40 points gives 90.40.
									dFwdAskvalue = l_dAskPriceLive / nDiff + l_nSpotRateAsk;
									dFwdBidvalue = l_dBidPriceLive / nDiff + l_nSpotRateBid;
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dFwdBidvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dFwdAskvalue.ToString(TPConstants.EURINR_RATE_FORMATTER);
								}


								//TickUpdate
								//BID
								if (l_dBidPriceLive > l_dBidPriceGrid)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
								}

								// The tick colour rules for bid, ask and mid are the same as in
								// the first path.
								if (l_dBidPriceLive < l_dBidPriceGrid)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
								}

								if (l_dBidPriceLive == l_dBidPriceGrid)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
								}

								//ASK
								if (l_dAskPriceLive > l_dAskPriceGrid)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
								}

								if (l_dAskPriceLive < l_dAskPriceGrid)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
								}

								if (l_dAskPriceLive == l_dAskPriceGrid)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
								}

								//MID
								if (l_dMidPriceLive > l_dMidPriceGrid)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
								}

								if (l_dMidPriceLive < l_dMidPriceGrid)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
								}

								if (l_dMidPriceLive == l_dMidPriceGrid)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
								}

								//UpTick DownTick Bid Ask %
								if (dBidPercent > l_dBidPercentvalue)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
								}

								// The percentage colours again use the previous cell text as the
								// baseline.
								if (dBidPercent < l_dBidPercentvalue)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
								}

								if (dBidPercent == l_dBidPercentvalue)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
								}

								if (dAskPercent > l_dAskPercentvalue)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
								}

								if (dAskPercent < l_dAskPercentvalue)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
								}

								if (dAskPercent == l_dAskPercentvalue)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
								}


								//forward bid,ask color change

								if (strBidFwdPercentvalue == TPConstants.EMPTY)
								{
									// An empty previous forward counts as unchanged, giving the
									// default colour.
									dFwdBidPrevvalue = dFwdBidvalue;
								}
								else
								{
									dFwdBidPrevvalue = Convert.ToDouble(strBidFwdPercentvalue);
								}

								if (strAskFwdPercentvalue == TPConstants.EMPTY)
								{
									dFwdAskPrevvalue = dFwdAskvalue;
								}
								else
								{
									dFwdAskPrevvalue = Convert.ToDouble(strAskFwdPercentvalue);
								}

								//Fwd Bid value
								if (dFwdBidvalue > dFwdBidPrevvalue)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
								}

								// The forward bid and ask colours compare against the text
								// captured before the rewrite.
								if (dFwdBidvalue < dFwdBidPrevvalue)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
								}

								if (dFwdBidvalue == dFwdBidPrevvalue)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
								}


								//Fwd Ask value
								if (dFwdAskvalue > dFwdAskPrevvalue)
								{
									//UP
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
								}

								if (dFwdAskvalue < dFwdAskPrevvalue)
								{
									//DOWN
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
								}

								if (dFwdAskvalue == dFwdAskPrevvalue)
								{
									//NO CHANGE
									m_dgvGridView.Rows[nColumnno].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
								}
							}
						}

						// This path also hands the symbol, live rates and row to both downstream
						// updates, but only in month-end mode.
						LiveUpdateDateSelectGrid(l_strSymbol, l_dBidPriceLive, l_dAskPriceLive, nColumnno);
						// UpDate For TPC GRID
						LiveUpdateForwardGridForTPContributor(l_strSymbol, l_dBidPriceLive, l_dAskPriceLive, nColumnno);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion IntlForexMonthEndLiveDataUpdate
	}
}
