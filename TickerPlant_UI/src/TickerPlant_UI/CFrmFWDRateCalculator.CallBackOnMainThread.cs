/*
 * Turns the rate tables held in m_objDataSet into the rows the forward-rate grid shows, for the
 * pair named in the currency combo. Each family of pairs reads its own table positions. A spot row
 * taken from Tables[0] is put into Tables[1], the holiday calendars are gathered into pipe-joined
 * StringBuilder fields, and a chain of GetValidDate calls turns the feed timestamp into T+1, T+2,
 * spot and spot-next dates that are stored on the form. Every row then gets a settlement date, a
 * day count for tenor rows, and a segment|type|code|symbol key in m_arrKeys. Saved calculator and
 * forward rows are put back when m_bIsLoadWorkSpace is set, and only the first key goes out as the
 * spot subscription; the rest wait in m_arrFwdKey.
 */
namespace TickerPlant_UI
{
    #region Using Directives.

    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections;
    using FennoRel;
    using Microsoft.Office.Interop.Excel;
    using TickerPlant_Common;
    using System.Text;


    #endregion
    /// <summary>
    /// Class name CFrmFWDRateCalculator is used to calculate live forward rates and is derived from
    /// class frmUIBaseAsync and IGeneralUIWindow
    /// </summary>
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Declarations
        /// <summary>
        /// Rebuilds the forward-rate grid data for the pair chosen in the currency combo. It
        /// inserts a spot row, works out the T+1, T+2, spot and spot-next dates from the holiday
        /// calendars, gives every row a settlement date and a day count, and builds one
        /// subscription key per row. It then restores the saved calculator and forward rows when a
        /// workspace is being loaded, and subscribes to the spot key. The whole body runs under a
        /// catch that reports every exception and hides the front panel; a failure part-way still
        /// leaves the tables half-changed.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // The lock sits inside this try. An exception thrown from any pair branch therefore
            // leaves the lock block first, and it skips the workspace restore and the subscription
            // request below. Rows and columns changed before the throw stay in the tables.
            try
            {
                // The request's lock is held for the whole rebuild because rows are inserted and
                // columns added to the dataset's tables here. A request that would replace
                // m_objDataSet under the same lock waits until the grid data and keys are
                // consistent.
                lock (m_objProcessFunctionLock)
                {
                    // With no selected columns the method leaves at once, before m_arrKeys is
                    // cleared. The keys, holiday lists and calculated dates from the previous
                    // rebuild stay exactly as they were, and the dataset is not touched.
                    if (m_objColumnInfoSelected.ColumnProperites.m_nNoOfSelectedColumns < 1)
                    {
                        return;
                    }

                    // The keys are cleared before any branch runs. A pair that matches no case
                    // label, or a branch skipped by its table-count test, therefore ends with an
                    // empty list rather than the keys of the pair shown before. That empty list is
                    // what reaches IsHashKeyExist and the subscription step.
                    m_arrKeys.Clear();
                    // These four strings are scratch values shared by all the branches. Each
                    // branch assigns them before it reads them, so nothing carries over from one
                    // pair family to another.
                    string strCurrDate = "";
                    string strUSDDate = "";
                    string strCurrency = "";
                    string strCurrencyProgram = "";
                    // These are only starting values. Each branch points the variables at a
                    // table's DefaultView before it sets a RowFilter, so the DataView objects made
                    // here are never filtered or read.
                    DataView objCountry1DataView = new DataView();
                    DataView objCountry2DataView = new DataView();
                    DataView objSpreadDataView = new DataView();
                    // Detaching the grid before the switch means the columns and rows added to
                    // Tables[1] below are not pushed into a bound DataGridView while they are half
                    // built. Nothing in this method binds the grid again.
                    m_dgvGridView.DataSource = null;
                    // The pair is chosen by the combo's visible text, matched exactly and
                    // case-sensitively as C# string switches do. Text that matches no label leaves
                    // the tables untouched and m_arrKeys empty, and the method goes straight to
                    // the workspace and subscription steps.
                    switch (((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text)
                    {
                        // USDINR has a branch of its own. It needs at least five tables, reads
                        // holidays from Tables[3] and the feed timestamp from Tables[4], works on
                        // every row of Tables[1] without a filter, and keys rows by sSymbol.
                        case "USDINR":
                            // With four tables or fewer this branch is skipped without a return.
                            // The workspace restore and subscription steps below still run, with
                            // the empty key list left by the earlier Clear.
                            if (m_objDataSet.Tables.Count > 4)
                            {
                                // Both the forward table and the spot source must have rows,
                                // because Rows[0] of each is read next. If either is empty, the
                                // else below returns from inside the lock, and the workspace and
                                // subscription steps do not run.
                                if (m_objDataSet.Tables[1].Rows.Count != 0
                                    && m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    // DataColumnCollection.Add throws when a column of that name
                                    // already exists. This branch therefore expects Tables[1] to
                                    // arrive without a Mid column on each call. A second pass over
                                    // the same table ends in the outer catch.
                                    m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_MID);

                                    // NewRow takes the schema of Tables[1] as it stands now, so
                                    // the Mid column added just above already exists on this row.
                                    // The row is detached until InsertAt adds it.
                                    DataRow objSpotDataRow = m_objDataSet.Tables[1].NewRow();
                                    // The spot row is ordered one step before the current first
                                    // row. For example, a first row with nOrder -3 gives the spot
                                    // row -4. Only rows with nOrder below zero get dates and keys
                                    // in the loop further down.
                                    objSpotDataRow["nOrder"] = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nOrder"]) - 1;
                                    // These reads from Tables[0] go by column position, not by
                                    // name. They depend on that table's column order, and a source
                                    // with fewer columns than the highest index read here throws
                                    // IndexOutOfRangeException into the outer catch.
                                    objSpotDataRow["sSymbol"] = m_objDataSet.Tables[0].Rows[0][2];
                                    objSpotDataRow[TERMINAL_COLUMN_NBID_RATE] = m_objDataSet.Tables[0].Rows[0][11];//NBidRate
                                    objSpotDataRow[TERMINAL_COLUMN_NASK_RATE] = m_objDataSet.Tables[0].Rows[0][12];//NAskRate
                                    objSpotDataRow[TERMINAL_COLUMN_NSEGMENTID] = m_objDataSet.Tables[0].Rows[0][0];
                                    objSpotDataRow[TERMINAL_COLUMN_NFTCODE] = m_objDataSet.Tables[0].Rows[0][1];
                                    objSpotDataRow["nInstrumentType"] = m_objDataSet.Tables[0].Rows[0][18];//nInstrumentType
                                    objSpotDataRow[TERMINAL_COLUMN_MID] = (Convert.ToDouble(objSpotDataRow[TERMINAL_COLUMN_NBID_RATE]) + Convert.ToDouble(objSpotDataRow[TERMINAL_COLUMN_NASK_RATE])) / 2;
                                    objSpotDataRow[TERMINAL_COLUMN_NOPEN] = m_objDataSet.Tables[0].Rows[0][12];
                                    objSpotDataRow[TERMINAL_COLUMN_NHIGH_RATE] = m_objDataSet.Tables[0].Rows[0][13];
                                    objSpotDataRow[TERMINAL_COLUMN_NLOW_RATE] = m_objDataSet.Tables[0].Rows[0][14];
                                    objSpotDataRow[TERMINAL_COLUMN_NCLOSERATE] = m_objDataSet.Tables[0].Rows[0][5];
                                    // Putting the spot row at index 0 makes it the first row the
                                    // key loop visits. Its key, if its nOrder is below zero, is
                                    // therefore the first entry of m_arrKeys, which the
                                    // subscription step later moves into m_arrSpotKey.
                                    this.m_objDataSet.Tables[1].Rows.InsertAt(objSpotDataRow, 0);

                                    // These columns are added after the spot row is inserted.
                                    // Every existing row, the spot row included, starts with
                                    // DBNull in them, and the loop below fills only the
                                    // forward-date and symbol columns.
                                    m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_BID_PERCENT);
                                    m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_ASK_PERCENT);
                                    m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                                    m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);
                                    m_objDataSet.Tables[1].Columns.Add("sMonthSymbol");
                                    m_objDataSet.Tables[1].Columns.Add("Source");
                                    m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_TIMESTAMP);

                                    //Fetching Holiday Date list
                                    m_strUSDHolidayList = new StringBuilder();
                                    m_strINRHolidayList = new StringBuilder();

                                    strCurrency = "";

                                    //Copy of m_objDataSet
                                    DataSet objCountry1Dataset = new DataSet();
                                    DataSet objSpreadDataset = new DataSet();
                                    // Copy gives a separate DataTable whose DefaultView can carry
                                    // a filter of its own. The INR view below is taken from this
                                    // copy because m_objDataSet.Tables[3].DefaultView is one
                                    // shared DataView. Setting a second RowFilter on it would
                                    // replace the USD filter and empty the first list.
                                    objCountry1Dataset = m_objDataSet.Copy();
                                    objSpreadDataset = m_objDataSet.Copy();

                                    // The USD filter is set on m_objDataSet's own view and stays
                                    // there after the method returns. Any other code that reads
                                    // Tables[3].DefaultView sees only the USD rows until it sets a
                                    // new filter.
                                    objCountry1DataView = m_objDataSet.Tables[3].DefaultView;
                                    objCountry1DataView.RowFilter = "sSymbol='USD'";
                                    objCountry2DataView = objCountry1Dataset.Tables[3].DefaultView;
                                    objCountry2DataView.RowFilter = "sSymbol='INR'";
                                    // Fresh builders on every rebuild keep holidays of an earlier
                                    // pair out of this pair's lists. The fields stay on the form
                                    // afterwards for other members to read.
                                    m_strUSDHolidayList = new StringBuilder();
                                    m_strINRHolidayList = new StringBuilder();
                                    m_strHolidayList = new StringBuilder();
                                    strCurrency = "";
                                    // Each holiday passes through GetDates and is appended with a
                                    // trailing pipe. Two USD holidays whose GetDates results are a
                                    // and b give "a|b|". With no matching rows the builder stays
                                    // empty.
                                    for (int i = 0; i < objCountry1DataView.Count; i++)
                                    {
                                        strCurrency = GetDates(objCountry1DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                        m_strUSDHolidayList.Append(strCurrency + "|");
                                    }

                                    strCurrency = "";

                                    for (int i = 0; i < objCountry2DataView.Count; i++)
                                    {
                                        strCurrency = GetDates(objCountry2DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                        m_strINRHolidayList.Append(strCurrency + "|");
                                    }


                                    // The combined list is the USD entries followed by the INR
                                    // entries. "a|b|" and "c|" become "a|b|c|". This joint list is
                                    // used for T+1, T+2, the final spot step and spot-next, while
                                    // the single-country lists feed only the two separate spot
                                    // legs below.
                                    m_strHolidayList.Append(m_strUSDHolidayList);
                                    m_strHolidayList.Append(m_strINRHolidayList);

                                    //Calculating Date 
                                    DateTime dtCurrentDate;
                                    DateTime dtNextDate;
                                    DateTime dtTDay;
                                    DateTime dtTNDay;
                                    DateTime dtSNDay;
                                    DateTime dtTimeStamp;
                                    DateTime dtSpotDateUSD;
                                    DateTime dtSpotDateINR;
                                    DateTime dtSpotDay;

                                    strUSDDate = "";
                                    // The timestamp is the second column of the first row in
                                    // Tables[4]. If that table has no rows, Rows[0] throws and the
                                    // rebuild ends in the outer catch. Convert.ToDateTime parses
                                    // the text with the current culture.
                                    strUSDDate = m_objDataSet.Tables[4].Rows[0][1].ToString();
                                    dtTimeStamp = Convert.ToDateTime(strUSDDate);
                                    // The timestamp is shifted by LORVADEX_TIME_ZONE_OFFSET seconds
                                    // before any date arithmetic. This keeps "today", and every
                                    // date derived from it, on the same clock as the offset
                                    // constant. A timestamp near midnight can move to the next or
                                    // previous day because of this shift.
                                    dtTimeStamp = dtTimeStamp.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                    // m_dtCalculateCurrentDate keeps the shifted timestamp, time
                                    // of day included. The ON day count and the spot legs below
                                    // measure from it.
                                    dtCurrentDate = dtTimeStamp;
                                    m_dtCalculateCurrentDate = dtTimeStamp;

                                    // T+1 starts one calendar day after the shifted timestamp and
                                    // keeps its time of day. The holiday handling is left to
                                    // GetValidDate.
                                    dtNextDate = dtCurrentDate.AddDays(1);

                                    // T+1 is whatever GetValidDate returns for the next day
                                    // against the joint list. It is kept in m_dtCalculateT1date
                                    // and is used as the ON date and as the start of the TN span.
                                    dtTDay = GetValidDate(dtNextDate, m_strHolidayList);

                                    m_dtCalculateT1date = dtTDay;
                                    // T+2 is built from T+1 plus one day, not from today plus two.
                                    // A holiday that pushes T+1 later therefore pushes T+2 along
                                    // with it.
                                    dtTNDay = GetValidDate(dtTDay.AddDays(1), m_strHolidayList);

                                    m_dtCalculateT2date = dtTNDay;

                                    // Each country gets its own leg from the same start day,
                                    // checked only against its own calendar. The two legs can
                                    // therefore land on different days when only one country has a
                                    // holiday.
                                    dtSpotDateUSD = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strUSDHolidayList);
                                    dtSpotDateINR = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strINRHolidayList);

                                    // The INR leg is advanced one more time, so it is the second
                                    // INR-valid date after today. dtSNDay holds this value only
                                    // until it is reassigned as spot-next below.
                                    dtSNDay = GetValidDate(dtSpotDateINR.AddDays(1), m_strINRHolidayList);

                                    DateTime dtToday;
                                    // The later of the two dates is taken, comparing dates only.
                                    // For example, a USD leg on the 10th and an INR second leg on
                                    // the 11th give the 11th. When both fall on the 11th the USD
                                    // value is kept, which has the same date.
                                    if (DateTime.Compare(dtSpotDateUSD.Date, dtSNDay.Date) >= 0)
                                    {
                                        dtToday = dtSpotDateUSD;
                                    }
                                    else
                                    {
                                        dtToday = dtSNDay;
                                    }


                                    // The chosen day is checked once more against the joint list,
                                    // so the spot date also respects the other country's calendar.
                                    // The result is the value the SPOT, TN and tenor dates are
                                    // measured from.
                                    dtSpotDay = GetValidDate(dtToday, m_strHolidayList);
                                    m_dtCalculateSpotdate = dtSpotDay;

                                    // dtSNDay is reused here and now holds spot-next, the day
                                    // after spot checked against the joint list. It is stored in
                                    // m_dtCalculateT3date.
                                    dtSNDay = GetValidDate(dtSpotDay.AddDays(1), m_strHolidayList);

                                    m_dtCalculateT3date = dtSNDay;

                                    m_arrKeys.Clear();
                                    // The loop walks every row of Tables[1], the inserted spot row
                                    // included. Only rows with a negative nOrder get a calculated
                                    // symbol, a forward date and a key. The others keep DBNull in
                                    // the new columns and add nothing to m_arrKeys.
                                    for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                                    {
                                        if (Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["nOrder"]) < 0)
                                        {
                                            string strSymbol = m_objDataSet.Tables[1].Rows[i]["sSymbol"].ToString();
                                            string strInstrument = "";
                                            string strMaturityDate = "";
                                            string strMonthSymbol = "";

                                            // The three out strings start empty and hold whatever
                                            // FormatExchangeSymbol leaves in them. An empty
                                            // strMaturityDate is what makes the last else-if below
                                            // skip a row.
                                            FormatExchangeSymbol(strSymbol, ref strInstrument, ref strMaturityDate, ref strMonthSymbol);

                                            // The split-out instrument text and month symbol are
                                            // stored on the row itself, so the grid columns added
                                            // above show them for this row.
                                            m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = strInstrument;
                                            m_objDataSet.Tables[1].Rows[i]["sMonthSymbol"] = strMonthSymbol;

                                            // The composite checks run in this order, and the
                                            // first match wins. CASH/TOM rows settle on T+1;
                                            // CASH/SPOT, TOM/SPOT and the bare USDINRCOMP symbol
                                            // settle on the spot date. A row that matches none of
                                            // them and has no maturity text keeps DBNull as its
                                            // forward date but still gets a key.
                                            if (strSymbol.Contains("USDINRCOMP CASH/TOM"))//Symbols end with COMP means Comp with Terminal
                                            {
                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtTDay.ToString("dd-MMM-yyyy");
                                            }
                                            else if (strSymbol.Contains("USDINRCOMP CASH/SPOT"))
                                            {
                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                            }
                                            else if (strSymbol.Contains("USDINRCOMP TOM/SPOT"))
                                            {
                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");

                                            }
                                            else if (strSymbol.Equals("USDINRCOMP"))
                                            {
                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                            }
                                            else if (strMaturityDate != "")
                                            {
                                                // DateTime.Parse reads the maturity text with the
                                                // current culture. Text it cannot read throws
                                                // FormatException, and that stops the rebuild in the
                                                // outer catch partway through the rows.
                                                DateTime dtFwdSymbol = DateTime.Parse(strMaturityDate);
                                                // Dated symbols are not used as printed. Their
                                                // maturity goes through
                                                // GetValidDscDateforMonthlySystem with the joint
                                                // holiday list, and only the result is shown as the
                                                // forward date.
                                                DateTime dtCalDate = GetValidDscDateforMonthlySystem(dtFwdSymbol, m_strHolidayList);
                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtCalDate.ToString("dd-MMM-yyyy");
                                            }


                                            string strFormatKeys = "";
                                            // The key joins segment, instrument type, FT code and
                                            // symbol with pipes. For example, segment 3, type 1,
                                            // code 100 and symbol X give "3|1|100|X".
                                            // IsHashKeyExist and the broadcast request below work
                                            // with these exact strings.
                                            strFormatKeys = m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_NSEGMENTID].ToString() + "|" + m_objDataSet.Tables[1].Rows[i]["nInstrumentType"].ToString() + "|" + m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_NFTCODE].ToString() + "|" + m_objDataSet.Tables[1].Rows[i]["sSymbol"].ToString();
                                            m_arrKeys.Add(strFormatKeys);
                                        }
                                    }
                                }
                                else
                                {
                                    // Returning here skips the workspace restore and the
                                    // subscription step. The lock is released by the lock
                                    // statement itself, and the existing comment below already
                                    // notes that the front panel stays visible.
                                    return;
                                }
                            }
                            // Reaching this break with a table count of four or fewer leaves
                            // m_arrKeys empty, yet the later steps still run.
                            break;
                        // These pairs share one layout with four or more tables: holidays come
                        // from Tables[2], the timestamp from Tables[3]. The rows are reached
                        // through a filtered view of Tables[1], and keys use the exchange-symbol
                        // column instead of sSymbol.
                        case "USDCAD":
                        case "NZDUSD":
                        case "USDSGD":
                        case "USDNOK":
                        case "USDMYR":
                        case "USDZAR":
                        case "USDPLN":
                        case "USDSEK":
                        case "AEDUSD":
                            if (m_objDataSet.Tables.Count > 3)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count != 0
                                    && m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    DataRow fwdDataRow;
                                    // l_objFwdDataView is a form field, not a local. After the
                                    // method it still points at Tables[1].DefaultView with the
                                    // filter below in force, so other members that read it see
                                    // only this pair's rows.
                                    l_objFwdDataView = m_objDataSet.Tables[1].DefaultView;
                                    // The combo text is placed straight into the filter
                                    // expression; it is always one of the fixed labels above. For
                                    // USDCAD the filter reads sSymbol = 'USDCAD' AND nOrder < -11.
                                    l_objFwdDataView.RowFilter = "sSymbol = '" + ((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text + "' AND nOrder < -11";
                                    fwdDataRow = l_objFwdDataView.Table.NewRow();
                                    // The spot row is ordered one below the first row of the
                                    // filtered view. If the filter matches nothing,
                                    // l_objFwdDataView[0] throws, and the rebuild ends in the
                                    // outer catch before any holiday list is built.
                                    fwdDataRow["nOrder"] = Convert.ToInt32(l_objFwdDataView[0]["nOrder"]) - 1;
                                    // The new row takes its sSymbol from Tables[0]. Its nOrder is
                                    // already below the filter's bound, so it joins the filtered
                                    // view only if that sSymbol equals the combo text. Otherwise
                                    // it sits in the table but gets no date and no key.
                                    fwdDataRow["sSymbol"] = m_objDataSet.Tables[0].Rows[0]["sSymbol"];
                                    fwdDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_SEXCHANGE_SYMBOL];
                                    fwdDataRow[TERMINAL_COLUMN_SFT_DESCRIPTION] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_SFT_DESCRIPTION];

                                    fwdDataRow["sFTDescriptionSymbol"] = m_objDataSet.Tables[0].Rows[0]["sFTDescriptionSymbol"];

                                    fwdDataRow[TERMINAL_COLUMN_NSEGMENTID] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NSEGMENTID];
                                    fwdDataRow[TERMINAL_COLUMN_NFTCODE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE];
                                    // The spot row copies the message timestamp along with the
                                    // identifying columns. The columns read here by name must
                                    // exist in both Tables[0] and Tables[1], or the row indexer
                                    // throws ArgumentException.
                                    fwdDataRow[TERMINAL_COLUMN_NMSG_TIME_STAMP] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP];
                              

                                    // The row is inserted through the view's Table, which is
                                    // Tables[1] itself. With no Sort on the view, it appears first
                                    // among the filtered rows and so is visited first by the key
                                    // loop.
                                    this.l_objFwdDataView.Table.Rows.InsertAt(fwdDataRow, 0);
                                    // nInstrumentType is added here, so Tables[1] must arrive
                                    // without it. The loop below writes 1 or 2 into it for every
                                    // filtered row, and the key carries that value.
                                    l_objFwdDataView.Table.Columns.Add("nInstrumentType");
                                    this.l_objFwdDataView.Table.Columns.Add("Days");
                                    this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_BID_PERCENT);
                                    this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_ASK_PERCENT);
                                    this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                                    this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);

                                    strUSDDate = "";
                                    strCurrDate = "";
                                    strCurrency = "";

                                    //To GET THE FIRST TWO CHARACTER (CurrencyPrefix CurrencySuffix)
                                    string CurrencyPrefix = "USD";

                                    string CurrencySuffix = "";

                                    //SECOND PART OF SELECTED CURRENCY IN GRID..ie., INR in USDINR
                                    string CurrencySubfixString = ((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text.Trim().Substring(3, 3);

                                    // The second calendar is whichever side of the pair is not
                                    // USD. NZDUSD gives NZD and AEDUSD gives AED, taken from the
                                    // first three letters; USDCAD and USDSEK give CAD and SEK,
                                    // taken from the last three.
                                    strCurrencyProgram = ((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text.Trim().Substring(0, 3);
                                    //IF Selected Currency is NOT USD, since we need to fetch holiday calendar for 2nd Country
                                    if (strCurrencyProgram != CurrencyPrefix)
                                    {
                                        //SET THE CountryTwoCalendar to Second Country
                                        CurrencySuffix = strCurrencyProgram;
                                    }
                                    else
                                    {
                                        //SET THE CountryTwoCalendar to Second Country
                                        CurrencySuffix = CurrencySubfixString;
                                    }

                                    //Fetching Holiday Date list
                                    DataSet objCountry1Dataset = new DataSet();
                                    DataSet objCountry2Dataset = new DataSet();
                                    objCountry1Dataset = m_objDataSet.Copy();
                                    objCountry2Dataset = m_objDataSet.Copy();

                                    // The USD filter goes on m_objDataSet's Tables[2] view, and
                                    // the other country's filter on the copy's view. This keeps
                                    // the two RowFilters from overwriting each other on one shared
                                    // DefaultView.
                                    objCountry1DataView = m_objDataSet.Tables[2].DefaultView;
                                    objCountry1DataView.RowFilter = "sSymbol='" + CurrencyPrefix + "'";
                                    objCountry2DataView = objCountry1Dataset.Tables[2].DefaultView;
                                    objCountry2DataView.RowFilter = "sSymbol='" + CurrencySuffix + "'";

                                    m_strUSDHolidayList = new StringBuilder();
                                    m_strSecondCountryHolidayList = new StringBuilder();

                                    m_strHolidayList = new StringBuilder();


                                    strUSDDate = "";
                                    strCurrDate = "";
                                    strCurrency = "";
                                    // strUSDDate is used here as scratch for each GetDates result.
                                    // It is reset and reused for the timestamp text further down.
                                    for (int i = 0; i < objCountry1DataView.Count; i++)
                                    {
                                        strUSDDate = GetDates(objCountry1DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                        m_strUSDHolidayList.Append(strUSDDate + "|");
                                    }

                                    strCurrDate = "";

                                    for (int i = 0; i < objCountry2DataView.Count; i++)
                                    {
                                        strCurrDate = GetDates(objCountry2DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                        m_strSecondCountryHolidayList.Append(strCurrDate + "|");
                                    }

                                    // The joint list here is the USD entries followed by the
                                    // second country's. For USDJPY it holds the US and Japanese
                                    // holidays in that order.
                                    m_strHolidayList.Append(m_strUSDHolidayList);
                                    m_strHolidayList.Append(m_strSecondCountryHolidayList);


                                    //Calculating Date 

                                    DateTime dtCurrentDate;
                                    DateTime dtNextDate;
                                    DateTime dtTDay;
                                    DateTime dtTNDay;
                                    DateTime dtSNDay;
                                    DateTime dtTimeStamp;
                                    DateTime dtSpotDateUSD;
                                    DateTime dtSpotDateINR;
                                    DateTime dtSpotDay;

                                    strUSDDate = "";
                                    strUSDDate = "";
                                    // The timestamp comes from Tables[3] here. When that table is
                                    // empty, strUSDDate stays "" and Convert.ToDateTime throws.
                                    // The method then ends in the catch with keys cleared.
                                    if (m_objDataSet.Tables[3].Rows.Count > 0)
                                    {
                                        strUSDDate = m_objDataSet.Tables[3].Rows[0][1].ToString();
                                    }
                                    dtTimeStamp = Convert.ToDateTime(strUSDDate);
                                    dtTimeStamp = dtTimeStamp.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                    dtCurrentDate = dtTimeStamp;
                                    m_dtCalculateCurrentDate = dtTimeStamp;

                                    // The date chain that follows has the same steps as the USDINR
                                    // branch, with the second country's list in place of INR's.
                                    // dtSpotDateINR here holds the second country's first valid
                                    // day, so for USDCAD it is the Canadian leg.
                                    dtNextDate = dtCurrentDate.AddDays(1);

                                    dtTDay = GetValidDate(dtNextDate, m_strHolidayList);

                                    m_dtCalculateT1date = dtTDay;
                                    dtTNDay = GetValidDate(dtTDay.AddDays(1), m_strHolidayList);

                                    m_dtCalculateT2date = dtTNDay;

                                    dtSpotDateUSD = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strUSDHolidayList);
                                    dtSpotDateINR = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strSecondCountryHolidayList);

                                    dtSNDay = GetValidDate(dtSpotDateINR.AddDays(1), m_strSecondCountryHolidayList);

                                    DateTime dtToday;
                                    // A tie is settled in favour of the USD leg, and the
                                    // comparison ignores the time of day. The later leg is then
                                    // checked once more against the joint list below.
                                    if (DateTime.Compare(dtSpotDateUSD.Date, dtSNDay.Date) >= 0)
                                    {
                                        dtToday = dtSpotDateUSD;
                                    }
                                    else
                                    {
                                        dtToday = dtSNDay;
                                    }


                                    dtSpotDay = GetValidDate(dtToday, m_strHolidayList);
                                    m_dtCalculateSpotdate = dtSpotDay;

                                    dtSNDay = GetValidDate(dtSpotDay.AddDays(1), m_strHolidayList);

                                    m_dtCalculateT3date = dtSNDay;

                                    // dtUnspecDate is reused by every tenor case in the loop. Each
                                    // case overwrites it before use, so a value from one row never
                                    // reaches another.
                                    DateTime dtUnspecDate = new DateTime();
                                    m_arrKeys.Clear();
                                    // Only rows that pass the view filter are visited. Rows of
                                    // Tables[1] outside the filter keep DBNull in the columns
                                    // added above and get no key.
                                    for (int i = 0; i < l_objFwdDataView.Count; i++)
                                    {
                                        string strSymbol = l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL].ToString();

                                        // A trimmed exchange symbol longer than seven characters
                                        // carries its tenor from the ninth character on, and a
                                        // leading zero there is dropped. For example, ABCDEFGH01M
                                        // becomes 1M and ABCDEFGH3M stays 3M. Shorter symbols are
                                        // treated as the spot instrument.
                                        if (strSymbol.Trim().Length > 7)
                                        {
                                            if (strSymbol.Trim().Substring(8, 1) == "0")
                                            {
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = strSymbol.Trim().Substring(9, strSymbol.Trim().Length - 9);
                                            }
                                            else
                                            {
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = strSymbol.Trim().Substring(8, strSymbol.Trim().Length - 8);
                                            }
                                            // Tenor rows get instrument type 1 and short,
                                            // spot-style symbols get 2. This number becomes the
                                            // second field of the row's subscription key.
                                            l_objFwdDataView[i]["nInstrumentType"] = 1;
                                        }
                                        else
                                        {
                                            l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = TERMINAL_SPOT;
                                            l_objFwdDataView[i]["nInstrumentType"] = 2;
                                        }

                                        // The tenor text picks the settlement rule. A tenor with
                                        // no case below keeps DBNull in both the forward date and
                                        // Days, but still adds a key.
                                        String strTenor = l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].ToString();
                                        TimeSpan daysApart = new TimeSpan();
                                        switch (strTenor)
                                        {
                                            // The spot row gets only a date. Its Days cell stays
                                            // DBNull, since the other day counts are measured from
                                            // this date.
                                            case TERMINAL_SPOT:
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                break;
                                            // ON runs from today to T+1. TotalDays is a double, so
                                            // any difference in time of day between the two values
                                            // appears as a fraction. For example, T+1 two calendar
                                            // days later at the same time gives 2.
                                            case "ON":
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtTDay.ToString("dd-MMM-yyyy");
                                                daysApart = dtTDay - m_dtCalculateCurrentDate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;

                                            // TN runs from T+1 to spot. If T+1 and spot are one
                                            // working day apart across a weekend, TotalDays can be
                                            // more than 1.
                                            case "TN":
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                daysApart = m_dtCalculateSpotdate - dtTDay;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                         
                                            // SN uses the reassigned dtSNDay, the day after spot
                                            // checked against the joint list. Its count is also
                                            // kept in m_dbDaysDifferenceForSN; if several rows
                                            // read SN, the last one visited sets that field.
                                            case "SN":
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtSNDay.ToString("dd-MMM-yyyy");
                                                daysApart = dtSNDay - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                m_dbDaysDifferenceForSN = daysApart.TotalDays;
                                                break;
                                            // Week tenors add calendar days to spot and then pass
                                            // the result through GetValidDateforMonthlySystem.
                                            // With spot on the 10th, 1W starts from the 17th; if
                                            // the adjustment moves it to the 18th, Days is 8.
                                            case "1W":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(7), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "2W":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(14), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "3W":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(21), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            // Month tenors use AddMonths, which clamps to the last
                                            // day of a shorter month. A spot on the 31st followed
                                            // by a 30-day month starts 1M from the 30th before the
                                            // monthly adjustment. Days is always counted from
                                            // spot, not from today.
                                            case TERMINAL_COLUMN_DISPLAY_NAME_1M:
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(1), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "2M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(2), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case TERMINAL_COLUMN_DISPLAY_NAME_3M:
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(3), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "4M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(4), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "5M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(5), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "6M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(6), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "7M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(7), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "8M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(8), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "9M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(9), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "10M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(10), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "11M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(11), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "15M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(15), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "18M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(18), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "21M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(21), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            // 12M uses AddYears(1) rather than AddMonths(12). The
                                            // two agree except on a 29 February spot, where
                                            // AddYears gives 28 February of the next year.
                                            case "12M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(1), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            // The yearly tenors from 2Y to 10Y follow the same
                                            // pattern: add whole years to spot, adjust with the
                                            // joint list, then count days from spot. Longer tenors
                                            // therefore carry all their calendar days, weekends
                                            // included.
                                            case "2Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(2), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "3Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(3), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "4Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(4), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "5Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(5), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "6Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(6), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "7Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(7), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "8Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(8), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "9Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(9), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "10Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(10), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;

                                        }


                                        string strFormatKeys = "";
                                        // The key uses the exchange symbol, not sSymbol. Two rows
                                        // with the same segment, type, code and exchange symbol
                                        // give identical keys, and both are added.
                                        strFormatKeys = l_objFwdDataView[i][TERMINAL_COLUMN_NSEGMENTID].ToString() + "|" + l_objFwdDataView[i]["nInstrumentType"].ToString() + "|" + l_objFwdDataView[i][TERMINAL_COLUMN_NFTCODE].ToString() + "|" + l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL].ToString();
                                        m_arrKeys.Add(strFormatKeys);
                                    }
                                }
                                else
                                {
                                    // As in the other branches, empty source tables end the method
                                    // here, skipping the later steps.
                                    return;
                                }
                            }
                            break;
                        // These pairs follow the same steps as the group above. They differ only
                        // in the view filter, which keeps a different set of nOrder values.
                        case "AUDUSD":
                        case "EURUSD":
                        case "GBPUSD":
                        case "USDCHF":
                        case "USDJPY":
                            if (m_objDataSet.Tables.Count > 3)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count != 0
                                    && m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    DataRow fwdDataRow;
                                    l_objFwdDataView = m_objDataSet.Tables[1].DefaultView;
                                    // This filter keeps rows of the pair with nOrder below -4
                                    // except -9, -10 and -11. Orders -5 to -8 and -12 and below
                                    // pass; -9 to -11 and everything from -4 up are left out of
                                    // dates and keys.
                                    l_objFwdDataView.RowFilter = "sSymbol = '" + ((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text + "' AND nOrder < -4 AND nOrder <> -11  AND nOrder <> -10  AND nOrder <> -9";
                                    fwdDataRow = l_objFwdDataView.Table.NewRow();
                                    // With nothing passing the filter, index 0 of the view throws,
                                    // and the rebuild stops in the outer catch before the columns
                                    // below are added.
                                    fwdDataRow["nOrder"] = Convert.ToInt32(l_objFwdDataView[0]["nOrder"]) - 1;
                                    fwdDataRow["sSymbol"] = m_objDataSet.Tables[0].Rows[0]["sSymbol"];
                                    fwdDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_SEXCHANGE_SYMBOL];
                                    fwdDataRow[TERMINAL_COLUMN_SFT_DESCRIPTION] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_SFT_DESCRIPTION];

                                    fwdDataRow["sFTDescriptionSymbol"] = m_objDataSet.Tables[0].Rows[0]["sFTDescriptionSymbol"];

                                    fwdDataRow[TERMINAL_COLUMN_NSEGMENTID] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NSEGMENTID];
                                    fwdDataRow[TERMINAL_COLUMN_NFTCODE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE];
                                    fwdDataRow[TERMINAL_COLUMN_NMSG_TIME_STAMP] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP];


                                    // The spot row goes into Tables[1] at index 0 and shows first
                                    // in the unsorted view, so its key is the first added and
                                    // becomes the spot subscription.
                                    this.l_objFwdDataView.Table.Rows.InsertAt(fwdDataRow, 0);
                                    // Adding the same column names again throws
                                    // DuplicateNameException. This branch therefore works only on
                                    // a Tables[1] that has not been through it before.
                                    l_objFwdDataView.Table.Columns.Add("nInstrumentType");
                                    this.l_objFwdDataView.Table.Columns.Add("Days");
                                    this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_BID_PERCENT);
                                    this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_ASK_PERCENT);
                                    this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                                    this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);

                                    strUSDDate = "";
                                    strCurrDate = "";
                                    strCurrency = "";

                                    //To GET THE FIRST TWO CHARACTER (CurrencyPrefix CurrencySuffix)
                                    string CurrencyPrefix = "USD";

                                    string CurrencySuffix = "";

                                    //SECOND PART OF SELECTED CURRENCY IN GRID..ie., INR in USDINR
                                    string CurrencySubfixString = ((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text.Trim().Substring(3, 3);

                                    strCurrencyProgram = ((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text.Trim().Substring(0, 3);
                                    //IF Selected Currency is NOT USD, since we need to fetch holiday calendar for 2nd Country
                                    if (strCurrencyProgram != CurrencyPrefix)
                                    {
                                        //SET THE CountryTwoCalendar to Second Country
                                        CurrencySuffix = strCurrencyProgram;
                                    }
                                    else
                                    {
                                        //SET THE CountryTwoCalendar to Second Country
                                        CurrencySuffix = CurrencySubfixString;
                                    }

                                    //Fetching Holiday Date list
                                    DataSet objCountry1Dataset = new DataSet();
                                    DataSet objCountry2Dataset = new DataSet();
                                    objCountry1Dataset = m_objDataSet.Copy();
                                    objCountry2Dataset = m_objDataSet.Copy();

                                    // USD holidays are read from Tables[2] of m_objDataSet and the
                                    // second country's from the copy's Tables[2]. These are
                                    // separate DefaultViews, so each keeps its own filter.
                                    objCountry1DataView = m_objDataSet.Tables[2].DefaultView;
                                    objCountry1DataView.RowFilter = "sSymbol='" + CurrencyPrefix + "'";
                                    objCountry2DataView = objCountry1Dataset.Tables[2].DefaultView;
                                    objCountry2DataView.RowFilter = "sSymbol='" + CurrencySuffix + "'";

                                    m_strUSDHolidayList = new StringBuilder();
                                    m_strSecondCountryHolidayList = new StringBuilder();

                                    m_strHolidayList = new StringBuilder();


                                    strUSDDate = "";
                                    strCurrDate = "";
                                    strCurrency = "";
                                    for (int i = 0; i < objCountry1DataView.Count; i++)
                                    {
                                        strUSDDate = GetDates(objCountry1DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                        m_strUSDHolidayList.Append(strUSDDate + "|");
                                    }

                                    strCurrDate = "";

                                    for (int i = 0; i < objCountry2DataView.Count; i++)
                                    {
                                        strCurrDate = GetDates(objCountry2DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                        m_strSecondCountryHolidayList.Append(strCurrDate + "|");
                                    }

                                    // The order is USD entries, then the second country's.
                                    // GetValidDate receives the whole joint text, so a date listed
                                    // for either country counts.
                                    m_strHolidayList.Append(m_strUSDHolidayList);
                                    m_strHolidayList.Append(m_strSecondCountryHolidayList);


                                    //Calculating Date 

                                    DateTime dtCurrentDate;
                                    DateTime dtNextDate;
                                    DateTime dtTDay;
                                    DateTime dtTNDay;
                                    DateTime dtSNDay;
                                    DateTime dtTimeStamp;
                                    DateTime dtSpotDateUSD;
                                    DateTime dtSpotDateINR;
                                    DateTime dtSpotDay;

                                    strUSDDate = "";
                                    // The timestamp must be in Tables[3] for this family. With
                                    // that table empty, the conversion below fails, and no
                                    // calculated date on the form is updated.
                                    if (m_objDataSet.Tables[3].Rows.Count > 0)
                                    {
                                        strUSDDate = m_objDataSet.Tables[3].Rows[0][1].ToString();
                                    }
                                    dtTimeStamp = Convert.ToDateTime(strUSDDate);
                                    dtTimeStamp = dtTimeStamp.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                    dtCurrentDate = dtTimeStamp;
                                    m_dtCalculateCurrentDate = dtTimeStamp;

                                    dtNextDate = dtCurrentDate.AddDays(1);

                                    dtTDay = GetValidDate(dtNextDate, m_strHolidayList);

                                    m_dtCalculateT1date = dtTDay;
                                    dtTNDay = GetValidDate(dtTDay.AddDays(1), m_strHolidayList);

                                    m_dtCalculateT2date = dtTNDay;

                                    // Both legs start from the day after the shifted timestamp.
                                    // Each is checked only against its own country's list before
                                    // the later of them is chosen.
                                    dtSpotDateUSD = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strUSDHolidayList);
                                    dtSpotDateINR = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strSecondCountryHolidayList);

                                    dtSNDay = GetValidDate(dtSpotDateINR.AddDays(1), m_strSecondCountryHolidayList);

                                    DateTime dtToday;
                                    if (DateTime.Compare(dtSpotDateUSD.Date, dtSNDay.Date) >= 0)
                                    {
                                        dtToday = dtSpotDateUSD;
                                    }
                                    else
                                    {
                                        dtToday = dtSNDay;
                                    }


                                    dtSpotDay = GetValidDate(dtToday, m_strHolidayList);
                                    m_dtCalculateSpotdate = dtSpotDay;

                                    // The spot-next value stored in m_dtCalculateT3date is the
                                    // same one the SN case below uses for its date and day count.
                                    dtSNDay = GetValidDate(dtSpotDay.AddDays(1), m_strHolidayList);

                                    m_dtCalculateT3date = dtSNDay;

                                    DateTime dtUnspecDate = new DateTime();
                                    m_arrKeys.Clear();
                                    // Like the group above, this loop writes only into rows that
                                    // the current filter shows, reached through the view's
                                    // indexer.
                                    for (int i = 0; i < l_objFwdDataView.Count; i++)
                                    {
                                        string strSymbol = l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL].ToString();

                                        // Symbols of eight characters or more are read as tenor
                                        // symbols and given instrument type 1. The rest are
                                        // labelled with TERMINAL_SPOT and given type 2.
                                        if (strSymbol.Trim().Length > 7)
                                        {
                                            if (strSymbol.Trim().Substring(8, 1) == "0")
                                            {
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = strSymbol.Trim().Substring(9, strSymbol.Trim().Length - 9);
                                            }
                                            else
                                            {
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = strSymbol.Trim().Substring(8, strSymbol.Trim().Length - 8);
                                            }
                                            l_objFwdDataView[i]["nInstrumentType"] = 1;
                                        }
                                        else
                                        {
                                            l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = TERMINAL_SPOT;
                                            l_objFwdDataView[i]["nInstrumentType"] = 2;
                                        }

                                        String strTenor = l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].ToString();
                                        TimeSpan daysApart = new TimeSpan();
                                        // This switch has the same tenor cases as the previous
                                        // group. No zero-padded labels are listed, so a tenor like
                                        // 01M would find no case and keep no date.
                                        switch (strTenor)
                                        {
                                            case TERMINAL_SPOT:
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                break;
                                            case "ON":
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtTDay.ToString("dd-MMM-yyyy");
                                                // For example, with today at a given time and T+1
                                                // three days later at the same time, the ON Days
                                                // cell is 3.
                                                daysApart = dtTDay - m_dtCalculateCurrentDate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;

                                            case "TN":
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                daysApart = m_dtCalculateSpotdate - dtTDay;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;

                                            case "SN":
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtSNDay.ToString("dd-MMM-yyyy");
                                                daysApart = dtSNDay - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                // Whichever branch runs last sets
                                                // m_dbDaysDifferenceForSN for the whole form.
                                                m_dbDaysDifferenceForSN = daysApart.TotalDays;
                                                break;
                                            case "1W":
                                                // The week and month tenors below share one rule: an
                                                // offset from spot, an adjustment with
                                                // GetValidDateforMonthlySystem and the joint list,
                                                // and Days as the gap from spot.
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(7), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "2W":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(14), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "3W":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(21), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case TERMINAL_COLUMN_DISPLAY_NAME_1M:
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(1), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "2M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(2), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case TERMINAL_COLUMN_DISPLAY_NAME_3M:
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(3), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "4M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(4), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "5M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(5), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "6M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(6), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "7M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(7), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "8M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(8), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "9M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(9), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "10M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(10), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "11M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(11), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "15M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(15), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "18M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(18), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "21M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(21), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            // The 12M case again uses AddYears(1), so it matches
                                            // the 1Y meaning used in the month-wise INR branch.
                                            case "12M":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(1), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "2Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(2), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "3Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(3), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "4Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(4), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "5Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(5), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "6Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(6), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "7Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(7), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "8Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(8), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "9Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(9), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;
                                            case "10Y":
                                                dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(10), m_strHolidayList);
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                break;

                                        }


                                        string strFormatKeys = "";
                                        // As in the previous group, the key's last field is the
                                        // exchange symbol, and the first key, from the spot row,
                                        // is later split off for the spot request.
                                        strFormatKeys = l_objFwdDataView[i][TERMINAL_COLUMN_NSEGMENTID].ToString() + "|" + l_objFwdDataView[i]["nInstrumentType"].ToString() + "|" + l_objFwdDataView[i][TERMINAL_COLUMN_NFTCODE].ToString() + "|" + l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL].ToString();
                                        m_arrKeys.Add(strFormatKeys);
                                    }
                                }
                                else
                                {
                                    // Empty Tables[0] or Tables[1] ends the method here, as in the
                                    // other branches.
                                    return;
                                }
                            }
                            break;
                        // Rupee crosses are split again by the month-rates combo. Month End Rates
                        // follows the USDINR layout with a third calendar for the base currency;
                        // Month Wise Rates follows the filtered-view layout with spot chosen from
                        // three legs.
                        case "EURINR":
                        case "CADINR":
                        case "JPYINR":
                        case "GBPINR":
                        case "AUDINR":
                        case "CHFINR":
                        case "NZDINR":
                        case "SGDINR":
                        case "NOKINR":
                        case "ZARINR":
                        case "THBINR":
                        case "AEDINR":
                        case "CNYINR":
                        case "NDFINR":
                            // Any month-rates text other than the two labels does nothing. The key
                            // list stays empty, and the method goes on to the workspace and
                            // subscription steps.
                            switch (((CTickerPlantComboBox)m_TPComboBoxMonthRates).Text)
                            {
                                // The month-end path needs five tables, because the timestamp is
                                // read from Tables[4] and the holidays from Tables[3].
                                case "Month End Rates":
                                    if (m_objDataSet.Tables.Count > 4)
                                    {
                                        // This inner try passes its failures on to the outer
                                        // catch, so a broken month-end rebuild stops before the
                                        // workspace and subscription steps, like the other branches.
                                        try
                                        {
                                            if (m_objDataSet.Tables[1].Rows.Count != 0
                                             && m_objDataSet.Tables[0].Rows.Count != 0)
                                            {
                                                // The spot row for crosses is built exactly as for
                                                // USDINR, by column position from Tables[0]. The
                                                // same column-order dependence and DBNull failure
                                                // apply.
                                                m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_MID);

                                                DataRow objSpotDataRow = m_objDataSet.Tables[1].NewRow();
                                                objSpotDataRow["nOrder"] = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nOrder"]) - 1;
                                                objSpotDataRow["sSymbol"] = m_objDataSet.Tables[0].Rows[0][2];
                                                objSpotDataRow[TERMINAL_COLUMN_NBID_RATE] = m_objDataSet.Tables[0].Rows[0][11];//NBidRate
                                                objSpotDataRow[TERMINAL_COLUMN_NASK_RATE] = m_objDataSet.Tables[0].Rows[0][12];//NAskRate
                                                objSpotDataRow[TERMINAL_COLUMN_NSEGMENTID] = m_objDataSet.Tables[0].Rows[0][0];
                                                objSpotDataRow[TERMINAL_COLUMN_NFTCODE] = m_objDataSet.Tables[0].Rows[0][1];
                                                objSpotDataRow["nInstrumentType"] = m_objDataSet.Tables[0].Rows[0][18];//nInstrumentType
                                                objSpotDataRow[TERMINAL_COLUMN_MID] = (Convert.ToDouble(objSpotDataRow[TERMINAL_COLUMN_NBID_RATE]) + Convert.ToDouble(objSpotDataRow[TERMINAL_COLUMN_NASK_RATE])) / 2;
                                                objSpotDataRow[TERMINAL_COLUMN_NOPEN] = m_objDataSet.Tables[0].Rows[0][12];
                                                objSpotDataRow[TERMINAL_COLUMN_NHIGH_RATE] = m_objDataSet.Tables[0].Rows[0][13];
                                                objSpotDataRow[TERMINAL_COLUMN_NLOW_RATE] = m_objDataSet.Tables[0].Rows[0][14];
                                                objSpotDataRow[TERMINAL_COLUMN_NCLOSERATE] = m_objDataSet.Tables[0].Rows[0][5];
                                                this.m_objDataSet.Tables[1].Rows.InsertAt(objSpotDataRow, 0);

                                                m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_BID_PERCENT);
                                                m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_ASK_PERCENT);
                                                m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                                                m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);
                                                m_objDataSet.Tables[1].Columns.Add("sMonthSymbol");
                                                m_objDataSet.Tables[1].Columns.Add("Source");
                                                m_objDataSet.Tables[1].Columns.Add(TERMINAL_COLUMN_TIMESTAMP);

                                                //Fetching Holiday Date list
                                                m_strUSDHolidayList = new StringBuilder();
                                                m_strINRHolidayList = new StringBuilder();
                                                strCurrency = "";
                                                // The first three letters name the base currency.
                                                // EURINR gives EUR, and NDFINR gives NDF, which is
                                                // then used both in the holiday filter and in the
                                                // composite symbol text.
                                                strCurrencyProgram = ((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text.Trim().Substring(0, 3);

                                                DataSet objCountry1Dataset = new DataSet();
                                                DataSet objSpreadDataset = new DataSet();
                                                objCountry1Dataset = m_objDataSet.Copy();
                                                objSpreadDataset = m_objDataSet.Copy();
                                                // Three views are needed here, and each must carry
                                                // its own filter. The USD one uses m_objDataSet's
                                                // view, and the INR and base-currency ones use the
                                                // views of two separate copies, so no filter
                                                // replaces another.
                                                objCountry1DataView = m_objDataSet.Tables[3].DefaultView;
                                                objCountry1DataView.RowFilter = "sSymbol='USD'";
                                                objCountry2DataView = objCountry1Dataset.Tables[3].DefaultView;
                                                objCountry2DataView.RowFilter = "sSymbol='INR'";
                                                objSpreadDataView = objSpreadDataset.Tables[3].DefaultView;
                                                objSpreadDataView.RowFilter = "sSymbol='" + strCurrencyProgram + "'";

                                                // The base-currency builder is created fresh before
                                                // its loop. The joint list below is also rebuilt
                                                // from scratch rather than added to.
                                                m_strSecondCountryHolidayList = new StringBuilder();
                                                m_strHolidayList = new StringBuilder();
                                                for (int i = 0; i < objCountry1DataView.Count; i++)
                                                {
                                                    strCurrency = GetDates(objCountry1DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                                    m_strUSDHolidayList.Append(strCurrency + "|");
                                                }

                                                strCurrency = "";
                                                for (int i = 0; i < objCountry2DataView.Count; i++)
                                                {
                                                    strCurrency = GetDates(objCountry2DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                                    m_strINRHolidayList.Append(strCurrency + "|");
                                                }


                                                strCurrency = "";
                                                for (int i = 0; i < objSpreadDataView.Count; i++)
                                                {
                                                    strCurrency = GetDates(objSpreadDataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                                    m_strSecondCountryHolidayList.Append(strCurrency + "|");
                                                }

                                                // The joint list is USD, then INR, then the base
                                                // currency's holidays. For EURINR every date listed
                                                // for any of the three countries counts in T+1, T+2,
                                                // the final spot step and spot-next.
                                                m_strHolidayList.Append(m_strUSDHolidayList);
                                                m_strHolidayList.Append(m_strINRHolidayList);
                                                m_strHolidayList.Append(m_strSecondCountryHolidayList);

                                                //Calculating Date 
                                                DateTime dtCurrentDate;
                                                DateTime dtNextDate;
                                                DateTime dtTDay;
                                                DateTime dtTNDay;
                                                DateTime dtSNDay;
                                                DateTime dtTimeStamp;
                                                DateTime dtSpotDateUSD;
                                                DateTime dtSpotDateINR;
                                                DateTime dtSpotDay;

                                                strUSDDate = "";
                                                // This path reads the timestamp from Tables[4] with
                                                // no fallback. An empty Tables[4] throws into the
                                                // inner catch, which passes it on.
                                                strUSDDate = m_objDataSet.Tables[4].Rows[0][1].ToString();
                                                dtTimeStamp = Convert.ToDateTime(strUSDDate);
                                                dtTimeStamp = dtTimeStamp.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                dtCurrentDate = dtTimeStamp;
                                                m_dtCalculateCurrentDate = dtTimeStamp;

                                                dtNextDate = dtCurrentDate.AddDays(1);

                                                dtTDay = GetValidDate(dtNextDate, m_strHolidayList);
                                                m_dtCalculateT1date = dtTDay;
                                                dtTNDay = GetValidDate(dtTDay.AddDays(1), m_strHolidayList);
                                                m_dtCalculateT2date = dtTNDay;

                                                // The base-currency calendar is not one of the legs
                                                // compared here. It takes part only through the
                                                // joint list, in the T+1, T+2 and final spot steps.
                                                dtSpotDateUSD = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strUSDHolidayList);
                                                dtSpotDateINR = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strINRHolidayList);
                                                dtSNDay = GetValidDate(dtSpotDateINR.AddDays(1), m_strINRHolidayList);

                                                DateTime dtToday;
                                                // The spot choice is the same two-way comparison as
                                                // for USDINR: the later of the USD leg and the
                                                // second INR-valid day, with a tie going to the USD
                                                // value.
                                                if (DateTime.Compare(dtSpotDateUSD.Date, dtSNDay.Date) >= 0)
                                                {
                                                    dtToday = dtSpotDateUSD;
                                                }
                                                else
                                                {
                                                    dtToday = dtSNDay;
                                                }

                                                dtSpotDay = GetValidDate(dtToday, m_strHolidayList);
                                                m_dtCalculateSpotdate = dtSpotDay;

                                                dtSNDay = GetValidDate(dtSpotDay.AddDays(1), m_strHolidayList);

                                                m_dtCalculateT3date = dtSNDay;

                                                m_arrKeys.Clear();
                                                // Every row of Tables[1] is visited. The pair test
                                                // inside runs for each row, but it gives the same
                                                // answer for all of them.
                                                for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                                                {
                                                    // GBPINR and JPYINR rows are matched against their
                                                    // own composite symbol text. Every other cross is
                                                    // matched against the composite symbol text built
                                                    // from its own base currency.
                                                    if (((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text == "GBPINR" || ((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text == "JPYINR")
                                                    {
                                                        if (Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["nOrder"]) < 0)
                                                        {

                                                            string strSymbol = m_objDataSet.Tables[1].Rows[i]["sSymbol"].ToString();
                                                            string strInstrument = "";
                                                            string strMaturityDate = "";
                                                            string strMonthSymbol = "";

                                                            FormatExchangeSymbol(strSymbol, ref strInstrument, ref strMaturityDate, ref strMonthSymbol);

                                                            m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = strInstrument;
                                                            m_objDataSet.Tables[1].Rows[i]["sMonthSymbol"] = strMonthSymbol;

                                                            // For these two pairs either currency's composite
                                                            // text is accepted, so a JPYINR row is matched by
                                                            // the GBPINR strings as well. The order is the same
                                                            // as for USDINR: CASH/TOM to T+1, then the spot
                                                            // cases, then the maturity date.
                                                            if (strSymbol.Contains("GBPINRCOMP CASH/TOM") || strSymbol.Contains("JPYINRCOMP CASH/TOM"))//Symbols end with COMP means Comp with Terminal
                                                            {
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtTDay.ToString("dd-MMM-yyyy");
                                                            }
                                                            else if (strSymbol.Contains("GBPINRCOMP CASH/SPOT") || strSymbol.Contains("JPYINRCOMP CASH/SPOT"))
                                                            {
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                            }
                                                            else if (strSymbol.Contains("GBPINRCOMP TOM/SPOT") || strSymbol.Contains("JPYINRCOMP TOM/SPOT"))
                                                            {
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                            }
                                                            else if (strSymbol.Equals("GBPINRCOMP") || strSymbol.Equals("JPYINRCOMP"))
                                                            {
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                            }
                                                            else if (strMaturityDate != "")
                                                            {
                                                                // Maturity text that DateTime.Parse cannot read
                                                                // throws through the inner catch to the outer one,
                                                                // leaving the rows after it without dates and keys.
                                                                DateTime dtFwdSymbol = DateTime.Parse(strMaturityDate);
                                                                DateTime dtCalDate = GetValidDscDateforMonthlySystem(dtFwdSymbol, m_strHolidayList);
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtCalDate.ToString("dd-MMM-yyyy");
                                                            }


                                                            string strFormatKeys = "";
                                                            strFormatKeys = m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_NSEGMENTID].ToString() + "|" + m_objDataSet.Tables[1].Rows[i]["nInstrumentType"].ToString() + "|" + m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_NFTCODE].ToString() + "|" + m_objDataSet.Tables[1].Rows[i]["sSymbol"].ToString();
                                                            m_arrKeys.Add(strFormatKeys);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["nOrder"]) < 0)
                                                        {
                                                            string strSymbol = m_objDataSet.Tables[1].Rows[i]["sSymbol"].ToString();
                                                            string strInstrument = "";
                                                            string strMaturityDate = "";
                                                            string strMonthSymbol = "";

                                                            FormatExchangeSymbol(strSymbol, ref strInstrument, ref strMaturityDate, ref strMonthSymbol);

                                                            m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = strInstrument;
                                                            m_objDataSet.Tables[1].Rows[i]["sMonthSymbol"] = strMonthSymbol;

                                                            // The composite text is built from the base
                                                            // currency. For EURINR the first test looks for
                                                            // EURINRCOMP CASH/TOM, and the bare-symbol test
                                                            // expects exactly EURINRCOMP.
                                                            if (strSymbol.Contains(strCurrencyProgram + "INRCOMP CASH/TOM"))//Symbols end with COMP means Comp with Terminal
                                                            {
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtTDay.ToString("dd-MMM-yyyy");
                                                            }
                                                            else if (strSymbol.Contains(strCurrencyProgram + "INRCOMP CASH/SPOT"))
                                                            {
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                            }
                                                            else if (strSymbol.Contains(strCurrencyProgram + "INRCOMP TOM/SPOT"))
                                                            {
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                            }
                                                            else if (strSymbol.Equals(strCurrencyProgram + "INRCOMP"))
                                                            {
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                            }
                                                            else if (strMaturityDate != "")
                                                            {
                                                                DateTime dtFwdSymbol = DateTime.Parse(strMaturityDate);
                                                                DateTime dtCalDate = GetValidDscDateforMonthlySystem(dtFwdSymbol, m_strHolidayList);
                                                                m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtCalDate.ToString("dd-MMM-yyyy");
                                                            }


                                                            string strFormatKeys = "";
                                                            // The key format matches the USDINR branch, so the
                                                            // spot row at index 0 supplies the first key when
                                                            // its nOrder is negative.
                                                            strFormatKeys = m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_NSEGMENTID].ToString() + "|" + m_objDataSet.Tables[1].Rows[i]["nInstrumentType"].ToString() + "|" + m_objDataSet.Tables[1].Rows[i][TERMINAL_COLUMN_NFTCODE].ToString() + "|" + m_objDataSet.Tables[1].Rows[i]["sSymbol"].ToString();
                                                            m_arrKeys.Add(strFormatKeys);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // A bare throw passes the same exception object on
                                            // with its stack trace unchanged.
                                            throw;
                                        }
                                    }
                                    break;
                                // Month-wise crosses work on a filtered view of Tables[1].
                                // Holidays come from Tables[2] and the timestamp from Tables[3];
                                // spot is the latest of three legs, and keys use sCompositeSymbol.
                                case "Month Wise Rates":
                                    if (m_objDataSet.Tables.Count > 3)
                                    {

                                        if (m_objDataSet.Tables[1].Rows.Count != 0
                                            && m_objDataSet.Tables[0].Rows.Count != 0)
                                        {
                                            DataRow fwdDataRow;
                                            l_objFwdDataView = m_objDataSet.Tables[1].DefaultView;
                                            // The filter keeps rows with nOrder of zero or below.
                                            // The spot row gets an order one below the first
                                            // filtered row, so it always passes this filter and is
                                            // always the first row the loop visits.
                                            l_objFwdDataView.RowFilter = "nOrder < 1";

                                            fwdDataRow = l_objFwdDataView.Table.NewRow();
                                            // If no row has nOrder below 1, index 0 of the view
                                            // throws, and the rebuild ends in the outer catch.
                                            fwdDataRow["nOrder"] = Convert.ToInt32(l_objFwdDataView[0]["nOrder"]) - 1;
                                            // The spot row's sSymbol is TERMINAL_SPOT itself. This
                                            // is what sends it to the spot case of the tenor
                                            // switch below, since this path switches on sSymbol
                                            // directly.
                                            fwdDataRow["sSymbol"] = TERMINAL_SPOT;
                                            // sCompositeSymbol is copied because it is the key's
                                            // last field on this path. A Tables[1] without that
                                            // column makes the row indexer throw
                                            // ArgumentException.
                                            fwdDataRow["sCompositeSymbol"] = m_objDataSet.Tables[0].Rows[0]["sCompositeSymbol"];
                                            fwdDataRow[TERMINAL_COLUMN_NSEGMENTID] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NSEGMENTID];
                                            fwdDataRow[TERMINAL_COLUMN_NFTCODE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE];
                                            // nInstrumentType is not added as a column on this
                                            // path. Tables[1] must already carry it, or this
                                            // assignment throws.
                                            fwdDataRow["nInstrumentType"] = m_objDataSet.Tables[0].Rows[0]["nInstrumentType"];

                                            this.l_objFwdDataView.Table.Rows.InsertAt(fwdDataRow, 0);
                                            // Only the five display columns are added here. Days,
                                            // forward date and calculated symbol start as DBNull
                                            // on every row until the loop fills them.
                                            this.l_objFwdDataView.Table.Columns.Add("Days");
                                            this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_BID_PERCENT);
                                            this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_ASK_PERCENT);
                                            this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                                            this.l_objFwdDataView.Table.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);

                                            strUSDDate = "";
                                            strCurrDate = "";
                                            strCurrency = "";
                                            strCurrencyProgram = ((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text.Trim().Substring(0, 3);

                                            //Copy of m_objDataSet
                                            DataSet objCountry1Dataset = new DataSet();
                                            DataSet objSpreadDataset = new DataSet();
                                            objCountry1Dataset = m_objDataSet.Copy();
                                            objSpreadDataset = m_objDataSet.Copy();
                                            // Three calendars come from Tables[2]: USD from
                                            // m_objDataSet's view, and INR and the base currency
                                            // from the views of two separate copies. This keeps
                                            // the three filters apart.
                                            objCountry1DataView = m_objDataSet.Tables[2].DefaultView;
                                            objCountry1DataView.RowFilter = "sSymbol='USD'";
                                            objCountry2DataView = objCountry1Dataset.Tables[2].DefaultView;
                                            objCountry2DataView.RowFilter = "sSymbol='INR'";
                                            objSpreadDataView = objSpreadDataset.Tables[2].DefaultView;
                                            objSpreadDataView.RowFilter = "sSymbol='" + strCurrencyProgram + "'";

                                            m_strUSDHolidayList = new StringBuilder();
                                            m_strINRHolidayList = new StringBuilder();
                                            m_strSecondCountryHolidayList = new StringBuilder();
                                            m_strHolidayList = new StringBuilder();

                                            for (int i = 0; i < objCountry1DataView.Count; i++)
                                            {
                                                strUSDDate = GetDates(objCountry1DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                                m_strUSDHolidayList.Append(strUSDDate + "|");
                                            }

                                            strCurrDate = "";

                                            for (int i = 0; i < objCountry2DataView.Count; i++)
                                            {
                                                strCurrDate = GetDates(objCountry2DataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                                m_strINRHolidayList.Append(strCurrDate + "|");
                                            }

                                            strCurrency = "";
                                            for (int i = 0; i < objSpreadDataView.Count; i++)
                                            {
                                                strCurrency = GetDates(objSpreadDataView[i]["dtDomesticFOREXHolidayDate"].ToString());
                                                m_strSecondCountryHolidayList.Append(strCurrency + "|");
                                            }

                                            // The joint list covers all three countries, USD
                                            // first, then INR, then the base currency.
                                            m_strHolidayList.Append(m_strUSDHolidayList);
                                            m_strHolidayList.Append(m_strINRHolidayList);
                                            m_strHolidayList.Append(m_strSecondCountryHolidayList);
                                            //Calculating Date 
                                            DateTime dtCurrentDate;
                                            DateTime dtNextDate;
                                            DateTime dtTDay;
                                            DateTime dtTNDay;
                                            DateTime dtSNDay;
                                            DateTime dtTimeStamp;
                                            DateTime dtSpotDateUSD;
                                            DateTime dtSpotDateINR;
                                            DateTime dtSpotDateSPRD; //NSE SPRD/SYMBOLS SPOT DATE
                                            DateTime dtSpotDay;

                                            strUSDDate = "";
                                            if (m_objDataSet.Tables[3].Rows.Count > 0)
                                            {
                                                strUSDDate = m_objDataSet.Tables[3].Rows[0][1].ToString();
                                            }
                                            else
                                            {
                                                // Without a timestamp row the local clock is used.
                                                // DateTime.Now.ToString and Convert.ToDateTime both
                                                // use the current culture, so the text reads back to
                                                // the same second before the offset is added.
                                                strUSDDate = DateTime.Now.ToString();
                                            }

                                            dtTimeStamp = Convert.ToDateTime(strUSDDate);
                                            dtTimeStamp = dtTimeStamp.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                            dtCurrentDate = dtTimeStamp;
                                            m_dtCalculateCurrentDate = dtTimeStamp;

                                            dtNextDate = dtCurrentDate.AddDays(1);

                                            dtTDay = GetValidDate(dtNextDate, m_strHolidayList);
                                            m_dtCalculateT1date = dtTDay;
                                            dtTNDay = GetValidDate(dtTDay.AddDays(1), m_strHolidayList);
                                            m_dtCalculateT2date = dtTNDay;

                                            dtSpotDateUSD = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strUSDHolidayList);
                                            dtSpotDateINR = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strINRHolidayList);
                                            dtSNDay = GetValidDate(dtSpotDateINR.AddDays(1), m_strINRHolidayList);
                                            // The base-currency leg is taken two steps through its
                                            // own calendar, like the INR second leg. This makes it
                                            // the second base-currency-valid day after today.
                                            dtSpotDateSPRD = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strSecondCountryHolidayList);
                                            dtSpotDateSPRD = GetValidDate(dtSpotDateSPRD.AddDays(1), m_strSecondCountryHolidayList);

                                            DateTime dtToday = new DateTime();
                                            // The latest of the three legs is taken, comparing
                                            // dates only. For example, USD on the 10th, the INR
                                            // second leg on the 11th and the base leg on the 12th
                                            // give the 12th. The latest value always meets one of
                                            // these three conditions, so one branch always sets
                                            // dtToday.
                                            if (DateTime.Compare(dtSpotDateUSD.Date, dtSNDay.Date) >= 0 && DateTime.Compare(dtSpotDateUSD.Date, dtSpotDateSPRD.Date) >= 0)
                                            {
                                                dtToday = dtSpotDateUSD;
                                            }
                                            else if (DateTime.Compare(dtSNDay.Date, dtSpotDateUSD.Date) >= 0 && DateTime.Compare(dtSNDay.Date, dtSpotDateSPRD.Date) >= 0)
                                            {
                                                dtToday = dtSNDay;
                                            }
                                            else if (DateTime.Compare(dtSpotDateSPRD.Date, dtSpotDateUSD.Date) >= 0 && DateTime.Compare(dtSpotDateSPRD.Date, dtSNDay.Date) >= 0)
                                            {
                                                dtToday = dtSpotDateSPRD;
                                            }

                                            // The chosen leg is checked once more against the
                                            // three-country list, and the result is the spot date
                                            // for every tenor on this path.
                                            dtSpotDay = GetValidDate(dtToday, m_strHolidayList);
                                            m_dtCalculateSpotdate = dtSpotDay;

                                            dtSNDay = GetValidDate(dtSpotDay.AddDays(1), m_strHolidayList);

                                            m_dtCalculateT3date = dtSNDay;

                                            DateTime dtUnspecDate = new DateTime();
                                            m_arrKeys.Clear();
                                            for (int i = 0; i < l_objFwdDataView.Count; i++)
                                            {
                                                // On this path sSymbol is the tenor label itself, so
                                                // it is copied unchanged into the calculated-symbol
                                                // column and used directly as the switch value.
                                                string strSymbol = l_objFwdDataView[i]["sSymbol"].ToString();
                                                l_objFwdDataView[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL] = strSymbol;
                                                TimeSpan daysApart = new TimeSpan();
                                                switch (strSymbol)
                                                {
                                                    case TERMINAL_SPOT:
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                        break;
                                                    case "ON":
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtTDay.ToString("dd-MMM-yyyy");
                                                        daysApart = dtTDay - m_dtCalculateCurrentDate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "TN":
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateSpotdate.ToString("dd-MMM-yyyy");
                                                        daysApart = m_dtCalculateSpotdate - dtTDay;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "SN":
                                                        // The SN case reads m_dtCalculateT3date, the same
                                                        // spot-next value the other paths hold in dtSNDay.
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = m_dtCalculateT3date.ToString("dd-MMM-yyyy");
                                                        daysApart = m_dtCalculateT3date - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        m_dbDaysDifferenceForSN = daysApart.TotalDays;

                                                        break;
                                                    case "1W":
                                                    // Each tenor accepts both a plain and a zero-padded
                                                    // label. 1W and 01W both give spot plus seven days,
                                                    // adjusted by GetValidDateforMonthlySystem.
                                                    case "01W":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(7), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "2W":
                                                    case "02W":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(14), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "3W":
                                                    case "03W":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(21), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case TERMINAL_COLUMN_DISPLAY_NAME_1M:
                                                    case "01M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(1), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "2M":
                                                    case "02M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(2), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case TERMINAL_COLUMN_DISPLAY_NAME_3M:
                                                    case "03M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(3), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "4M":
                                                    case "04M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(4), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "5M":
                                                    case "05M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(5), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "6M":
                                                    case "06M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(6), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "7M":
                                                    case "07M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(7), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "8M":
                                                    case "08M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(8), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "9M":
                                                    case "09M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(9), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    // 10M and 11M have no zero-padded form, because
                                                    // their labels are already two digits long.
                                                    case "10M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(10), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "11M":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(11), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    // Three labels mean one year here: 1Y, 12M and 01Y.
                                                    // All of them add one calendar year to spot.
                                                    case "1Y":
                                                    case "12M":
                                                    case "01Y":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(1), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "2Y":
                                                    case "02Y":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(2), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "3Y":
                                                    case "03Y":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(3), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    case "4Y":
                                                    case "04Y":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(4), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;
                                                    // The list ends at five years on this path. Labels
                                                    // for longer tenors find no case and keep DBNull in
                                                    // their date and Days cells.
                                                    case "5Y":
                                                    case "05Y":
                                                        dtUnspecDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(5), m_strHolidayList);
                                                        l_objFwdDataView[i][TERMINAL_COLUMN_SLAST_FORWARD_DATE] = dtUnspecDate.ToString("dd-MMM-yyyy");
                                                        daysApart = dtUnspecDate - m_dtCalculateSpotdate;
                                                        l_objFwdDataView[i]["Days"] = daysApart.TotalDays;
                                                        break;


                                                }

                                                string strFormatKeys = "";
                                                // This key ends in sCompositeSymbol rather than
                                                // sSymbol. Rows that share segment, type, code and
                                                // composite symbol give the same key.
                                                strFormatKeys = l_objFwdDataView[i][TERMINAL_COLUMN_NSEGMENTID].ToString() + "|" + l_objFwdDataView[i]["nInstrumentType"].ToString() + "|" + l_objFwdDataView[i][TERMINAL_COLUMN_NFTCODE].ToString() + "|" + l_objFwdDataView[i]["sCompositeSymbol"].ToString();
                                                m_arrKeys.Add(strFormatKeys);

                                            }

                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    break;
                            }
                            break;
                    }

                    // When a workspace is being loaded, the saved broken dates are placed into the
                    // calculator grid. Otherwise the rows already in that grid are kept and only
                    // their computed cells are reset.
                    if (m_bIsLoadWorkSpace)
                    {
                        // FromDate must be non-null, non-empty and not "~" before it is split.
                        // Each of those three values means no saved dates, and then only the row
                        // trim below runs.
                        if (FromDate != null && FromDate != "" && FromDate != "~")
                        {
                            // Saved dates are joined with '^'. Three entries give three attempts,
                            // and only those that parse become rows.
                            string[] arrstrFromdate = FromDate.Split('^');
                            int index = 0;
                            for (int nIndex = 0; nIndex < arrstrFromdate.Length; nIndex++)
                            {

                                try
                                {
                                    // Parse serves only as a check: the parsed value is not used.
                                    // The original text is what goes into the grid and into
                                    // m_objCalclatedDatesArrList.
                                    DateTime dt = DateTime.Parse(arrstrFromdate[nIndex]);
                                    // Rows are inserted at a running index that starts at 0. The
                                    // restored dates therefore sit at the top in saved order,
                                    // ahead of any rows the grid already had.
                                    m_dgvGridViewCalculator.Rows.Insert(index, 1);
                                    m_objCalclatedDatesArrList.Add(arrstrFromdate[nIndex]);
                                    // Each column name is checked before use, so a layout without
                                    // some of these columns still gets the date and the rest of
                                    // its cells set.
                                    if (m_dgvGridViewCalculator.Columns.Contains("Date"))
                                    {
                                        m_dgvGridViewCalculator.Rows[index].Cells["Date"].Value = arrstrFromdate[nIndex];
                                    }
                                    if (m_dgvGridViewCalculator.Columns.Contains("Days"))
                                    {
                                        m_dgvGridViewCalculator.Rows[index].Cells["Days"].Value = TERMINAL_NA_STRING;
                                    }
                                    if (m_dgvGridViewCalculator.Columns.Contains("SPOT_RATE_BID"))
                                    {
                                        // Each computed cell starts with TERMINAL_NA_STRING in the
                                        // default colour. This method writes no rates into them.
                                        m_dgvGridViewCalculator.Rows[index].Cells["SPOT_RATE_BID"].Value = TERMINAL_NA_STRING;
                                        m_dgvGridViewCalculator.Rows[index].Cells["SPOT_RATE_BID"].Style.ForeColor = m_DefaultColor;
                                    }
                                    if (m_dgvGridViewCalculator.Columns.Contains("SPOT_RATE_ASK"))
                                    {
                                        m_dgvGridViewCalculator.Rows[index].Cells["SPOT_RATE_ASK"].Value = TERMINAL_NA_STRING;
                                        m_dgvGridViewCalculator.Rows[index].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_DefaultColor;
                                    }
                                    if (m_dgvGridViewCalculator.Columns.Contains("SWAP_POINT_BID"))
                                    {
                                        m_dgvGridViewCalculator.Rows[index].Cells["SWAP_POINT_BID"].Value = TERMINAL_NA_STRING;
                                        m_dgvGridViewCalculator.Rows[index].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DefaultColor;
                                    }
                                    if (m_dgvGridViewCalculator.Columns.Contains("SWAP_POINT_ASK"))
                                    {
                                        m_dgvGridViewCalculator.Rows[index].Cells["SWAP_POINT_ASK"].Value = TERMINAL_NA_STRING;
                                        m_dgvGridViewCalculator.Rows[index].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DefaultColor;
                                    }
                                    if (m_dgvGridViewCalculator.Columns.Contains("FORWARD_RATE_BID"))
                                    {
                                        m_dgvGridViewCalculator.Rows[index].Cells["FORWARD_RATE_BID"].Value = TERMINAL_NA_STRING;
                                        m_dgvGridViewCalculator.Rows[index].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
                                    }
                                    if (m_dgvGridViewCalculator.Columns.Contains("FORWARD_RATE_ASK"))
                                    {
                                        m_dgvGridViewCalculator.Rows[index].Cells["FORWARD_RATE_ASK"].Value = TERMINAL_NA_STRING;
                                        m_dgvGridViewCalculator.Rows[index].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;
                                    }
                                    // The index only moves on after a successful row. An
                                    // unparsable entry adds no row, so three entries with the
                                    // middle one failing give rows at 0 and 1.
                                    index++;
                                }
                                catch (Exception)
                                {
                                }

                            }
                        }
                        // The calculator grid is limited to twelve rows here. With more, the row
                        // at index 12 is removed and m_bIsBrokenDateGridAddLastRow is set false;
                        // with twelve or fewer the flag is set true.
                        if (m_dgvGridViewCalculator.Rows.Count > 12)
                        {
                            m_bIsBrokenDateGridAddLastRow = false;
                            m_dgvGridViewCalculator.Rows.RemoveAt(12);
                        }
                        else
                        {
                            m_bIsBrokenDateGridAddLastRow = true;
                        }
                    }
                    else
                    {
                        // Without a workspace load, the existing rows keep their dates and have
                        // their computed cells reset to NA.
                        int nRows;
                        nRows = m_dgvGridViewCalculator.Rows.Count;
                        if (nRows > 1)
                        {
                            // The loop stops one short of the row count, so the grid's last row is
                            // left as it is.
                            for (int nIndex = 0; nIndex < nRows - 1; nIndex++)
                            {
                                if (m_dgvGridViewCalculator.Columns.Contains("Days"))
                                {
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["Days"].Value = TERMINAL_NA_STRING;
                                }
                                if (m_dgvGridViewCalculator.Columns.Contains("SPOT_RATE_BID"))
                                {
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["SPOT_RATE_BID"].Value = TERMINAL_NA_STRING;
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["SPOT_RATE_BID"].Style.ForeColor = m_DefaultColor;
                                }
                                if (m_dgvGridViewCalculator.Columns.Contains("SPOT_RATE_ASK"))
                                {
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["SPOT_RATE_ASK"].Value = TERMINAL_NA_STRING;
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["SPOT_RATE_ASK"].Style.ForeColor = m_DefaultColor;
                                }
                                if (m_dgvGridViewCalculator.Columns.Contains("SWAP_POINT_BID"))
                                {
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["SWAP_POINT_BID"].Value = TERMINAL_NA_STRING;
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["SWAP_POINT_BID"].Style.ForeColor = m_DefaultColor;
                                }
                                if (m_dgvGridViewCalculator.Columns.Contains("SWAP_POINT_ASK"))
                                {
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["SWAP_POINT_ASK"].Value = TERMINAL_NA_STRING;
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["SWAP_POINT_ASK"].Style.ForeColor = m_DefaultColor;
                                }
                                if (m_dgvGridViewCalculator.Columns.Contains("FORWARD_RATE_BID"))
                                {
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["FORWARD_RATE_BID"].Value = TERMINAL_NA_STRING;
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["FORWARD_RATE_BID"].Style.ForeColor = m_DefaultColor;
                                }
                                if (m_dgvGridViewCalculator.Columns.Contains("FORWARD_RATE_ASK"))
                                {
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["FORWARD_RATE_ASK"].Value = TERMINAL_NA_STRING;
                                    m_dgvGridViewCalculator.Rows[nIndex].Cells["FORWARD_RATE_ASK"].Style.ForeColor = m_DefaultColor;
                                }
                            }
                        }
                        // This path always leaves m_bIsBrokenDateGridAddLastRow true, whatever the
                        // row count.
                        m_bIsBrokenDateGridAddLastRow = true;
                    }
                    // These four locals are declared outside the restore loops, so their values
                    // carry from one saved row to the next. A row with an empty or Select base
                    // symbol keeps the previous row's base date in dtCalBaseDate.
                    string strBaseSymbol = "";
                    DateTime dtCalBaseDate = new DateTime();
                    string strForwardSymbol = "";
                    DateTime dtCalForwardDate = new DateTime();
                    // The null check avoids calling an event with no handler. When no handler
                    // exists, m_objArrayListKeyCheck keeps its earlier value.
                    if (this.GetEventBCastRequestEvnt != null)
                    {
                        m_objArrayListKeyCheck = this.GetEventBCastRequestEvnt();
                    }

                    // A true result lets the rebuild go on to the web-service fill, the
                    // forward-row restore and the spot request. A false result shows the
                    // subscription-limit message and drops every key instead.
                    bool bIsHashkeyNotExists = IsHashKeyExist(m_arrKeys);

                    if (bIsHashkeyNotExists)
                    {
                        // FillGridByWebService runs before the saved forward rows are restored.
                        // The forward rows are inserted after it, at indexes 0 and up.
                        FillGridByWebService();
                        // The saved table is chosen by the month-rates combo alone. Month End
                        // Rates reads m_objMonthEndFwdDateDataTable; any other text falls to the
                        // month-wise table below, the USD pairs included.
                        if (((CTickerPlantComboBox)m_TPComboBoxMonthRates).Text == "Month End Rates")
                        {
                            if (m_objMonthEndFwdDateDataTable.Rows.Count > 0)
                            {
                                for (int nRows = 0; nRows < m_objMonthEndFwdDateDataTable.Rows.Count; nRows++)
                                {
                                    // A failing saved row is skipped without a message. A grid row
                                    // inserted before the failure stays, so it can end up partly
                                    // filled.
                                    try
                                    {
                                        strBaseSymbol = Convert.ToString(m_objMonthEndFwdDateDataTable.Rows[nRows]["BaseSymbol"]);
                                        strForwardSymbol = Convert.ToString(m_objMonthEndFwdDateDataTable.Rows[nRows]["FwdSymbol"]);

                                        // Dates are converted only for real symbols. Select and
                                        // empty symbols leave the date variables as they were.
                                        if (strBaseSymbol != "Select" && strBaseSymbol != "")
                                        {
                                            dtCalBaseDate = Convert.ToDateTime(m_objMonthEndFwdDateDataTable.Rows[nRows]["BaseDate"]);
                                        }
                                        if (strForwardSymbol != "Select" && strForwardSymbol != "")
                                        {
                                            dtCalForwardDate = Convert.ToDateTime(m_objMonthEndFwdDateDataTable.Rows[nRows]["FwdDate"]);
                                        }


                                        // The row is inserted first, and AddRowsInForwardGrid then
                                        // works on that same index. The cells read next must
                                        // already exist at columns 0 and 5.
                                        m_dgvGridViewForwards.Rows.Insert(nRows, 1);
                                        AddRowsInForwardGrid(nRows);

                                        // Columns 0 and 5 are cast to combo-box cells. A grid
                                        // whose cells there are of another kind throws
                                        // InvalidCastException, and the row is skipped by the
                                        // catch below.
                                        System.Windows.Forms.DataGridViewComboBoxCell dgvComboBaseDate = (System.Windows.Forms.DataGridViewComboBoxCell)m_dgvGridViewForwards[0, nRows];
                                        System.Windows.Forms.DataGridViewComboBoxCell dgvComboFwdDate = (System.Windows.Forms.DataGridViewComboBoxCell)m_dgvGridViewForwards[5, nRows];

                                        dgvComboBaseDate.Value = strBaseSymbol;
                                        // A custom base uses the saved date. A named symbol uses
                                        // the date held for it in m_objSymbolAndDateHashTable,
                                        // which replaces the saved value. A symbol missing from
                                        // that table leaves BaseDate as AddRowsInForwardGrid left
                                        // it.
                                        if (strBaseSymbol == TERMINAL_COLUMN_CUSTOM)
                                        {
                                            m_dgvGridViewForwards.Rows[nRows].Cells["BaseDate"].Value = dtCalBaseDate.ToString("dd-MMM-yyyy");
                                        }
                                        else if (strBaseSymbol != "Select" && m_objSymbolAndDateHashTable.ContainsKey(strBaseSymbol))
                                        {
                                            dtCalBaseDate = Convert.ToDateTime(m_objSymbolAndDateHashTable[strBaseSymbol]);
                                            m_dgvGridViewForwards.Rows[nRows].Cells["BaseDate"].Value = dtCalBaseDate.ToString("dd-MMM-yyyy");
                                        }

                                        // The forward side is restored only when the base is a
                                        // real choice and the BaseDate cell is not empty. A row
                                        // whose base could not be resolved keeps its forward combo
                                        // and date unset.
                                        if (strBaseSymbol != "Select" && Convert.ToString(m_dgvGridViewForwards.Rows[nRows].Cells["BaseDate"].Value) != "")
                                        {
                                            dgvComboFwdDate.Value = strForwardSymbol;
                                            if (strForwardSymbol == TERMINAL_COLUMN_CUSTOM)
                                            {
                                                m_dgvGridViewForwards.Rows[nRows].Cells["ForwardDate"].Value = dtCalForwardDate.ToString("dd-MMM-yyyy");
                                            }
                                            else if (strForwardSymbol != "Select" && m_objSymbolAndDateHashTable.ContainsKey(strForwardSymbol))
                                            {
                                                dtCalForwardDate = Convert.ToDateTime(m_objSymbolAndDateHashTable[strForwardSymbol]);
                                                m_dgvGridViewForwards.Rows[nRows].Cells["ForwardDate"].Value = dtCalForwardDate.ToString("dd-MMM-yyyy");
                                            }

                                        }

                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                        else if (m_objMonthWiseFwdDateDataTable.Rows.Count > 0)
                        {
                            // Month-wise saved rows follow the same steps as month-end rows, with
                            // one more step that rewrites the one-year label to the spelling of
                            // the pair's family before the combo values are set.
                            for (int nRows = 0; nRows < m_objMonthWiseFwdDateDataTable.Rows.Count; nRows++)
                            {
                                try
                                {
                                    strBaseSymbol = Convert.ToString(m_objMonthWiseFwdDateDataTable.Rows[nRows]["BaseSymbol"]);
                                    strForwardSymbol = Convert.ToString(m_objMonthWiseFwdDateDataTable.Rows[nRows]["FwdSymbol"]);

                                    if (strBaseSymbol != "Select" && strBaseSymbol != "")
                                    {
                                        dtCalBaseDate = Convert.ToDateTime(m_objMonthWiseFwdDateDataTable.Rows[nRows]["BaseDate"]);
                                    }
                                    if (strForwardSymbol != "Select" && strForwardSymbol != "")
                                    {
                                        dtCalForwardDate = Convert.ToDateTime(m_objMonthWiseFwdDateDataTable.Rows[nRows]["FwdDate"]);
                                    }


                                    m_dgvGridViewForwards.Rows.Insert(nRows, 1);
                                    AddRowsInForwardGrid(nRows);

                                    System.Windows.Forms.DataGridViewComboBoxCell dgvComboBaseDate = (System.Windows.Forms.DataGridViewComboBoxCell)m_dgvGridViewForwards[0, nRows];
                                    System.Windows.Forms.DataGridViewComboBoxCell dgvComboFwdDate = (System.Windows.Forms.DataGridViewComboBoxCell)m_dgvGridViewForwards[5, nRows];


                                    // Rupee crosses listed here turn a saved 12M into 1Y. The USD
                                    // pairs turn 1Y into 12M. USDINR and NDFINR are in neither
                                    // list and keep the saved label.
                                    switch (((CTickerPlantComboBox)m_TPComboBoxCurrencyName).Text)
                                    {
                                        case "EURINR":
                                        case "JPYINR":
                                        case "GBPINR":
                                        case "AUDINR":
                                        case "CHFINR":
                                        case "NZDINR":
                                        case "SGDINR":
                                        case "NOKINR":
                                        case "CADINR":
                                        case "THBINR":
                                        case "ZARINR":
                                        case "AEDINR":
                                        case "CNYINR":
                                            // For example, a saved EURINR row with base 12M and
                                            // forward 6M becomes base 1Y and forward 6M before it
                                            // reaches the combo cells and the
                                            // m_objSymbolAndDateHashTable lookup.
                                            if (strBaseSymbol == "12M")
                                            {
                                                strBaseSymbol = "1Y";
                                            }
                                            if (strForwardSymbol == "12M")
                                            {
                                                strForwardSymbol = "1Y";
                                            }
                                            break;

                                        case "EURUSD":
                                        case "AUDUSD":
                                        case "GBPUSD":
                                        case "USDCHF":
                                        case "USDCAD":
                                        case "USDJPY":
                                        case "NZDUSD":
                                        case "USDSGD":
                                        case "USDNOK":
                                        case "USDMYR":
                                        case "USDZAR":
                                        case "USDPLN":
                                        case "USDSEK":
                                        case "AEDUSD":

                                            // For a USD pair, a saved 1Y becomes 12M, the label
                                            // used by that family's tenor switch, before the date
                                            // lookup.
                                            if (strBaseSymbol == "1Y")
                                            {
                                                strBaseSymbol = "12M";
                                            }

                                            if (strForwardSymbol == "1Y")
                                            {
                                                strForwardSymbol = "12M";
                                            }
                                            break;
                                        default:
                                            break;
                                    }



                                    dgvComboBaseDate.Value = strBaseSymbol;
                                    // The CUSTOM check runs after the label change. A custom row
                                    // is not affected by the 12M and 1Y rewrite, and it keeps its
                                    // saved base date.
                                    if (strBaseSymbol == TERMINAL_COLUMN_CUSTOM)
                                    {
                                        m_dgvGridViewForwards.Rows[nRows].Cells["BaseDate"].Value = dtCalBaseDate.ToString("dd-MMM-yyyy");
                                    }
                                    else if (strBaseSymbol != "Select" && m_objSymbolAndDateHashTable.ContainsKey(strBaseSymbol))
                                    {
                                        dtCalBaseDate = Convert.ToDateTime(m_objSymbolAndDateHashTable[strBaseSymbol]);
                                        m_dgvGridViewForwards.Rows[nRows].Cells["BaseDate"].Value = dtCalBaseDate.ToString("dd-MMM-yyyy");
                                    }

                                    if (strBaseSymbol != "Select" && Convert.ToString(m_dgvGridViewForwards.Rows[nRows].Cells["BaseDate"].Value) != "")
                                    {
                                        dgvComboFwdDate.Value = strForwardSymbol;
                                        if (strForwardSymbol == TERMINAL_COLUMN_CUSTOM)
                                        {
                                            m_dgvGridViewForwards.Rows[nRows].Cells["ForwardDate"].Value = dtCalForwardDate.ToString("dd-MMM-yyyy");
                                        }
                                        else if (strForwardSymbol != "Select" && m_objSymbolAndDateHashTable.ContainsKey(strForwardSymbol))
                                        {
                                            dtCalForwardDate = Convert.ToDateTime(m_objSymbolAndDateHashTable[strForwardSymbol]);
                                            m_dgvGridViewForwards.Rows[nRows].Cells["ForwardDate"].Value = dtCalForwardDate.ToString("dd-MMM-yyyy");
                                        }

                                    }

                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        // The forward grid is limited to twelve rows in the same way as the
                        // calculator grid. The row at index 12 is removed and the flag is set
                        // false, otherwise the flag is set true.
                        if (m_dgvGridViewForwards.Rows.Count > 12)
                        {
                            m_bIsForwardGridAddLastRow = false;
                            m_dgvGridViewForwards.Rows.RemoveAt(12);
                        }
                        else
                        {
                            m_bIsForwardGridAddLastRow = true;
                        }

                        // With no keys there is nothing to subscribe, and m_arrSpotKey and
                        // m_arrFwdKey keep their previous contents.
                        if (m_arrKeys.Count != 0)
                        {

                            // ArrayList.Clone makes a shallow copy. The key strings are shared,
                            // but removing from m_arrFwdKey does not change m_arrKeys.
                            this.m_arrFwdKey = (ArrayList)m_arrKeys.Clone();
                            this.m_arrSpotKey.Clear();
                            // The first key becomes the only spot key. For example, keys S, A and
                            // B give m_arrSpotKey with S and m_arrFwdKey with A and B.
                            this.m_arrSpotKey.Add(m_arrFwdKey[0]);
                            this.m_arrFwdKey.RemoveAt(0);

                            //Create Spot Key ArrayList
                            this.m_arrKeys.Clear();
                            // After this, m_arrKeys holds only the spot key. The forward keys live
                            // on in m_arrFwdKey for other members to use.
                            this.m_arrKeys.Add(m_arrSpotKey[0]);
                            // Only the spot key list is passed to the broadcast request. The
                            // forward keys are not requested here.
                            this.SendEventBCastRequestEvnt(this, this.m_arrSpotKey);

                        }
                    }
                    else
                    {
                        // On this path neither grid data nor keys are kept. The forward rows and
                        // the calculator rows restored above stay in their grids.
                        TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_dgvGridView.DataSource = null;
                        m_arrKeys.Clear();
                    }
                }
                // The front panel is hidden when the rebuild reaches the end or fails with an
                // exception. An early return leaves it visible.
                m_PanelFront.Visible = false;
            }
            catch (Exception ex)
            {
                // The panel is hidden before the message box, so it is already gone while the
                // error is on screen. The lock has been released by the time this catch runs,
                // because the lock statement ends when the exception leaves it.
                m_PanelFront.Visible = false;
                // Only the exception's Message is shown. The type and stack trace are dropped, and
                // the tables and keys stay as the failed step left them.
                TickerPlant_Common.CTopMostMessageBox.Show(ex.Message, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion
    }
}
