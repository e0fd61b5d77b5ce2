/*
 * Builds the forward-rate data for one currency pair from a multi-table DataSet and caches the
 * results in the form's hashtables, keyed by currency name. It works on a copy of the input. It
 * inserts a leading spot row into the rate table and turns the holiday rows for each currency
 * involved into "|"-separated lists. A chain of GetValidDate calls over those lists then yields a
 * start date, a value date, a settlement date and an end date. Each branch builds broadcast keys
 * and either fills its own display table or takes one from GetMonthWiseDataTable. Any exception is
 * logged and swallowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;


namespace BriroDor
{
    /// <summary>
    /// Summary description for CMDITerminalApp.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Function to Fill FWRC DataTable

        /// <summary>
        /// Function to Fill FWRC DataTable
        /// </summary>
        private void FillFWRCDataTableFromDataBase(string f_strCurrencyName, string f_strFWRCType, DataSet f_objDataSet, List<nint> f_objArrayListWindowHandle)
        {
            // Every failure below lands in the catch at the end, which logs and returns normally.
            // That covers a missing table or column, a Convert on a DBNull, an unparsable date, or
            // a duplicate column name on Add. Hashtable entries stored before the failure stay in
            // place, so a later call can find a currency only partly registered.
            try
            {
                // DataSet.Copy duplicates both schema and rows. The columns and rows added below
                // therefore change only this local set and never the caller's f_objDataSet, so the
                // method can be called again with the same input without hitting duplicate-column
                // errors on the caller's tables.
                DataSet l_ObjDatasetFWRC = new DataSet();
                l_ObjDatasetFWRC = f_objDataSet.Copy();

                // Collects one broadcast key per output row, in output order. This same list
                // instance is the one stored in m_objFWRCBCastKeysHashTable, so each branch clears
                // it rather than replacing it before filling. In the default case, or when a
                // branch finds too few tables, it is stored empty.
                ArrayList l_ObjBCastKeysArrayList = new ArrayList();
                DataSet l_ObjDatasetFWRCCopy_BBIND, l_ObjDatasetTempFWRC_BBIND;
                DataRow l_objDataRow;
                DateTime l_obFrwdDatePreviousWorkingDayBBIND;
                string l_strToDate = "";
                DateTime l_dtStartMonthDate_BBIND, l_dtCompareDate_BBIND, l_dtTemp_BB;
                string l_strDate = "";
                // These views are later replaced by a table's DefaultView. A DataTable hands out
                // one shared DefaultView object, so setting RowFilter twice on the same table
                // would overwrite the first filter. Each currency filter below is therefore placed
                // on the same table taken from a different copy of the data set.
                DataView l_objDataView_BBIND_USD = new DataView();
                DataView l_objDataview_BBIND_USDINR = new DataView();
                DataView l_objDataView_BBIND_Other_Base = new DataView();
                DateTime l_dtValueDateBB, l_dtPreviousWorkingDayBBIND;
                // The display table that ends up in m_objFWRCDataTableHashTable. The USDINR and
                // month-end paths build it column by column and row by row. The other paths
                // replace it with the result of GetMonthWiseDataTable. In the default case it is
                // stored as an empty table with no columns.
                DataTable l_objDataTable_BBIND_USDINR_BBIND = new DataTable();
                // Holiday lists as text: each holiday row goes through GetDates and is followed by
                // "|". Dates appear in view order, and an empty view gives an empty builder. The
                // same builder instances are later placed into m_objFWRCHolidayListHashTable, so
                // they must not be reused after storing.
                StringBuilder l_strHolidayListBBINDFWRC_Date_USD = new StringBuilder();
                StringBuilder l_strHolidayListBBINDFWRC_Date_INR = new StringBuilder();
                StringBuilder l_strHolidayListBBINDFWRC_Date_Other_Base = new StringBuilder();
                StringBuilder l_strHolidayList_Combined = new StringBuilder();

                DateTime l_dtCurrentDate_BBIND_RemainDays;
                DateTime l_dtNextWorkingDate, l_dtCompareDate_INR_BBIND, l_dtCompareDate_Other_Base_BBIND, l_dtTemp_Other_Base_BB;
                string l_strBBFWRCCurrency = "";
                // Maps the maturity string produced by the FormatExchangeSymbol helpers to a
                // formatted forward date. Entries are added only when the key is absent, so for
                // duplicate maturities the first row's date wins. For the non-display paths it is
                // passed by ref to GetMonthWiseDataTable, which may fill or replace it.
                System.Collections.Hashtable l_objHashTableMonthWiseSymbol_to_Date = new Hashtable();

                // These four start as the default DateTime because they are read after the switch
                // even on paths that never assign them: the default case, or a branch that has too
                // few tables. Those paths store four default values in
                // m_objFWRCDateTimeListHashTable.
                DateTime l_dtSpotStart_BBIND = default(DateTime);
                DateTime l_dtSpotDateBB = default(DateTime);
                DateTime l_dtEnd_BBIND = default(DateTime);
                DateTime l_dtBASEINRCASHTOM_BBIND = default(DateTime);
                DateTime l_dtMonthEndEnd_BBIND;

                int l_nMonthWiseCountBBINDFWRC;
                int l_nMonthWiseCountBBINDFWRCINR;
                int l_nMonthWiseCountBBINDFWRCOTHERBASE;

                ArrayList l_objArrayListInnerFWRCHolidayList;
                string l_strSymbol, l_strExchangeSymbol, l_strMaturityDateBBINDFWRC;
                DataTable l_objDataTableFWRCInner;
                Hashtable l_objInnerMonthWiseSymbolandDateHashTable;

                DataView l_objDataViewFWRC_BoundPara;
                string l_strBBSymbol;
                int l_nCountJ;
                int l_nCountK;

                // Currency names are matched exactly and case-sensitively. A name outside these
                // labels reaches the default case, and the code after the switch then stores an
                // empty key list, a column-less table, a zero online flag, an empty symbol map and
                // four default dates under that name.
                switch (f_strCurrencyName)
                {

                    // USDINR builds its display table itself. The month-wise table and its symbol
                    // map go to separate USDINR-specific hashtables rather than replacing the
                    // display table.
                    case "USDINR":
                        {
                            //Filling FWRC DataTable from database 
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Sr No");
                            // Columns.Add with only a name creates a string column. Values written
                            // later, such as the integer Sr No or the double MidPrice, are
                            // therefore held as their string form. The column set is fixed here,
                            // before any row is created with NewRow further down.
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("sExchangeSymbolCal");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nBidRate");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nAskRate");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Bid%");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Ask%");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("sLastForwardDate");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Forward Bid");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Forward Ask");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("MidPrice");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nOpenRate");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nHighRate");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nLowRate");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nCloseRate");
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add(WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE);
                            l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("sTimeStamp");

                            // This branch reads five tables. Tables[0] holds the quote row,
                            // Tables[1] the rate rows, Tables[3] the holidays and Tables[4] the
                            // start date. With four or fewer tables nothing is computed, but the
                            // column-only display table and the empty key list are still stored
                            // just after this block.
                            if (l_ObjDatasetFWRC.Tables.Count > 4)
                            {
                                // Returning here skips every store, including those after the
                                // switch, so m_objIsReqOnlineHashTable is not reset for this
                                // currency when either input table is empty.
                                if (l_ObjDatasetFWRC.Tables[1].Rows.Count == 0 || l_ObjDatasetFWRC.Tables[0].Rows.Count == 0) return;
                                // These columns are added before NewRow so the new row has fields
                                // to fill. Columns.Add throws if Tables[1] already has a column
                                // with the same name, which sends control to the catch.
                                l_ObjDatasetFWRC.Tables[1].Columns.Add("MidPrice");
                                l_ObjDatasetFWRC.Tables[1].Columns.Add(WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE);
                                l_ObjDatasetFWRC.Tables[1].Columns.Add("sTimeStamp");

                                l_objDataRow = l_ObjDatasetFWRC.Tables[1].NewRow();

                                // The new row is numbered one below the current first row, and
                                // because it is inserted at index 0 it becomes the first row. For
                                // example, if Rows[0] has nOrder -5 the new row gets -6. Being
                                // negative, it passes the nOrder test in the loop below and
                                // becomes display row Sr No 1.
                                l_objDataRow["nOrder"] = Convert.ToInt32(l_ObjDatasetFWRC.Tables[1].Rows[0]["nOrder"]) - 1;
                                // Tables[0] is read by column position, not name: index 2 is the
                                // symbol, 11 and 12 go to bid and ask, 0 to segment, 1 to the code
                                // column and 18 to instrument type. The query behind Tables[0]
                                // must keep this column order, or the values shift into the wrong
                                // fields without any error.
                                l_objDataRow["sSymbol"] = l_ObjDatasetFWRC.Tables[0].Rows[0][2];
                                l_objDataRow["nBidRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][11];
                                l_objDataRow["nAskRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][12];
                                l_objDataRow["MidPrice"] = (Convert.ToDouble(l_ObjDatasetFWRC.Tables[0].Rows[0][11]) + Convert.ToDouble(l_ObjDatasetFWRC.Tables[0].Rows[0][12])) / 2;
                                l_objDataRow["nSegmentId"] = l_ObjDatasetFWRC.Tables[0].Rows[0][0];
                                l_objDataRow[TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE] = l_ObjDatasetFWRC.Tables[0].Rows[0][1];
                                l_objDataRow["nInstrumentType"] = l_ObjDatasetFWRC.Tables[0].Rows[0][18];
                                l_objDataRow["nOpenRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][12];
                                l_objDataRow["nHighRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][13];
                                l_objDataRow["nLowRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][14];
                                l_objDataRow["nCloseRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][5];


                                // Inserting at position 0 puts the spot row ahead of every
                                // existing rate row, so it gets the first broadcast key and the
                                // first display slot.
                                l_ObjDatasetFWRC.Tables[1].Rows.InsertAt(l_objDataRow, 0);

                                // These columns are added after the insert, so every existing row,
                                // including the new spot row, holds DBNull in them.
                                l_ObjDatasetFWRC.Tables[1].Columns.Add("Bid%");
                                l_ObjDatasetFWRC.Tables[1].Columns.Add("Ask%");
                                l_ObjDatasetFWRC.Tables[1].Columns.Add("sLastForwardDate");
                                l_ObjDatasetFWRC.Tables[1].Columns.Add("sExchangeSymbolCal");

                                l_strHolidayListBBINDFWRC_Date_USD = new StringBuilder();
                                l_strHolidayListBBINDFWRC_Date_INR = new StringBuilder();

                                l_ObjDatasetFWRCCopy_BBIND = new DataSet();
                                l_ObjDatasetTempFWRC_BBIND = new DataSet();

                                // Two copies are made so that the same holiday table exists in
                                // more than one data set. Each copy's Tables[3] has its own
                                // DefaultView, which lets a separate RowFilter be set on each.
                                l_ObjDatasetFWRCCopy_BBIND = l_ObjDatasetFWRC.Copy();
                                l_ObjDatasetTempFWRC_BBIND = l_ObjDatasetFWRC.Copy();

                                l_objDataView_BBIND_USD = l_ObjDatasetFWRC.Tables[3].DefaultView;
                                // The USD filter sits on the working set's own Tables[3] view,
                                // while the INR filter below sits on the copy. Both filters can
                                // then stay active at the same time.
                                l_objDataView_BBIND_USD.RowFilter = "sSymbol='USD'";

                                l_objDataview_BBIND_USDINR = l_ObjDatasetFWRCCopy_BBIND.Tables[3].DefaultView;
                                l_objDataview_BBIND_USDINR.RowFilter = "sSymbol='INR'";

                                l_strHolidayListBBINDFWRC_Date_USD = new StringBuilder();
                                l_strHolidayListBBINDFWRC_Date_INR = new StringBuilder();
                                l_strHolidayList_Combined = new StringBuilder();
                                l_strDate = "";

                                // Builds the USD holiday string. Two USD holiday rows give "a|b|",
                                // where a and b are the GetDates results for each row.
                                for (l_nMonthWiseCountBBINDFWRC = 0; l_nMonthWiseCountBBINDFWRC < l_objDataView_BBIND_USD.Count; l_nMonthWiseCountBBINDFWRC++)
                                {
                                    l_strDate = GetDates(l_objDataView_BBIND_USD[l_nMonthWiseCountBBINDFWRC]["dtDomesticFOREXHolidayDate"].ToString());
                                    l_strHolidayListBBINDFWRC_Date_USD.Append(l_strDate + "|");
                                }

                                l_strDate = "";

                                for (l_nMonthWiseCountBBINDFWRCINR = 0; l_nMonthWiseCountBBINDFWRCINR < l_objDataview_BBIND_USDINR.Count; l_nMonthWiseCountBBINDFWRCINR++)
                                {
                                    l_strDate = GetDates(l_objDataview_BBIND_USDINR[l_nMonthWiseCountBBINDFWRCINR]["dtDomesticFOREXHolidayDate"].ToString());
                                    l_strHolidayListBBINDFWRC_Date_INR.Append(l_strDate + "|");

                                }

                                // The combined list is the USD text followed by the INR text. With
                                // USD "a|b|" and INR "c|" it reads "a|b|c|". A holiday shared by
                                // both currencies appears twice.
                                l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_USD);
                                l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_INR);

                                //added for networthness holday                              
                                if (!m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                                {
                                    // The stored list has a fixed order: combined, USD, INR. Code
                                    // that reads it by index depends on that order. The
                                    // ContainsKey guard means only the first call for a currency
                                    // stores it, and later calls rebuild the strings but leave the
                                    // stored ones in place.
                                    l_objArrayListInnerFWRCHolidayList = new ArrayList();
                                    l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayList_Combined);
                                    l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_USD);
                                    l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_INR);
                                    m_objFWRCHolidayListHashTable.Add(f_strCurrencyName, l_objArrayListInnerFWRCHolidayList);
                                }

                                // The start date is column 1 of the first row of Tables[4].
                                // Convert.ToDateTime parses with the current culture and throws on
                                // text it cannot read. The offset constant from CCommonConstants
                                // is then added as seconds, so a negative value moves the start
                                // earlier.
                                l_strToDate = l_ObjDatasetFWRC.Tables[4].Rows[0][1].ToString();
                                l_dtStartMonthDate_BBIND = Convert.ToDateTime(l_strToDate);
                                l_dtStartMonthDate_BBIND = l_dtStartMonthDate_BBIND.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                // The shifted start is kept as the spot start. It is the first of
                                // the four dates saved in m_objFWRCDateTimeListHashTable and is
                                // passed to GetMonthWiseDataTable.
                                l_dtSpotStart_BBIND = l_dtStartMonthDate_BBIND;

                                //Changes for Start Date            
                                l_dtNextWorkingDate = l_dtStartMonthDate_BBIND.AddDays(1);
                                // The value date comes from passing the day after the start,
                                // together with the combined USD and INR list, to GetValidDate. It
                                // also becomes the spot date, which is passed to
                                // GetMonthWiseDataTable and is the forward date shown for the
                                // CASH/TOM row.
                                l_dtValueDateBB = GetValidDate(l_dtNextWorkingDate, l_strHolidayList_Combined);
                                l_dtSpotDateBB = l_dtValueDateBB;

                                l_dtPreviousWorkingDayBBIND = l_dtValueDateBB.AddDays(1);

                                l_obFrwdDatePreviousWorkingDayBBIND = GetValidDate(l_dtPreviousWorkingDayBBIND, l_strHolidayList_Combined);

                                // The USD side takes one GetValidDate step from the day after the
                                // start, using only USD holidays. The INR side takes two steps
                                // using only INR holidays: first from the day after the start,
                                // then again from the day after that result.
                                l_dtCompareDate_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_USD);
                                l_dtCompareDate_INR_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_INR);
                                l_dtTemp_BB = GetValidDate(l_dtCompareDate_INR_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_INR);

                                // The later of the USD candidate and the two-step INR candidate is
                                // kept, and a tie keeps the USD one. For example, if the USD
                                // result falls one day after the start and the INR result three
                                // days after, the INR result is chosen.
                                l_dtCurrentDate_BBIND_RemainDays = (l_dtCompareDate_BBIND.Date >= l_dtTemp_BB.Date) ? l_dtCompareDate_BBIND : l_dtTemp_BB;
                                // Each candidate was checked against only one currency's holidays,
                                // so the chosen date is passed through GetValidDate again with the
                                // combined list. The result is shown for the CASH/SPOT and
                                // TOM/SPOT rows, passed to FormatExchangeSymbol and passed on to
                                // GetMonthWiseDataTable.
                                l_dtBASEINRCASHTOM_BBIND = GetValidDate(l_dtCurrentDate_BBIND_RemainDays, l_strHolidayList_Combined);

                                // The end date is the day after the settlement date, checked
                                // against the combined list. It is the last of the four stored
                                // dates.
                                l_dtMonthEndEnd_BBIND = GetValidDate(l_dtBASEINRCASHTOM_BBIND.AddDays(1), l_strHolidayList_Combined);
                                l_dtEnd_BBIND = l_dtMonthEndEnd_BBIND;

                                l_ObjBCastKeysArrayList.Clear();

                                // Walks every row of Tables[1], including the inserted spot row,
                                // and turns only rows with a negative nOrder into display rows and
                                // broadcast keys. Convert.ToInt32 throws on a DBNull nOrder, which
                                // ends the whole method in the catch.
                                for (l_nCountJ = 0; l_nCountJ < l_ObjDatasetFWRC.Tables[1].Rows.Count; l_nCountJ++)
                                {
                                    if (Convert.ToInt32(l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["nOrder"]) < 0)
                                    {

                                        l_objDataRow = l_objDataTable_BBIND_USDINR_BBIND.NewRow();
                                        // Sr No is the row's position in Tables[1] plus one, not a
                                        // running count. If some rows are skipped because their
                                        // nOrder is not negative, the shown numbers have gaps.
                                        l_objDataRow["Sr No"] = (l_nCountJ + 1);
                                        l_strSymbol = l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["sSymbol"].ToString();



                                        // These three are reset for every row because
                                        // FormatExchangeSymbol writes them by ref. Without the
                                        // reset, a row for which it leaves one of them untouched
                                        // would inherit the previous row's value.
                                        l_strExchangeSymbol = "";
                                        l_strDate = "";
                                        l_strMaturityDateBBINDFWRC = "";

                                        //Filling Exchange Symbol Name cal column which is used to open online graph
                                        FormatExchangeSymbol(l_dtBASEINRCASHTOM_BBIND, l_strHolidayList_Combined, l_strSymbol, ref l_strExchangeSymbol, ref l_strDate, ref l_strMaturityDateBBINDFWRC);
                                        // FormatExchangeSymbol fills the exchange symbol stored
                                        // here, a date string, and a maturity key used in the
                                        // symbol-to-date map.
                                        l_objDataRow["sExchangeSymbolCal"] = l_strExchangeSymbol;

                                        // The tests run in order and the first match wins. The
                                        // first three use Contains, so a symbol that carries extra
                                        // text around the tenor still matches. A symbol matching
                                        // none of them falls through to the date-string branch at
                                        // the end.
                                        if (l_strSymbol.Contains("USDINRCOMP CASH/TOM"))
                                        {
                                            // The CASH/TOM row shows the value date, which is the
                                            // first date after the start that GetValidDate returns
                                            // for the combined list. It is not the later
                                            // settlement date used by the SPOT rows.
                                            l_objDataRow["sLastForwardDate"] = l_dtValueDateBB.ToString("dd-MMM-yyyy");
                                            if (!l_objHashTableMonthWiseSymbol_to_Date.ContainsKey(l_strMaturityDateBBINDFWRC))
                                            {
                                                l_objHashTableMonthWiseSymbol_to_Date.Add(l_strMaturityDateBBINDFWRC, l_dtValueDateBB.ToString("dd-MMM-yyyy"));
                                            }
                                        }
                                        else if (l_strSymbol.Contains("USDINRCOMP CASH/SPOT"))
                                        {
                                            // CASH/SPOT and TOM/SPOT both show the settlement date
                                            // and map their maturity key to it.
                                            l_objDataRow["sLastForwardDate"] = l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy");

                                            if (!l_objHashTableMonthWiseSymbol_to_Date.ContainsKey(l_strMaturityDateBBINDFWRC))
                                            {
                                                l_objHashTableMonthWiseSymbol_to_Date.Add(l_strMaturityDateBBINDFWRC, l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy"));
                                            }

                                        }
                                        else if (l_strSymbol.Contains("USDINRCOMP TOM/SPOT"))
                                        {
                                            l_objDataRow["sLastForwardDate"] = l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy");

                                            if (!l_objHashTableMonthWiseSymbol_to_Date.ContainsKey(l_strMaturityDateBBINDFWRC))
                                            {
                                                l_objHashTableMonthWiseSymbol_to_Date.Add(l_strMaturityDateBBINDFWRC, l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy"));
                                            }
                                        }
                                        else if (l_strSymbol.Equals("USDINRCOMP"))
                                        {
                                            // The bare composite symbol shows the settlement date
                                            // but adds nothing to the symbol-to-date map.
                                            l_objDataRow["sLastForwardDate"] = l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy");
                                        }
                                        else if (l_strDate != "")
                                        {
                                            // DateTime.Parse reads the string from
                                            // FormatExchangeSymbol with the current culture, and
                                            // GetValidDscDateforMonthlySystem then checks it
                                            // against the combined holidays. When that string is
                                            // empty this branch is skipped, and the row keeps a
                                            // DBNull forward date.
                                            DateTime l_dtMonthWiseFwdDate = DateTime.Parse(l_strDate);
                                            l_dtMonthWiseFwdDate = GetValidDscDateforMonthlySystem(l_dtMonthWiseFwdDate, l_strHolidayList_Combined);
                                            l_objDataRow["sLastForwardDate"] = l_dtMonthWiseFwdDate.ToString("dd-MMM-yyyy");

                                            // When two rows share a maturity key, the map keeps
                                            // the date from the first one.
                                            if (!l_objHashTableMonthWiseSymbol_to_Date.ContainsKey(l_strMaturityDateBBINDFWRC))
                                            {
                                                l_objHashTableMonthWiseSymbol_to_Date.Add(l_strMaturityDateBBINDFWRC, l_dtMonthWiseFwdDate.ToString("dd-MMM-yyyy"));
                                            }
                                        }

                                        string l_strBCastKey = "";
                                        // The key has five "|"-separated parts: segment,
                                        // instrument type, a fixed "1", the code column, then
                                        // sSymbol. A segment of 3, instrument type 2, code C and
                                        // symbol S give "3|2|1|C|S". The other branches use the
                                        // same layout but take the last part from a different
                                        // column.
                                        object[] values = { l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["nSegmentId"].ToString(), "|", l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["nInstrumentType"].ToString(), "|", "1", "|", l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ][TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE].ToString(), "|", l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["sSymbol"].ToString() };
                                        l_strBCastKey = string.Concat(values);

                                        l_ObjBCastKeysArrayList.Add(l_strBCastKey);

                                        // DataRowCollection.InsertAt appends when the position is
                                        // past the end. If Tables[1] rows 0 to 2 are negative, row
                                        // 3 is not, and row 4 is negative, then row 4 is asked for
                                        // position 4 while the display table has three rows. It is
                                        // therefore added at index 3 with Sr No 5.
                                        l_objDataTable_BBIND_USDINR_BBIND.Rows.InsertAt(l_objDataRow, l_nCountJ);
                                    }

                                }
                                l_objDataTableFWRCInner = new DataTable();
                                l_objInnerMonthWiseSymbolandDateHashTable = new Hashtable();

                                // The four dates, the combined holidays and the window handles go
                                // to GetMonthWiseDataTable. Its table and its symbol map, filled
                                // through ref, are kept in USDINR-specific hashtables, separate
                                // from the display table built above.
                                l_objDataTableFWRCInner = GetMonthWiseDataTable(f_strCurrencyName, f_strFWRCType, l_dtSpotStart_BBIND, l_dtBASEINRCASHTOM_BBIND, l_dtSpotDateBB, l_dtEnd_BBIND, l_strHolidayList_Combined, f_objArrayListWindowHandle, ref l_objInnerMonthWiseSymbolandDateHashTable);


                                // The month-wise results are stored only on the first call for the
                                // currency, so later calls build them again but do not replace
                                // what is stored.
                                if (!m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(f_strCurrencyName))
                                {
                                    m_objFWRCUSDINRMonthWiseDataTableHashTable.Add(f_strCurrencyName, l_objDataTableFWRCInner);
                                }

                                if (!m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                                {
                                    m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.Add(f_strCurrencyName, l_objInnerMonthWiseSymbolandDateHashTable);
                                }



                            }
                            //Adding bcast keys to Hashtable sothat they can be broadcasted
                            if (!m_objFWRCBCastKeysHashTable.ContainsKey(f_strCurrencyName))
                            {
                                // Storing the keys and the display table inside this case means
                                // the matching checks after the switch find the key present and
                                // skip them.
                                m_objFWRCBCastKeysHashTable.Add(f_strCurrencyName, l_ObjBCastKeysArrayList);
                            }

                            if (!m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                            {
                                m_objFWRCDataTableHashTable.Add(f_strCurrencyName, l_objDataTable_BBIND_USDINR_BBIND);
                            }
                        }
                        break;

                    // For these pairs one side is USD. The holiday lists are USD and the other
                    // currency, with no INR list. The display table comes from
                    // GetMonthWiseDataTable, and Tables[2] and Tables[3] supply the holidays and
                    // the start date.
                    case "USDCAD":
                    case "NZDUSD":
                    case "USDSGD":
                    case "USDNOK":
                    case "USDMYR":
                    case "USDZAR":
                    case "USDPLN":
                    case "USDSEK":
                    case "AEDUSD":
                        {
                            // Four tables are needed here: Tables[0] for the quote row, Tables[1]
                            // for rates, Tables[2] for holidays and Tables[3] for the start date.
                            // With three or fewer, only the code after the switch runs, storing
                            // empty keys, a column-less table and default dates.
                            if (l_ObjDatasetFWRC.Tables.Count > 3)
                            {
                                if (l_ObjDatasetFWRC.Tables[1].Rows.Count == 0 || l_ObjDatasetFWRC.Tables[0].Rows.Count == 0) return;
                                l_objDataViewFWRC_BoundPara = l_ObjDatasetFWRC.Tables[1].DefaultView;
                                // The filter keeps this pair's rows with nOrder below -11. If the
                                // first such row has -12, the new row gets -13.
                                l_objDataViewFWRC_BoundPara.RowFilter = "sSymbol = '" + f_strCurrencyName + "' AND nOrder < -11";

                                // The view's Table is Tables[1] itself, so the row is created with
                                // Tables[1]'s schema and inserted into it.
                                l_objDataRow = l_objDataViewFWRC_BoundPara.Table.NewRow();

                                // Indexing the view at 0 throws when no row matches the filter,
                                // and the method then ends in the catch.
                                l_objDataRow["nOrder"] = Convert.ToInt32(l_objDataViewFWRC_BoundPara[0]["nOrder"]) - 1;
                                // These fields are copied by column name, so Tables[0] must have
                                // sSymbol, sExchangeSymbol, sFTDescription, sFTDescriptionSymbol,
                                // nSegmentId, nMsgTimeStamp and the code column, and Tables[1]
                                // must have the same names.
                                l_objDataRow["sSymbol"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["sSymbol"];
                                l_objDataRow["sExchangeSymbol"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["sExchangeSymbol"];
                                l_objDataRow["sFTDescription"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["sFTDescription"];
                                l_objDataRow["sFTDescriptionSymbol"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["sFTDescriptionSymbol"];
                                l_objDataRow["nSegmentId"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["nSegmentId"];
                                l_objDataRow[TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE] = l_ObjDatasetFWRC.Tables[0].Rows[0][TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE];
                                l_objDataRow["nMsgTimeStamp"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["nMsgTimeStamp"];

                                // A DataView follows changes to its table, so the inserted row
                                // joins the filtered view at once if it matches. Its nOrder
                                // already meets the bound, since it is one below a row that did,
                                // so whether it gets a broadcast key depends only on its sSymbol
                                // equalling the currency name.
                                l_objDataViewFWRC_BoundPara.Table.Rows.InsertAt(l_objDataRow, 0);
                                // nInstrumentType is added here, after the insert, and Tables[1]
                                // must not already have that column or Add throws. The loop below
                                // fills it for each row in the view.
                                l_objDataViewFWRC_BoundPara.Table.Columns.Add("nInstrumentType");

                                l_strDate = "";
                                string l_strPriceValue_INR = "USD";
                                string l_strBaseOtherBaseCurrency = "";
                                // The pair name is split into its two three-letter halves. The
                                // half that is not USD becomes the other base. For example,
                                // "USDCAD" gives "USD" and "CAD", so the other base is CAD, while
                                // "NZDUSD" gives "NZD", which differs from USD and becomes the
                                // other base itself. Substring needs at least six characters,
                                // which every label in this case has.
                                string l_strBaseINRCurrency = f_strCurrencyName.Substring(3, 3);
                                l_strBBFWRCCurrency = f_strCurrencyName.Trim().Substring(0, 3);
                                //BASEINR CHANGES
                                
                                if (l_strBBFWRCCurrency != l_strPriceValue_INR)
                                {
                                    l_strBaseOtherBaseCurrency = l_strBBFWRCCurrency;
                                }
                                else
                                {
                                    l_strBaseOtherBaseCurrency = l_strBaseINRCurrency;
                                }
                                

                                l_ObjDatasetFWRCCopy_BBIND = new DataSet();
                                l_ObjDatasetTempFWRC_BBIND = new DataSet();

                                l_ObjDatasetFWRCCopy_BBIND = l_ObjDatasetFWRC.Copy();
                                l_ObjDatasetTempFWRC_BBIND = l_ObjDatasetFWRC.Copy();

                                l_objDataView_BBIND_USD = new DataView();
                                // The USD filter sits on the working set's Tables[2] view and the
                                // other-base filter on the copy's, so both stay active at once.
                                l_objDataView_BBIND_USD = l_ObjDatasetFWRC.Tables[2].DefaultView;
                                l_objDataView_BBIND_USD.RowFilter = "sSymbol='" + l_strPriceValue_INR + "'";

                                l_objDataView_BBIND_Other_Base = new DataView();
                                l_objDataView_BBIND_Other_Base = l_ObjDatasetFWRCCopy_BBIND.Tables[2].DefaultView;
                                l_objDataView_BBIND_Other_Base.RowFilter = "sSymbol='" + l_strBaseOtherBaseCurrency + "'";

                                l_strHolidayListBBINDFWRC_Date_USD = new StringBuilder();
                                l_strHolidayListBBINDFWRC_Date_Other_Base = new StringBuilder();
                                l_strHolidayList_Combined = new StringBuilder();

                                for (l_nMonthWiseCountBBINDFWRC = 0; l_nMonthWiseCountBBINDFWRC < l_objDataView_BBIND_USD.Count; l_nMonthWiseCountBBINDFWRC++)
                                {
                                    l_strDate = GetDates(l_objDataView_BBIND_USD[l_nMonthWiseCountBBINDFWRC]["dtDomesticFOREXHolidayDate"].ToString());
                                    l_strHolidayListBBINDFWRC_Date_USD.Append(l_strDate + "|");
                                }

                                for (l_nMonthWiseCountBBINDFWRCOTHERBASE = 0; l_nMonthWiseCountBBINDFWRCOTHERBASE < l_objDataView_BBIND_Other_Base.Count; l_nMonthWiseCountBBINDFWRCOTHERBASE++)
                                {
                                    l_strDate = GetDates(l_objDataView_BBIND_Other_Base[l_nMonthWiseCountBBINDFWRCOTHERBASE]["dtDomesticFOREXHolidayDate"].ToString());
                                    l_strHolidayListBBINDFWRC_Date_Other_Base.Append(l_strDate + "|");
                                }
                                // The combined list is the USD text followed by the other-base
                                // text. Unlike the USDINR and INR-cross paths, it holds no INR
                                // holidays.
                                l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_USD);
                                l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_Other_Base);

                                //added for networthness holday                              
                                if (!m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                                {
                                    // The stored list order here is combined, USD, other base. It
                                    // has three entries, like the USDINR one, but the third means
                                    // a different currency.
                                    l_objArrayListInnerFWRCHolidayList = new ArrayList();
                                    l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayList_Combined);
                                    l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_USD);
                                    l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_Other_Base);
                                    m_objFWRCHolidayListHashTable.Add(f_strCurrencyName, l_objArrayListInnerFWRCHolidayList);
                                }
                                l_strToDate = "";
                                // The start date comes from column 1 of the first row of
                                // Tables[3], or from the current local time when that table is
                                // empty. The text is then parsed with the current culture.
                                if (l_ObjDatasetFWRC.Tables[3].Rows.Count > 0)
                                {
                                    l_strToDate = l_ObjDatasetFWRC.Tables[3].Rows[0][1].ToString();
                                }
                                else
                                {
                                    l_strToDate = DateTime.Now.ToString();
                                }
                                l_dtStartMonthDate_BBIND = Convert.ToDateTime(l_strToDate);
                                l_dtStartMonthDate_BBIND = l_dtStartMonthDate_BBIND.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                l_dtSpotStart_BBIND = l_dtStartMonthDate_BBIND;

                                //Changes for Start Date            
                                l_dtNextWorkingDate = l_dtStartMonthDate_BBIND.AddDays(1);
                                l_dtValueDateBB = GetValidDate(l_dtNextWorkingDate, l_strHolidayList_Combined);
                                l_dtSpotDateBB = l_dtValueDateBB;

                                l_dtPreviousWorkingDayBBIND = l_dtValueDateBB.AddDays(1);
                                l_obFrwdDatePreviousWorkingDayBBIND = GetValidDate(l_dtPreviousWorkingDayBBIND, l_strHolidayList_Combined);

                                // Same two-sided scheme as USDINR, with the other base in place of
                                // INR. For "USDCAD", if the USD step lands two days after the
                                // start and the two CAD steps land three days after, the CAD
                                // result is kept.
                                l_dtCompareDate_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_USD);
                                l_dtCompareDate_Other_Base_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_Other_Base);
                                l_dtTemp_Other_Base_BB = GetValidDate(l_dtCompareDate_Other_Base_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_Other_Base);

                                l_dtCurrentDate_BBIND_RemainDays = (l_dtCompareDate_BBIND.Date >= l_dtTemp_Other_Base_BB.Date) ? l_dtCompareDate_BBIND : l_dtTemp_Other_Base_BB;
                                l_dtBASEINRCASHTOM_BBIND = GetValidDate(l_dtCurrentDate_BBIND_RemainDays, l_strHolidayList_Combined);

                                l_dtMonthEndEnd_BBIND = GetValidDate(l_dtBASEINRCASHTOM_BBIND.AddDays(1), l_strHolidayList_Combined);
                                l_dtEnd_BBIND = l_dtMonthEndEnd_BBIND;

                                //Generic way of loading charts for forex underlying instruments
                                l_ObjBCastKeysArrayList.Clear();

                                // Walks the filtered view, not the whole table, so only this
                                // pair's rows below the nOrder bound, plus the inserted row if it
                                // matches, get keys. Writing through the view sets the value on
                                // the underlying Tables[1] row.
                                for (l_nCountK = 0; l_nCountK < l_objDataViewFWRC_BoundPara.Count; l_nCountK++)
                                {
                                    l_strBBSymbol = l_objDataViewFWRC_BoundPara[l_nCountK]["sExchangeSymbol"].ToString();

                                    // The instrument type depends only on the trimmed length of
                                    // the exchange symbol. A six-letter value such as "USDCAD"
                                    // gets 2, and any value of eight or more characters after
                                    // trimming gets 1.
                                    if (l_strBBSymbol.Trim().Length > 7)
                                    {
                                        l_objDataViewFWRC_BoundPara[l_nCountK]["nInstrumentType"] = 1;
                                    }
                                    else
                                    {
                                        l_objDataViewFWRC_BoundPara[l_nCountK]["nInstrumentType"] = 2;
                                    }

                                    string l_strBCastKey = "";
                                    // The key ends with sExchangeSymbol rather than sSymbol, and
                                    // its instrument type is the value just assigned.
                                    object[] values = { l_objDataViewFWRC_BoundPara[l_nCountK]["nSegmentId"].ToString(), "|", l_objDataViewFWRC_BoundPara[l_nCountK]["nInstrumentType"].ToString(), "|", "1", "|", l_objDataViewFWRC_BoundPara[l_nCountK][TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE].ToString(), "|", l_objDataViewFWRC_BoundPara[l_nCountK]["sExchangeSymbol"].ToString() };
                                    l_strBCastKey = string.Concat(values);

                                    l_ObjBCastKeysArrayList.Add(l_strBCastKey);
                                }

                                // The display table comes entirely from GetMonthWiseDataTable. The
                                // symbol map is passed by ref, so whatever object it holds after
                                // the call is the one stored after the switch.
                                l_objDataTable_BBIND_USDINR_BBIND = GetMonthWiseDataTable(f_strCurrencyName, f_strFWRCType, l_dtSpotStart_BBIND, l_dtBASEINRCASHTOM_BBIND, l_dtSpotDateBB, l_dtEnd_BBIND, l_strHolidayList_Combined, f_objArrayListWindowHandle, ref l_objHashTableMonthWiseSymbol_to_Date);
                            }
                        }
                        break;

                    // Same flow as the previous group of USD pairs, but with a different bound on
                    // nOrder for the rows that are kept.
                    case "EURUSD":
                    case "AUDUSD":
                    case "GBPUSD":
                    case "USDCHF":
                    case "USDJPY":
                        {
                            if (l_ObjDatasetFWRC.Tables.Count > 3)
                            {
                                if (l_ObjDatasetFWRC.Tables[1].Rows.Count == 0 || l_ObjDatasetFWRC.Tables[0].Rows.Count == 0) return;

                                l_objDataViewFWRC_BoundPara = l_ObjDatasetFWRC.Tables[1].DefaultView;
                                // Keeps this pair's rows with nOrder below -4, excluding -9, -10
                                // and -11. Rows at -5 to -8 and at -12 or lower pass. The new row
                                // is one below the first passing row, so it passes too unless that
                                // first row is -8, which would give it -9.
                                l_objDataViewFWRC_BoundPara.RowFilter = "sSymbol = '" + f_strCurrencyName + "' AND nOrder < -4 AND nOrder <> -11  AND nOrder <> -10  AND nOrder <> -9";

                                l_objDataRow = l_objDataViewFWRC_BoundPara.Table.NewRow();

                                l_objDataRow["nOrder"] = Convert.ToInt32(l_objDataViewFWRC_BoundPara[0]["nOrder"]) - 1;
                                l_objDataRow["sSymbol"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["sSymbol"];
                                l_objDataRow["sExchangeSymbol"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["sExchangeSymbol"];
                                l_objDataRow["sFTDescription"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["sFTDescription"];
                                l_objDataRow["sFTDescriptionSymbol"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["sFTDescriptionSymbol"];
                                l_objDataRow["nSegmentId"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["nSegmentId"];
                                l_objDataRow[TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE] = l_ObjDatasetFWRC.Tables[0].Rows[0][TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE];
                                l_objDataRow["nMsgTimeStamp"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["nMsgTimeStamp"];

                                l_objDataViewFWRC_BoundPara.Table.Rows.InsertAt(l_objDataRow, 0);
                                l_objDataViewFWRC_BoundPara.Table.Columns.Add("nInstrumentType");

                                l_strDate = "";
                                string l_strPriceValue_INR = "USD";
                                // The other base is found as in the previous group. "EURUSD" gives
                                // EUR because the first half is not USD, while "USDJPY" and
                                // "USDCHF" give JPY and CHF from the second half.
                                string l_strBaseINRCurrency = f_strCurrencyName.Substring(3, 3);
                                string l_strBaseOtherBaseCurrency = "";
                                l_strBBFWRCCurrency = f_strCurrencyName.Trim().Substring(0, 3);
                                //BASEINR CHANGES
                                
                                if (l_strBBFWRCCurrency != l_strPriceValue_INR)
                                {
                                    l_strBaseOtherBaseCurrency = l_strBBFWRCCurrency;
                                }
                                else
                                {
                                    l_strBaseOtherBaseCurrency = l_strBaseINRCurrency;
                                }
                                

                                l_ObjDatasetFWRCCopy_BBIND = new DataSet();
                                l_ObjDatasetTempFWRC_BBIND = new DataSet();

                                l_ObjDatasetFWRCCopy_BBIND = l_ObjDatasetFWRC.Copy();
                                l_ObjDatasetTempFWRC_BBIND = l_ObjDatasetFWRC.Copy();

                                l_objDataView_BBIND_USD = new DataView();
                                l_objDataView_BBIND_USD = l_ObjDatasetFWRC.Tables[2].DefaultView;
                                l_objDataView_BBIND_USD.RowFilter = "sSymbol='" + l_strPriceValue_INR + "'";

                                l_objDataView_BBIND_Other_Base = new DataView();
                                l_objDataView_BBIND_Other_Base = l_ObjDatasetFWRCCopy_BBIND.Tables[2].DefaultView;
                                l_objDataView_BBIND_Other_Base.RowFilter = "sSymbol='" + l_strBaseOtherBaseCurrency + "'";

                                l_strHolidayListBBINDFWRC_Date_USD = new StringBuilder();
                                l_strHolidayListBBINDFWRC_Date_Other_Base = new StringBuilder();
                                l_strHolidayList_Combined = new StringBuilder();

                                for (l_nMonthWiseCountBBINDFWRC = 0; l_nMonthWiseCountBBINDFWRC < l_objDataView_BBIND_USD.Count; l_nMonthWiseCountBBINDFWRC++)
                                {
                                    l_strDate = GetDates(l_objDataView_BBIND_USD[l_nMonthWiseCountBBINDFWRC]["dtDomesticFOREXHolidayDate"].ToString());
                                    l_strHolidayListBBINDFWRC_Date_USD.Append(l_strDate + "|");
                                }

                                for (l_nMonthWiseCountBBINDFWRCOTHERBASE = 0; l_nMonthWiseCountBBINDFWRCOTHERBASE < l_objDataView_BBIND_Other_Base.Count; l_nMonthWiseCountBBINDFWRCOTHERBASE++)
                                {
                                    l_strDate = GetDates(l_objDataView_BBIND_Other_Base[l_nMonthWiseCountBBINDFWRCOTHERBASE]["dtDomesticFOREXHolidayDate"].ToString());
                                    l_strHolidayListBBINDFWRC_Date_Other_Base.Append(l_strDate + "|");
                                }

                                l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_USD);
                                l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_Other_Base);

                                //added for networthness holday                              
                                if (!m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                                {


                                    l_objArrayListInnerFWRCHolidayList = new ArrayList();
                                    l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayList_Combined);
                                    l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_USD);
                                    l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_Other_Base);
                                    m_objFWRCHolidayListHashTable.Add(f_strCurrencyName, l_objArrayListInnerFWRCHolidayList);
                                }

                                l_strToDate = "";
                                if (l_ObjDatasetFWRC.Tables[3].Rows.Count > 0)
                                {
                                    l_strToDate = l_ObjDatasetFWRC.Tables[3].Rows[0][1].ToString();
                                }
                                else
                                {
                                    l_strToDate = DateTime.Now.ToString();
                                }
                                l_dtStartMonthDate_BBIND = Convert.ToDateTime(l_strToDate);
                                l_dtStartMonthDate_BBIND = l_dtStartMonthDate_BBIND.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                l_dtSpotStart_BBIND = l_dtStartMonthDate_BBIND;

                                //Changes for Start Date            
                                l_dtNextWorkingDate = l_dtStartMonthDate_BBIND.AddDays(1);
                                l_dtValueDateBB = GetValidDate(l_dtNextWorkingDate, l_strHolidayList_Combined);
                                l_dtSpotDateBB = l_dtValueDateBB;

                                l_dtPreviousWorkingDayBBIND = l_dtValueDateBB.AddDays(1);
                                l_obFrwdDatePreviousWorkingDayBBIND = GetValidDate(l_dtPreviousWorkingDayBBIND, l_strHolidayList_Combined);

                                l_dtCompareDate_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_USD);
                                l_dtCompareDate_Other_Base_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_Other_Base);
                                l_dtTemp_Other_Base_BB = GetValidDate(l_dtCompareDate_Other_Base_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_Other_Base);

                                l_dtCurrentDate_BBIND_RemainDays = (l_dtCompareDate_BBIND.Date >= l_dtTemp_Other_Base_BB.Date) ? l_dtCompareDate_BBIND : l_dtTemp_Other_Base_BB;
                                l_dtBASEINRCASHTOM_BBIND = GetValidDate(l_dtCurrentDate_BBIND_RemainDays, l_strHolidayList_Combined);

                                l_dtMonthEndEnd_BBIND = GetValidDate(l_dtBASEINRCASHTOM_BBIND.AddDays(1), l_strHolidayList_Combined);
                                l_dtEnd_BBIND = l_dtMonthEndEnd_BBIND;

                                //Generic way of loading charts for forex underlying instruments
                                l_ObjBCastKeysArrayList.Clear();

                                for (l_nCountK = 0; l_nCountK < l_objDataViewFWRC_BoundPara.Count; l_nCountK++)
                                {
                                    l_strBBSymbol = l_objDataViewFWRC_BoundPara[l_nCountK]["sExchangeSymbol"].ToString();

                                    if (l_strBBSymbol.Trim().Length > 7)
                                    {
                                        l_objDataViewFWRC_BoundPara[l_nCountK]["nInstrumentType"] = 1;
                                    }
                                    else
                                    {
                                        l_objDataViewFWRC_BoundPara[l_nCountK]["nInstrumentType"] = 2;
                                    }

                                    string l_strBCastKey = "";
                                    object[] values = { l_objDataViewFWRC_BoundPara[l_nCountK]["nSegmentId"].ToString(), "|", l_objDataViewFWRC_BoundPara[l_nCountK]["nInstrumentType"].ToString(), "|", "1", "|", l_objDataViewFWRC_BoundPara[l_nCountK][TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE].ToString(), "|", l_objDataViewFWRC_BoundPara[l_nCountK]["sExchangeSymbol"].ToString() };
                                    l_strBCastKey = string.Concat(values);

                                    l_ObjBCastKeysArrayList.Add(l_strBCastKey);
                                }
                                // As in the previous group, the display table and the symbol map
                                // both come from GetMonthWiseDataTable.
                                l_objDataTable_BBIND_USDINR_BBIND = GetMonthWiseDataTable(f_strCurrencyName, f_strFWRCType, l_dtSpotStart_BBIND, l_dtBASEINRCASHTOM_BBIND, l_dtSpotDateBB, l_dtEnd_BBIND, l_strHolidayList_Combined, f_objArrayListWindowHandle, ref l_objHashTableMonthWiseSymbol_to_Date);
                            }
                        }
                        break;

                    // INR crosses. Both the holiday lists and the settlement date involve USD, INR
                    // and the pair's first currency. Only EURINR, GBPINR and JPYINR with the
                    // "Month End Rates" type take the month-end path. The rest use the generic
                    // path below even when that type is requested.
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
                    case "NDFINR":
                        {
                            // The type is compared exactly with "Month End Rates". Any other
                            // value, including a different case, goes to the generic path.
                            if (f_strFWRCType == "Month End Rates")
                            {
                                //MONTH END START
                                if (f_strCurrencyName == "EURINR" || f_strCurrencyName == "GBPINR" || f_strCurrencyName == "JPYINR")
                                {
                                    // Returns when Tables[0] is empty, or when the set has tables
                                    // and Tables[1] is empty. As with every early return, nothing
                                    // is stored and the online flag is not reset.
                                    if (l_ObjDatasetFWRC.Tables.Count > 0 && l_ObjDatasetFWRC.Tables[1].Rows.Count == 0 || l_ObjDatasetFWRC.Tables[0].Rows.Count == 0) return;

                                    // Same column layout as the USDINR display table, so screens
                                    // reading either kind of table find the same columns.
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Sr No");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("sExchangeSymbolCal");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nBidRate");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nAskRate");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Bid%");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Ask%");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("sLastForwardDate");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Forward Bid");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("Forward Ask");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("MidPrice");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nOpenRate");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nHighRate");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nLowRate");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("nCloseRate");
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add(WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE);
                                    l_objDataTable_BBIND_USDINR_BBIND.Columns.Add("sTimeStamp");

                                    // Like USDINR, this path reads Tables[3] for holidays and
                                    // Tables[4] for the start date, so it needs five tables. With
                                    // fewer, only the column-only table is built before the break.
                                    if (l_ObjDatasetFWRC.Tables.Count > 4)
                                    {
                                        if (l_ObjDatasetFWRC.Tables[1].Rows.Count == 0 || l_ObjDatasetFWRC.Tables[0].Rows.Count == 0) return;

                                        l_ObjDatasetFWRC.Tables[1].Columns.Add("MidPrice");
                                        l_ObjDatasetFWRC.Tables[1].Columns.Add(WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE);
                                        l_ObjDatasetFWRC.Tables[1].Columns.Add("sTimeStamp");

                                        l_objDataRow = l_ObjDatasetFWRC.Tables[1].NewRow();

                                        l_objDataRow["nOrder"] = Convert.ToInt32(l_ObjDatasetFWRC.Tables[1].Rows[0]["nOrder"]) - 1;
                                        l_objDataRow["sSymbol"] = l_ObjDatasetFWRC.Tables[0].Rows[0][2];
                                        l_objDataRow["nBidRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][11];
                                        l_objDataRow["nAskRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][12];
                                        l_objDataRow["MidPrice"] = (Convert.ToDouble(l_ObjDatasetFWRC.Tables[0].Rows[0][11]) + Convert.ToDouble(l_ObjDatasetFWRC.Tables[0].Rows[0][12])) / 2;
                                        l_objDataRow["nSegmentId"] = l_ObjDatasetFWRC.Tables[0].Rows[0][0];
                                        l_objDataRow[TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE] = l_ObjDatasetFWRC.Tables[0].Rows[0][1];
                                        l_objDataRow["nInstrumentType"] = l_ObjDatasetFWRC.Tables[0].Rows[0][18];
                                        l_objDataRow["nOpenRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][12];
                                        l_objDataRow["nHighRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][13];
                                        l_objDataRow["nLowRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][14];
                                        l_objDataRow["nCloseRate"] = l_ObjDatasetFWRC.Tables[0].Rows[0][5];


                                        l_ObjDatasetFWRC.Tables[1].Rows.InsertAt(l_objDataRow, 0);
                                        l_ObjDatasetFWRC.Tables[1].Columns.Add("Bid%");
                                        l_ObjDatasetFWRC.Tables[1].Columns.Add("Ask%");
                                        l_ObjDatasetFWRC.Tables[1].Columns.Add("sLastForwardDate");
                                        l_ObjDatasetFWRC.Tables[1].Columns.Add("sExchangeSymbolCal");

                                        l_strHolidayListBBINDFWRC_Date_USD = new StringBuilder();
                                        l_strHolidayListBBINDFWRC_Date_INR = new StringBuilder();
                                        l_strDate = "";
                                        // The pair's first three letters give the third holiday
                                        // currency, for example GBP for "GBPINR".
                                        l_strBBFWRCCurrency = f_strCurrencyName.Trim().Substring(0, 3);

                                        l_ObjDatasetFWRCCopy_BBIND = new DataSet();
                                        l_ObjDatasetTempFWRC_BBIND = new DataSet();

                                        l_ObjDatasetFWRCCopy_BBIND = l_ObjDatasetFWRC.Copy();
                                        l_ObjDatasetTempFWRC_BBIND = l_ObjDatasetFWRC.Copy();

                                        l_objDataView_BBIND_USD = l_ObjDatasetFWRC.Tables[3].DefaultView;
                                        l_objDataView_BBIND_USD.RowFilter = "sSymbol='USD'";

                                        l_objDataview_BBIND_USDINR = l_ObjDatasetFWRCCopy_BBIND.Tables[3].DefaultView;
                                        l_objDataview_BBIND_USDINR.RowFilter = "sSymbol='INR'";

                                        // A third filter needs a third data set, so the other-base
                                        // filter goes on the temp copy's Tables[3] view. USD and
                                        // INR stay filtered on the other two.
                                        l_objDataView_BBIND_Other_Base = l_ObjDatasetTempFWRC_BBIND.Tables[3].DefaultView;
                                        l_objDataView_BBIND_Other_Base.RowFilter = "sSymbol='" + l_strBBFWRCCurrency + "'";

                                        l_strHolidayListBBINDFWRC_Date_USD = new StringBuilder();
                                        l_strHolidayListBBINDFWRC_Date_INR = new StringBuilder();
                                        l_strHolidayListBBINDFWRC_Date_Other_Base = new StringBuilder();
                                        l_strHolidayList_Combined = new StringBuilder();

                                        for (l_nMonthWiseCountBBINDFWRC = 0; l_nMonthWiseCountBBINDFWRC < l_objDataView_BBIND_USD.Count; l_nMonthWiseCountBBINDFWRC++)
                                        {
                                            l_strDate = GetDates(l_objDataView_BBIND_USD[l_nMonthWiseCountBBINDFWRC]["dtDomesticFOREXHolidayDate"].ToString());
                                            l_strHolidayListBBINDFWRC_Date_USD.Append(l_strDate + "|");
                                        }

                                        l_strDate = "";

                                        for (l_nMonthWiseCountBBINDFWRCINR = 0; l_nMonthWiseCountBBINDFWRCINR < l_objDataview_BBIND_USDINR.Count; l_nMonthWiseCountBBINDFWRCINR++)
                                        {
                                            l_strDate = GetDates(l_objDataview_BBIND_USDINR[l_nMonthWiseCountBBINDFWRCINR]["dtDomesticFOREXHolidayDate"].ToString());
                                            l_strHolidayListBBINDFWRC_Date_INR.Append(l_strDate + "|");
                                        }

                                        l_strDate = "";

                                        for (l_nMonthWiseCountBBINDFWRCOTHERBASE = 0; l_nMonthWiseCountBBINDFWRCOTHERBASE < l_objDataView_BBIND_Other_Base.Count; l_nMonthWiseCountBBINDFWRCOTHERBASE++)
                                        {
                                            l_strDate = GetDates(l_objDataView_BBIND_Other_Base[l_nMonthWiseCountBBINDFWRCOTHERBASE]["dtDomesticFOREXHolidayDate"].ToString());
                                            l_strHolidayListBBINDFWRC_Date_Other_Base.Append(l_strDate + "|");
                                        }

                                        // The combined list is USD, then INR, then the pair's own
                                        // currency, so a holiday shared by any two of them appears
                                        // more than once.
                                        l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_USD);
                                        l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_INR);
                                        l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_Other_Base);

                                        //added for networthness holday                              
                                        if (!m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                                        {
                                            // The stored list has four entries, in the order
                                            // combined, USD, INR, other base. It is stored under
                                            // the plain pair name, before the "ME" suffix is added
                                            // further down.
                                            l_objArrayListInnerFWRCHolidayList = new ArrayList();
                                            l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayList_Combined);
                                            l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_USD);
                                            l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_INR);
                                            l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_Other_Base);
                                            m_objFWRCHolidayListHashTable.Add(f_strCurrencyName, l_objArrayListInnerFWRCHolidayList);
                                        }

                                        l_strToDate = l_ObjDatasetFWRC.Tables[4].Rows[0][1].ToString();
                                        l_dtStartMonthDate_BBIND = Convert.ToDateTime(l_strToDate);
                                        l_dtStartMonthDate_BBIND = l_dtStartMonthDate_BBIND.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                        l_dtSpotStart_BBIND = l_dtStartMonthDate_BBIND;

                                        //Changes for Start Date            
                                        l_dtNextWorkingDate = l_dtStartMonthDate_BBIND.AddDays(1);
                                        l_dtValueDateBB = GetValidDate(l_dtNextWorkingDate, l_strHolidayList_Combined);
                                        l_dtSpotDateBB = l_dtValueDateBB;

                                        l_dtPreviousWorkingDayBBIND = l_dtValueDateBB.AddDays(1);
                                        l_obFrwdDatePreviousWorkingDayBBIND = GetValidDate(l_dtPreviousWorkingDayBBIND, l_strHolidayList_Combined);

                                        // Only the USD candidate and the two-step INR candidate
                                        // are compared here. The pair's own holidays affect the
                                        // settlement date only through the final check against the
                                        // combined list.
                                        l_dtCompareDate_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_USD);
                                        l_dtCompareDate_INR_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_INR);
                                        l_dtTemp_BB = GetValidDate(l_dtCompareDate_INR_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_INR);

                                        l_dtCurrentDate_BBIND_RemainDays = (l_dtCompareDate_BBIND.Date >= l_dtTemp_BB.Date) ? l_dtCompareDate_BBIND : l_dtTemp_BB;
                                        l_dtBASEINRCASHTOM_BBIND = GetValidDate(l_dtCurrentDate_BBIND_RemainDays, l_strHolidayList_Combined);

                                        l_dtMonthEndEnd_BBIND = GetValidDate(l_dtBASEINRCASHTOM_BBIND.AddDays(1), l_strHolidayList_Combined);
                                        l_dtEnd_BBIND = l_dtMonthEndEnd_BBIND;

                                        l_ObjBCastKeysArrayList.Clear();

                                        for (l_nCountJ = 0; l_nCountJ < l_ObjDatasetFWRC.Tables[1].Rows.Count; l_nCountJ++)
                                        {
                                            if (Convert.ToInt32(l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["nOrder"]) < 0)
                                            {
                                                l_objDataRow = l_objDataTable_BBIND_USDINR_BBIND.NewRow();
                                                l_objDataRow["Sr No"] = (l_nCountJ + 1);
                                                l_strSymbol = l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["sSymbol"].ToString();



                                                l_strExchangeSymbol = "";
                                                l_strDate = "";
                                                l_strMaturityDateBBINDFWRC = "";

                                                //Filling Exchange Symbol Name cal column which is used to open online graph
                                                FormatExchangeSymbolMonthEnd(l_dtBASEINRCASHTOM_BBIND, l_strHolidayList_Combined, l_strSymbol, ref l_strExchangeSymbol, ref l_strDate, ref l_strMaturityDateBBINDFWRC);
                                                // The month-end formatter fills the same three
                                                // outputs as the USDINR one: exchange symbol, date
                                                // string and maturity key.
                                                l_objDataRow["sExchangeSymbolCal"] = l_strExchangeSymbol;

                                                // Each tenor test matches any of the three pairs. A
                                                // GBPINR row therefore matches on its own symbol,
                                                // and the EUR and JPY alternatives never apply to
                                                // it.
                                                if (l_strSymbol.Contains("EURINRCOMP CASH/TOM") || l_strSymbol.Contains("GBPINRCOMP CASH/TOM") || l_strSymbol.Contains("JPYINRCOMP CASH/TOM"))
                                                {
                                                    l_objDataRow["sLastForwardDate"] = l_dtValueDateBB.ToString("dd-MMM-yyyy");
                                                    if (!l_objHashTableMonthWiseSymbol_to_Date.ContainsKey(l_strMaturityDateBBINDFWRC))
                                                    {
                                                        l_objHashTableMonthWiseSymbol_to_Date.Add(l_strMaturityDateBBINDFWRC, l_dtValueDateBB.ToString("dd-MMM-yyyy"));
                                                    }
                                                }
                                                else if (l_strSymbol.Contains("EURINRCOMP CASH/SPOT") || l_strSymbol.Contains("GBPINRCOMP CASH/SPOT") || l_strSymbol.Contains("JPYINRCOMP CASH/SPOT"))
                                                {
                                                    l_objDataRow["sLastForwardDate"] = l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy");

                                                    if (!l_objHashTableMonthWiseSymbol_to_Date.ContainsKey(l_strMaturityDateBBINDFWRC))
                                                    {
                                                        l_objHashTableMonthWiseSymbol_to_Date.Add(l_strMaturityDateBBINDFWRC, l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy"));
                                                    }

                                                }
                                                else if (l_strSymbol.Contains("EURINRCOMP TOM/SPOT") || l_strSymbol.Contains("GBPINRCOMP TOM/SPOT") || l_strSymbol.Contains("JPYINRCOMP TOM/SPOT"))
                                                {
                                                    l_objDataRow["sLastForwardDate"] = l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy");

                                                    if (!l_objHashTableMonthWiseSymbol_to_Date.ContainsKey(l_strMaturityDateBBINDFWRC))
                                                    {
                                                        l_objHashTableMonthWiseSymbol_to_Date.Add(l_strMaturityDateBBINDFWRC, l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy"));
                                                    }
                                                }
                                                else if (l_strSymbol.Equals("EURINRCOMP") || l_strSymbol.Equals("GBPINRCOMP") || l_strSymbol.Equals("JPYINRCOMP"))
                                                {
                                                    l_objDataRow["sLastForwardDate"] = l_dtBASEINRCASHTOM_BBIND.ToString("dd-MMM-yyyy");
                                                }
                                                else if (l_strDate != "")
                                                {
                                                    DateTime l_dtMonthWiseFwdDate = DateTime.Parse(l_strDate);
                                                    l_dtMonthWiseFwdDate = GetValidDscDateforMonthlySystem(l_dtMonthWiseFwdDate, l_strHolidayList_Combined);
                                                    l_objDataRow["sLastForwardDate"] = l_dtMonthWiseFwdDate.ToString("dd-MMM-yyyy");

                                                    if (!l_objHashTableMonthWiseSymbol_to_Date.ContainsKey(l_strMaturityDateBBINDFWRC))
                                                    {
                                                        l_objHashTableMonthWiseSymbol_to_Date.Add(l_strMaturityDateBBINDFWRC, l_dtMonthWiseFwdDate.ToString("dd-MMM-yyyy"));
                                                    }
                                                }

                                                string l_strBCastKey = "";
                                                object[] values = { l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["nSegmentId"].ToString(), "|", l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["nInstrumentType"].ToString(), "|", "1", "|", l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ][TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE].ToString(), "|", l_ObjDatasetFWRC.Tables[1].Rows[l_nCountJ]["sSymbol"].ToString() };
                                                l_strBCastKey = string.Concat(values);

                                                l_ObjBCastKeysArrayList.Add(l_strBCastKey);

                                                l_objDataTable_BBIND_USDINR_BBIND.Rows.InsertAt(l_objDataRow, l_nCountJ);
                                            }
                                        }

                                        // Adds the "ME" suffix, so "EURINR" becomes "EURINRME".
                                        // Every store from here on uses the suffixed name,
                                        // including the online flag, symbol map and dates after
                                        // the switch. Month-end data therefore sits apart from the
                                        // same pair's generic data, while the holiday list stored
                                        // above stays under the plain name.
                                        f_strCurrencyName = f_strCurrencyName + "ME";


                                        //Adding bcast keys to Hashtable sothat they can be broadcasted
                                        if (!m_objFWRCBCastKeysHashTable.ContainsKey(f_strCurrencyName))
                                        {
                                            m_objFWRCBCastKeysHashTable.Add(f_strCurrencyName, l_ObjBCastKeysArrayList);
                                        }

                                        // After these stores the following break leaves the switch
                                        // and skips the generic path. With four or fewer tables
                                        // the break is still reached, and the code after the
                                        // switch then stores the column-only table and empty keys
                                        // under the plain pair name.
                                        if (!m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                                        {
                                            m_objFWRCDataTableHashTable.Add(f_strCurrencyName, l_objDataTable_BBIND_USDINR_BBIND);
                                        }
                                    }
                                    //MONTH END END
                                    break;
                                }
                            }

                            // Generic path for the INR crosses. It returns when Tables[0] is
                            // empty, or when the set has tables and Tables[1] is empty.
                            if (l_ObjDatasetFWRC.Tables.Count > 0 && l_ObjDatasetFWRC.Tables[1].Rows.Count == 0 || l_ObjDatasetFWRC.Tables[0].Rows.Count == 0) return;

                            l_objDataViewFWRC_BoundPara = l_ObjDatasetFWRC.Tables[1].DefaultView;
                            // There is no symbol filter here: every Tables[1] row with nOrder of 0
                            // or less is kept. If the first such row has 0, the new row gets -1,
                            // which always meets the filter, so the new row always joins the view
                            // and gets a broadcast key.
                            l_objDataViewFWRC_BoundPara.RowFilter = "nOrder < 1";

                            l_objDataRow = l_objDataViewFWRC_BoundPara.Table.NewRow();

                            l_objDataRow["nOrder"] = Convert.ToInt32(l_objDataViewFWRC_BoundPara[0]["nOrder"]) - 1;

                            //Added for 3 months settlement SPOT IND Calc 
                            l_objDataRow["sSymbol"] = "SPOT";

                            // Unlike the other branches, the inserted row's sSymbol is the fixed
                            // "SPOT", and the key below uses sCompositeSymbol, copied here from
                            // Tables[0].
                            l_objDataRow["sCompositeSymbol"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["sCompositeSymbol"];
                            l_objDataRow["nSegmentId"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["nSegmentId"];
                            l_objDataRow[TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE] = l_ObjDatasetFWRC.Tables[0].Rows[0][TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE];
                            // No nInstrumentType column is added in this path, so Tables[1] must
                            // already carry it for this assignment and for the keys below.
                            l_objDataRow["nInstrumentType"] = l_ObjDatasetFWRC.Tables[0].Rows[0]["nInstrumentType"];
                            l_objDataViewFWRC_BoundPara.Table.Rows.InsertAt(l_objDataRow, 0);

                            l_strDate = "";
                            // The third currency is the first three letters of the name, for
                            // example CNY for "CNYINR" and NDF for "NDFINR".
                            l_strBBFWRCCurrency = f_strCurrencyName.Trim().Substring(0, 3);

                            l_ObjDatasetFWRCCopy_BBIND = new DataSet();
                            l_ObjDatasetTempFWRC_BBIND = new DataSet();

                            l_ObjDatasetFWRCCopy_BBIND = l_ObjDatasetFWRC.Copy();
                            l_ObjDatasetTempFWRC_BBIND = l_ObjDatasetFWRC.Copy();

                            // Three filters go on Tables[2] of three different data sets (the
                            // working set and its two copies), so the USD, INR and pair-currency
                            // views are independent.
                            l_objDataView_BBIND_USD = l_ObjDatasetFWRC.Tables[2].DefaultView;
                            l_objDataView_BBIND_USD.RowFilter = "sSymbol='USD'";

                            l_objDataview_BBIND_USDINR = l_ObjDatasetFWRCCopy_BBIND.Tables[2].DefaultView;
                            l_objDataview_BBIND_USDINR.RowFilter = "sSymbol='INR'";

                            l_objDataView_BBIND_Other_Base = l_ObjDatasetTempFWRC_BBIND.Tables[2].DefaultView;
                            l_objDataView_BBIND_Other_Base.RowFilter = "sSymbol='" + l_strBBFWRCCurrency + "'";

                            l_strHolidayListBBINDFWRC_Date_USD = new StringBuilder();
                            l_strHolidayListBBINDFWRC_Date_INR = new StringBuilder();
                            l_strHolidayListBBINDFWRC_Date_Other_Base = new StringBuilder();
                            l_strHolidayList_Combined = new StringBuilder();

                            for (l_nMonthWiseCountBBINDFWRC = 0; l_nMonthWiseCountBBINDFWRC < l_objDataView_BBIND_USD.Count; l_nMonthWiseCountBBINDFWRC++)
                            {
                                l_strDate = GetDates(l_objDataView_BBIND_USD[l_nMonthWiseCountBBINDFWRC]["dtDomesticFOREXHolidayDate"].ToString());
                                l_strHolidayListBBINDFWRC_Date_USD.Append(l_strDate + "|");
                            }

                            l_strDate = "";

                            for (l_nMonthWiseCountBBINDFWRCINR = 0; l_nMonthWiseCountBBINDFWRCINR < l_objDataview_BBIND_USDINR.Count; l_nMonthWiseCountBBINDFWRCINR++)
                            {
                                l_strDate = GetDates(l_objDataview_BBIND_USDINR[l_nMonthWiseCountBBINDFWRCINR]["dtDomesticFOREXHolidayDate"].ToString());
                                l_strHolidayListBBINDFWRC_Date_INR.Append(l_strDate + "|");
                            }

                            l_strDate = "";

                            for (l_nMonthWiseCountBBINDFWRCOTHERBASE = 0; l_nMonthWiseCountBBINDFWRCOTHERBASE < l_objDataView_BBIND_Other_Base.Count; l_nMonthWiseCountBBINDFWRCOTHERBASE++)
                            {
                                l_strDate = GetDates(l_objDataView_BBIND_Other_Base[l_nMonthWiseCountBBINDFWRCOTHERBASE]["dtDomesticFOREXHolidayDate"].ToString());
                                l_strHolidayListBBINDFWRC_Date_Other_Base.Append(l_strDate + "|");
                            }

                            l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_USD);
                            l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_INR);
                            l_strHolidayList_Combined.Append(l_strHolidayListBBINDFWRC_Date_Other_Base);

                            //added holiday list in Arraylist and stored in Hashtable to be used while creating graphs
                            if (!m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                            {
                                // Same four-entry layout as the month-end path: combined, USD,
                                // INR, other base.
                                l_objArrayListInnerFWRCHolidayList = new ArrayList();
                                l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayList_Combined);
                                l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_USD);
                                l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_INR);
                                l_objArrayListInnerFWRCHolidayList.Add(l_strHolidayListBBINDFWRC_Date_Other_Base);
                                m_objFWRCHolidayListHashTable.Add(f_strCurrencyName, l_objArrayListInnerFWRCHolidayList);
                            }

                            // With no start row, the current local time is used as the start
                            // date, as in the other branches.
                            if (l_ObjDatasetFWRC.Tables[3].Rows.Count > 0)
                            {
                                l_strToDate = l_ObjDatasetFWRC.Tables[3].Rows[0][1].ToString();
                            }
                            else
                            {
                                l_strToDate = DateTime.Now.ToString();
                            }
                            l_dtStartMonthDate_BBIND = Convert.ToDateTime(l_strToDate);
                            l_dtStartMonthDate_BBIND = l_dtStartMonthDate_BBIND.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                            l_dtSpotStart_BBIND = l_dtStartMonthDate_BBIND;

                            //Changes for Start Date            
                            l_dtNextWorkingDate = l_dtStartMonthDate_BBIND.AddDays(1);
                            l_dtValueDateBB = GetValidDate(l_dtNextWorkingDate, l_strHolidayList_Combined);
                            l_dtSpotDateBB = l_dtValueDateBB;

                            l_dtPreviousWorkingDayBBIND = l_dtValueDateBB.AddDays(1);
                            l_obFrwdDatePreviousWorkingDayBBIND = GetValidDate(l_dtPreviousWorkingDayBBIND, l_strHolidayList_Combined);

                            // Five candidates are computed. USD takes one step; INR and the pair's
                            // own currency each take two steps over their own list, as on the
                            // other paths.
                            l_dtCompareDate_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_USD);
                            l_dtCompareDate_INR_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_INR);
                            l_dtTemp_BB = GetValidDate(l_dtCompareDate_INR_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_INR);
                            l_dtCompareDate_Other_Base_BBIND = GetValidDate(l_dtSpotStart_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_Other_Base);
                            l_dtTemp_Other_Base_BB = GetValidDate(l_dtCompareDate_Other_Base_BBIND.AddDays(1), l_strHolidayListBBINDFWRC_Date_Other_Base);

                            // The default value satisfies definite assignment, since the if-chain
                            // has no else. One branch always runs anyway, because whichever of the
                            // three dates is latest meets both of its comparisons.
                            l_dtCurrentDate_BBIND_RemainDays = default(DateTime);
                            // Picks the latest of the three candidates, preferring USD, then INR,
                            // on ties. For example, USD one day after the start, INR three days
                            // after and the pair's currency two days after gives the INR date.
                            if (l_dtCompareDate_BBIND.Date >= l_dtTemp_BB.Date && l_dtCompareDate_BBIND.Date >= l_dtTemp_Other_Base_BB.Date)
                            {
                                l_dtCurrentDate_BBIND_RemainDays = l_dtCompareDate_BBIND;
                            }
                            else if (l_dtTemp_BB.Date >= l_dtCompareDate_BBIND.Date && l_dtTemp_BB.Date >= l_dtTemp_Other_Base_BB.Date)
                            {
                                l_dtCurrentDate_BBIND_RemainDays = l_dtTemp_BB;
                            }
                            else if (l_dtTemp_Other_Base_BB.Date >= l_dtCompareDate_BBIND.Date && l_dtTemp_Other_Base_BB.Date >= l_dtTemp_BB.Date)
                            {
                                l_dtCurrentDate_BBIND_RemainDays = l_dtTemp_Other_Base_BB;
                            }
                            // The pick is checked once more against the combined three-currency
                            // list, and the day after that result, checked the same way, gives the
                            // end date.
                            l_dtBASEINRCASHTOM_BBIND = GetValidDate(l_dtCurrentDate_BBIND_RemainDays, l_strHolidayList_Combined);

                            l_dtMonthEndEnd_BBIND = GetValidDate(l_dtBASEINRCASHTOM_BBIND.AddDays(1), l_strHolidayList_Combined);
                            l_dtEnd_BBIND = l_dtMonthEndEnd_BBIND;

                            //Storing BCastKeys in ArrayList
                            l_ObjBCastKeysArrayList.Clear();

                            // The keys cover every view row, including the SPOT row. The last part
                            // of each key is sCompositeSymbol, and the instrument type is whatever
                            // the row already holds.
                            for (l_nCountJ = 0; l_nCountJ < l_objDataViewFWRC_BoundPara.Count; l_nCountJ++)
                            {
                                string l_strBCastKey = "";
                                object[] values = { l_objDataViewFWRC_BoundPara[l_nCountJ]["nSegmentId"].ToString(), "|", l_objDataViewFWRC_BoundPara[l_nCountJ]["nInstrumentType"].ToString(), "|", "1", "|", l_objDataViewFWRC_BoundPara[l_nCountJ][TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE].ToString(), "|", l_objDataViewFWRC_BoundPara[l_nCountJ]["sCompositeSymbol"].ToString() };
                                l_strBCastKey = string.Concat(values);

                                l_ObjBCastKeysArrayList.Add(l_strBCastKey);
                            }// FOR Storing BCast Keys						

                            // The display table and the symbol map come from
                            // GetMonthWiseDataTable, just as on the USD-pair paths.
                            l_objDataTable_BBIND_USDINR_BBIND = GetMonthWiseDataTable(f_strCurrencyName, f_strFWRCType, l_dtSpotStart_BBIND, l_dtBASEINRCASHTOM_BBIND, l_dtSpotDateBB, l_dtEnd_BBIND, l_strHolidayList_Combined, f_objArrayListWindowHandle, ref l_objHashTableMonthWiseSymbol_to_Date);
                        }
                        break;


                    // An unmatched name builds nothing. The stores below then register empty data
                    // under it.
                    default:
                        break;

                }




                // The code after the switch stores the keys and the table only if the name is
                // absent, so the first call for a name wins. For USDINR and month-end the branch
                // has already stored them, and these checks skip.
                if (!m_objFWRCBCastKeysHashTable.ContainsKey(f_strCurrencyName))
                {
                    m_objFWRCBCastKeysHashTable.Add(f_strCurrencyName, l_ObjBCastKeysArrayList);
                }

                if (!m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                {
                    m_objFWRCDataTableHashTable.Add(f_strCurrencyName, l_objDataTable_BBIND_USDINR_BBIND);
                }

                // Unlike the other stores, the online flag is set to 0 on every call that gets
                // this far, whether or not the name was already present.
                if (!m_objIsReqOnlineHashTable.ContainsKey(f_strCurrencyName))
                {
                    m_objIsReqOnlineHashTable.Add(f_strCurrencyName, 0);
                }
                else
                {
                    m_objIsReqOnlineHashTable[f_strCurrencyName] = 0;
                }

                // Stores the symbol-to-date map. For USDINR and month-end it was filled in the row
                // loop. Elsewhere it is whatever GetMonthWiseDataTable left in the ref variable.
                // In the default case it is stored empty.
                if (!m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                {
                    m_objFWRCSymbolandDateHashTable.Add(f_strCurrencyName, l_objHashTableMonthWiseSymbol_to_Date);
                }

                //Fix for transient intermittent loading of Data.
                if (!m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    // The four dates are stored in a fixed order: spot start, spot date,
                    // settlement date, end date. Code reading this list by index depends on that
                    // order.
                    ArrayList l_objDateTimeArrayList = new ArrayList();
                    l_objDateTimeArrayList.Add(l_dtSpotStart_BBIND);
                    l_objDateTimeArrayList.Add(l_dtSpotDateBB);
                    l_objDateTimeArrayList.Add(l_dtBASEINRCASHTOM_BBIND);
                    l_objDateTimeArrayList.Add(l_dtEnd_BBIND);
                    m_objFWRCDateTimeListHashTable.Add(f_strCurrencyName, l_objDateTimeArrayList);

                }
            }
            catch (Exception l_objException)
            {
                // The message is logged with the method name and the exception is swallowed. The
                // caller returns normally with no sign of the failure, and any hashtable entries
                // made earlier in this call stay in place.
                CErrorLog.WriteLog("ExcelRTDApp.cs", "FillFWRCDataTableFromDataBase()" + l_objException.Message, "", 1);
            }
        }
        #endregion
    }
}
