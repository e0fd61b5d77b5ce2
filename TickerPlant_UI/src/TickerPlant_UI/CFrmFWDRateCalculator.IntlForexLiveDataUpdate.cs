using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Applies one live quote to the forward-rate grid. A symbol of exactly the spot length
        /// updates row 0, and a longer symbol carries a tenor suffix that picks the row. The grid
        /// layout is told apart by row count: 23 rows or 19 rows, each with its own tenor-to-row
        /// map. Any other row count leaves the grid and the title untouched.
        /// </summary>
        private void IntlForexLiveDataUpdate(string f_strCompositeSymbol, double f_dbBuyRate, double f_dbSellRate, double f_dbOpen, double f_dbHigh, double f_dbLow, double f_dbClose, string f_strSource, string f_strTime)
        {
            // Any exception, including parse failures on grid text or on the time strings, is
            // logged and ends the update. Cells written before the failure keep their new values.
            try
            {
                int num;
                // The 23-row layout. This block and the 19-row block below differ only in the
                // tenor-to-row map and the upper row bound.
                if (this.m_dgvGridView.Rows.Count == 23)
                {
                    // On the first update there is no earlier time to compare against, so the
                    // current time becomes the baseline. The first tick therefore always passes
                    // the comparison below.
                    if (this.m_strTempLUT == "")
                    {
                        this.m_strTempLUT = this.m_strLastUpdateTime;
                    }
                    // Both strings must parse as dates or the whole update is abandoned through
                    // the catch. An out-of-order tick with an older time leaves the title alone
                    // but still updates the grid.
                    DateTime t = DateTime.Parse(this.m_strLastUpdateTime);
                    DateTime t2 = DateTime.Parse(this.m_strTempLUT);
                    if (DateTime.Compare(t, t2) >= 0)
                    {
                        this.m_strTempLUT = this.m_strLastUpdateTime;
                        // The shown copy gets the prefix and zone suffix, while the unprefixed
                        // time is kept for the next comparison.
                        this.m_strLastUpdateTime = "   LUT : " + this.m_strLastUpdateTime;
                        // The zone suffix is added only when the offset is zero.
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                        {
                            this.m_strLastUpdateTime += " IST";
                        }
                        if (this.IsTitleVisible)
                        {
                            this.Text = "FWD-Rate Calc - " + this.m_strFWDCalcCurrencyName + " " + this.m_strLastUpdateTime;
                        }
                        // Tag is refreshed even when the title bar is hidden, so it always holds
                        // the latest caption.
                        this.Tag = "FWD-Rate Calc - " + this.m_strFWDCalcCurrencyName + " " + this.m_strLastUpdateTime;
                    }
                    bool flag = false;
                    bool flag2 = false;
                    string text38 = f_strCompositeSymbol;
                    double num67 = f_dbBuyRate;
                    double num68 = f_dbSellRate;
                    // Mid of the incoming quote, used only to colour the mid cell. For example,
                    // bid 83.10 and ask 83.20 give 83.15.
                    double num69 = (num67 + num68) / 2;
                    string oldValue = "";
                    double num70 = 0.0;
                    string oldValue2 = "";
                    double num71 = 0.0;
                    double num72 = 0.0;
                    double num73 = 0.0;
                    double num74 = 0.0;
                    double num75 = 0.0;
                    string empty = string.Empty;
                    string oldValue3 = "";
                    double num76 = 0.0;
                    double num77 = 0.0;
                    string oldValue4 = "";
                    string oldValue5 = "";
                    double num78 = 0.0;
                    double num79 = 0.0;
                    double num90 = 0.0;
                    int num80 = 0;
                    int num81 = 0;
                    string columnText = "";
                    double num82 = 0.0;
                    double num83 = 0.0;
                    double num84 = f_dbOpen;
                    double num85 = f_dbHigh;
                    double num86 = f_dbLow;
                    double num87 = f_dbClose;
                    string empty2 = string.Empty;
                    string oldValue6 = "";
                    string oldValue7 = "";
                    string oldValue8 = "";
                    num = this.m_dgvGridView.Rows.Count;
                    // The spot bid and ask are read from row 0 before anything is written. They
                    // are the spot base for forward rates and premiums on tenor rows, and row 0
                    // must hold numeric text or the parse throws.
                    string value = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                    double num88 = double.Parse(value);
                    string value2 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                    double num89 = double.Parse(value2);
                    // Composite symbols have a spot length of 10 and a tenor suffix starting at
                    // index 15. Other symbols have a spot length of 7 and a suffix from index 8,
                    // taken only when the trimmed length exceeds 9. A symbol that fits neither
                    // form leaves the suffix empty and falls to the default case.
                    if (text38.Trim().Contains("COMP"))
                    {
                        num81 = 10;
                        if (text38.Trim().Length > 15)
                        {
                            columnText = text38.Trim().Substring(15, text38.Trim().Length - 15);
                        }
                    }
                    else
                    {
                        num81 = 7;
                        if (text38.Trim().Length > 9)
                        {
                            columnText = text38.Trim().Substring(8, text38.Trim().Length - 8);
                        }
                    }
                    // Spot quote. The row index stays 0, so only row 0 is written here, and the
                    // downstream grids are still called with index 0.
                    if (text38.Trim().Length == num81)
                    {
                        // Previous spot values are captured before overwriting, so tick colours
                        // compare new against old.
                        oldValue = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                        oldValue2 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        num70 = Convert.ToDouble(oldValue);
                        num71 = Convert.ToDouble(oldValue2);
                        num72 = (num70 + num71) / 2.0;
                        oldValue6 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value.ToString();
                        oldValue7 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value.ToString();
                        oldValue8 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value.ToString();
                        empty2 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value.ToString();
                        // These results are discarded. The calls only make a non-numeric open,
                        // high, low or close cell throw and end the update before row 0 is
                        // changed.
                        Convert.ToDouble(oldValue6);
                        Convert.ToDouble(oldValue7);
                        Convert.ToDouble(oldValue8);
                        Convert.ToDouble(empty2);
                        // For a spot tick, the base passed on equals the values already in row 0,
                        // which are the same values read above.
                        num88 = num70;
                        num89 = num71;
                        l_nSpotRateBidPriceLive = num67;
                        l_nSpotRateAskPriceLive = num68;
                        // The spot row is checked for INR on the quote symbol, while tenor rows
                        // check the calculator's currency name. INR pairs show 4 decimals and
                        // others show 5.
                        if (!text38.Contains("INR"))
                        {
                            double val = num67;
                            string oldValue9 = val.ToString("0.00000");
                            // Rounding to text, parsing back and formatting again yields the same
                            // fixed-decimal string. A row-0 forward rate is the spot rate itself.
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue9).ToString("0.00000");
                            double val2 = num68;
                            string oldValue10 = val2.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue10).ToString("0.00000");
                            double val3 = num67;
                            string oldValue11 = val3.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue11).ToString("0.00000");
                            double val4 = num68;
                            string oldValue12 = val4.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue12).ToString("0.00000");
                            double val5 = num84;
                            string oldValue13 = val5.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue13).ToString("0.00000");
                            double val6 = num85;
                            string oldValue14 = val6.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue14).ToString("0.00000");
                            double val7 = num86;
                            string oldValue15 = val7.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue15).ToString("0.00000");
                            double val8 = num87;
                            string oldValue16 = val8.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue16).ToString("0.00000");
                        }
                        else
                        {
                            double val9 = num67;
                            string oldValue17 = val9.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue17).ToString("0.0000");
                            double val10 = num68;
                            string oldValue18 = val10.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue18).ToString("0.0000");
                            double val11 = num67;
                            string oldValue19 = val11.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue19).ToString("0.0000");
                            double val12 = num68;
                            string oldValue20 = val12.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue20).ToString("0.0000");
                            double val13 = num84;
                            string oldValue21 = val13.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue21).ToString("0.0000");
                            double val14 = num85;
                            string oldValue22 = val14.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue22).ToString("0.0000");
                            double val15 = num86;
                            string oldValue23 = val15.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue23).ToString("0.0000");
                            double val16 = num87;
                            string oldValue24 = val16.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue24).ToString("0.0000");
                        }
                        m_dgvGridView.Rows[0].Cells["Source"].Value = f_strSource;
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                        // The mid column is optional in this layout, so its value is written only
                        // when the column exists. Both branches use 5 decimals.
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_MID))
                        {
                            if (!text38.Contains("INR"))
                            {
                                double val17 = (Convert.ToDouble(num67) + Convert.ToDouble(num68)) / 2.0;
                                string oldValue25 = val17.ToString("0.00000");
                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue25).ToString("0.00000");
                            }
                            else
                            {
                                double val18 = (Convert.ToDouble(num67) + Convert.ToDouble(num68)) / 2.0;
                                string oldValue26 = val18.ToString("0.00000");
                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue26).ToString("0.00000");
                            }
                        }
                        // Exactly one of the three comparisons holds for finite values, so each
                        // cell ends with one colour. A NaN rate matches none and leaves the
                        // previous colour in place.
                        if (num67 > num70)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                        }
                        if (num67 < num70)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                        }
                        if (num67 == num70)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                        }
                        if (num68 > num71)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                        }
                        if (num68 < num71)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                        }
                        if (num68 == num71)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                        }
                        if (num69 > num72)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                        }
                        if (num69 < num72)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                        }
                        if (num69 == num72)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    else
                    {
                        // Maps the tenor suffix to a grid row. In this layout 15M, 18M and 21M map
                        // to rows 28 to 30, beyond the row bound checked below, so those ticks
                        // write nothing here. Unknown suffixes map to 31 and are also dropped, and
                        // 01Y and 12M share row 18.
                        string key = columnText;
                        switch (key)
                        {
                            case "ON":
                                // The ON row is skipped when this holiday check returns true for
                                // the current date against the USD holiday list.
                                flag = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
                                num80 = 1;
                                break;
                            case "TN":
                                {
                                    // The TN row is skipped when the next valid business day after
                                    // today is already the spot date.
                                    DateTime validDate = GetValidDate(m_dtCalculateCurrentDate.AddDays(1.0), m_strHolidayList);
                                    if (DateTime.Compare(validDate.Date, m_dtCalculateSpotdate.Date) == 0)
                                    {
                                        flag2 = true;
                                    }
                                    num80 = 2;
                                    break;
                                }
                            case "SN":
                                num80 = 3;
                                break;
                            case "01W":
                                num80 = 4;
                                break;
                            case "02W":
                                num80 = 5;
                                break;
                            case "03W":
                                num80 = 6;
                                break;
                            case "01M":
                                num80 = 7;
                                break;
                            case "02M":
                                num80 = 8;
                                break;
                            case "03M":
                                num80 = 9;
                                break;
                            case "04M":
                                num80 = 10;
                                break;
                            case "05M":
                                num80 = 11;
                                break;
                            case "06M":
                                num80 = 12;
                                break;
                            case "07M":
                                num80 = 13;
                                break;
                            case "08M":
                                num80 = 14;
                                break;
                            case "09M":
                                num80 = 15;
                                break;
                            case "10M":
                                num80 = 16;
                                break;
                            case "11M":
                                num80 = 17;
                                break;
                            case "01Y":
                            case "12M":
                                num80 = 18;
                                break;
                            case "15M":
                                num80 = 28;
                                break;
                            case "18M":
                                num80 = 29;
                                break;
                            case "21M":
                                num80 = 30;
                                break;
                            case "02Y":
                                num80 = 19;
                                break;
                            case "03Y":
                                num80 = 20;
                                break;
                            case "04Y":
                                num80 = 21;
                                break;
                            case "05Y":
                                num80 = 22;
                                break;
                            case "06Y":
                                num80 = 23;
                                break;
                            case "07Y":
                                num80 = 24;
                                break;
                            case "08Y":
                                num80 = 25;
                                break;
                            case "09Y":
                                num80 = 26;
                                break;
                            case "10Y":
                                num80 = 27;
                                break;
                            default:
                                num80 = 31;
                                break;
                        }
                    }
                    // Row 0 is handled above, and indexes of 23 or more do not exist in this
                    // layout.
                    if (num80 != 0 && num80 < 23)
                    {
                        if (num80 != 1 || !flag)
                        {
                            if (num80 != 2 || !flag2)
                            {
                                // On the first tick for a row, both cells are empty. They are
                                // seeded with the incoming values so that the old-value parse
                                // below succeeds and the first tick shows the default colour.
                                if (m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "" && m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == "")
                                {
                                    if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                    {
                                        double val19 = num67;
                                        string oldValue27 = val19.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue27).ToString("0.00000");
                                        double val20 = num68;
                                        string oldValue28 = val20.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue28).ToString("0.00000");
                                        double val21 = (Convert.ToDouble(num67) + Convert.ToDouble(num68)) / 2.0;
                                        string oldValue29 = val21.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue29).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val22 = num67;
                                        string oldValue30 = val22.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue30).ToString("0.0000");
                                        double val23 = num68;
                                        string oldValue31 = val23.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue31).ToString("0.0000");
                                        double val24 = (Convert.ToDouble(num67) + Convert.ToDouble(num68)) / 2.0;
                                        string oldValue32 = val24.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue32).ToString("0.0000");
                                    }
                                }
                                // Old values are read after seeding, so on a first tick old and
                                // new are equal.
                                oldValue3 = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                oldValue4 = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                num70 = Convert.ToDouble(oldValue3);
                                num71 = Convert.ToDouble(oldValue4);
                                num72 = (num70 + num71) / 2.0;
                                // In True Decimal mode the displayed bid, ask, mid and OHLC are
                                // the quoted values divided by the format converter. In any other
                                // mode they are shown as quoted, always with 4 decimals.
                                if (m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                    {
                                        double val25 = num67 / m_nDefaultFormatConverter;
                                        string oldValue33 = val25.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue33).ToString("0.00000");
                                        double val26 = num68 / m_nDefaultFormatConverter;
                                        string oldValue34 = val26.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue34).ToString("0.00000");
                                        num73 = Convert.ToDouble(num67 / m_nDefaultFormatConverter) + Convert.ToDouble(num68 / m_nDefaultFormatConverter);
                                        double val27 = num73 / 2.0;
                                        string oldValue35 = val27.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue35).ToString("0.00000");
                                        double val28 = num84 / m_nDefaultFormatConverter;
                                        string oldValue36 = val28.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue36).ToString("0.00000");
                                        double val29 = num85 / m_nDefaultFormatConverter;
                                        string oldValue37 = val29.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue37).ToString("0.00000");
                                        double val30 = num86 / m_nDefaultFormatConverter;
                                        string oldValue38 = val30.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue38).ToString("0.00000");
                                        double val31 = num87 / m_nDefaultFormatConverter;
                                        string oldValue39 = val31.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue39).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val32 = num67 / m_nDefaultFormatConverter;
                                        string oldValue40 = val32.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue40).ToString("0.0000");
                                        double val33 = num68 / m_nDefaultFormatConverter;
                                        string oldValue41 = val33.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue41).ToString("0.0000");
                                        num73 = Convert.ToDouble(num67 / m_nDefaultFormatConverter) + Convert.ToDouble(num68 / m_nDefaultFormatConverter);
                                        double val34 = num73 / 2.0;
                                        string oldValue42 = val34.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue42).ToString("0.0000");
                                        double val35 = num84 / m_nDefaultFormatConverter;
                                        string oldValue43 = val35.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue43).ToString("0.0000");
                                        double val36 = num85 / m_nDefaultFormatConverter;
                                        string oldValue44 = val36.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue44).ToString("0.0000");
                                        double val37 = num86 / m_nDefaultFormatConverter;
                                        string oldValue45 = val37.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue45).ToString("0.0000");
                                        double val38 = num87 / m_nDefaultFormatConverter;
                                        string oldValue46 = val38.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue46).ToString("0.0000");
                                    }
                                    m_dgvGridView.Rows[num80].Cells["Source"].Value = f_strSource;
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                }
                                else
                                {
                                    double val39 = num67;
                                    string oldValue47 = val39.ToString("0.0000");
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue47).ToString("0.0000");
                                    double val40 = num68;
                                    string oldValue48 = val40.ToString("0.0000");
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue48).ToString("0.0000");
                                    num73 = Convert.ToDouble(num67) + Convert.ToDouble(num68);
                                    double val41 = num73 / 2.0;
                                    string oldValue49 = val41.ToString("0.0000");
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue49).ToString("0.0000");
                                    double val42 = num84;
                                    string oldValue50 = val42.ToString("0.0000");
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue50).ToString("0.0000");
                                    double val43 = num85;
                                    string oldValue51 = val43.ToString("0.0000");
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue51).ToString("0.0000");
                                    double val44 = num86;
                                    string oldValue52 = val44.ToString("0.0000");
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue52).ToString("0.0000");
                                    double val45 = num87;
                                    string oldValue53 = val45.ToString("0.0000");
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue53).ToString("0.0000");
                                    m_dgvGridView.Rows[num80].Cells["Source"].Value = f_strSource;
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                }
                                // Day count for the tenor comes from the row's Days cell. A value
                                // of 0 is treated as 1 so the premium division cannot divide by
                                // zero, and a non-numeric cell throws.
                                num74 = Convert.ToInt32(m_dgvGridView.Rows[num80].Cells["Days"].Value);
                                if (num74 == 0.0)
                                {
                                    num74 = 1.0;
                                }
                                // Annualised premium percent = points × 365 × 100 / (days × spot ×
                                // division factor). The bid premium divides by the spot ask, and
                                // the ask premium divides by the spot bid. For example, bid points
                                // 25, 30 days, spot ask 83.00 and division factor 100 give 912500
                                // / 249000 = 3.6647.
                                num75 = Math.Round((num67 * 365.0 * 100.0) / (num74 * num89 * m_nDefaultDivisionFactor), 4);
                                // The formatted string is not kept; the stored value is rounded to
                                // 4 places above.
                                num75.ToString("0.0000");
                                num76 = Math.Round((num68 * 365.0 * 100.0) / (num74 * num88 * m_nDefaultDivisionFactor), 4);
                                num76.ToString("0.0000");
                                // The previous premiums are read before being overwritten so they
                                // can be coloured against the new ones. An empty cell counts as
                                // unchanged.
                                empty = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
                                oldValue5 = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();
                                if (empty == "")
                                {
                                    num77 = num75;
                                }
                                else
                                {
                                    num77 = Convert.ToDouble(empty);
                                }
                                if (oldValue5 == "")
                                {
                                    num78 = num76;
                                }
                                else
                                {
                                    num78 = Convert.ToDouble(oldValue5);
                                }
                                double val46 = num75;
                                string oldValue54 = val46.ToString("0.0000");
                                m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = Convert.ToDouble(oldValue54).ToString("0.0000");
                                double val47 = num76;
                                string oldValue55 = val47.ToString("0.0000");
                                m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = Convert.ToDouble(oldValue55).ToString("0.0000");
                                // The previous forward rates are captured before any branch
                                // rewrites them.
                                oldValue2 = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value.ToString();
                                oldValue = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Value.ToString();
                                // ON row. Forward = spot − (ON points + TN points), each divided
                                // by the division factor. For example, 83.10 − (2/100 + 3/100) =
                                // 83.05. TN points count only when row 2 already holds both bid
                                // and ask.
                                if (num80 == 1)
                                {
                                    string value4 = "";
                                    string value5 = "";
                                    double num127 = 0.0;
                                    double num128 = 0.0;
                                    string value6 = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    string value7 = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    // The ask points feed the bid-side forward and the bid points
                                    // feed the ask-side forward, each subtracted from the matching
                                    // spot side.
                                    double num91 = Convert.ToDouble(value7) / m_nDefaultDivisionFactor;
                                    double num92 = Convert.ToDouble(value6) / m_nDefaultDivisionFactor;
                                    if (m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        value4 = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        value5 = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        // In True Decimal mode, row 2 already holds values divided
                                        // by the converter. They are divided by the division factor
                                        // here and scaled back up together with the ON part below.
                                        if (m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            num127 = Convert.ToDouble(value5) / m_nDefaultDivisionFactor;
                                            num128 = Convert.ToDouble(value4) / m_nDefaultDivisionFactor;
                                        }
                                        else
                                        {
                                            num127 = Convert.ToDouble(value5) / m_nDefaultDivisionFactor;
                                            num128 = Convert.ToDouble(value4) / m_nDefaultDivisionFactor;
                                        }
                                    }
                                    num91 += num127;
                                    num92 += num128;
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        // The row cells were stored divided by the converter in
                                        // True Decimal mode. Multiplying restores the scale of the
                                        // spot rate before subtracting.
                                        num91 *= m_nDefaultFormatConverter;
                                        num92 *= m_nDefaultFormatConverter;
                                    }
                                    num82 = num88 - num91;
                                    num83 = num89 - num92;
                                    // Five decimals apply only to a non-INR currency in True
                                    // Decimal mode. Every other case shows 4.
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        double val48 = num82;
                                        string oldValue56 = val48.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue56).ToString("0.00000");
                                        double val49 = num83;
                                        string oldValue57 = val49.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue57).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val50 = num82;
                                        string oldValue58 = val50.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue58).ToString("0.0000");
                                        double val51 = num83;
                                        string oldValue59 = val51.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue59).ToString("0.0000");
                                    }
                                }
                                else if (num80 == 2)
                                {
                                    string value8 = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    string value9 = m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    double num93 = Convert.ToDouble(value9) / m_nDefaultDivisionFactor;
                                    double num94 = Convert.ToDouble(value8) / m_nDefaultDivisionFactor;
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        num93 *= m_nDefaultFormatConverter;
                                        num94 *= m_nDefaultFormatConverter;
                                    }
                                    num82 = num88 - num93;
                                    num83 = num89 - num94;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        double val52 = num82;
                                        string oldValue60 = val52.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue60).ToString("0.00000");
                                        double val53 = num83;
                                        string oldValue61 = val53.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue61).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val54 = num82;
                                        string oldValue62 = val54.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue62).ToString("0.0000");
                                        double val55 = num83;
                                        string oldValue63 = val55.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue63).ToString("0.0000");
                                    }
                                    // A TN tick also refreshes the ON forward on row 1, because
                                    // that rate depends on both ON and TN points. The refresh runs
                                    // only when row 1 has both bid and ask.
                                    if (m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        string value10 = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        string value11 = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        double num95 = Convert.ToDouble(value11) / m_nDefaultDivisionFactor;
                                        double num96 = Convert.ToDouble(value10) / m_nDefaultDivisionFactor;
                                        if (m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            // In True Decimal mode the stored ON values are used
                                            // without the division-factor step. The TN part added
                                            // next has already been rescaled.
                                            num95 = Convert.ToDouble(value11);
                                            num96 = Convert.ToDouble(value10);
                                        }
                                        num95 += num93;
                                        num96 += num94;
                                        num82 = num88 - num95;
                                        num83 = num89 - num96;
                                        if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            double val56 = num82;
                                            string oldValue64 = val56.ToString("0.00000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue64).ToString("0.00000");
                                            double val57 = num83;
                                            string oldValue65 = val57.ToString("0.00000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue65).ToString("0.00000");
                                        }
                                        else
                                        {
                                            double val58 = num82;
                                            string oldValue66 = val58.ToString("0.0000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue66).ToString("0.0000");
                                            double val59 = num83;
                                            string oldValue67 = val59.ToString("0.0000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue67).ToString("0.0000");
                                        }
                                    }
                                }
                                else
                                {
                                    num82 = num67 / m_nDefaultDivisionFactor + num88;
                                    num83 = num68 / m_nDefaultDivisionFactor + num89;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        double val60 = num82;
                                        string oldValue68 = val60.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue68).ToString("0.00000");
                                        double val61 = num83;
                                        string oldValue69 = val61.ToString("0.00000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue69).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val62 = num82;
                                        string oldValue70 = val62.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue70).ToString("0.0000");
                                        double val63 = num83;
                                        string oldValue71 = val63.ToString("0.0000");
                                        m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue71).ToString("0.0000");
                                    }
                                }
                                // An empty previous forward, as on a first tick, is treated as
                                // equal to the new value, so the cell gets the default colour.
                                if (oldValue == "")
                                {
                                    num79 = num82;
                                }
                                else
                                {
                                    num79 = Convert.ToDouble(oldValue);
                                }
                                if (oldValue2 == "")
                                {
                                    num90 = num83;
                                }
                                else
                                {
                                    num90 = Convert.ToDouble(oldValue2);
                                }
                                if (num82 > num79)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                                }
                                if (num82 < num79)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                                }
                                if (num82 == num79)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                                }
                                if (num83 > num90)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                                }
                                if (num83 < num90)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                                }
                                if (num83 == num90)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                                }
                                if (num67 > num70)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                if (num67 < num70)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                if (num67 == num70)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                                }
                                if (num68 > num71)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                if (num68 < num71)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                if (num68 == num71)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                                }
                                if (num69 > num72)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                                }
                                if (num69 < num72)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                                }
                                if (num69 == num72)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                                }
                                // Same colour rule as for rates: a higher new premium gets the up
                                // colour and a lower one the down colour, with the comparison
                                // written as old against new.
                                if (num77 > num75)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                if (num77 < num75)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                if (num77 == num75)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                                if (num78 > num76)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                if (num78 < num76)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                if (num78 == num76)
                                {
                                    m_dgvGridView.Rows[num80].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                            }
                        }
                    }
                    // Every index below the row bound is passed on, including 0 for spot ticks.
                    // Ticks whose row was skipped by the ON or TN date checks are still passed on.
                    if (num80 < 23)
                    {
                        LiveUpdateDateSelectGridForIntlForex(text38, num67, num68, num80);
                        LiveUpdateForwardGridForIntlForex(text38, num67, num68, num80);
                    }
                }
                // The 19-row layout. Its tenor map differs from the one above, so the two maps
                // must be edited separately.
                if (m_dgvGridView.Rows.Count == 19)
                {
                    // Same title handling as the 23-row block, with the first tick setting the
                    // baseline.
                    if (m_strTempLUT == "")
                    {
                        m_strTempLUT = m_strLastUpdateTime;
                    }
                    DateTime t3 = DateTime.Parse(m_strLastUpdateTime);
                    DateTime t4 = DateTime.Parse(m_strTempLUT);
                    if (DateTime.Compare(t3, t4) >= 0)
                    {
                        m_strTempLUT = m_strLastUpdateTime;
                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                        {
                            m_strLastUpdateTime += " IST";
                        }
                        if (IsTitleVisible)
                        {
                            Text = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                        }
                        Tag = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                    }
                    bool flag3 = false;
                    bool flag4 = false;
                    string text39 = f_strCompositeSymbol;
                    double num97 = f_dbBuyRate;
                    double num98 = f_dbSellRate;
                    double num99 = (num97 + num98) / 2;
                    string oldValue72 = "";
                    double num100 = 0.0;
                    string oldValue73 = "";
                    double num101 = 0.0;
                    double num102 = 0.0;
                    double num103 = 0.0;
                    double num104 = 0.0;
                    double num105 = 0.0;
                    string empty3 = string.Empty;
                    string oldValue74 = "";
                    double num106 = 0.0;
                    double num107 = 0.0;
                    string oldValue75 = "";
                    string oldValue76 = "";
                    double num108 = 0.0;
                    double num109 = 0.0;
                    double num120 = 0.0;
                    int num110 = 0;
                    int num111 = 0;
                    string columnText2 = "";
                    double num112 = 0.0;
                    double num113 = 0.0;
                    double num114 = f_dbOpen;
                    double num115 = f_dbHigh;
                    double num116 = f_dbLow;
                    double num117 = f_dbClose;
                    string empty4 = string.Empty;
                    string oldValue77 = "";
                    string oldValue78 = "";
                    string oldValue79 = "";
                    // Same spot base read from row 0 before any write, for premiums and forwards.
                    num = m_dgvGridView.Rows.Count;
                    string value12 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                    double num118 = double.Parse(value12);
                    string value13 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                    double num119 = double.Parse(value13);
                    if (text39.Trim().Contains("COMP"))
                    {
                        num111 = 10;
                        if (text39.Trim().Length > 15)
                        {
                            columnText2 = text39.Trim().Substring(15, text39.Trim().Length - 15);
                        }
                    }
                    else
                    {
                        num111 = 7;
                        if (text39.Trim().Length > 9)
                        {
                            columnText2 = text39.Trim().Substring(8, text39.Trim().Length - 8);
                        }
                    }
                    // Spot quote for the 19-row layout. It updates row 0 and leaves the row index
                    // at 0.
                    if (text39.Trim().Length == num111)
                    {
                        oldValue72 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                        oldValue73 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        num100 = Convert.ToDouble(oldValue72);
                        num101 = Convert.ToDouble(oldValue73);
                        num102 = (num100 + num101) / 2.0;
                        oldValue77 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value.ToString();
                        oldValue78 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value.ToString();
                        oldValue79 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value.ToString();
                        empty4 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value.ToString();
                        // Discarded parses that make a non-numeric OHLC cell in row 0 throw before
                        // it is overwritten.
                        Convert.ToDouble(oldValue77);
                        Convert.ToDouble(oldValue78);
                        Convert.ToDouble(oldValue79);
                        Convert.ToDouble(empty4);
                        num118 = num100;
                        num119 = num101;
                        l_nSpotRateBidPriceLive = num97;
                        l_nSpotRateAskPriceLive = num98;
                        if (!text39.Contains("INR"))
                        {
                            double val64 = num97;
                            string oldValue80 = val64.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue80).ToString("0.00000");
                            double val65 = num98;
                            string oldValue81 = val65.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue81).ToString("0.00000");
                            double val66 = num97;
                            string oldValue82 = val66.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue82).ToString("0.00000");
                            double val67 = num98;
                            string oldValue83 = val67.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue83).ToString("0.00000");
                            double val68 = num114;
                            string oldValue84 = val68.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue84).ToString("0.00000");
                            double val69 = num115;
                            string oldValue85 = val69.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue85).ToString("0.00000");
                            double val70 = num116;
                            string oldValue86 = val70.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue86).ToString("0.00000");
                            double val71 = num117;
                            string oldValue87 = val71.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue87).ToString("0.00000");
                        }
                        else
                        {
                            double val72 = num97;
                            string oldValue88 = val72.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue88).ToString("0.0000");
                            double val73 = num98;
                            string oldValue89 = val73.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue89).ToString("0.0000");
                            double val74 = num97;
                            string oldValue90 = val74.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue90).ToString("0.0000");
                            double val75 = num98;
                            string oldValue91 = val75.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue91).ToString("0.0000");
                            double val76 = num114;
                            string oldValue92 = val76.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue92).ToString("0.0000");
                            double val77 = num115;
                            string oldValue93 = val77.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue93).ToString("0.0000");
                            double val78 = num116;
                            string oldValue94 = val78.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue94).ToString("0.0000");
                            double val79 = num117;
                            string oldValue95 = val79.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue95).ToString("0.0000");
                        }
                        m_dgvGridView.Rows[0].Cells["Source"].Value = f_strSource;
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_MID))
                        {
                            if (!text39.Contains("INR"))
                            {
                                double val80 = (Convert.ToDouble(num97) + Convert.ToDouble(num98)) / 2.0;
                                string oldValue96 = val80.ToString("0.00000");
                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue96).ToString("0.00000");
                            }
                            else
                            {
                                double val81 = (Convert.ToDouble(num97) + Convert.ToDouble(num98)) / 2.0;
                                string oldValue97 = val81.ToString("0.00000");
                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue97).ToString("0.00000");
                            }
                        }
                        if (num97 > num100)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                        }
                        if (num97 < num100)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                        }
                        if (num97 == num100)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                        }
                        if (num98 > num101)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                        }
                        if (num98 < num101)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                        }
                        if (num98 == num101)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                        }
                        if (num99 > num102)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                        }
                        if (num99 < num102)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                        }
                        if (num99 == num102)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    else
                    {
                        // In this layout tenors run in order: 15M, 18M and 21M take rows 19 to 21,
                        // and 02Y and longer map to 22 to 30. All of these fall outside the 19-row
                        // bound and are dropped, as are unknown suffixes that map to 31.
                        string key2 = columnText2;
                        switch (key2)
                        {
                            case "ON":
                                flag3 = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
                                num110 = 1;
                                break;
                            case "TN":
                                {
                                    DateTime validDate2 = GetValidDate(m_dtCalculateCurrentDate.AddDays(1.0), m_strHolidayList);
                                    if (DateTime.Compare(validDate2.Date, m_dtCalculateSpotdate.Date) == 0)
                                    {
                                        flag4 = true;
                                    }
                                    num110 = 2;
                                    break;
                                }
                            case "SN":
                                num110 = 3;
                                break;
                            case "01W":
                                num110 = 4;
                                break;
                            case "02W":
                                num110 = 5;
                                break;
                            case "03W":
                                num110 = 6;
                                break;
                            case "01M":
                                num110 = 7;
                                break;
                            case "02M":
                                num110 = 8;
                                break;
                            case "03M":
                                num110 = 9;
                                break;
                            case "04M":
                                num110 = 10;
                                break;
                            case "05M":
                                num110 = 11;
                                break;
                            case "06M":
                                num110 = 12;
                                break;
                            case "07M":
                                num110 = 13;
                                break;
                            case "08M":
                                num110 = 14;
                                break;
                            case "09M":
                                num110 = 15;
                                break;
                            case "10M":
                                num110 = 16;
                                break;
                            case "11M":
                                num110 = 17;
                                break;
                            case "01Y":
                            case "12M":
                                num110 = 18;
                                break;
                            case "15M":
                                num110 = 19;
                                break;
                            case "18M":
                                num110 = 20;
                                break;
                            case "21M":
                                num110 = 21;
                                break;
                            case "02Y":
                                num110 = 22;
                                break;
                            case "03Y":
                                num110 = 23;
                                break;
                            case "04Y":
                                num110 = 24;
                                break;
                            case "05Y":
                                num110 = 25;
                                break;
                            case "06Y":
                                num110 = 26;
                                break;
                            case "07Y":
                                num110 = 27;
                                break;
                            case "08Y":
                                num110 = 28;
                                break;
                            case "09Y":
                                num110 = 29;
                                break;
                            case "10Y":
                                num110 = 30;
                                break;
                            default:
                                num110 = 31;
                                break;
                        }
                    }
                    // Only rows 1 to 18 exist for tenors in this layout.
                    if (num110 != 0 && num110 < 19)
                    {
                        if (num110 != 1 || !flag3)
                        {
                            if (num110 != 2 || !flag4)
                            {
                                // A first tick seeds empty bid and ask cells so the old-value
                                // parse succeeds and the first colours are neutral.
                                if (m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "" && m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == "")
                                {
                                    if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                    {
                                        double val82 = num97;
                                        string oldValue98 = val82.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue98).ToString("0.00000");
                                        double val83 = num98;
                                        string oldValue99 = val83.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue99).ToString("0.00000");
                                        double val84 = (Convert.ToDouble(num97) + Convert.ToDouble(num98)) / 2.0;
                                        string oldValue100 = val84.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue100).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val85 = num97;
                                        string oldValue101 = val85.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue101).ToString("0.0000");
                                        double val86 = num98;
                                        string oldValue102 = val86.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue102).ToString("0.0000");
                                        double val87 = (Convert.ToDouble(num97) + Convert.ToDouble(num98)) / 2.0;
                                        string oldValue103 = val87.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue103).ToString("0.0000");
                                    }
                                }
                                oldValue74 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                oldValue75 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                num100 = Convert.ToDouble(oldValue74);
                                num101 = Convert.ToDouble(oldValue75);
                                num102 = (num100 + num101) / 2.0;
                                if (m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                    {
                                        double val88 = num97 / m_nDefaultFormatConverter;
                                        string oldValue104 = val88.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue104).ToString("0.00000");
                                        double val89 = num98 / m_nDefaultFormatConverter;
                                        string oldValue105 = val89.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue105).ToString("0.00000");
                                        num103 = Convert.ToDouble(num97 / m_nDefaultFormatConverter) + Convert.ToDouble(num98 / m_nDefaultFormatConverter);
                                        double val90 = num103 / 2.0;
                                        string oldValue106 = val90.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue106).ToString("0.00000");
                                        double val91 = num114 / m_nDefaultFormatConverter;
                                        string oldValue107 = val91.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue107).ToString("0.00000");
                                        double val92 = num115 / m_nDefaultFormatConverter;
                                        string oldValue108 = val92.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue108).ToString("0.00000");
                                        double val93 = num116 / m_nDefaultFormatConverter;
                                        string oldValue109 = val93.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue109).ToString("0.00000");
                                        double val94 = num117 / m_nDefaultFormatConverter;
                                        string oldValue110 = val94.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue110).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val95 = num97 / m_nDefaultFormatConverter;
                                        string oldValue111 = val95.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue111).ToString("0.0000");
                                        double val96 = num98 / m_nDefaultFormatConverter;
                                        string oldValue112 = val96.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue112).ToString("0.0000");
                                        num103 = Convert.ToDouble(num97 / m_nDefaultFormatConverter) + Convert.ToDouble(num98 / m_nDefaultFormatConverter);
                                        double val97 = num103 / 2.0;
                                        string oldValue113 = val97.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue113).ToString("0.0000");
                                        double val98 = num114 / m_nDefaultFormatConverter;
                                        string oldValue114 = val98.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue114).ToString("0.0000");
                                        double val99 = num115 / m_nDefaultFormatConverter;
                                        string oldValue115 = val99.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue115).ToString("0.0000");
                                        double val100 = num116 / m_nDefaultFormatConverter;
                                        string oldValue116 = val100.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue116).ToString("0.0000");
                                        double val101 = num117 / m_nDefaultFormatConverter;
                                        string oldValue117 = val101.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue117).ToString("0.0000");
                                    }
                                    m_dgvGridView.Rows[num110].Cells["Source"].Value = f_strSource;
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                }
                                else
                                {
                                    double val102 = num97;
                                    string oldValue118 = val102.ToString("0.0000");
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(oldValue118).ToString("0.0000");
                                    double val103 = num98;
                                    string oldValue119 = val103.ToString("0.0000");
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(oldValue119).ToString("0.0000");
                                    num103 = Convert.ToDouble(num97) + Convert.ToDouble(num98);
                                    double val104 = num103 / 2.0;
                                    string oldValue120 = val104.ToString("0.0000");
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(oldValue120).ToString("0.0000");
                                    double val105 = num114;
                                    string oldValue121 = val105.ToString("0.0000");
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(oldValue121).ToString("0.0000");
                                    double val106 = num115;
                                    string oldValue122 = val106.ToString("0.0000");
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(oldValue122).ToString("0.0000");
                                    double val107 = num116;
                                    string oldValue123 = val107.ToString("0.0000");
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(oldValue123).ToString("0.0000");
                                    double val108 = num117;
                                    string oldValue124 = val108.ToString("0.0000");
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(oldValue124).ToString("0.0000");
                                    m_dgvGridView.Rows[num110].Cells["Source"].Value = f_strSource;
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                }
                                // A Days value of 0 becomes 1 to avoid division by zero in the
                                // premium.
                                num104 = Convert.ToInt32(m_dgvGridView.Rows[num110].Cells["Days"].Value);
                                if (num104 == 0.0)
                                {
                                    num104 = 1.0;
                                }
                                // Same annualised premium as above: the bid side uses the spot ask
                                // and the ask side uses the spot bid, rounded to 4 places.
                                num105 = Math.Round((num97 * 365.0 * 100.0) / (num104 * num119 * m_nDefaultDivisionFactor), 4);
                                num105.ToString("0.0000");
                                num106 = Math.Round((num98 * 365.0 * 100.0) / (num104 * num118 * m_nDefaultDivisionFactor), 4);
                                num106.ToString("0.0000");
                                empty3 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
                                oldValue76 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();
                                if (empty3 == "")
                                {
                                    num107 = num105;
                                }
                                else
                                {
                                    num107 = Convert.ToDouble(empty3);
                                }
                                if (oldValue76 == "")
                                {
                                    num108 = num106;
                                }
                                else
                                {
                                    num108 = Convert.ToDouble(oldValue76);
                                }
                                double val109 = num105;
                                string oldValue125 = val109.ToString("0.0000");
                                m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = Convert.ToDouble(oldValue125).ToString("0.0000");
                                double val110 = num106;
                                string oldValue126 = val110.ToString("0.0000");
                                m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = Convert.ToDouble(oldValue126).ToString("0.0000");
                                oldValue75 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value.ToString();
                                oldValue74 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Value.ToString();
                                // ON forward = spot − (ON + TN points), with the TN part included
                                // only when row 2 is filled. True Decimal values are rescaled by
                                // the converter before subtracting.
                                if (num110 == 1)
                                {
                                    string value15 = "";
                                    string value16 = "";
                                    double num129 = 0.0;
                                    double num130 = 0.0;
                                    string value17 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    string value18 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    double num121 = Convert.ToDouble(value18) / m_nDefaultDivisionFactor;
                                    double num122 = Convert.ToDouble(value17) / m_nDefaultDivisionFactor;
                                    if (m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        value15 = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        value16 = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        if (m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            num129 = Convert.ToDouble(value16) / m_nDefaultDivisionFactor;
                                            num130 = Convert.ToDouble(value15) / m_nDefaultDivisionFactor;
                                        }
                                        else
                                        {
                                            num129 = Convert.ToDouble(value16) / m_nDefaultDivisionFactor;
                                            num130 = Convert.ToDouble(value15) / m_nDefaultDivisionFactor;
                                        }
                                    }
                                    num121 += num129;
                                    num122 += num130;
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        num121 *= m_nDefaultFormatConverter;
                                        num122 *= m_nDefaultFormatConverter;
                                    }
                                    num112 = num118 - num121;
                                    num113 = num119 - num122;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        double val111 = num112;
                                        string oldValue127 = val111.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue127).ToString("0.00000");
                                        double val112 = num113;
                                        string oldValue128 = val112.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue128).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val113 = num112;
                                        string oldValue129 = val113.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue129).ToString("0.0000");
                                        double val114 = num113;
                                        string oldValue130 = val114.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue130).ToString("0.0000");
                                    }
                                }
                                else if (num110 == 2)
                                {
                                    string value19 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    string value20 = m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    double num123 = Convert.ToDouble(value20) / m_nDefaultDivisionFactor;
                                    double num124 = Convert.ToDouble(value19) / m_nDefaultDivisionFactor;
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        num123 *= m_nDefaultFormatConverter;
                                        num124 *= m_nDefaultFormatConverter;
                                    }
                                    num112 = num118 - num123;
                                    num113 = num119 - num124;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        double val115 = num112;
                                        string oldValue131 = val115.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue131).ToString("0.00000");
                                        double val116 = num113;
                                        string oldValue132 = val116.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue132).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val117 = num112;
                                        string oldValue133 = val117.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue133).ToString("0.0000");
                                        double val118 = num113;
                                        string oldValue134 = val118.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue134).ToString("0.0000");
                                    }
                                    if (m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        string value21 = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        string value22 = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        double num125 = Convert.ToDouble(value22) / m_nDefaultDivisionFactor;
                                        double num126 = Convert.ToDouble(value21) / m_nDefaultDivisionFactor;
                                        if (m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            num125 = Convert.ToDouble(value22);
                                            num126 = Convert.ToDouble(value21);
                                        }
                                        num125 += num123;
                                        num126 += num124;
                                        num112 = num118 - num125;
                                        num113 = num119 - num126;
                                        if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            double val119 = num112;
                                            string oldValue135 = val119.ToString("0.00000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue135).ToString("0.00000");
                                            double val120 = num113;
                                            string oldValue136 = val120.ToString("0.00000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue136).ToString("0.00000");
                                        }
                                        else
                                        {
                                            double val121 = num112;
                                            string oldValue137 = val121.ToString("0.0000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue137).ToString("0.0000");
                                            double val122 = num113;
                                            string oldValue138 = val122.ToString("0.0000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue138).ToString("0.0000");
                                        }
                                    }
                                }
                                else
                                {
                                    // Outright forward for other tenors: spot plus points over the
                                    // division factor.
                                    num112 = num97 / m_nDefaultDivisionFactor + num118;
                                    num113 = num98 / m_nDefaultDivisionFactor + num119;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        double val123 = num112;
                                        string oldValue139 = val123.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue139).ToString("0.00000");
                                        double val124 = num113;
                                        string oldValue140 = val124.ToString("0.00000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue140).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double val125 = num112;
                                        string oldValue141 = val125.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(oldValue141).ToString("0.0000");
                                        double val126 = num113;
                                        string oldValue142 = val126.ToString("0.0000");
                                        m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(oldValue142).ToString("0.0000");
                                    }
                                }
                                // An empty previous forward counts as unchanged, giving the
                                // default colour.
                                if (oldValue74 == "")
                                {
                                    num109 = num112;
                                }
                                else
                                {
                                    num109 = Convert.ToDouble(oldValue74);
                                }
                                if (oldValue75 == "")
                                {
                                    num120 = num113;
                                }
                                else
                                {
                                    num120 = Convert.ToDouble(oldValue75);
                                }
                                if (num112 > num109)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                                }
                                if (num112 < num109)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                                }
                                if (num112 == num109)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                                }
                                if (num113 > num120)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                                }
                                if (num113 < num120)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                                }
                                if (num113 == num120)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                                }
                                if (num97 > num100)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                if (num97 < num100)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                if (num97 == num100)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                                }
                                if (num98 > num101)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                if (num98 < num101)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                if (num98 == num101)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                                }
                                if (num99 > num102)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                                }
                                if (num99 < num102)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                                }
                                if (num99 == num102)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                                }
                                if (num107 > num105)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                if (num107 < num105)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                if (num107 == num105)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                                if (num108 > num106)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                if (num108 < num106)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                if (num108 == num106)
                                {
                                    m_dgvGridView.Rows[num110].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                            }
                        }
                    }
                    // Downstream grids receive every index below the row bound, including 0 for
                    // spot.
                    if (num110 < 19)
                    {
                        LiveUpdateDateSelectGridForIntlForex(text39, num97, num98, num110);
                        LiveUpdateForwardGridForIntlForex(text39, num97, num98, num110);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with level 3 under this method name. Only the message is recorded, and
                // the partial update is kept.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "IntlForexLiveDataUpdate()", ex.Message, 3);
            }
        }
    }
}
