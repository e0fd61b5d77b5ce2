/*
 * Recomputes forward-rate rows of the calculator grid from month-end quotes and from a new spot
 * rate, and colours each changed cell by whether it rose, fell or held. The month-wise method
 * interpolates bid, ask and open/high/low/close points by day count from two consecutive rows of
 * the month-end table. It writes points, mid, spot-added forward rates and annualised percentages
 * into one grid row, then passes the raw points to two live-update routines. The two spot-rate
 * methods walk every grid row after row 0 and recompute percentages from the spot bid and ask they
 * are given; the international-forex variant also rebuilds the forward-rate columns. All three
 * read the previous cell text before overwriting it, because that text is the baseline for the
 * tick colours, and each one logs and swallows any exception.
 */
using System;
using System.Windows.Forms;

using FennoRel;

using TickerPlant_Global;


using TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        //Spin off from CalculationInMainGridUSDINR
        private void CalculationInMainGridUSDINRMonthWiseSystem(String f_strCompositeSymbol, int f_nMonthEndRowNo, int f_nMonthWiseRowNo, System.DateTime f_dtMonthEndDate, System.DateTime f_dtReferenceDate, System.DateTime f_dtMonthWiseEndDate)
        {



            // The whole calculation sits in one try block. A failed parse or an out-of-range row
            // index stops the update partway, leaves the target row partly written, skips the
            // live-update calls at the end, and is only logged.
            try
            {
                //New July 6th
                String l_strCompositeSymbol = f_strCompositeSymbol;
                // Previous bid and ask start at zero and stay there when the reference date equals
                // the calculator's spot date. In that case the interpolation below runs from zero
                // up to the current month-end quote.
                String l_strPrevBidPrice = "";
                String l_strBidPrice = "";
                Double l_nPrevBid = 0;
                Double l_nBid = 0;

                String l_strPrevAskPrice = "";
                String l_strAskPrice = "";
                Double l_nPrevAsk = 0;
                Double l_nAsk = 0;

                Double l_nCalculatedBid = 0;
                Double l_nCalculatedAsk = 0;

                // Open, high, low and close come from the same month-end row as the current bid
                // and ask. They are scaled by the same day ratio, so the grid's bar values move
                // together with the points.
                Double l_nBidOpen = 0;
                Double l_nBidHigh = 0;
                Double l_nBidLow = 0;
                Double l_nBidClose = 0;


                Double l_nPremiumBid = 0;
                //New July 6th



                int l_nDefaultDivisionFactor = 100;

                // All three spans use .Date on both ends, so time of day never affects the day
                // counts taken from them.
                TimeSpan l_tsMonthEndtoStartSpan;
                l_tsMonthEndtoStartSpan = new TimeSpan(0);

                TimeSpan l_tsMonthWisetoMonthEndSpan;
                l_tsMonthWisetoMonthEndSpan = new TimeSpan(0);


                TimeSpan l_tsMonthWisetoStartSpan;
                l_tsMonthWisetoStartSpan = new TimeSpan(0);

                int l_nNoOfDays = 0;
                int l_nNoOfFwdDays = 0;
                int l_nNoOfSpotDays = 0;


                String l_strBidOpen = "";
                String l_strBidHigh = "";
                String l_strBidLow = "";
                String l_strBidClose = "";

                Double l_nPrevBidOpen = 0;
                Double l_nPrevBidHigh = 0;
                Double l_nPrevBidLow = 0;
                Double l_nPrevBidClose = 0;

                Double l_nCalculatedBidOpen = 0;
                Double l_nCalculatedBidHigh = 0;
                Double l_nCalculatedBidLow = 0;
                Double l_nCalculatedBidClose = 0;
                



                // Days from the reference date to the month-end date. This is the denominator of
                // every interpolation slope below. If the two dates are equal it is zero, and the
                // double division gives infinity or NaN instead of throwing.
                l_tsMonthEndtoStartSpan = f_dtMonthEndDate.Date - f_dtReferenceDate.Date;

                // Row 18 measures its forward days past the month-end date and extrapolates beyond
                // the current quote. Every other row measures from the reference date and
                // interpolates between the previous and current quotes.
                if (f_nMonthWiseRowNo == 18)
                {
                    l_tsMonthWisetoMonthEndSpan = f_dtMonthWiseEndDate.Date - f_dtMonthEndDate.Date;
                }
                else
                {
                    l_tsMonthWisetoMonthEndSpan = f_dtMonthWiseEndDate.Date - f_dtReferenceDate.Date;
                }
                
                // Days from the calculator's spot date to this row's end date. They are used only
                // as the denominator of the annualised percentages.
                l_tsMonthWisetoStartSpan = f_dtMonthWiseEndDate.Date - m_dtCalculateSpotdate.Date;



                l_nNoOfDays = l_tsMonthEndtoStartSpan.Days;
                l_nNoOfFwdDays = l_tsMonthWisetoMonthEndSpan.Days;
                l_nNoOfSpotDays = l_tsMonthWisetoStartSpan.Days;



                //Get Spot Rate from First row
                String l_strFirstRowBidPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                // Row 0 holds the live spot bid and ask. Double.Parse follows the current culture
                // and throws on an empty or non-numeric cell, which sends the whole update to the
                // catch block.
                Double l_nFirstRowBidPrice = System.Double.Parse(l_strFirstRowBidPrice);

                String l_strFirstRowAskPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                Double l_nFirstRowAskPrice = System.Double.Parse(l_strFirstRowAskPrice);
                //Get Spot Rate from First row


                //New July 6th
                if (System.DateTime.Compare(f_dtReferenceDate.Date, m_dtCalculateSpotdate.Date) != 0)
                {
                    // Reads the month-end row just before the target row. It is reached only when
                    // the reference date differs from spot, and then f_nMonthEndRowNo must be at
                    // least 1 or the index throws.
                    l_strPrevBidPrice = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo - 1][TERMINAL_COLUMN_NBID_RATE]);
                    l_nPrevBid = System.Convert.ToDouble(l_strPrevBidPrice);

                    l_strPrevAskPrice = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo - 1][TERMINAL_COLUMN_NASK_RATE]);
                    l_nPrevAsk = System.Convert.ToDouble(l_strPrevAskPrice);
                }
                


                l_strBidPrice = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo][TERMINAL_COLUMN_NBID_RATE]);
                l_nBid = System.Convert.ToDouble(l_strBidPrice);

                l_strAskPrice = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo][TERMINAL_COLUMN_NASK_RATE]);
                l_nAsk = System.Convert.ToDouble(l_strAskPrice);


                l_strBidOpen = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo][TERMINAL_COLUMN_NOPEN]);
                l_nBidOpen = System.Convert.ToDouble(l_strBidOpen);

                l_strBidHigh = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo][TERMINAL_COLUMN_NHIGH_RATE]);
                l_nBidHigh = System.Convert.ToDouble(l_strBidHigh);

                l_strBidLow = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo][TERMINAL_COLUMN_NLOW_RATE]);
                l_nBidLow = System.Convert.ToDouble(l_strBidLow);

                l_strBidClose = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo][TERMINAL_COLUMN_NCLOSERATE]);
                l_nBidClose = System.Convert.ToDouble(l_strBidClose);


                if (f_nMonthWiseRowNo == 18)
                {

                    // Extrapolation from the current quote, for example prev bid 20, bid 50, 30
                    // days to month end, 15 forward days: (50-20)/30*15+50 = 65 points. The int
                    // day counts are cast to float and then widened to double, which keeps whole
                    // day counts exact.
                    l_nCalculatedBid = ((l_nBid - l_nPrevBid) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nBid;
                    l_nCalculatedAsk = ((l_nAsk - l_nPrevAsk) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nAsk;
                    // The premium is the unconverted mean of the calculated bid and ask in points.
                    // It is used only as the value the mid cell's tick colour is judged against.
                    l_nPremiumBid = (l_nCalculatedBid + l_nCalculatedAsk) / 2;

                    l_nCalculatedBidOpen = ((l_nBidOpen - l_nPrevBidOpen) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nBidOpen;
                    l_nCalculatedBidHigh = ((l_nBidHigh - l_nPrevBidHigh) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nBidHigh;
                    l_nCalculatedBidLow = ((l_nBidLow - l_nPrevBidLow) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nBidLow;
                    l_nCalculatedBidClose = ((l_nBidClose - l_nPrevBidClose) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nBidClose;

                }
                else
                {
                
                    // Interpolation from the previous quote, for example prev bid 20, bid 50, 30
                    // days between the quotes, 10 forward days: (50-20)/30*10+20 = 30 points, a
                    // third of the way along.
                    l_nCalculatedBid = ((l_nBid - l_nPrevBid) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nPrevBid;
                    l_nCalculatedAsk = ((l_nAsk - l_nPrevAsk) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nPrevAsk;
                    l_nPremiumBid = (l_nCalculatedBid + l_nCalculatedAsk) / 2;


                    l_nCalculatedBidOpen = ((l_nBidOpen - l_nPrevBidOpen) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nPrevBidOpen;
                    l_nCalculatedBidHigh = ((l_nBidHigh - l_nPrevBidHigh) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nPrevBidHigh;
                    l_nCalculatedBidLow = ((l_nBidLow - l_nPrevBidLow) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nPrevBidLow;
                    l_nCalculatedBidClose = ((l_nBidClose - l_nPrevBidClose) / ((float)l_nNoOfDays)) * ((float)l_nNoOfFwdDays) + l_nPrevBidClose;

                }
                //New July 6th


				
  
				///<Summary>
				//Actual Forward Points + Spot Rate
                Double l_nForwardPointsBid = (l_nCalculatedBid / l_nDefaultDivisionFactor) + l_nFirstRowBidPrice;
                // Like the bid line above, ask points are scaled down by 100 and added to the spot
                // ask from row 0. For example 50 points on a spot of 80.00 gives a forward rate of
                // 80.50.
                Double l_nForwardPointsAsk = (l_nCalculatedAsk / l_nDefaultDivisionFactor) + l_nFirstRowAskPrice;
				//Actual Forward Points + Spot Rate
				///</Summary>

				
				///<Summary>
				//Actual Calculated % - Valid
                Double l_nPercentBid = (l_nCalculatedBid * 365 * 100) / (l_nNoOfSpotDays * l_nFirstRowAskPrice * l_nDefaultDivisionFactor);
                // Each side divides by the opposite side of spot, the bid percent by spot ask and
                // the ask percent by spot bid. For example 50 bid points, 30 spot days and spot
                // ask 80: 50*365*100/(30*80*100) = 7.6042. When spot days is zero the result is
                // infinite or NaN.
                Double l_nPercentAsk = (l_nCalculatedAsk * 365 * 100) / (l_nNoOfSpotDays * l_nFirstRowBidPrice * l_nDefaultDivisionFactor);
				//Actual Calculated % - Valid
				///</Summary>



				
				///<Summary>
				//Get Row from Grid which need to be updated and set
                String l_strPrevBidInGridForBid = System.Convert.ToString(m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                // These reads must stay ahead of every write below because they are the old values
                // that the tick colours compare against. Convert.ToString turns an empty cell into
                // an empty string, and the tick section treats that as 'no previous value'.
                String l_strPrevBidInGridForAsk = System.Convert.ToString(m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
                String l_strPrevBidInGridForMid = System.Convert.ToString(m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_MID].Value);

                String l_strPrevBidInGridForBidPercent = System.Convert.ToString(m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_BID_PERCENT].Value);
                String l_strPrevBidInGridForAskPercent = System.Convert.ToString(m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value);

                String l_strPrevBidInGridForForBid = System.Convert.ToString(m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_BID].Value);
                String l_strPrevBidInGridForForAsk = System.Convert.ToString(m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value);
				//Get Row from Grid which need to be updated and set
				///</Summary>
				


				
				///<Summary>
				//Selelct Forward Points Conversion from EOD Grid
                if (((Control)m_TPComboBoxFormat).Text == "True Decimal")
                {

                    ///<Summary>
                    //Convert Delivery Date1 on True Decimal Format
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NBID_RATE].Value = System.Convert.ToDouble(l_nCalculatedBid / m_nDefaultFormatConverter).ToString("0.0000");
                    // True Decimal mode shows points divided by m_nDefaultFormatConverter, and the
                    // mid is the mean of the two divided values. The combo text must match the
                    // literal exactly; any other text falls to the raw-points branch.
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NASK_RATE].Value = System.Convert.ToDouble(l_nCalculatedAsk / m_nDefaultFormatConverter).ToString("0.0000");
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_MID].Value = ((System.Convert.ToDouble((l_nCalculatedBid / m_nDefaultFormatConverter) + (l_nCalculatedAsk / m_nDefaultFormatConverter))) / 2).ToString("0.0000");

                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NOPEN].Value = System.Convert.ToDouble(l_nCalculatedBidOpen / m_nDefaultFormatConverter).ToString("0.0000");
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = System.Convert.ToDouble(l_nCalculatedBidHigh / m_nDefaultFormatConverter).ToString("0.0000");
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = System.Convert.ToDouble(l_nCalculatedBidLow / m_nDefaultFormatConverter).ToString("0.0000");
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = System.Convert.ToDouble(l_nCalculatedBidClose / m_nDefaultFormatConverter).ToString("0.0000");
                    //Convert Delivery Date1 on True Decimal Format
                    ///<Summary>

                }
                else
                {

                    ///<Summary>
                    //Forward Points Decimal Format
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NBID_RATE].Value = l_nCalculatedBid.ToString("0.0000");
                    // Raw-points mode writes the interpolated points unchanged, formatted to four
                    // decimals, together with their plain mean as the mid.
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NASK_RATE].Value = l_nCalculatedAsk.ToString("0.0000");
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_MID].Value = ((System.Convert.ToDouble(l_nCalculatedBid + l_nCalculatedAsk)) / 2).ToString("0.0000");
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NOPEN].Value = l_nCalculatedBidOpen.ToString("0.0000");
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = l_nCalculatedBidHigh.ToString("0.0000");
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = l_nCalculatedBidLow.ToString("0.0000");
                    m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = l_nCalculatedBidClose.ToString("0.0000");
                    //Forward Points Decimal Format
                    ///<Summary>
                }
                ///<Summary>
                //Convert Delivery Date1 Forward Points - Bid and Ask
                m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = l_nForwardPointsBid.ToString("0.0000");
                // Forward rates are already in rate units, so they are written the same way in
                // both display modes.
                m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = l_nForwardPointsAsk.ToString("0.0000");
                //Convert Delivery Date1 Forward Points - Bid and Ask
                ///<Summary>




                m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = l_nPercentBid.ToString("0.0000");
                // Percentages are written unchanged in both display modes, which is why their tick
                // comparisons below skip any format conversion.
                m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = l_nPercentAsk.ToString("0.0000");
                //Selelct Forward Points Conversion from EOD Grid
				///</Summary>



				///<Summary>
				//February 25th Code For Source Timsestamp
                m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells["Source"].Value = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo]["Source"]);
                // Source and timestamp are copied from the month-end row that supplied the current
                // quote, so the row shows where its latest input came from.
                m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[f_nMonthEndRowNo][TERMINAL_COLUMN_TIMESTAMP]);
				//February 25th Code For Source Timsestamp
				///</Summary>



				
				///<Summary>
				//Uptick and Downtick March 16th
				//For Bid Price
				Double l_nCalcBidPrice;
                // An empty previous cell means the row had no value yet, so its colour is left as
                // it was. The three branches pick up, down or default colour, and NaN matches none
                // of them.
                if (l_strPrevBidInGridForBid != "")
	            {

                    l_nCalcBidPrice = System.Convert.ToDouble(l_strPrevBidInGridForBid);
                    // The displayed text is in converted units in True Decimal mode. Multiplying
                    // by the converter brings it back to points so it compares with the
                    // unconverted calculated bid.
                    if (((Control)m_TPComboBoxFormat).Text == "True Decimal") l_nCalcBidPrice *= m_nDefaultFormatConverter;
                    
                    if (l_nCalculatedBid > l_nCalcBidPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = this.m_UpTickColor;
                    }
                    else if (l_nCalculatedBid < l_nCalcBidPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = this.m_DownTickColor;
                    }
                    else if (l_nCalculatedBid == l_nCalcBidPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = this.m_DefaultColor;
                    }
	            }

				//For Bid Price
				//For Ask Price
				Double l_nCalcAskPrice;
                // The same up, down or equal test is applied to the ask, again in points and after
                // undoing the display conversion.
                if (l_strPrevBidInGridForAsk != "")
	            {
                
                    l_nCalcAskPrice = System.Convert.ToDouble(l_strPrevBidInGridForAsk);
                    if (((Control)m_TPComboBoxFormat).Text == "True Decimal") l_nCalcAskPrice *= m_nDefaultFormatConverter;
                    
                    if (l_nCalculatedAsk > l_nCalcAskPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = this.m_UpTickColor;
                    }
                    else if (l_nCalculatedAsk < l_nCalcAskPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = this.m_DownTickColor;
                    }
                    else if (l_nCalculatedAsk == l_nCalcAskPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = this.m_DefaultColor;
                    }
	            }
				//For Ask Price
				//For Mid Price
				Double l_nCalcMidPrice;
                // The mid baseline follows the same empty-cell rule as bid and ask.
                if (l_strPrevBidInGridForMid != "")
	            {
                
                    l_nCalcMidPrice = System.Convert.ToDouble(l_strPrevBidInGridForMid);
                    if (((Control)m_TPComboBoxFormat).Text == "True Decimal") l_nCalcMidPrice *= m_nDefaultFormatConverter;
                    
                    // The mid compares the unconverted calculated mid against the displayed mid
                    // text, brought back to points in True Decimal mode.
                    if (l_nPremiumBid > l_nCalcMidPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = this.m_UpTickColor;
                    }
                    else if (l_nPremiumBid < l_nCalcMidPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = this.m_DownTickColor;
                    }
                    else if (l_nPremiumBid == l_nCalcMidPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = this.m_DefaultColor;
                    }
	            }
				//For Mid Price
				//For Bid percent Price
				Double l_nCalcBidPercent;
                if (l_strPrevBidInGridForBidPercent != "")
	            {
                
                    // Percent cells are never format-converted, so their previous text is compared
                    // as it stands against the new unrounded percentage.
                    l_nCalcBidPercent = System.Convert.ToDouble(l_strPrevBidInGridForBidPercent);
                    
                    if (l_nPercentBid > l_nCalcBidPercent)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_UpTickColor;
                    }
                    else if (l_nPercentBid < l_nCalcBidPercent)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_DownTickColor;
                    }
                    else if (l_nPercentBid == l_nCalcBidPercent)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_DefaultColor;
                    }
	            }
				//For Bid percent Price
				//For Ask percent Price
				Double l_nCalcAskPercent;
                if (l_strPrevBidInGridForAskPercent != "")
	            {
                
                    l_nCalcAskPercent = System.Convert.ToDouble(l_strPrevBidInGridForAskPercent);
                    
                    if (l_nPercentAsk > l_nCalcAskPercent)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_UpTickColor;
                    }
                    else if (l_nPercentAsk < l_nCalcAskPercent)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_DownTickColor;
                    }
                    else if (l_nPercentAsk == l_nCalcAskPercent)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_DefaultColor;
                    }
	            }
				//For Ask percent Price
				//For Forward Bid percent Price
				Double l_nCalcForwardBidPrice;
                if (l_strPrevBidInGridForForBid != "")
	            {
                
                    // Forward rates are stored in rate units in both modes, so the comparison
                    // needs no conversion.
                    l_nCalcForwardBidPrice = System.Convert.ToDouble(l_strPrevBidInGridForForBid);
                    
                    if (l_nForwardPointsBid > l_nCalcForwardBidPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = this.m_UpTickColor;
                    }
                    else if (l_nForwardPointsBid < l_nCalcForwardBidPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = this.m_DownTickColor;
                    }
                    else if (l_nForwardPointsBid == l_nCalcForwardBidPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = this.m_DefaultColor;
                    }
	            }
				//For Forward Bid percent Price
				//For Forward Ask percent Price
				Double l_nCalcForwardAskPrice;
                if (l_strPrevBidInGridForForAsk != "")
	            {
                
                    // The forward ask follows the same rule as the forward bid, with no conversion
                    // and no change when the previous cell is empty.
                    l_nCalcForwardAskPrice = System.Convert.ToDouble(l_strPrevBidInGridForForAsk);
                    
                    if (l_nForwardPointsAsk > l_nCalcForwardAskPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = this.m_UpTickColor;
                    }
                    else if (l_nForwardPointsAsk < l_nCalcForwardAskPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = this.m_DownTickColor;
                    }
                    else if (l_nForwardPointsAsk == l_nCalcForwardAskPrice)
                    {
                        m_dgvGridView.Rows[f_nMonthWiseRowNo].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = this.m_DefaultColor;
                    }
	            }
				//For Forward Ask percent Price
				//Uptick and Downtick March 16th
				///</Summary>



				///<Summary>
				//Calling Update Live Price
                LiveUpdateDateSelectGridForIntlForex(l_strCompositeSymbol, l_nCalculatedBid, l_nCalculatedAsk, f_nMonthWiseRowNo);
                // Both live routines receive the raw, unconverted points and the grid row number.
                // They run only when every step above has completed without an exception.
                LiveUpdateForwardGridForIntlForex(l_strCompositeSymbol, l_nCalculatedBid, l_nCalculatedAsk, f_nMonthWiseRowNo);
				//Calling Update Live Price
				///</Summary>
                
            }
            catch (Exception exp)
            {
                // The failure is logged under this method's name at level 3 and then dropped, so
                // the caller cannot tell that the row was not fully updated.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "CalculationInMainGridUSDINRMonthWiseSystem()",exp.Message, 3);
            }
        }
		
		///<Summary>
		//LiveUpdateSpotRateForIntlForex
        private void LiveUpdateAsIntlForexSpotRate(Double l_nSpotRateBidPrice, Double l_nSpotRateAskPrice)
        {
            // Reprices every grid row from a new spot bid and ask. Rows after row 2 rebuild their
            // forward rates, row 1 takes the gap between rows 0 and 2, and row 2 copies row 0.
            // Each row then gets fresh percentages and tick colours. A single bad cell ends the
            // whole pass in the catch block.
            try
            {
                // Row 0 is the spot row that the other rows are based on, so the loop starts at 1
                // and leaves it untouched.
                for (int i = 1; i <= m_dgvGridView.Rows.Count - 1; i++)
                {
                    // Same factor as the m_nDefaultDivisionFactor used for the forward rates
                    // below. Here it feeds only the percentage denominators.
                    int l_nDivisionFactor = m_nDefaultDivisionFactor;
                    // .Value.ToString() on a cell whose value is null throws, which ends the whole
                    // pass before the counter at the end is incremented.
                    String l_Symbol = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                    String l_AskPrice = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                    String l_strFwdBidPrice = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_BID].Value.ToString();
                    String l_strFwdAskPrice = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value.ToString();

                    // The old forward rates fall back to zero when either forward cell is empty.
                    // Any positive new forward rate then gets the up-tick colour.
                    Double l_nFwdBidPrice = 0;
                    Double l_nFwdAskPrice = 0;
                    if (l_strFwdBidPrice != "" && l_strFwdAskPrice != "")
                    {
                        l_nFwdBidPrice = System.Convert.ToDouble(l_strFwdBidPrice);
                        l_nFwdAskPrice = System.Convert.ToDouble(l_strFwdAskPrice);
                    }

                    // Rows without both bid and ask points are skipped completely, including their
                    // percentages and colours.
                    if (l_Symbol != "" && l_AskPrice != "")
                    {
                        Double l_nDeliveryDate1BidPrice = System.Convert.ToDouble(l_Symbol);
                        Double l_nDeliveryDate1AskPrice = System.Convert.ToDouble(l_AskPrice);

                        Double l_nTotalPriceBid = 0;
                        Double l_nTotalPriceAsk = 0;
                        // Rows after row 2 take forward points scaled by the division factor plus
                        // the spot rate passed in. For example, with a factor of 100, 50 points on
                        // a spot bid of 80.00 gives 80.50.
                        if (i > 2)
                        {
                            //Forward Points + Spot Rate
                            l_nTotalPriceBid = (l_nDeliveryDate1BidPrice / m_nDefaultDivisionFactor) + l_nSpotRateBidPrice;
                            l_nTotalPriceAsk = (l_nDeliveryDate1AskPrice / m_nDefaultDivisionFactor) + l_nSpotRateAskPrice;


                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = l_nTotalPriceBid.ToString("0.0000");
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = l_nTotalPriceAsk.ToString("0.0000");

                        }
                        else if (i == 1)
                        {
                            // Row 1 is rebuilt only when row 2 has both rates. Its forward value
                            // is row 0's rate minus row 2's rate, so 80.10 minus 0.05 gives 80.05.
                            // Otherwise its forward cells keep their old text.
                            if (m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                            {
                                //Forward Points - Tom
                                String l_strSecondRowBidPrice = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                String l_strSecondRowAskPrice = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                Double l_nSecondRowBidPrice = System.Convert.ToDouble(l_strSecondRowBidPrice);
                                Double l_nSecondRowAskPrice = System.Convert.ToDouble(l_strSecondRowAskPrice);

                                String l_strFirstRowBidPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                String l_strFirstRowAskPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                Double l_nFirstRowBidPrice = System.Convert.ToDouble(l_strFirstRowBidPrice);
                                Double l_nFirstRowAskPrice = System.Convert.ToDouble(l_strFirstRowAskPrice);

                                l_nTotalPriceBid = (l_nFirstRowBidPrice) - l_nSecondRowBidPrice;
                                l_nTotalPriceAsk = (l_nFirstRowAskPrice) - l_nSecondRowAskPrice;

                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = l_nTotalPriceBid.ToString("0.0000");
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = l_nTotalPriceAsk.ToString("0.0000");
                                //Forward Points - Tom
                            }
                        }
                        else if (i == 2)
                        {
                            // Row 2 shows row 0's bid and ask text unchanged as its forward rates.
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        }

                        // Reads back whatever the branch above left in the forward cells. For row
                        // 1 with an empty row 2 this is the old value, which then compares equal
                        // to itself.
                        String l_strTotalPriceBid = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_BID].Value.ToString();
                        String l_strTotalPriceAsk = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value.ToString();

                        Double l_nTotalPriceBidTemp = System.Convert.ToDouble(l_strTotalPriceBid);
                        Double l_nTotalPriceAskTemp = System.Convert.ToDouble(l_strTotalPriceAsk);


						
						///<Summary>
						//New BID PERCENTAGE
                        Double l_nNoOfDays = System.Convert.ToInt32(m_dgvGridView.Rows[i].Cells["Days"].Value);

                        // The Days column supplies the day count, and Convert.ToInt32 turns a null
                        // cell into zero. The result is rounded to four places. For example 50
                        // points, 30 days, spot ask 80 and a factor of 100 give 7.6042.
                        Double l_nBIDPercentage = System.Math.Round((l_nDeliveryDate1BidPrice * 365 * 100) / (l_nNoOfDays * l_nSpotRateAskPrice * l_nDivisionFactor), 4);
                        l_nBIDPercentage.ToString("0.0000");

                        String l_strPreviousPriceBidPercent = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
                        String l_strPreviousPriceAskPercent = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();

                        Double l_PrevPriceBidPercent = System.Convert.ToDouble(l_strPreviousPriceBidPercent);
                        Double l_PrevPriceAskPercent = System.Convert.ToDouble(l_strPreviousPriceAskPercent);

                        //assigning new values
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = l_nBIDPercentage;

                        //NEW ASK PERCENTAGE
                        Double l_nASKPercentage = System.Math.Round((l_nDeliveryDate1AskPrice * 365 * 100) / (l_nNoOfDays * l_nSpotRateBidPrice * l_nDivisionFactor), 4);
                        // Both percentages are stored as rounded doubles, not as formatted text,
                        // so the grid's own cell format decides how they appear.
                        l_nASKPercentage.ToString("0.0000");

                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = l_nASKPercentage;
						//New BID PERCENTAGE
						///</Summary>



						
						///<Summary>
						//UP AND DOWN TICKER - PERCENTAGE
                        if (l_PrevPriceBidPercent > l_nBIDPercentage)
                        {
                            // Three separate ifs set the colour. For any ordinary numbers exactly
                            // one of them matches, falling gives down-tick and rising gives
                            // up-tick.
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_DownTickColor;
                        }
                        if (l_PrevPriceBidPercent < l_nBIDPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_UpTickColor;
                        }
                        if (l_PrevPriceBidPercent == l_nBIDPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_DefaultColor;
                        }

                        //ASK TICKERS
                        if (l_PrevPriceAskPercent > l_nASKPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_DownTickColor;
                        }
                        if (l_PrevPriceAskPercent < l_nASKPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_UpTickColor;
                        }
                        if (l_PrevPriceAskPercent == l_nASKPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_DefaultColor;
                        }
						//UP AND DOWN TICKER - PERCENTAGE
						///</Summary>




						
						///<Summary>
						//UP AND DOWN TICKER - FORWARD POINTS - This was without convert FDS
                        if (l_nTotalPriceBidTemp < l_nFwdBidPrice)
                        {
                            // The new forward rate is compared with the value read at the start of
                            // this row, before it was overwritten.
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = this.m_DownTickColor;
                        }
                        if (l_nTotalPriceBidTemp > l_nFwdBidPrice)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = this.m_UpTickColor;
                        }
                        if (l_nTotalPriceBidTemp == l_nFwdBidPrice)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = this.m_DefaultColor;
                        }

                        if (l_nTotalPriceAskTemp < l_nFwdAskPrice)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = this.m_DownTickColor;
                        }
                        if (l_nTotalPriceAskTemp > l_nFwdAskPrice)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = this.m_UpTickColor;
                        }
                        if (l_nTotalPriceAskTemp == l_nFwdAskPrice)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = this.m_DefaultColor;
                        }
						//UP AND DOWN TICKER - FORWARD POINTS - This was without convert FDS
						///</Summary>

                    }
                }

                // The counter advances only after a pass over every row finishes. A pass that
                // throws leaves it unchanged.
                l_bGridSpotRateLiveData++;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "LiveUpdateAsIntlForexSpotRate()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Recomputes only the annualised bid and ask percentages of each filled row from a new
        /// spot rate, with a day count chosen by the row's symbol. Forward-rate columns are not
        /// touched. The division factor here is fixed at 100.
        /// </summary>
        private void LiveUpdateAsSpotRate(Double l_nSpotRateBidPrice, Double l_nSpotRateAskPrice)
        {
            try
            {
                // Row 0 is again excluded, and rows missing either bid or ask are skipped.
                for (int i = 1; i <= m_dgvGridView.Rows.Count - 1; i++)
                {
					///<Summary>
					//Deal for NDF
                    Double l_nReceiveBidPrice = 0;
                    Double l_nReceiveAskPrice = 0;
					//Deal for NDF
					///</Summary>


                    String l_strSymbol = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                    // As above, reading a cell whose value is null throws here and ends the pass.
                    String l_strAskPrice = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();


                    if (l_strSymbol != "" && l_strAskPrice != "")
                    {
						///<Summary>
						//Deal for NDF
                        int l_nDivisionFactor = 100;
						//Deal for NDF
						///</Summary>

						
						///<Summary>
						//Calulation BID
                        l_nReceiveBidPrice = System.Convert.ToDouble(l_strSymbol);
                        l_nReceiveAskPrice = System.Convert.ToDouble(l_strAskPrice);
						//Calulation BID
						///</Summary>



						///<Summary>
						//Notes: instead of considering only bid and ask, considering also last live symbol
                        String l_strCompositeSymbol = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].Value.ToString();
						//Notes: instead of considering only bid and ask, considering also last live symbol
						///</Summary>


                        TimeSpan l_tsMonthWisetoStartSpan;
                        // The day count depends on the composite symbol text, and the checks run
                        // in this order. A symbol containing more than one of these markers takes
                        // the first one that matches.
                        l_tsMonthWisetoStartSpan = new TimeSpan(0);

						///<Summary>
						//New variables
                        if (l_strCompositeSymbol.Contains("CASH/TOM"))
                        {
                            // The day count runs from the current date to the T1 date.
                            l_tsMonthWisetoStartSpan = m_dtCalculateT1date.Date - m_dtCalculateCurrentDate.Date;
                        }
                        else
                        {
                            if (l_strCompositeSymbol.Contains("CASH/SPOT"))
                            {
                                // The day count runs from the current date to the spot date.
                                l_tsMonthWisetoStartSpan = m_dtCalculateSpotdate.Date - m_dtCalculateCurrentDate.Date;
                            }
                            else
                            {
                                if (l_strCompositeSymbol.Contains("TOM/SPOT"))
                                {
                                    // The day count runs from the T1 date to the spot date.
                                    l_tsMonthWisetoStartSpan = m_dtCalculateSpotdate.Date - m_dtCalculateT1date.Date;
                                }
                                else
                                {
                                    String l_strTempLastForwardDate = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                    // Any other symbol uses its last forward date, parsed with the
                                    // current culture, measured from the spot date. An empty or
                                    // unparsable date throws and ends the pass.
                                    System.DateTime l_dtLastFwdDate = System.Convert.ToDateTime(l_strTempLastForwardDate);
                                    l_tsMonthWisetoStartSpan = l_dtLastFwdDate.Date - m_dtCalculateSpotdate.Date;

                                }
                            }
                        }

                        // The spans are whole-date differences, so TotalDays is a whole number and
                        // is zero when the dates match. Bid percent is bid points*365*100 over
                        // days*spot ask*100. For example 8 points over 20 days at spot ask 80
                        // gives 1.825.
                        Double l_nNoOfDays = l_tsMonthWisetoStartSpan.TotalDays;
						//New variables
						///</Summary>



						///<Summary>
						//Calulation BID
                        Double l_nBIDPercentage = System.Math.Round((l_nReceiveBidPrice * 365 * 100) / (l_nNoOfDays * l_nSpotRateAskPrice * l_nDivisionFactor), 4);
                        l_nBIDPercentage.ToString("0.0000");
						//Calulation BID
						///</Summary>



						///<Summary>
						//Latest code to capture BID and ASK rate variation - March 30th
                        String l_strPreviousPriceBidPercent = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
                        String l_strPreviousPriceAskPercent = m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();
                        Double l_PrevPriceBidPercent = System.Convert.ToDouble(l_strPreviousPriceBidPercent);
                        Double l_PrevPriceAskPercent = System.Convert.ToDouble(l_strPreviousPriceAskPercent);
						//Latest code to capture BID and ASK rate variation - March 3rd
						///</Summary>



						///<Summary>
						//Bid Percent
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = l_nBIDPercentage.ToString("0.0000");
						//Bid Percent
						///</Summary>





						
						///<Summary>
						//Calculation ASK To../. - March 30th
                        Double l_nASKPercentage = System.Math.Round((l_nReceiveAskPrice * 365 * 100) / (l_nNoOfDays * l_nSpotRateBidPrice * l_nDivisionFactor), 4);
                        l_nASKPercentage.ToString("0.0000");
                        // Unlike the international-forex method, this one stores the percentages
                        // as four-decimal text.
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = l_nASKPercentage.ToString("0.0000");
						//Calculation ASK To../. - March 30th
						///</Summary>





						
						///<Summary>
						//Check and Change as per Spot Rate calculation
						//UP AND DOWN TICKER - March 30th
                        if (l_PrevPriceBidPercent > l_nBIDPercentage)
                        {
                            // The same three-way colouring is used as in the international-forex
                            // method: falling gives down-tick, rising gives up-tick, equal gives
                            // the default colour.
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_DownTickColor;
                        }
                        if (l_PrevPriceBidPercent < l_nBIDPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_UpTickColor;
                        }
                        if (l_PrevPriceBidPercent == l_nBIDPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_DefaultColor;
                        }
                        //ASK TICKERS
                        if (l_PrevPriceAskPercent > l_nASKPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_DownTickColor;
                        }
                        if (l_PrevPriceAskPercent < l_nASKPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_UpTickColor;
                        }
                        if (l_PrevPriceAskPercent == l_nASKPercentage)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_DefaultColor;
                        }
						//UP AND DOWN TICKER - March 30th

						//Check and Change as per Spot Rate calculation  
						///</Summary>

                    }
                }

                // As in the other spot-rate method, the counter advances only after a complete
                // pass.
                l_bGridSpotRateLiveData++;
            }
            catch (Exception exp)
            {
                // The error is logged at level 3. Rows already processed keep their new values,
                // and the counter is not incremented.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "LiveUpdateAsSpotRate()", exp.Message, 3);
                return;
            }
        }
		///</Summary>

    }
}
