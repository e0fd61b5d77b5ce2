/*
 * Refreshes the FEDAI report form from the tables in m_objDataSet by building small DataTables,
 * binding them to six DataGridViews, and stamping each section label and the form title with an
 * update time. Table 5 is transposed so that each tenor row becomes a column, and its bid/ask, mid
 * volatility, 25DRR and 25DSTR values become four rows that feed the Avg ATM and MID ATM grids.
 * Table 0 is read through its one DefaultView, which is filtered in turn to SPOT, FIXING,
 * INDICATIVE and VaR, so those reads must stay in that order. Tables 1 to 4 and 6 supply time
 * stamps, and m_bIsGetLUT makes the date picker move at most once. Any exception stops the bind
 * partway and is only logged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmFEDAIReport : frmUIBaseAsync
    {
        #region BindDataGridView

        /// <summary>
        /// Rebuilds the grids and labels from m_objDataSet on each call. Every grid it reaches gets
        /// a freshly built DataTable, so nothing from an earlier call is merged in. A grid whose
        /// section is skipped keeps the DataSource it already had.
        /// </summary>
        private void BindGridView()
        {

            try
            {
                // The four section captions are first reset to their plain text. A section that
                // turns out empty, or an exception further down, then leaves a caption without any
                // stale time stamp.
                m_LabelCalculationForUSDLUT.Text = "FOR CALCULATION OF NET OPEN POSITION";
                m_LabelFEDAIFixingRateLUT.Text = "FEDAI FIXING RATE";
                m_LabelIndicativeRateLUT.Text = "INDICATIVE RATE";
                m_LabelVaRRateLUT.Text = "VaR RATES FOR USD 1 MIO.";
                // Cleared here so that the title and Tag built at the end carry a LUT suffix only
                // when table 6 supplies a time on this call.
                m_strLastUpdateTime = "";
                // Each tenor gets a raw cell string and the array it splits into. They are filled
                // only from row 0 of the transposed table, which holds the combined bid/ask text.
                string _DTAll = "";
                string[] _DTALLRate;
                string _DT1M = "";
                string[] _DT1MRate;
                string _DT3M = "";
                string[] _DT3MRate;
                string _DT6M = "";
                string[] _DT6MRate;
                string _DT12M = "";
                string[] _DT12MRate;
                string _DT2Y = "";
                string[] _DT2YRate;
                string _DT3Y = "";
                string[] _DT3YRate;
                string _DT5Y = "";
                string[] _DT5YRate;
                // Transposed copy of table 5, with one column per tenor and four fixed rows. It
                // gets rows only when table 5's view has rows.
                DataTable l_DTAvgATM = new DataTable();
                DataRow l_dr, l_drDataGridViewMIDATMVoll;
                // These views start as table-less DataViews. The four table 0 views are replaced
                // by table 0's DefaultView only when table 0 has rows; otherwise the Table != null
                // checks further down fall into their reset branches.
                DataView l_dv = new DataView();
                DataView l_dvForCalculationDatagridview = new DataView();
                DataView l_dvforFedaiFixingDatagridview = new DataView();
                DataView l_dvforIndicativeDatagridview = new DataView();
                DataView l_dvforVARratesDatagridview = new DataView();
                // Bid and ask strings for the four INR pairs, taken from FIXING and INDICATIVE
                // rows. A pair with no matching row stays empty and shows as a blank cell.
                string _UsdFixingBid = "";
                string _UsdFixingAsk = "";
                string _JpyFixingBid = "";
                string _JpyFixingAsk = "";
                string _GbpFixingBid = "";
                string _GbpFixingAsk = "";
                string _EurFixingBid = "";
                string _EurFixingAsk = "";
                string _UsdIndicativeBid = "";
                string _UsdIndicativeAsk = "";
                string _JpyIndicativeBid = "";
                string _JpyIndicativeAsk = "";
                string _GbpIndicativeBid = "";
                string _GbpIndicativeAsk = "";
                string _EurIndicativeBid = "";
                string _EurIndicativeAsk = "";
                // These 24 strings receive rows 1 to 3 of the transposed table, eight per row, in
                // tenor order 1 Week, 1 Month, 3 Months, 6 Months, 12 Months, 2 Years, 3 Years, 5
                // Years. That order is also the column order of the MID ATM grid.
                string _UsdNouIIV = "";
                string _UsdNouIIK = "";
                string _JpyIIV = "";
                string _JpyIIK = "";
                string _GbpIIV = "";
                string _GbpIIK = "";
                string _EuroIIV = "";
                string _EuroIIK = "";
                string _UsdN = "";
                string _UsdK = "";
                string _JpyNouIIV = "";
                string _JpyNouIIK = "";
                string _GbpNouIIV = "";
                string _GbpNouIIK = "";
                string _EuroNou = "";
                string _EuroKou = "";
                string _UsdNouIV = "";
                string _UsdNouK = "";
                string _JpyNouIV = "";
                string _JpyNouIIK1 = "";
                string _GbpNouIV = "";
                string _GbpNouIK = "";
                string _EuroIV = "";
                string _EuroK = "";
                // The _25DRR and _25DSTR strings hold the first and second parts of each tenor's
                // combined cell from row 0 (nBidAskRate). They feed the BID and ASK columns of the
                // Avg ATM grid, not the 25D rows of the MID ATM grid.
                string _25DRR1Week = "";
                string _25DRR1MONTH = "";
                string _25DRR3MONTH = "";
                string _25DRR6MONTH = "";
                string _25DRR12MONTH = "";
                string _25DRR2YEAR = "";
                string _25DRR3YEAR = "";
                string _25DRR5YEAR = "";
                string _25DSTR1Week = "";
                string _25DSTR1MONTH = "";
                string _25DSTR3MONTH = "";
                string _25DSTR6MONTH = "";
                string _25DSTR12MONTH = "";
                string _25DSTR2YEAR = "";
                string _25DSTR3YEAR = "";
                string _25DSTR5YEAR = "";
                // Indicative rate table with currency, bid and ask columns, later bound with its
                // headers hidden.
                DataTable l_dtINR = new DataTable();
                DataColumn Curr1 = new DataColumn("Curr");
                DataColumn Rate1 = new DataColumn("Rate1");

                DataColumn Rate2 = new DataColumn("Rate2");

                l_dtINR.Columns.Add(Curr1);
                l_dtINR.Columns.Add(Rate1);
                l_dtINR.Columns.Add(Rate2);
                
                // VaR table, whose two column names come from display-name constants rather than
                // literals like the other tables. Its headers are hidden when bound.
                DataTable l_dtForValueAtVolatility = new DataTable();
                DataColumn Time = new DataColumn(TERMINAL_COLUMN_DISPLAY_NAME_SMONTH);
                DataColumn Price = new DataColumn(TERMINAL_COLUMN_DISPLAY_NAME_RATE);
                l_dtForValueAtVolatility.Columns.Add(Time);
                l_dtForValueAtVolatility.Columns.Add(Price);

                // Fixing rate table, with the same Curr/Rate1/Rate2 layout as the indicative one.
                DataTable l_dtforFEDAI = new DataTable();
                DataColumn Curr = new DataColumn("Curr");
                DataColumn UsdInrIV = new DataColumn("Rate1");

                DataColumn UsdInrK = new DataColumn("Rate2");

                l_dtforFEDAI.Columns.Add(Curr);
                l_dtforFEDAI.Columns.Add(UsdInrIV);
                l_dtforFEDAI.Columns.Add(UsdInrK);
                
                // Table with a single row for the USDINR spot figure. The label goes in the first
                // column and the formatted rate in the second.
                DataTable l_dtForCalculateUSD = new DataTable();

                DataColumn AksOUU = new DataColumn("USDSpotRate");

                DataColumn INrAI = new DataColumn("USDRate");

                l_dtForCalculateUSD.Columns.Add(AksOUU);
                l_dtForCalculateUSD.Columns.Add(INrAI);
              
                // With no data set, only the caption resets above take effect. The grids, the
                // title and the Tag keep whatever they showed before.
                if (m_objDataSet != null)
                {
                    // At least seven tables are required here even though only table 5 is read in
                    // this block. With six or fewer, both ATM grids keep their previous data.
                    if (m_objDataSet.Tables.Count > 6)
                    {
                        
                        // Column names below come from this view's row order, but values are
                        // copied by Table.Rows index. The two line up only while the view keeps
                        // the table's own order.
                        l_dv = m_objDataSet.Tables[5].DefaultView;
                        // Heading column plus sixteen bid/ask columns, two per tenor. Values are
                        // passed by position in Rows.Add further down, so column order and
                        // argument order must match.
                        DataTable l_dtAvgATMVol = new DataTable();
                        DataColumn Avg_ATM_Vol_Heading = new DataColumn("AVG_ATM_VOL_HEADING");
                        DataColumn week_BID = new DataColumn("1WeekBID");
                        DataColumn week_ASK = new DataColumn("1WeekASK");
                        DataColumn month_BID = new DataColumn("1MonthBID");
                        DataColumn month_ASK = new DataColumn("1MonthASK");
                        DataColumn Month3_BID = new DataColumn("3MonthsBID");
                        DataColumn Month3_ASK = new DataColumn("3MonthsASK");
                        DataColumn Month6_BID = new DataColumn("6MonthsBID");
                        DataColumn Month6_ASK = new DataColumn("6MonthsASK");
                        DataColumn Month12_BID = new DataColumn("12MonthsBID");
                        DataColumn Month12_ASK = new DataColumn("12MonthsASK");
                        DataColumn Year2_BID = new DataColumn("2YearsBID");
                        DataColumn Year2_ASK = new DataColumn("2YearsASK");
                        DataColumn Year3_BID = new DataColumn("3YearsBID");
                        DataColumn Year3_ASK = new DataColumn("3YearsASK");
                        DataColumn Year5_BID = new DataColumn("5YearsBID");
                        DataColumn Year5_ASK = new DataColumn("5YearsASK");
                        l_dtAvgATMVol.Columns.Add(Avg_ATM_Vol_Heading);
                        l_dtAvgATMVol.Columns.Add(week_BID);
                        l_dtAvgATMVol.Columns.Add(week_ASK);
                        l_dtAvgATMVol.Columns.Add(month_BID);
                        l_dtAvgATMVol.Columns.Add(month_ASK);
                        l_dtAvgATMVol.Columns.Add(Month3_BID);
                        l_dtAvgATMVol.Columns.Add(Month3_ASK);
                        l_dtAvgATMVol.Columns.Add(Month6_BID);
                        l_dtAvgATMVol.Columns.Add(Month6_ASK);
                        l_dtAvgATMVol.Columns.Add(Month12_BID);
                        l_dtAvgATMVol.Columns.Add(Month12_ASK);
                        l_dtAvgATMVol.Columns.Add(Year2_BID);
                        l_dtAvgATMVol.Columns.Add(Year2_ASK);
                        l_dtAvgATMVol.Columns.Add(Year3_BID);
                        l_dtAvgATMVol.Columns.Add(Year3_ASK);
                        l_dtAvgATMVol.Columns.Add(Year5_BID);
                        l_dtAvgATMVol.Columns.Add(Year5_ASK);

                        // Heading column plus one column per tenor. It is filled with three rows:
                        // mid volatility, 25D RR and 25D STR.
                        DataTable l_dtMIDATMVol = new DataTable();
                        DataColumn Mid_ATM_Vo_Heading = new DataColumn("MID_ATM_VO_HEADING");
                        DataColumn week = new DataColumn("1WEEK");
                        DataColumn month = new DataColumn("1MONTH");
                        DataColumn Month3 = new DataColumn("3MONTH");
                        DataColumn Month6 = new DataColumn("6MONTH");
                        DataColumn Month12 = new DataColumn("12MONTH");
                        DataColumn Year2 = new DataColumn("2YEAR");
                        DataColumn Year3 = new DataColumn("3YEAR");
                        DataColumn Year5 = new DataColumn("5YEAR");
                        l_dtMIDATMVol.Columns.Add(Mid_ATM_Vo_Heading);
                        l_dtMIDATMVol.Columns.Add(week);
                        l_dtMIDATMVol.Columns.Add(month);
                        l_dtMIDATMVol.Columns.Add(Month3);
                        l_dtMIDATMVol.Columns.Add(Month6);
                        l_dtMIDATMVol.Columns.Add(Month12);
                        l_dtMIDATMVol.Columns.Add(Year2);
                        l_dtMIDATMVol.Columns.Add(Year3);
                        l_dtMIDATMVol.Columns.Add(Year5);

                        // Without an nBidAskRate column on table 5, the whole ATM section is
                        // skipped, including both binds.
                        if (l_dv.Table.Columns.Contains("nBidAskRate"))
                        {
                            // An empty view leaves l_DTAvgATM with no rows, which sends the
                            // timestamp region below to its reset branch.
                            if (l_dv.Count > 0)
                            {
                                for (int i = 0; i < l_dv.Count; i++)
                                {
                                    // Each row of the view becomes a column named by its trimmed
                                    // sTenor; for example, sTenor " 1 Week " yields column "1
                                    // Week". A repeated tenor throws a duplicate-name exception
                                    // from Columns.Add and ends in the catch.
                                    l_DTAvgATM.Columns.Add(l_dv[i]["sTenor"].ToString().Trim());
                                }

                                // Adds four empty rows: 0 for bid/ask, 1 for mid volatility, 2 for
                                // 25DRR and 3 for 25DSTR, matching the four column names tested
                                // below.
                                for (int i = 0; i < 4; i++)
                                {
                                    l_dr = l_DTAvgATM.NewRow();
                                    l_DTAvgATM.Rows.Add(l_dr);
                                }


                                // Source row i is written into column i of whichever of the four
                                // rows its column name selects.
                                for (int i = 0; i < l_dv.Table.Rows.Count; i++)
                                {
                                    // Only columns from index 4 onward are scanned. A recognised
                                    // column placed among the first four positions is never
                                    // copied, and its row stays empty.
                                    for (int k = 4; k < l_dv.Table.Columns.Count; k++)
                                    {
                                        // Names are compared exactly and case-sensitively. Any
                                        // column other than the four recognised names is ignored.
                                        if (l_dv.Table.Columns[k].ColumnName == "nBidAskRate")
                                        {
                                            // The raw cell object is copied as is, DBNull or
                                            // combined text alike. It is parsed only in the
                                            // timestamp region.
                                            l_DTAvgATM.Rows[0][i] = l_dv.Table.Rows[i][k];
                                        }
                                        else if (l_dv.Table.Columns[k].ColumnName == "nATMMidVolatility")
                                        {
                                            l_DTAvgATM.Rows[1][i] = l_dv.Table.Rows[i][k];
                                        }
                                        else if (l_dv.Table.Columns[k].ColumnName == "25DRR")
                                        {
                                            l_DTAvgATM.Rows[2][i] = l_dv.Table.Rows[i][k];
                                        }
                                        else if (l_dv.Table.Columns[k].ColumnName == "25DSTR")
                                        {
                                            l_DTAvgATM.Rows[3][i] = l_dv.Table.Rows[i][k];
                                        }

                                    }
                                }
                            }

                            #region ForLatesttimestamp
                            // Rows.Count is 4 after the transpose, or 0 when table 5's view was
                            // empty. The loop visits each row once, and the i branches pick which
                            // row is being read.
                            if (l_DTAvgATM.Rows.Count > 0)
                            {
                                for (int i = 0; i < l_DTAvgATM.Rows.Count; i++)
                                {
                                    if (i==0)
                                    {
                                        // Each tenor is looked up by column name, so a tenor
                                        // missing from table 5 simply leaves its two strings
                                        // empty. The Contains test runs first, so a missing column
                                        // is never indexed.
                                        if (l_DTAvgATM.Columns.Contains("1 Week") && Convert.ToString(l_DTAvgATM.Rows[0]["1 Week"]) != "")
                                        {
                                            _DTAll = l_DTAvgATM.Rows[0]["1 Week"].ToString();
                                            // The bid and ask arrive as a single string joined by
                                            // seven "&nbsp;" entities. For example,
                                            // "6.25&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;6.75"
                                            // splits into ["6.25", "6.75"]. A value without that
                                            // separator yields one element, and index 1 then
                                            // throws.
                                            string _NewStringDTAll = _DTAll.Replace("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", "|");
                                            _DTALLRate = _NewStringDTAll.Split('|');
                                            if (Convert.ToString(_DTALLRate[0]) != "" && (Convert.ToDouble(_DTALLRate[0])) != 0)
                                            {
                                                _25DRR1Week = _DTALLRate[0];
                                            }
                                            if (Convert.ToString(_DTALLRate[1]) != "" && (Convert.ToDouble(_DTALLRate[1])) != 0)
                                            {
                                                _25DSTR1Week = _DTALLRate[1];
                                            }
                                        }
                                        // Each later tenor repeats the 1 Week steps with its own
                                        // column name and its own pair of strings.
                                        if (l_DTAvgATM.Columns.Contains("1 Month") && Convert.ToString(l_DTAvgATM.Rows[0]["1 Month"]) != "")
                                        {
                                            _DT1M = l_DTAvgATM.Rows[0]["1 Month"].ToString();
                                            // Every tenor uses the same seven-entity separator. A
                                            // tenor cell without it throws at index 1, just as for
                                            // 1 Week.
                                            string _NewStringDTAll = _DT1M.Replace("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", "|");
                                            _DT1MRate = _NewStringDTAll.Split('|');
                                            if (Convert.ToString(_DT1MRate[0]) != "" && (Convert.ToDouble(_DT1MRate[0])) != 0)
                                            {
                                                _25DRR1MONTH = _DT1MRate[0];
                                            }
                                            if (Convert.ToString(_DT1MRate[1]) != "" && (Convert.ToDouble(_DT1MRate[1])) != 0)
                                            {
                                                _25DSTR1MONTH = _DT1MRate[1];
                                            }
                                        }
                                        // The column name here and below is the plural "3 Months",
                                        // so a source sTenor of "3 Month" would not match and
                                        // would be skipped.
                                        if (l_DTAvgATM.Columns.Contains("3 Months") && Convert.ToString(l_DTAvgATM.Rows[0]["3 Months"]) != "")
                                        {
                                            _DT3M = l_DTAvgATM.Rows[0]["3 Months"].ToString();
                                            string _NewStringDTAll = _DT3M.Replace("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", "|");
                                            _DT3MRate = _NewStringDTAll.Split('|');
                                            if (Convert.ToString(_DT3MRate[0]) != "" && (Convert.ToDouble(_DT3MRate[0])) != 0)
                                            {
                                                _25DRR3MONTH = _DT3MRate[0];
                                            }
                                            if (Convert.ToString(_DT3MRate[1]) != "" && (Convert.ToDouble(_DT3MRate[1])) != 0)
                                            {
                                                _25DSTR3MONTH = _DT3MRate[1];
                                            }
                                        }
                                        if (l_DTAvgATM.Columns.Contains("6 Months") && Convert.ToString(l_DTAvgATM.Rows[0]["6 Months"]) != "")
                                        {
                                            _DT6M = l_DTAvgATM.Rows[0]["6 Months"].ToString();
                                            string _NewStringDTAll = _DT6M.Replace("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", "|");
                                            _DT6MRate = _NewStringDTAll.Split('|');
                                            if (Convert.ToString(_DT6MRate[0]) != "" && (Convert.ToDouble(_DT6MRate[0])) != 0)
                                            {
                                                _25DRR6MONTH = _DT6MRate[0];
                                            }
                                            if (Convert.ToString(_DT6MRate[1]) != "" && (Convert.ToDouble(_DT6MRate[1])) != 0)
                                            {
                                                _25DSTR6MONTH = _DT6MRate[1];
                                            }
                                        }
                                        if (l_DTAvgATM.Columns.Contains("12 Months") && Convert.ToString(l_DTAvgATM.Rows[0]["12 Months"]) != "")
                                        {
                                            _DT12M = l_DTAvgATM.Rows[0]["12 Months"].ToString();
                                            string _NewStringDTAll = _DT12M.Replace("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", "|");
                                            _DT12MRate = _NewStringDTAll.Split('|');
                                            if (Convert.ToString(_DT12MRate[0]) != "" && (Convert.ToDouble(_DT12MRate[0])) != 0)
                                            {
                                                _25DRR12MONTH = _DT12MRate[0];
                                            }
                                            if (Convert.ToString(_DT12MRate[1]) != "" && (Convert.ToDouble(_DT12MRate[1])) != 0)
                                            {
                                                _25DSTR12MONTH = _DT12MRate[1];
                                            }
                                        }
                                        // Year tenors follow the same rule; for example, a cell
                                        // "4.1" + separator + "0" keeps 4.1 as the bid and leaves
                                        // the ask empty.
                                        if (l_DTAvgATM.Columns.Contains("2 Years") && Convert.ToString(l_DTAvgATM.Rows[0]["2 Years"]) != "")
                                        {
                                            _DT2Y = l_DTAvgATM.Rows[0]["2 Years"].ToString();
                                            string _NewStringDTAll = _DT2Y.Replace("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", "|");
                                            _DT2YRate = _NewStringDTAll.Split('|');
                                            if (Convert.ToString(_DT2YRate[0]) != "" && (Convert.ToDouble(_DT2YRate[0])) != 0)
                                            {
                                                _25DRR2YEAR = _DT2YRate[0];
                                            }
                                            if (Convert.ToString(_DT2YRate[1]) != "" && (Convert.ToDouble(_DT2YRate[1])) != 0)
                                            {
                                                _25DSTR2YEAR = _DT2YRate[1];
                                            }
                                        }
                                        if (l_DTAvgATM.Columns.Contains("3 Years") && Convert.ToString(l_DTAvgATM.Rows[0]["3 Years"]) != "")
                                        {
                                            _DT3Y = l_DTAvgATM.Rows[0]["3 Years"].ToString();
                                            string _NewStringDTAll = _DT3Y.Replace("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", "|");
                                            _DT3YRate = _NewStringDTAll.Split('|');
                                            if (Convert.ToString(_DT3YRate[0]) != "" && (Convert.ToDouble(_DT3YRate[0])) != 0)
                                            {
                                                _25DRR3YEAR = _DT3YRate[0];
                                            }
                                            if (Convert.ToString(_DT3YRate[1]) != "" && (Convert.ToDouble(_DT3YRate[1])) != 0)
                                            {
                                                _25DSTR3YEAR = _DT3YRate[1];
                                            }

                                        }
                                        if (l_DTAvgATM.Columns.Contains("5 Years") && Convert.ToString(l_DTAvgATM.Rows[0]["5 Years"]) != "")
                                        {
                                            _DT5Y = l_DTAvgATM.Rows[0]["5 Years"].ToString();
                                            string _NewStringDTAll = _DT5Y.Replace("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", "|");
                                            _DT5YRate = _NewStringDTAll.Split('|');
                                            if (Convert.ToString(_DT5YRate[0]) != "" && (Convert.ToDouble(_DT5YRate[0])) != 0)
                                            {
                                                _25DRR5YEAR = _DT5YRate[0];
                                            }
                                            if (Convert.ToString(_DT5YRate[1]) != "" && (Convert.ToDouble(_DT5YRate[1])) != 0)
                                            {
                                                _25DSTR5YEAR = _DT5YRate[1];
                                            }
                                        }

                                    }
                                    else if (i==1 )
                                    {
                                        // Row 1 holds nATMMidVolatility per tenor. For example, a
                                        // 1 Week value "7.5" is kept as "7.5", while "0" leaves
                                        // _UsdNouIIV empty.
                                        l_drDataGridViewMIDATMVoll = l_DTAvgATM.Rows[1];

                                        if (l_DTAvgATM.Columns.Contains("1 Week") && Convert.ToString(l_drDataGridViewMIDATMVoll["1 Week"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["1 Week"])) != 0)
                                        {

                                            _UsdNouIIV = l_drDataGridViewMIDATMVoll["1 Week"].ToString();

                                        }

                                        if (l_DTAvgATM.Columns.Contains("1 Month") && Convert.ToString(l_drDataGridViewMIDATMVoll["1 Month"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["1 Month"])) != 0)
                                        {

                                            _UsdNouIIK = l_drDataGridViewMIDATMVoll["1 Month"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("3 Months") && Convert.ToString(l_drDataGridViewMIDATMVoll["3 Months"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["3 Months"])) != 0)
                                        {

                                            _JpyIIV = l_drDataGridViewMIDATMVoll["3 Months"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("6 Months") && Convert.ToString(l_drDataGridViewMIDATMVoll["6 Months"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["6 Months"])) != 0)
                                        {

                                            _JpyIIK = l_drDataGridViewMIDATMVoll["6 Months"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("12 Months") && Convert.ToString(l_drDataGridViewMIDATMVoll["12 Months"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["12 Months"])) != 0)
                                        {

                                            _GbpIIV = l_drDataGridViewMIDATMVoll["12 Months"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("2 Years") && Convert.ToString(l_drDataGridViewMIDATMVoll["2 Years"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["2 Years"])) != 0)
                                        {

                                            _GbpIIK = l_drDataGridViewMIDATMVoll["2 Years"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("3 Years") && Convert.ToString(l_drDataGridViewMIDATMVoll["3 Years"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["3 Years"])) != 0)
                                        {

                                            _EuroIIV = l_drDataGridViewMIDATMVoll["3 Years"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("5 Years") && Convert.ToString(l_drDataGridViewMIDATMVoll["5 Years"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["5 Years"])) != 0)
                                        {

                                            _EuroIIK = l_drDataGridViewMIDATMVoll["5 Years"].ToString();

                                        }

                                    }

                                    else if (i==2)
                                    {
                                        // Row 2 holds the 25DRR values. They are copied per tenor
                                        // into the strings behind the "25D_RR(%)" grid row, under
                                        // the same non-empty and non-zero rule.
                                        l_drDataGridViewMIDATMVoll = l_DTAvgATM.Rows[2];
                                        if (l_DTAvgATM.Columns.Contains("1 Week") && Convert.ToString(l_drDataGridViewMIDATMVoll["1 Week"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["1 Week"])) != 0)
                                        {

                                            _UsdN = l_drDataGridViewMIDATMVoll["1 Week"].ToString();

                                        }

                                        if (l_DTAvgATM.Columns.Contains("1 Month") && Convert.ToString(l_drDataGridViewMIDATMVoll["1 Month"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["1 Month"])) != 0)
                                        {

                                            _UsdK = l_drDataGridViewMIDATMVoll["1 Month"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("3 Months") && Convert.ToString(l_drDataGridViewMIDATMVoll["3 Months"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["3 Months"])) != 0)
                                        {

                                            _JpyNouIIV = l_drDataGridViewMIDATMVoll["3 Months"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("6 Months") && Convert.ToString(l_drDataGridViewMIDATMVoll["6 Months"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["6 Months"])) != 0)
                                        {

                                            _JpyNouIIK = l_drDataGridViewMIDATMVoll["6 Months"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("12 Months") && Convert.ToString(l_drDataGridViewMIDATMVoll["12 Months"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["12 Months"])) != 0)
                                        {

                                            _GbpNouIIV = l_drDataGridViewMIDATMVoll["12 Months"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("2 Years") && Convert.ToString(l_drDataGridViewMIDATMVoll["2 Years"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["2 Years"])) != 0)
                                        {

                                            _GbpNouIIK = l_drDataGridViewMIDATMVoll["2 Years"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("3 Years") && Convert.ToString(l_drDataGridViewMIDATMVoll["3 Years"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["3 Years"])) != 0)
                                        {

                                            _EuroNou = l_drDataGridViewMIDATMVoll["3 Years"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("5 Years") && Convert.ToString(l_drDataGridViewMIDATMVoll["5 Years"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["5 Years"])) != 0)
                                        {

                                            _EuroKou = l_drDataGridViewMIDATMVoll["5 Years"].ToString();

                                        }

                                    }

                                    else if (i==3 )
                                    {
                                        // Row 3 holds the 25DSTR values behind the "25D_STR(%)"
                                        // grid row, under the same rule.
                                        l_drDataGridViewMIDATMVoll = l_DTAvgATM.Rows[3];
                                        if (l_DTAvgATM.Columns.Contains("1 Week") && Convert.ToString(l_drDataGridViewMIDATMVoll["1 Week"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["1 Week"])) != 0)
                                        {

                                            _UsdNouIV = l_drDataGridViewMIDATMVoll["1 Week"].ToString();

                                        }

                                        if (l_DTAvgATM.Columns.Contains("1 Month") && Convert.ToString(l_drDataGridViewMIDATMVoll["1 Month"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["1 Month"])) != 0)
                                        {

                                            _UsdNouK = l_drDataGridViewMIDATMVoll["1 Month"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("3 Months") && Convert.ToString(l_drDataGridViewMIDATMVoll["3 Months"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["3 Months"])) != 0)
                                        {

                                            _JpyNouIV = l_drDataGridViewMIDATMVoll["3 Months"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("6 Months") && Convert.ToString(l_drDataGridViewMIDATMVoll["6 Months"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["6 Months"])) != 0)
                                        {

                                            _JpyNouIIK1 = l_drDataGridViewMIDATMVoll["6 Months"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("12 Months") && Convert.ToString(l_drDataGridViewMIDATMVoll["12 Months"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["12 Months"])) != 0)
                                        {

                                            _GbpNouIV = l_drDataGridViewMIDATMVoll["12 Months"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("2 Years") && Convert.ToString(l_drDataGridViewMIDATMVoll["2 Years"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["2 Years"])) != 0)
                                        {

                                            _GbpNouIK = l_drDataGridViewMIDATMVoll["2 Years"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("3 Years") && Convert.ToString(l_drDataGridViewMIDATMVoll["3 Years"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["3 Years"])) != 0)
                                        {

                                            _EuroIV = l_drDataGridViewMIDATMVoll["3 Years"].ToString();

                                        }
                                        if (l_DTAvgATM.Columns.Contains("5 Years") && Convert.ToString(l_drDataGridViewMIDATMVoll["5 Years"]) != "" && (Convert.ToDouble(l_drDataGridViewMIDATMVoll["5 Years"])) != 0)
                                        {

                                            _EuroK = l_drDataGridViewMIDATMVoll["5 Years"].ToString();

                                        }

                                    }
                                }
                            }
                            else
                            {
                                // Reached when table 5's view had no rows. The strings are still
                                // empty from their declarations, so this branch leaves the MID ATM
                                // rows blank; the bid/ask strings are already empty.
                                _UsdNouIIV = "";
                                _UsdNouIIK = "";
                                _JpyIIV = "";
                                _JpyIIK = "";
                                _GbpIIV = "";
                                _GbpIIK = "";
                                _EuroIIV = "";
                                _EuroIIK = "";

                                _UsdN = "";
                                _UsdK = "";
                                _JpyNouIIV = "";
                                _JpyNouIIK = "";
                                _GbpNouIIV = "";
                                _GbpNouIIK = "";
                                _EuroNou = "";
                                _EuroKou = "";

                                _UsdNouIV = "";
                                _UsdNouK = "";
                                _JpyNouIV = "";
                                _JpyNouIIK1 = "";
                                _GbpNouIV = "";
                                _GbpNouIK = "";
                                _EuroIV = "";
                                _EuroK = "";
                            }
                            #endregion

                            // One row holding bid then ask per tenor, in l_dtAvgATMVol's column
                            // order. An empty string leaves that cell blank.
                            l_dtAvgATMVol.Rows.Add("Avg.ATM Vol.(%)", _25DRR1Week, _25DSTR1Week, _25DRR1MONTH, _25DSTR1MONTH,
                                                   _25DRR3MONTH,
                                                   _25DSTR3MONTH,
                                                   _25DRR6MONTH,
                                                   _25DSTR6MONTH,
                                                   _25DRR12MONTH, _25DSTR12MONTH,
                                                   _25DRR2YEAR,
                                                   _25DSTR2YEAR,
                                                   _25DRR3YEAR,
                                                   _25DSTR3YEAR,
                                                   _25DRR5YEAR,
                                                   _25DSTR5YEAR);

                            // Binding a new table replaces the grid's previous content in full.
                            m_dgvGridViewAvgATMVol.DataSource = l_dtAvgATMVol;

                            // Three rows, each in tenor order, under the headings "MID ATM
                            // Vol.(%)", "25D_RR(%)" and "25D_STR(%)".
                            l_dtMIDATMVol.Rows.Add("MID ATM Vol.(%)", _UsdNouIIV, _UsdNouIIK, _JpyIIV, _JpyIIK,
                                                   _GbpIIV,
                                                   _GbpIIK,
                                                   _EuroIIV,
                                                   _EuroIIK);
                            l_dtMIDATMVol.Rows.Add("25D_RR(%)", _UsdN, _UsdK, _JpyNouIIV, _JpyNouIIK,
                                                   _GbpNouIIV,
                                                   _GbpNouIIK,
                                                   _EuroNou,
                                                   _EuroKou);
                            l_dtMIDATMVol.Rows.Add("25D_STR(%)", _UsdNouIV, _UsdNouK, _JpyNouIV, _JpyNouIIK1, _GbpNouIV,
                                                  _GbpNouIK,
                                                  _EuroIV, _EuroK);
                            m_dgvGridViewMidATMVol.DataSource = l_dtMIDATMVol;
                        }
                    }
                    // The table 0 sections run whenever the set has any table, independent of the
                    // table 5 section above.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // All four variables receive the same object, because a DataTable's
                            // DefaultView is one shared view. Each RowFilter below replaces the
                            // previous one, so the SPOT read must happen before FIXING is set,
                            // then INDICATIVE, then VaR.
                            l_dvforVARratesDatagridview = m_objDataSet.Tables[0].DefaultView;
                            l_dvForCalculationDatagridview = m_objDataSet.Tables[0].DefaultView;
                            l_dvforFedaiFixingDatagridview = m_objDataSet.Tables[0].DefaultView;
                            l_dvforIndicativeDatagridview = m_objDataSet.Tables[0].DefaultView;
                            // Without an sRateName column the filter stays empty, and the spot
                            // read below takes table 0's first row whatever its rate name.
                            l_dvforFedaiFixingDatagridview.RowFilter = "";
                            if (l_dvforFedaiFixingDatagridview.Table.Columns.Contains("sRateName"))
                            {

                                l_dvforFedaiFixingDatagridview.RowFilter = "sRateName='SPOT'";
                            }
                        }
                        else
                        {
                            // Table 0 has no rows, so the views stay table-less. The fixing,
                            // indicative and VaR sections below then take their reset branches,
                            // and every grid row shows blank rates.
                            _UsdFixingAsk = "";
                            _UsdFixingBid = "";
                            _JpyFixingAsk = "";
                            _JpyFixingBid = "";
                            _GbpFixingAsk = "";
                            _GbpFixingBid = "";
                            _EurFixingAsk = "";
                            _EurFixingBid = "";
                            _UsdIndicativeAsk = "";
                            _UsdIndicativeBid = "";
                            _JpyIndicativeAsk = "";
                            _JpyIndicativeBid = "";
                            _GbpIndicativeAsk = "";
                            _GbpIndicativeBid = "";
                            _EurIndicativeAsk = "";
                            _EurIndicativeBid = "";
                        }
                        



                        // USDINR spot rate text formatted to four decimals; for example, 83.1
                        // becomes "83.1000". It stays empty when no SPOT row exists.
                        string _UsdNouIIIV = "";

                        if (l_dvforFedaiFixingDatagridview.Count > 0)
                        {
                            if (l_dvforFedaiFixingDatagridview.Table.Columns.Contains("nLastTradedRate") && Convert.ToString(l_dvforFedaiFixingDatagridview[0]["nLastTradedRate"]) != "")
                            {
                                // Only the first SPOT row is read. A non-numeric value throws into
                                // the catch before the calculation grid is bound.
                                _UsdNouIIIV = Convert.ToDouble(l_dvforFedaiFixingDatagridview[0]["nLastTradedRate"]).ToString("0.0000");
                            }
                            // The caption is rebuilt as plain text plus three spaces plus the
                            // table 4 stamp with "  IST" appended. It stays plain when table 4 has
                            // no usable stamp.
                            string l_strLastUpdateTimecalculation="";
                            m_LabelCalculationForUSDLUT.Text = "FOR CALCULATION OF NET OPEN POSITION";
                            // Rows[0] of table 4 is read only when table 4 has rows and the
                            // time-stamp column.
                            if (m_objDataSet.Tables.Count > 4 && m_objDataSet.Tables[4].Rows.Count > 0 && m_objDataSet.Tables[4].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP) && m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                            {
                                // Table 4 is checked for count, rows, column and a non-empty value
                                // before Rows[0] is read.
                                l_strLastUpdateTimecalculation = m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() + "  IST";
                            }
                            m_LabelCalculationForUSDLUT.Text = "FOR CALCULATION OF NET OPEN POSITION" + "   " + l_strLastUpdateTimecalculation;
                        }
                        else
                        {
                            m_LabelCalculationForUSDLUT.Text = "FOR CALCULATION OF NET OPEN POSITION";
                        }

                        // The row is added even when no spot rate was found, so the grid always
                        // shows the label with a possibly blank rate.
                        l_dtForCalculateUSD.Rows.Add("USDINR SPOT Rate", _UsdNouIIIV);

                     
                        m_dgvGridViewCalculateUSD.DataSource = l_dtForCalculateUSD;

                        // Headers are hidden after binding; the row label in the first column
                        // identifies the value instead.
                        m_dgvGridViewCalculateUSD.ColumnHeadersVisible = false;

                        // Table is null only when table 0 had no rows, since the view is then
                        // still the empty DataView created at the top.
                        if (l_dvForCalculationDatagridview.Table != null)
                        {
                            // Clearing first drops the SPOT filter even when sRateName is missing.
                            // In that case the loop scans every row of table 0.
                            l_dvForCalculationDatagridview.RowFilter = "";
                            if (l_dvForCalculationDatagridview.Table.Columns.Contains("sRateName"))
                            {

                                l_dvForCalculationDatagridview.RowFilter = "sRateName='FIXING'";
                            }
                            if (l_dvForCalculationDatagridview.Count > 0)
                            {

                                // Rows are matched by sSymbol and unknown symbols are ignored. If
                                // a symbol occurs twice, the later row overwrites the earlier one.
                                for (int i = 0; i < l_dvForCalculationDatagridview.Count; i++)
                                {
                                    if (l_dvForCalculationDatagridview.Table.Columns.Contains("sSymbol"))
                                    {
                                        if (l_dvForCalculationDatagridview[i]["sSymbol"].ToString() == "USDINR")
                                        {
                                            // Bid and ask are taken as raw text through the bid
                                            // and ask column constants, with no numeric check or
                                            // formatting.
                                            _UsdFixingBid = l_dvForCalculationDatagridview[i][TERMINAL_COLUMN_NBID_RATE].ToString();
                                            _UsdFixingAsk = l_dvForCalculationDatagridview[i][TERMINAL_COLUMN_NASK_RATE].ToString();
                                        }
                                        else if (l_dvForCalculationDatagridview[i]["sSymbol"].ToString() == "JPYINR")
                                        {
                                            _JpyFixingBid = l_dvForCalculationDatagridview[i][TERMINAL_COLUMN_NBID_RATE].ToString();
                                            _JpyFixingAsk = l_dvForCalculationDatagridview[i][TERMINAL_COLUMN_NASK_RATE].ToString();
                                        }
                                        else if (l_dvForCalculationDatagridview[i]["sSymbol"].ToString() == "GBPINR")
                                        {
                                            _GbpFixingBid = l_dvForCalculationDatagridview[i][TERMINAL_COLUMN_NBID_RATE].ToString();
                                            _GbpFixingAsk = l_dvForCalculationDatagridview[i][TERMINAL_COLUMN_NASK_RATE].ToString();
                                        }
                                        else if (l_dvForCalculationDatagridview[i]["sSymbol"].ToString() == "EURINR")
                                        {
                                            _EurFixingBid = l_dvForCalculationDatagridview[i][TERMINAL_COLUMN_NBID_RATE].ToString();
                                            _EurFixingAsk = l_dvForCalculationDatagridview[i][TERMINAL_COLUMN_NASK_RATE].ToString();
                                        }
                                    }
                                }
                                // The FIXING caption gets table 1's stamp, and only when at least
                                // one FIXING row matched the filter.
                                string l_strLastUpdateTimefedai = "";
                                m_LabelFEDAIFixingRateLUT.Text = "FEDAI FIXING RATE";
                                // This is the same row-checked Rows[0] read, here on table 1,
                                // which holds the fixing update time.
                                if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP) && m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                {
                                    l_strLastUpdateTimefedai = m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() + "  IST";
                                }
                                m_LabelFEDAIFixingRateLUT.Text = "FEDAI FIXING RATE" + "   " + l_strLastUpdateTimefedai;
                            }
                            else
                            {
                                m_LabelFEDAIFixingRateLUT.Text = "FEDAI FIXING RATE";
                            }
                        }
                        else
                        {
                            // Reached only when table 0 had no rows. The four fixing pairs are
                            // then blank in the grid.
                            _UsdFixingBid = "";
                            _UsdFixingAsk = "";
                            _EurFixingBid = "";
                            _EurFixingAsk = "";
                            _JpyFixingBid = "";
                            _JpyFixingAsk = "";
                            _GbpFixingBid = "";
                            _GbpFixingAsk = "";

                        }
                        // Rows go out in USD, EUR, JPY, GBP order, whatever the order of rows in
                        // table 0.
                        l_dtforFEDAI.Rows.Add("USD", _UsdFixingBid, _UsdFixingAsk);
                        l_dtforFEDAI.Rows.Add("EUR", _EurFixingBid, _EurFixingAsk);
                        l_dtforFEDAI.Rows.Add("JPY", _JpyFixingBid, _JpyFixingAsk);
                        l_dtforFEDAI.Rows.Add("GBP", _GbpFixingBid, _GbpFixingAsk);
                        // Headers are hidden because the currency column labels each row.
                        m_dgvGridViewFEDAIFixingRate.ColumnHeadersVisible = false;
                        m_dgvGridViewFEDAIFixingRate.DataSource = l_dtforFEDAI;

                        if (l_dvforIndicativeDatagridview.Table != null)
                        {
                            // Replaces the FIXING filter on the shared view, so the fixing strings
                            // must already be read by this point.
                            l_dvforIndicativeDatagridview.RowFilter = "";
                            if (l_dvforIndicativeDatagridview.Table.Columns.Contains("sRateName"))
                            {

                                l_dvforIndicativeDatagridview.RowFilter = "sRateName='INDICATIVE'";
                            }
                            if (l_dvforIndicativeDatagridview.Count > 0)
                            {

                                for (int i = 0; i < l_dvforIndicativeDatagridview.Count; i++)
                                {
                                    if (l_dvforIndicativeDatagridview.Table.Columns.Contains("sSymbol"))
                                    {
                                        // USDINR has its own branch because its bid is read from
                                        // the column literally named "nbidrate". The other pairs
                                        // use TERMINAL_COLUMN_NBID_RATE.
                                        if (l_dvforIndicativeDatagridview[i]["sSymbol"].ToString() == "USDINR")
                                        {
                                            _UsdIndicativeBid = l_dvforIndicativeDatagridview[i]["nbidrate"].ToString();
                                            _UsdIndicativeAsk = l_dvforIndicativeDatagridview[i][TERMINAL_COLUMN_NASK_RATE].ToString();
                                        }
                                        else if (l_dvforIndicativeDatagridview[i]["sSymbol"].ToString() == "JPYINR")
                                        {
                                            _JpyIndicativeBid = l_dvforIndicativeDatagridview[i][TERMINAL_COLUMN_NBID_RATE].ToString();
                                            _JpyIndicativeAsk = l_dvforIndicativeDatagridview[i][TERMINAL_COLUMN_NASK_RATE].ToString();
                                        }
                                        else if (l_dvforIndicativeDatagridview[i]["sSymbol"].ToString() == "GBPINR")
                                        {
                                            _GbpIndicativeBid = l_dvforIndicativeDatagridview[i][TERMINAL_COLUMN_NBID_RATE].ToString();
                                            _GbpIndicativeAsk = l_dvforIndicativeDatagridview[i][TERMINAL_COLUMN_NASK_RATE].ToString();
                                        }
                                        else if (l_dvforIndicativeDatagridview[i]["sSymbol"].ToString() == "EURINR")
                                        {
                                            _EurIndicativeBid = l_dvforIndicativeDatagridview[i][TERMINAL_COLUMN_NBID_RATE].ToString();
                                            _EurIndicativeAsk = l_dvforIndicativeDatagridview[i][TERMINAL_COLUMN_NASK_RATE].ToString();
                                        }
                                    }
                                }
                                // The INDICATIVE caption takes its stamp from table 2, under the
                                // same row and column checks as the other sections.
                                string l_strLastUpdateTimeindicative = "";
                                m_LabelIndicativeRateLUT.Text = "INDICATIVE RATE";
                                // Rows[0] of table 2, which holds the indicative update time, is
                                // likewise read only when table 2 has rows.
                                if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0 && m_objDataSet.Tables[2].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP) && m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                {
                                    l_strLastUpdateTimeindicative = m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() + "  IST";
                                }
                                // Two spaces go before the stamp here, against three for the
                                // fixing and calculation captions.
                                m_LabelIndicativeRateLUT.Text = "INDICATIVE RATE" + "  "+ l_strLastUpdateTimeindicative;
                            }
                            else
                            {
                                m_LabelIndicativeRateLUT.Text = "INDICATIVE RATE";
                            }
                        }
                        else
                        {
                            _UsdIndicativeAsk = "";
                            _UsdIndicativeBid = "";
                            _JpyIndicativeAsk = "";
                            _JpyIndicativeBid = "";
                            _GbpIndicativeAsk = "";
                            _GbpIndicativeBid = "";
                            _EurIndicativeAsk = "";
                            _EurIndicativeBid = "";
                        }
                        // Same USD, EUR, JPY, GBP order as the fixing grid, so both grids list the
                        // currencies in matching rows.
                        l_dtINR.Rows.Add("USD", _UsdIndicativeBid, _UsdIndicativeAsk);
                        l_dtINR.Rows.Add("EUR", _EurIndicativeBid, _EurIndicativeAsk);
                        l_dtINR.Rows.Add("JPY", _JpyIndicativeBid, _JpyIndicativeAsk);
                        l_dtINR.Rows.Add("GBP", _GbpIndicativeBid, _GbpIndicativeAsk);
                        m_dgvGridViewIndicativeRate.ColumnHeadersVisible = false;
                        m_dgvGridViewIndicativeRate.DataSource = l_dtINR;

                        // VaR values for the three USD tenors. Each stays empty when no row with
                        // its symbol is found.
                        string _strUsdINRCRFW1Month = "";
                        string _strUS3MnthINRC = "";
                        string _strUSD6MnthINRC = "";
                        // Cleared before the Table check, so when table 0 had rows the INDICATIVE
                        // filter is gone before VaR is set.
                        l_dvforVARratesDatagridview.RowFilter = "";
                        if (l_dvforVARratesDatagridview.Table != null)
                        {
                            if (l_dvforVARratesDatagridview.Table.Columns.Contains("sRateName"))
                            {
                                // This is the last filter set on table 0's shared DefaultView, and
                                // it stays in force after the method returns.
                                l_dvforVARratesDatagridview.RowFilter = "sRateName='VaR'";
                            }
                            if (l_dvforVARratesDatagridview.Count > 0)
                            {

                                for (int i = 0; i < l_dvforVARratesDatagridview.Count; i++)
                                {
                                    if (l_dvforVARratesDatagridview.Table.Columns.Contains("sSymbol"))
                                    {
                                        // Only the symbols USD1Month, USD3Months and USD6Months
                                        // are taken, each from nLastTradedRate as raw text. Other
                                        // VaR rows are ignored.
                                        if (l_dvforVARratesDatagridview[i]["sSymbol"].ToString() == "USD1Month")
                                        {
                                            _strUsdINRCRFW1Month = l_dvforVARratesDatagridview[i]["nLastTradedRate"].ToString();
                                        }
                                        else if (l_dvforVARratesDatagridview[i]["sSymbol"].ToString() == "USD3Months")
                                        {
                                            _strUS3MnthINRC = l_dvforVARratesDatagridview[i]["nLastTradedRate"].ToString();
                                        }
                                        else if (l_dvforVARratesDatagridview[i]["sSymbol"].ToString() == "USD6Months")
                                        {
                                            _strUSD6MnthINRC = l_dvforVARratesDatagridview[i]["nLastTradedRate"].ToString();
                                        }
                                    }
                                }
                                // The VaR caption takes its stamp from table 3 and puts four
                                // spaces before it.
                                string l_strLastUpdateTimevr = "";
                                m_LabelVaRRateLUT.Text = "VaR RATES FOR USD 1 MIO.";
                                // Rows[0] of table 3, which holds the VaR update time, is read
                                // only when table 3 has rows.
                                if (m_objDataSet.Tables.Count > 3 && m_objDataSet.Tables[3].Rows.Count > 0 && m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP) && m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                {
                                    l_strLastUpdateTimevr = m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() + "  IST";
                                }
                                m_LabelVaRRateLUT.Text = "VaR RATES FOR USD 1 MIO."+ "    " + l_strLastUpdateTimevr;
                            }
                            else
                            {
                                m_LabelVaRRateLUT.Text = "VaR RATES FOR USD 1 MIO.";
                            }
                        }
                        else
                        {
                            // Reached only when table 0 had no rows, so all three VaR cells show
                            // blank.
                            _strUSD6MnthINRC = "";
                            _strUsdINRCRFW1Month = "";
                            _strUS3MnthINRC = "";
                        }
                        // Three rows labelled 1Month, 3Month and 6Month; a symbol that was not
                        // found leaves its rate blank.
                        l_dtForValueAtVolatility.Rows.Add("1Month", _strUsdINRCRFW1Month);
                        l_dtForValueAtVolatility.Rows.Add("3Month", _strUS3MnthINRC);
                        l_dtForValueAtVolatility.Rows.Add("6Month", _strUSD6MnthINRC);
                        m_dgvGridViewVarRateRate.ColumnHeadersVisible = false;
                        m_dgvGridViewVarRateRate.DataSource = l_dtForValueAtVolatility;

                    }
                    #region "LastUpdateTime"
                    // Cleared on each call, so the time label shows a value only when table 6
                    // supplies one below.
                    m_LabelAvgATMValue.Text = "";
                    // RowCount includes rows bound on earlier calls, so a grid left over from a
                    // previous bind also lets this block run.
                    if (m_dgvGridViewAvgATMVol.RowCount > 0 || m_dgvGridViewCalculateUSD.RowCount > 0 || m_dgvGridViewFEDAIFixingRate.RowCount > 0 || m_dgvGridViewIndicativeRate.RowCount > 0 || m_dgvGridViewMidATMVol.RowCount > 0 || m_dgvGridViewVarRateRate.RowCount > 0)
                    {

                        // Table 6 must exist, have rows, have the stamp column and hold a
                        // non-empty first value. Otherwise m_strLastUpdateTime stays empty and the
                        // title carries no LUT.
                        if (((DataSet)m_objDataSet).Tables.Count > 6 && ((DataSet)m_objDataSet).Tables[6].Rows.Count > 0 && ((DataSet)m_objDataSet).Tables[6].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP) && ((DataSet)m_objDataSet).Tables[6].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP] != null && ((DataSet)m_objDataSet).Tables[6].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                        {
                            // For a stamp S this gives "S  IST". The label below receives that
                            // text, and the title later receives "   LUT : S  IST".
                            m_strLastUpdateTime = Convert.ToString(((DataSet)m_objDataSet).Tables[6].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]) + "  IST";
                            // Tables[1] needs no count check here because table 6 already exists.
                            if (m_bIsGetLUT == false && ((DataSet)m_objDataSet).Tables[1].Rows.Count > 0 && ((DataSet)m_objDataSet).Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP) && ((DataSet)m_objDataSet).Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                            {
                                // This runs only on the first bind that has a table 6 time and a
                                // table 1 time, because m_bIsGetLUT stops it afterwards. It takes
                                // the date from table 1 and not table 6, and moves the date picker
                                // to the last traded date. If the table 1 stamp is not a parseable
                                // date, it throws into the catch.
                                m_strLastTradedDate = (Convert.ToDateTime((((DataSet)m_objDataSet).Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]))).ToString("ddMMMyyy");
                                ((DateTimePicker)m_DTPSelectDate).Value = Convert.ToDateTime(m_strLastTradedDate);
                                // Set only after the picker has accepted the date, so a parse
                                // failure above leaves the flag false and the move is tried again
                                // on the next bind.
                                m_bIsGetLUT = true;
                            }
                            // The label takes the stamp before the "LUT :" prefix is added on the
                            // next line, so the label never shows the prefix.
                            m_LabelAvgATMValue.Text = m_strLastUpdateTime;
                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                        }
                    }
                    else
                    {
                        m_LabelAvgATMValue.Text = "";
                    }
                    #endregion
                    // The window text changes only when IsTitleVisible is true. The Tag always
                    // gets the caption, with the LUT suffix or without it.
                    if (IsTitleVisible)
                        this.Text = "FOREX - FEDAI Report" + m_strLastUpdateTime;
                    this.Tag = "FOREX - FEDAI Report" + m_strLastUpdateTime;
                }
               
            }
            catch (Exception ex)
            {
                // Any exception ends the bind here, for example a duplicate tenor, a non-numeric
                // rate or a cell without the separator. Grids and labels already set keep their
                // new values and the rest keep their old ones. Only the message is logged, under
                // this form's name.
                CErrorLog.WriteLog(m_strFormName, "BindGridView()", ex.Message, (short)(TickerPlant_CommonSettings.LogType.Error));
            }
        }

        #endregion
         
    }
}
