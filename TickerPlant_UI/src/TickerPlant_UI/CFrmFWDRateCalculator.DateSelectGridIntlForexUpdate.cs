/*
 * Applies a live rate tick to every date row of the forward calculator grid
 * (m_dgvGridViewCalculator) for international forex pairs, rewriting spot, swap-point and
 * forward-rate cells and colouring them by direction of change. A symbol whose trimmed length
 * matches the expected currency length is treated as a spot tick: the new bid/ask become each
 * row's spot, and forwards are rebuilt from the swap points already in the row. Any other symbol
 * is treated as a tenor tick for row f_nRowNumber of the tenor grid (m_dgvGridView). Row 0 of that
 * grid supplies spot, rows 1 and 2 supply the short swaps used for the current and T1 dates, and
 * rows from index 3 carry a Days column used to bracket later dates for linear interpolation. The
 * calculation dates (m_dtCalculateCurrentDate, m_dtCalculateT1date, m_dtCalculateSpotdate,
 * m_dtCalculateT3date), the holiday list and both grids must already be filled before this is
 * called.
 */
using System;
using System.Web;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Net.Sockets;
using ZedGraph;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{   
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// m_dbBuyRate and m_dbSellRate are the new bid and ask of the ticking symbol. f_nRowNumber
        /// is read only on the tenor path, where it selects the m_dgvGridView row whose quote
        /// changed. Nothing is returned: all results are written into the calculator grid's cells
        /// and cell styles.
        /// </summary>
        private void LiveUpdateDateSelectGridForIntlForex(string m_strCompositeSymbol, double m_dbBuyRate, double m_dbSellRate, int f_nRowNumber)
{
	try
	{
		// When m_bIsBrokenDateGridAddLastRow is true the final calculator row is excluded from the
		// loop and is left exactly as it is. Otherwise every row is processed.
		int nRows = m_dgvGridViewCalculator.Rows.Count - 1;
		if (!m_bIsBrokenDateGridAddLastRow)
		{
			nRows = m_dgvGridViewCalculator.Rows.Count;
		}

		// All locals are declared inside the loop, so each calculator row starts from zeros and
		// empty strings. The one value shared across rows is the field m_dbDaysDifferenceForSN,
		// which is assigned further down.
		for (int ij = 0; ij < nRows; ij++)
		{
			string m_strDateAvailable = "";
			string m_strBID_Rate = "";
			string m_strASK_Rate = "";
			string m_strLowRange = "";
			string m_strUpRange = "";
			string m_strswappointBID = "";
			string m_strswappointASK = "";
			double m_dbLowRange = 0;
			double m_dbUpRange = 0;
			double m_dbBID_Rate = 0;
			double m_dbASK_Rate = 0;
			int rowindex = 0;
			TimeSpan ts;
			TimeSpan ds;
			TimeSpan ts1;

			double m_dbnbid = 0;
			double m_dbnask = 0;
			string m_strnbidrate = "";
			string m_strnaskrate = "";

			string m_strOldSDate = "";
			string m_strOldLDate = "";
			string m_strOLDSDate = "";
			string m_strOLDLDate = "";
			double m_dbDateDifferenceForOut = 0;
			double m_dbDateDifferenceForOLD = 0;
			double m_dbOLDLD = 0;
			bool m_bisLastFWDdateMatched = false;

			string m_nbid = "";
			string m_nask = "";
			double m_dbLiveNBID = 0;
			double m_dbLiveNASK = 0;

			string m_strbidCurrentSwap = "";
			string m_straskCurrentSwap = "";
			string m_strbidNextSwap = "";
			string m_straskNextSwap = "";
			double m_dbbidCurrentSwap = 0;
			double m_dbaskCurrentSwap = 0;
			double m_dbbidNextSwap = 0;
			double m_dbaskNextSwap = 0;

			string m_strOldSwapptBid = "";
			string m_strOldSwapptAsk = "";
			double m_dbOldSwapptBid = 0;
			double m_dbOldSwapptAsk = 0;
			double m_dbLiveSWBid = 0;
			double m_dbLiveSWAsk = 0;         
			double m_dbLiveFRBid = 0;
			double m_dbLiveFRAsk = 0;
			double m_dbOldFRBid = 0;
			double m_dbOldFRAsk = 0;
			// The symbol length decides the path. Expected length is 10 if the trimmed symbol
			// contains COMP, otherwise 7. A 7-character symbol without COMP therefore takes the
			// spot path, while a 9-character one takes the tenor path.
			int m_nCurrencyLength = 7;
			if (m_strCompositeSymbol.Trim().Contains("COMP"))
			{
				m_nCurrencyLength = 10;
			}
			else
			{
				m_nCurrencyLength = 7;
			}

			if (m_strCompositeSymbol.Trim().Length == m_nCurrencyLength)
			{
				 // The old spot strings are kept so the tick colours below can compare the
				 // previous spot against the new rates.
				 m_strBID_Rate = m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value.ToString();
				 m_strASK_Rate = m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value.ToString();

				 // Rows whose spot still shows TERMINAL_NA_STRING are skipped entirely on this
				 // path. Their swap and forward cells are not touched either.
				 if (m_strBID_Rate != TERMINAL_NA_STRING && m_strASK_Rate != TERMINAL_NA_STRING)
				 {
					 m_dbBID_Rate = Convert.ToDouble(m_strBID_Rate);
					 m_dbASK_Rate = Convert.ToDouble(m_strASK_Rate);

					 // This format rule repeats throughout the method. Values get five decimals
					 // only when the symbol lacks INR and the format combo reads True Decimal;
					 // every other case gets four.
					 if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbBuyRate).ToString("0.00000");
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbSellRate).ToString("0.00000");
					 }
					 else
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbBuyRate).ToString("0.0000");
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbSellRate).ToString("0.0000");
					 }
					 // On the spot path the swap points are not recalculated. The row's existing
					 // swaps are reused, so only spot and forward change.
					 m_strOldSwapptBid = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value.ToString();
					 m_strOldSwapptAsk = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value.ToString();

					 m_dbOldSwapptBid = Convert.ToDouble(m_strOldSwapptBid);
					 m_dbOldSwapptAsk = Convert.ToDouble(m_strOldSwapptAsk);

					 string m_strDate = Convert.ToString(m_dgvGridViewCalculator.Rows[ij].Cells["Date"].Value);
					 DateTime dTimeGridViewBiDate = DateTime.Parse(m_strDate);
					 // Rows dated T1 or the current date lie before spot, so the forward subtracts
					 // the opposite-side swap. Example: buy 1.1000 with swap ask 0.0005 gives
					 // forward bid 1.0995. All later rows add the same-side swap instead, so buy
					 // 1.1000 with swap bid 0.0005 gives 1.1005.
					 if (System.DateTime.Compare(dTimeGridViewBiDate.Date, m_dtCalculateT1date.Date) == 0 || System.DateTime.Compare(dTimeGridViewBiDate.Date, m_dtCalculateCurrentDate.Date) == 0)
					 {
						 m_dbLiveSWBid = m_dbBuyRate - m_dbOldSwapptAsk;
						 m_dbLiveSWAsk = m_dbSellRate - m_dbOldSwapptBid;
					 }
					 else
					 {
						 m_dbLiveSWBid = m_dbBuyRate + m_dbOldSwapptBid;
						 m_dbLiveSWAsk = m_dbSellRate + m_dbOldSwapptAsk;
					 }

					 // The previous forward values are read here, before the cells are
					 // overwritten, so the colouring below can see how they changed.
					 m_dbLiveFRBid = Convert.ToDouble(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value);
					 m_dbLiveFRAsk = Convert.ToDouble(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value);

					 if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = m_dbLiveSWBid.ToString("0.00000");
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = m_dbLiveSWAsk.ToString("0.00000");
					 }
					 else
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = m_dbLiveSWBid.ToString("0.0000");
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = m_dbLiveSWAsk.ToString("0.0000");
					 }

					 // Each cell is coloured with the up-tick colour when the new value exceeds
					 // the old one, the down-tick colour when it is lower, and the default colour
					 // when the two are equal.
					 if (m_dbBID_Rate < m_dbBuyRate)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Style.ForeColor = m_UpTickColor;
					 }
					 if (m_dbBID_Rate > m_dbBuyRate)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Style.ForeColor = m_DownTickColor;
					 }
					 if (m_dbBID_Rate == m_dbBuyRate)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Style.ForeColor = m_DefaultColor;
					 }

					 if (m_dbASK_Rate < m_dbSellRate)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_UpTickColor;
					 }
					 if (m_dbASK_Rate > m_dbSellRate)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_DownTickColor;
					 }
					 if (m_dbASK_Rate == m_dbSellRate)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_DefaultColor;
					 }

					 // At this point m_dbLiveFRBid/Ask hold the previous forwards and
					 // m_dbLiveSWBid/Ask hold the newly written forwards.
					 if (m_dbLiveFRBid < m_dbLiveSWBid)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_UpTickColor;
					 }
					 if (m_dbLiveFRBid > m_dbLiveSWBid)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DownTickColor;
					 }
					 if (m_dbLiveFRBid == m_dbLiveSWBid)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
					 }

					 if (m_dbLiveFRAsk < m_dbLiveSWAsk)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_UpTickColor;
					 }
					 if (m_dbLiveFRAsk > m_dbLiveSWAsk)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DownTickColor;
					 }
					 if (m_dbLiveFRAsk == m_dbLiveSWAsk)
					 {
						 m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;
					 }
				 }

			}
			else
			{
				// Tenor path. dtOldSDate is the forward date of the tenor row that just changed,
				// and the rest of this branch tests whether the current calculator row depends on
				// it.
				m_strOldSDate = m_dgvGridView.Rows[f_nRowNumber].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
				DateTime dtOldSDate = Convert.ToDateTime(m_strOldSDate);
				m_strDateAvailable = m_dgvGridViewCalculator.Rows[ij].Cells["Date"].Value.ToString();
				DateTime dtDate = Convert.ToDateTime(m_strDateAvailable);
				// When GetValidDateCalculate returns true for the row's date against
				// m_strHolidayList, the row is excluded by the condition below.
				bool Isharamdate = GetValidDateCalculate(dtDate, m_strHolidayList);
				// The forward date of the last tenor row is the upper bound. Calculator rows dated
				// after it are not updated.
				m_strOldLDate = m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
				DateTime dtOldLDate = Convert.ToDateTime(m_strOldLDate);
				// A row is processed only if its date falls on or between the current date and the
				// last tenor date, and the holiday check above returned false.
				if (System.DateTime.Compare(dtDate.Date, m_dtCalculateCurrentDate.Date) >= 0 && !Isharamdate && System.DateTime.Compare(dtDate.Date, dtOldLDate.Date) <= 0)
				{
					// These branches are tested in order: after spot, on spot, on T1, then on the
					// current date. A row that is on or after the current date but matches none of
					// them is left unchanged.
					if (System.DateTime.Compare(dtDate.Date, m_dtCalculateSpotdate.Date) > 0)
					{
						// Rows after spot are recalculated only when the tenor that changed itself
						// lies after spot. A tick on a pre-spot tenor leaves these rows alone.
						if (System.DateTime.Compare(dtOldSDate.Date, m_dtCalculateSpotdate.Date) > 0)
						{

							// m_dbDateDifferenceForOut is the row's distance from spot in days. It
							// is also written to the Days cell when a not-yet-filled row is
							// populated below.
							ts = dtDate.Date - m_dtCalculateSpotdate.Date;
							m_dbDateDifferenceForOut = ts.TotalDays;
							// When the row's distance from spot equals the T3-to-spot distance,
							// the row is the T3 date. In that case interpolation starts at spot
							// itself rather than at an earlier tenor.
							ds = m_dtCalculateT3date.Date - m_dtCalculateSpotdate.Date;
							m_dbDaysDifferenceForSN = ds.TotalDays;
							if (m_dbDaysDifferenceForSN == m_dbDateDifferenceForOut)
							{
								// Tenor rows from index 3 are scanned for the first one whose Days
								// is at least the row's distance; that row becomes the
								// interpolation end. If none qualifies, m_strOLDLDate stays empty,
								// the date parse below throws, and the catch ends the whole pass.
								for (int ir = 3; ir < m_dgvGridView.Rows.Count; ir++)
								{
									if (Convert.ToDouble(m_dgvGridView.Rows[ir].Cells["Days"].Value) >= m_dbDateDifferenceForOut)
									{
										rowindex = ir;
										m_strOLDLDate = m_dgvGridView.Rows[ir].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
										
										break;
									}
								}
								// The row is recalculated only when the tenor that ticked is this
								// end tenor.
								DateTime dtOLDLDate = Convert.ToDateTime(m_strOLDLDate);
								if (System.DateTime.Compare(dtOldSDate.Date, dtOLDLDate.Date) == 0)
								{
									m_bisLastFWDdateMatched = true;                             
								}
								// On this branch m_dbnbid/m_dbnask stay 0, so the interpolated
								// swap runs from zero at spot to the end tenor's quote. m_dbOLDLD
								// is the span from spot to the end tenor, and
								// m_dbDateDifferenceForOLD is the days elapsed from spot to the
								// row.
								ts1 = dtOLDLDate.Date - m_dtCalculateSpotdate.Date;
								m_dbOLDLD = ts1.TotalDays;
								ts = dtDate.Date - m_dtCalculateSpotdate.Date;
								m_dbDateDifferenceForOLD = ts.TotalDays;
							}
							else
							{
								// General case: the row is bracketed between the nearest quoted
								// tenor before it and the nearest quoted tenor at or after it.
								for (int ir = 3; ir < m_dgvGridView.Rows.Count; ir++)
								{
									if (Convert.ToDouble(m_dgvGridView.Rows[ir].Cells["Days"].Value) >= m_dbDateDifferenceForOut)
									{
										rowindex = ir;
										// Row 0's date is the default start, used when no earlier
										// tenor row has both bid and ask quoted. In that case
										// m_dbnbid/m_dbnask stay 0.
										m_strOLDSDate = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
										m_strOLDLDate = m_dgvGridView.Rows[ir].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
										// The search walks backwards from just before the first
										// covering row, down to index 3. It stops at the first row
										// whose NBID and NASK are both non-empty, and that row's
										// date and quotes become the interpolation start.
										for (int ip = ir - 1; ip >= 3; ip--)
										{
											if (m_dgvGridView.Rows[ip].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[ip].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
											{
												m_strOLDSDate = m_dgvGridView.Rows[ip].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
												m_strnbidrate = m_dgvGridView.Rows[ip].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
												m_strnaskrate = m_dgvGridView.Rows[ip].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
												m_dbnbid = Convert.ToDouble(m_strnbidrate.ToString());
												m_dbnask = Convert.ToDouble(m_strnaskrate.ToString());
												break;
											}
										}
										// The search then walks forwards from the first covering
										// row to the first quoted row, which becomes the end. If
										// no such row is found, rowindex and the end date stay at
										// the covering row, and the quote check below then skips
										// the calculator row.
										for (int iq = ir; iq < m_dgvGridView.Rows.Count; iq++)
										{
											if (m_dgvGridView.Rows[iq].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[iq].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
											{
												rowindex = iq;
												m_strOLDLDate = m_dgvGridView.Rows[iq].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
												break;
											}
										}
										break;
									}
								}

								DateTime dtOLDSDate = Convert.ToDateTime(m_strOLDSDate);
								DateTime dtOLDLDate = Convert.ToDateTime(m_strOLDLDate);
								// The row is recalculated only when the tenor that ticked is one
								// of its two brackets. A tick on any other tenor does not change
								// this row's interpolation.
								if (System.DateTime.Compare(dtOldSDate.Date, dtOLDSDate.Date) == 0 || System.DateTime.Compare(dtOldSDate.Date, dtOLDLDate.Date) == 0)
								{
									m_bisLastFWDdateMatched = true;
									
								}
								// Example: start tenor on day 30 and end tenor on day 60 (counted
								// from spot), with the row on day 42. Then m_dbOLDLD is 30 and
								// m_dbDateDifferenceForOLD is 12.
								ts1 = dtOLDLDate.Date - dtOLDSDate.Date;
								m_dbOLDLD = ts1.TotalDays;
								ts = dtDate.Date - dtOLDSDate.Date;
								m_dbDateDifferenceForOLD = ts.TotalDays;
							}


							// The end tenor must carry both quotes. This also guards the parse of
							// those quotes below.
							if (m_dgvGridView.Rows[rowindex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" &&
								  m_dgvGridView.Rows[rowindex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
							{
								if (m_bisLastFWDdateMatched)
								{

									m_strswappointBID = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value.ToString();
									m_strswappointASK = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value.ToString();

									// Row 0's NBID/NASK are used as the spot bid and ask for every
									// forward built on the tenor path.
									m_strLowRange = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
									m_strUpRange = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
									m_dbLowRange = Convert.ToDouble(m_strLowRange);
									m_dbUpRange = Convert.ToDouble(m_strUpRange);

									// A row whose swaps are still NA has never been calculated, so
									// its spot and Days cells are filled here first. Otherwise the
									// current swaps are parsed and kept for the colour comparison
									// below.
									if (m_strswappointBID == TERMINAL_NA_STRING && m_strswappointASK == TERMINAL_NA_STRING)
									{
										if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
										{
											m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.00000");
											m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.00000");
										}
										else
										{
											m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.0000");
											m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.0000");
										}
										m_dgvGridViewCalculator.Rows[ij].Cells["Days"].Value = m_dbDateDifferenceForOut.ToString();
									}
									else
									{
										m_dbOldSwapptBid = Convert.ToDouble(m_strswappointBID);
										m_dbOldSwapptAsk = Convert.ToDouble(m_strswappointASK);
									}

									m_nbid = m_dgvGridView.Rows[rowindex].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
									m_nask = m_dgvGridView.Rows[rowindex].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

									m_dbLiveNBID = Convert.ToDouble(m_nbid.ToString());
									m_dbLiveNASK = Convert.ToDouble(m_nask.ToString());

									// In True Decimal mode both bracket quotes are multiplied by
									// m_nDefaultFormatConverter before interpolating. The result
									// is divided by m_nDefaultDivisionFactor afterwards in both
									// modes.
									if (m_TPComboBoxFormat.Text == "True Decimal")
									{
										m_dbLiveNBID = m_dbLiveNBID * m_nDefaultFormatConverter;
										m_dbLiveNASK = m_dbLiveNASK * m_nDefaultFormatConverter;
										m_dbnbid = m_dbnbid * m_nDefaultFormatConverter;
										m_dbnask = m_dbnask * m_nDefaultFormatConverter;
									}
								  
									if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
									{
										// This is linear interpolation in days. Example: start 10,
										// end 40, span 30 days, elapsed 12 gives 10 + (30/30)*12 =
										// 22, which is then divided by m_nDefaultDivisionFactor.
										// The forward is that swap added to spot on the same side.
										m_dbLiveSWBid = m_dbnbid + ((m_dbLiveNBID - m_dbnbid) / m_dbOLDLD) * m_dbDateDifferenceForOLD;
										m_dbLiveSWBid = m_dbLiveSWBid / m_nDefaultDivisionFactor;
										m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value = Convert.ToDouble(m_dbLiveSWBid).ToString("0.00000");
										m_dbLiveSWAsk = m_dbnask + ((m_dbLiveNASK - m_dbnask) / m_dbOLDLD) * m_dbDateDifferenceForOLD;
										m_dbLiveSWAsk = m_dbLiveSWAsk / m_nDefaultDivisionFactor;
										m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value = Convert.ToDouble(m_dbLiveSWAsk).ToString("0.00000");
										m_dbLiveFRBid = m_dbLiveSWBid + m_dbLowRange;
										m_dbLiveFRAsk = m_dbLiveSWAsk + m_dbUpRange;
										m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbLiveFRBid).ToString("0.00000");
										m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbLiveFRAsk).ToString("0.00000");
									}
									else
									{
										// Same interpolation and forward calculation as above,
										// written with four decimals.
										m_dbLiveSWBid = m_dbnbid + ((m_dbLiveNBID - m_dbnbid) / m_dbOLDLD) * m_dbDateDifferenceForOLD;
										m_dbLiveSWBid = m_dbLiveSWBid / m_nDefaultDivisionFactor;
										m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value = Convert.ToDouble(m_dbLiveSWBid).ToString("0.0000");
										m_dbLiveSWAsk = m_dbnask + ((m_dbLiveNASK - m_dbnask) / m_dbOLDLD) * m_dbDateDifferenceForOLD;
										m_dbLiveSWAsk = m_dbLiveSWAsk / m_nDefaultDivisionFactor;
										m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value = Convert.ToDouble(m_dbLiveSWAsk).ToString("0.0000");
										m_dbLiveFRBid = m_dbLiveSWBid + m_dbLowRange;
										m_dbLiveFRAsk = m_dbLiveSWAsk + m_dbUpRange;
										m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbLiveFRBid).ToString("0.0000");
										m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbLiveFRAsk).ToString("0.0000");
									}

									// Colours are set only when the row already had swaps before
									// this tick. Both the swap cell and the forward cell take the
									// direction of the swap change, because on this path spot is
									// constant.
									if (m_strswappointBID != TERMINAL_NA_STRING && m_strswappointASK != TERMINAL_NA_STRING)
									{

										if (m_dbOldSwapptAsk > m_dbLiveSWAsk)
										{
											m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DownTickColor;
											m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbOldSwapptAsk < m_dbLiveSWAsk)
										{
											m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_UpTickColor;
											m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbOldSwapptAsk == m_dbLiveSWAsk)
										{
											m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DefaultColor;
											m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;
										}

										if (m_dbOldSwapptBid > m_dbLiveSWBid)
										{
											m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DownTickColor;
											m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DownTickColor;
										}
										if (m_dbOldSwapptBid < m_dbLiveSWBid)
										{
											m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Style.ForeColor = m_UpTickColor;
											m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_UpTickColor;
										}
										if (m_dbOldSwapptBid == m_dbLiveSWBid)
										{
											m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DefaultColor;
											m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
										}
									}
								}
							}
						}
					}
					else if (System.DateTime.Compare(dtDate.Date, m_dtCalculateSpotdate.Date) == 0)
					{
						// For a row dated on spot, only an uncalculated row is touched. Its swaps
						// become zero and its forward equals spot. Once filled, this path never
						// changes it again.
						m_strswappointBID = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value.ToString();
						m_strswappointASK = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value.ToString();

						m_strLowRange = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
						m_strUpRange = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
						m_dbLowRange = Convert.ToDouble(m_strLowRange);
						m_dbUpRange = Convert.ToDouble(m_strUpRange);

						if (m_strswappointBID == TERMINAL_NA_STRING && m_strswappointASK == TERMINAL_NA_STRING)
						{
							if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.00000");
								m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.00000");
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value = "0.00000";
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value = "0.00000";
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.00000");
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.00000");
							}
							else
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.0000");
								m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.0000");
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value = "0.0000";
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value = "0.0000";
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.0000");
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.0000");
							}
							m_dgvGridViewCalculator.Rows[ij].Cells["Days"].Value = "";
						}
					}
					else if (System.DateTime.Compare(dtDate.Date, m_dtCalculateT1date.Date) == 0)
					{
						// A T1-dated row is updated only when tenor row 2 has both quotes. Row 2's
						// quotes are used directly as this row's swap, with no interpolation.
						if (Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value) != "" && Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value) != "")
						{
							m_strswappointBID = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value.ToString();
							m_strswappointASK = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value.ToString();

							m_strLowRange = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
							m_strUpRange = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
							m_dbLowRange = Convert.ToDouble(m_strLowRange);
							m_dbUpRange = Convert.ToDouble(m_strUpRange);

							if (m_strswappointBID == TERMINAL_NA_STRING && m_strswappointASK == TERMINAL_NA_STRING)
							{
								if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.00000");
									m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.00000");
									m_dgvGridViewCalculator.Rows[ij].Cells["Days"].Value = "";
								}
								else
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.0000");
									m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.0000");
									m_dgvGridViewCalculator.Rows[ij].Cells["Days"].Value = "";
								}
							}
							else
							{
								m_dbOldSwapptBid = Convert.ToDouble(m_strswappointBID);
								m_dbOldSwapptAsk = Convert.ToDouble(m_strswappointASK);
							}

							// Row 2's quotes are scaled by m_nDefaultFormatConverter in True
							// Decimal mode and always divided by m_nDefaultDivisionFactor before
							// use.
							m_dbLiveNBID = Convert.ToDouble(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString());
							m_dbLiveNASK = Convert.ToDouble(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString());

							if (m_TPComboBoxFormat.Text == "True Decimal")
							{
								m_dbLiveNBID = m_dbLiveNBID * m_nDefaultFormatConverter;
								m_dbLiveNASK = m_dbLiveNASK * m_nDefaultFormatConverter;
							}
							m_dbLiveNBID = m_dbLiveNBID / m_nDefaultDivisionFactor;
							m_dbLiveNASK = m_dbLiveNASK / m_nDefaultDivisionFactor;
							if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value = Convert.ToDouble(m_dbLiveNBID).ToString("0.00000");
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value = Convert.ToDouble(m_dbLiveNASK).ToString("0.00000");
							}
							else
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value = Convert.ToDouble(m_dbLiveNBID).ToString("0.0000");
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value = Convert.ToDouble(m_dbLiveNASK).ToString("0.0000");
							}

							// T1 lies before spot, so the forward subtracts the opposite-side
							// swap. Example: spot bid 1.1000 minus swap ask 0.0004 gives forward
							// bid 1.0996.
							m_dbLiveFRBid = m_dbLowRange - m_dbLiveNASK;
							m_dbLiveFRAsk = m_dbUpRange - m_dbLiveNBID;

							// A previous forward that is empty or NA is not parsed and stays 0.
							// Any positive new forward then shows as an up-tick.
							if (Convert.ToString(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value) != "" && Convert.ToString(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value) != TERMINAL_NA_STRING)
							{
								m_dbOldFRBid = Convert.ToDouble(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value);
							}
							if (Convert.ToString(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value) != "" && Convert.ToString(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value) != TERMINAL_NA_STRING)
							{
								m_dbOldFRAsk = Convert.ToDouble(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value);
							}
							if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbLiveFRBid).ToString("0.00000");
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbLiveFRAsk).ToString("0.00000");
							}
							else
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbLiveFRBid).ToString("0.0000");
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbLiveFRAsk).ToString("0.0000");
							}

							// Swap colours compare the previous swaps with the new ones. Forward
							// colours compare the previous forwards with the new ones.
							if (m_strswappointBID != TERMINAL_NA_STRING && m_strswappointASK != TERMINAL_NA_STRING)
							{
								if (m_dbOldSwapptAsk > m_dbLiveNASK)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DownTickColor;
								}
								if (m_dbOldSwapptAsk < m_dbLiveNASK)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_UpTickColor;
								}
								if (m_dbOldSwapptAsk == m_dbLiveNASK)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DefaultColor;
								}

								if (m_dbOldSwapptBid > m_dbLiveNBID)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DownTickColor;
								}
								if (m_dbOldSwapptBid < m_dbLiveNBID)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Style.ForeColor = m_UpTickColor;
								}
								if (m_dbOldSwapptBid == m_dbLiveNBID)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DefaultColor;
								}

								if (m_dbOldFRBid < m_dbLiveFRBid)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_UpTickColor;
								}
								if (m_dbOldFRBid > m_dbLiveFRBid)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DownTickColor;
								}
								if (m_dbOldFRBid == m_dbLiveFRBid)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
								}

								if (m_dbOldFRAsk < m_dbLiveFRAsk)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_UpTickColor;
								}
								if (m_dbOldFRAsk > m_dbLiveFRAsk)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DownTickColor;
								}
								if (m_dbOldFRAsk == m_dbLiveFRAsk)
								{
									m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;
								}
							}
						}
					}
					else if (System.DateTime.Compare(dtDate.Date, m_dtCalculateCurrentDate.Date) == 0)
					{
						// For the current-date row, the swap is the sum of the tenor row 1 and row
						// 2 quotes. An empty pair counts as 0, so the row still updates when only
						// one of the two is quoted.
						m_strbidCurrentSwap = Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
						m_straskCurrentSwap = Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
						m_strbidNextSwap = Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
						m_straskNextSwap = Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
						m_dbbidCurrentSwap = 0;
						m_dbaskCurrentSwap = 0;
						m_dbbidNextSwap = 0;
						m_dbaskNextSwap = 0;
						if (m_strbidCurrentSwap != "" && m_straskCurrentSwap != "")
						{
							m_dbbidCurrentSwap = Convert.ToDouble(m_strbidCurrentSwap);
							m_dbaskCurrentSwap = Convert.ToDouble(m_straskCurrentSwap);
						}
						if (m_strbidNextSwap != "" && m_straskNextSwap != "")
						{
							m_dbbidNextSwap = Convert.ToDouble(m_strbidNextSwap);
							m_dbaskNextSwap = Convert.ToDouble(m_straskNextSwap);
						}

						// True Decimal scaling is applied to both pairs before they are summed.
						if (m_TPComboBoxFormat.Text == "True Decimal")
						{
							m_dbbidCurrentSwap = m_dbbidCurrentSwap * m_nDefaultFormatConverter;
							m_dbaskCurrentSwap = m_dbaskCurrentSwap * m_nDefaultFormatConverter;
							m_dbbidNextSwap = m_dbbidNextSwap * m_nDefaultFormatConverter;
							m_dbaskNextSwap = m_dbaskNextSwap * m_nDefaultFormatConverter;
						}

						m_strswappointBID = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value.ToString();
						m_strswappointASK = m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value.ToString();

						m_strLowRange = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
						m_strUpRange = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
						m_dbLowRange = Convert.ToDouble(m_strLowRange);
						m_dbUpRange = Convert.ToDouble(m_strUpRange);

						// An uncalculated row gets spot and a blank Days cell. A calculated row
						// has its current swaps and forwards read for the colour comparison.
						if (m_strswappointBID == TERMINAL_NA_STRING && m_strswappointASK == TERMINAL_NA_STRING)
						{

							if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.00000");
								m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.00000");
								m_dgvGridViewCalculator.Rows[ij].Cells["Days"].Value = "";
							}
							else
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_BID"].Value = Convert.ToDouble(m_dbLowRange).ToString("0.0000");
								m_dgvGridViewCalculator.Rows[ij].Cells["SPOT_RATE_ASK"].Value = Convert.ToDouble(m_dbUpRange).ToString("0.0000");
								m_dgvGridViewCalculator.Rows[ij].Cells["Days"].Value = "";
							}
						}
						else
						{
							m_dbOldSwapptBid = Convert.ToDouble(m_strswappointBID);
							m_dbOldSwapptAsk = Convert.ToDouble(m_strswappointASK);

							if (Convert.ToString(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value) != "" && Convert.ToString(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value) != TERMINAL_NA_STRING)
							{
								m_dbOldFRBid = Convert.ToDouble(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value);
							}
							if (Convert.ToString(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value) != "" && Convert.ToString(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value) != TERMINAL_NA_STRING)
							{
								m_dbOldFRAsk = Convert.ToDouble(m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value);
							}
						}

						// Example: current swap 2 plus next swap 3 gives 5, which is then divided
						// by m_nDefaultDivisionFactor to give the row's swap.
						m_dbLiveNASK = (m_dbaskCurrentSwap + m_dbaskNextSwap) / m_nDefaultDivisionFactor;
						m_dbLiveNBID = (m_dbbidCurrentSwap + m_dbbidNextSwap) / m_nDefaultDivisionFactor;

						if (!m_strCompositeSymbol.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
						{
							m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value = Convert.ToDouble(m_dbLiveNBID).ToString("0.00000");
							m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value = Convert.ToDouble(m_dbLiveNASK).ToString("0.00000");
							// As on T1, this row lies before spot, so the forward is spot minus
							// the opposite-side swap.
							m_dbLiveFRBid = m_dbLowRange - m_dbLiveNASK;
							m_dbLiveFRAsk = m_dbUpRange - m_dbLiveNBID;							
							m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbLiveFRBid).ToString("0.00000");
							m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbLiveFRAsk).ToString("0.00000");
						}
						else
						{
							m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Value = Convert.ToDouble(m_dbLiveNBID).ToString("0.0000");
							m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Value = Convert.ToDouble(m_dbLiveNASK).ToString("0.0000");
							m_dbLiveFRBid = m_dbLowRange - m_dbLiveNASK;
							m_dbLiveFRAsk = m_dbUpRange - m_dbLiveNBID;
							m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Value = Convert.ToDouble(m_dbLiveFRBid).ToString("0.0000");
							m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Value = Convert.ToDouble(m_dbLiveFRAsk).ToString("0.0000");
						}
						
						// Colouring runs only for rows that were already calculated, so a row
						// filled for the first time on this tick keeps its current colours.
						if (m_strswappointBID != TERMINAL_NA_STRING && m_strswappointASK != TERMINAL_NA_STRING)
						{
							if (m_dbOldSwapptAsk > m_dbLiveNASK)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DownTickColor;
							}
							if (m_dbOldSwapptAsk < m_dbLiveNASK)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_UpTickColor;
							}
							if (m_dbOldSwapptAsk == m_dbLiveNASK)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DefaultColor;
							}

							if (m_dbOldSwapptBid > m_dbLiveNBID)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DownTickColor;
							}
							if (m_dbOldSwapptBid < m_dbLiveNBID)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Style.ForeColor = m_UpTickColor;
							}
							if (m_dbOldSwapptBid == m_dbLiveNBID)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DefaultColor;
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
							}

							// The forward bid colour is finally set by these three comparisons,
							// whatever the swap-bid block above set it to.
							if (m_dbOldFRBid < m_dbLiveFRBid)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_UpTickColor;
							}
							if (m_dbOldFRBid > m_dbLiveFRBid)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DownTickColor;
							}
							if (m_dbOldFRBid == m_dbLiveFRBid)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
							}

							if (m_dbOldFRAsk < m_dbLiveFRAsk)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_UpTickColor;
							}
							if (m_dbOldFRAsk > m_dbLiveFRAsk)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DownTickColor;
							}
							if (m_dbOldFRAsk == m_dbLiveFRAsk)
							{
								m_dgvGridViewCalculator.Rows[ij].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;
							}
						}
					}
				}
			}
		}
	}
	catch (Exception ex)
	{
		// Any exception stops the loop, so rows not yet reached keep their old values while
		// earlier rows keep their updates. Examples are an unparseable date or number, or a null
		// cell value. Only the message is logged, with this method's name, and nothing is
		// rethrown.
		CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "LiveUpdateDateSelectGridForIntlForex()", ex.Message, (short)LogPriorityTypes.Error);
	}
}
    }
}
