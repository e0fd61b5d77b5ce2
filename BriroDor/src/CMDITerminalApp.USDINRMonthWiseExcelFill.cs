/*
 * Recomputes the month-wise rate table for one currency whenever row f_nRowCount of that
 * currency's quoted rate table changes, then streams the changed cells to subscribed spreadsheet
 * clients. It fetches four per-currency entries from shared hashtables: the quoted DataTable, a
 * three-part holiday list, a four-part date list, and the month-wise DataTable it writes into.
 * Quoted rows 1 and 3 are priced inline from the spot bid and ask in quoted row 0. Quoted rows 4
 * to 15 are handed, with neighbouring dates, to CalculationInUSDINRMonthWiseSystem, which fills
 * the matching month-wise rows. Any exception stops the update part-way and is only logged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using TickerPlant_Common;
using TickerPlant_TPContributors;

namespace BriroDor
{
	public partial class CMDITerminalApp : Form
	{
		#region UIMF
		/// <summary>
		/// f_nRowCount chooses both the quoted row to read and the month-wise rows to refresh.
		/// Values 1 and 3 to 15 have a branch; 2 and any other value match no case, so only the
		/// lookups and the spot parse run. f_nOnlineFlag controls streaming: only 1 sends messages,
		/// and any other value just updates the table. The flag is also the first field of every
		/// message. Open, high, low, close, source and time are copied unchanged into the cells and
		/// messages of the rows 1 and 3 branches, and source and time are passed on in the other
		/// branches.
		/// </summary>
		private void FillExcelForUSDINRMonthWiseSystem(int f_nRowCount, string f_strCompositeSymbol, string f_strCurrencyName, short f_nOnlineFlag, double f_dbOpen, double f_dbHigh, double f_dbLow, double f_dbClose, string f_strSource, string f_strTime)
		{
			// Everything runs inside this try, so a missing table, a row index past the end, an
			// unparseable rate or date, or a failed send lands in the catch at the bottom instead
			// of reaching the caller.
			try
			{
				string strCompositeSymbol = f_strCompositeSymbol;
				double dbBidRate = 0;
				// l_nCtr serves as the quoted-row index and as the numeric suffix on every
				// streamed field name, such as BidPrice3.
				int l_nCtr = f_nRowCount;
				double dbAskRate = 0;
				TimeSpan n_objTimeSpan = new TimeSpan();
				double dbActualForwardDays = 0;
				DateTime dtMonthWiseDateTime = new DateTime();
				double dbBidPerMonth = 0;
				double dbAskPerMonth = 0;
				string strLastForwardDate = "";
				// nContractSize is 100. It divides quoted values before they are added to or
				// subtracted from the spot rate, and it also appears in the denominator of Bid%
				// and Ask%. For example, a quoted value of 12 becomes 0.12.
				int nContractSize = 100;
				double dbForwardBid = 0;
				double dbForwardAsk = 0;
				// The before and after dates are refilled for each
				// CalculationInUSDINRMonthWiseSystem call: before comes from the previous quoted
				// row (or the final maturity date in quoted row 4's first group), after from the
				// targeted month-wise row.
				string strLastForwardDate_Before = "";
				DateTime dtLastForwardDate_Before = new DateTime();
				string strLastForwardDate_After = "";
				DateTime dtLastForwardDate_After = new DateTime();
				bool blnStatus = false;
				bool blnStatus1 = false;
				double dbOpen = f_dbOpen;
				double dbHigh = f_dbHigh;
				double dbLow = f_dbLow;
				double dbClose = f_dbClose;
				// Only the row 1 branch uses dbPercentageValue, to scale the bid, ask and mid sent
				// to key-1 subscribers. The row 3 branch divides by nContractSize instead, which
				// gives the same number because both are 100.
				double dbPercentageValue = 100.0;

				// If the currency has no quoted table, this empty DataTable stays in place. It has
				// no rows, so the Rows[0] read further down throws and the catch logs it.
				DataTable dtblRates_Free = new DataTable();
				if (m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
				{
					dtblRates_Free = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
				}

				StringBuilder strSpotHolidays = new StringBuilder();
				StringBuilder strStateHolidays = new StringBuilder();
				StringBuilder strForwardHolidays = new StringBuilder();
				DateTime dtSpotDate = new DateTime();
				DateTime dtForwardMaturityDate = new DateTime();
				DateTime dtFinalMaturityDate = new DateTime();
				if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
				{
					ArrayList objHolidaysList = new ArrayList();
					objHolidaysList = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
					// The list is unpacked only when it holds exactly three StringBuilders, in the
					// order spot, state and forward holidays. Any other count leaves all three
					// empty, and the holiday checks below then run against empty lists.
					if (objHolidaysList.Count == 3)
					{
						strSpotHolidays = (StringBuilder)objHolidaysList[0];
						strStateHolidays = (StringBuilder)objHolidaysList[1];
						strForwardHolidays = (StringBuilder)objHolidaysList[2];
					}
				}
				if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
				{
					ArrayList objDateTimeList = new ArrayList();
					objDateTimeList = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
					// The list is read only when it holds exactly four entries. The first three
					// become the spot, forward maturity and final maturity dates. Otherwise those
					// dates stay at DateTime's default of 1 January 0001, and the day counts in
					// the rows 1 and 3 branches are taken between those defaults.
					if (objDateTimeList.Count == 4)
					{
						dtSpotDate = Convert.ToDateTime(objDateTimeList[0]);
						dtForwardMaturityDate = Convert.ToDateTime(objDateTimeList[1]);
						dtFinalMaturityDate = Convert.ToDateTime(objDateTimeList[2]);
						Convert.ToDateTime(objDateTimeList[3]);
					}
				}

				DataTable dtblRates_MonthWise = new DataTable();
				// The month-wise table is the object stored in the hashtable, not a copy. Writes
				// to its rows change the shared table even before the explicit write-back, which
				// is why the row 1 outright update in the row 3 branch needs no write-back of its
				// own.
				if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(f_strCurrencyName))
				{
					dtblRates_MonthWise = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[f_strCurrencyName];
				}

				// Quoted row 0 holds the spot bid and ask. Every inline branch subtracts quoted
				// values from them or divides by them. double.Parse throws on an empty cell, so a
				// currency without a spot quote never gets past here.
				string strSpotBidRate = dtblRates_Free.Rows[0]["nBidRate"].ToString();
				double dblSpotBidRate = double.Parse(strSpotBidRate);

				string strSpotAskRate = dtblRates_Free.Rows[0]["nAskRate"].ToString();
				double dblSpotAskRate = double.Parse(strSpotAskRate);

				// The message starts as "<flag>@". The key-0 sends in the rows 1 and 3 branches
				// append to this builder. The key-1 send and the row 1 outright update each start
				// a fresh one, so their messages carry only their own fields.
				StringBuilder l_strReturnMessage_BidAskUpdate = new StringBuilder();
				l_strReturnMessage_BidAskUpdate.Append(f_nOnlineFlag);
				l_strReturnMessage_BidAskUpdate.Append("@");
				// strProjectName holds the subscription key plus a trailing '#'. It is prefixed to
				// every field name, so each field reads like "FWRC1#<currency>#Month Wise
				// Rates#0#BidPrice1=12.0000".
				string strProjectName = "";
				// Quoted rows and month-wise rows are numbered differently. Quoted row 1 fills
				// month-wise row 1 and quoted row 3 fills month-wise row 2. Quoted rows 4 and 5
				// share month-wise rows 3 to 7, chosen by matching month. Quoted rows 6 to 14 fill
				// month-wise row n + 2, and quoted row 15 fills month-wise rows 17 and 18.
				switch (l_nCtr)
				{
					#region
					// Row 1 is priced over the span from the spot date to the forward maturity
					// date. The branch runs only when GetValidDateCalculate returns false for the
					// spot date against the state holidays; when it returns true, nothing is
					// written or sent for this update.
					case 1:
						blnStatus = GetValidDateCalculate(dtSpotDate, strStateHolidays);
						if (!blnStatus)
						{
							dbBidRate = Convert.ToDouble(dtblRates_Free.Rows[l_nCtr]["nBidRate"]);
							dbAskRate = Convert.ToDouble(dtblRates_Free.Rows[l_nCtr]["nAskRate"]);
							n_objTimeSpan = dtForwardMaturityDate.Date - dtSpotDate.Date;
							dbActualForwardDays = n_objTimeSpan.TotalDays;
							// Equal spot and forward maturity dates would give a zero day count
							// and a division by zero in Bid% and Ask%, so a zero span is counted
							// as one day.
							if (dbActualForwardDays == 0.00)
							{
								dbActualForwardDays = 1.00;
							}

							// Bid% = bid × 365 × 100 ÷ (days × spot ask × 100), rounded to four
							// places. For example, bid 10 over 30 days with spot ask 83.50 gives
							// 365000 ÷ 250500 = 1.4571. The bid side divides by the spot ask and
							// the ask side by the spot bid. A zero spot rate skips the division
							// and leaves the value at 0.
							if (dblSpotAskRate != 0)
							{
								dbBidPerMonth = Math.Round((dbBidRate * 365 * 100) / (dbActualForwardDays * dblSpotAskRate * nContractSize), 4);
							}
							string strBidPerMonth = dbBidPerMonth.ToString("0.0000");
							if (dblSpotBidRate != 0)
							{
								dbAskPerMonth = Math.Round((dbAskRate * 365 * 100) / (dbActualForwardDays * dblSpotBidRate * nContractSize), 4);
							}
							string strAskPerMonth = dbAskPerMonth.ToString("0.0000");
							// dbTempAskBid is the ask quote over 100 and is later subtracted from
							// the spot bid. dbTempAskAsk is the bid quote over 100 and is later
							// subtracted from the spot ask.
							double dbTempAskBid = dbAskRate / nContractSize;
							double dbTempAskAsk = dbBidRate / nContractSize;

							string strp_BidRateFP = "";
							string strp_AskRateFP = "";
							double dblp_BidRateFP = 0.0;
							double dblp_AskRateFP = 0.0;

							// Row 1's outright also adds month-wise row 2, which the row 3 branch
							// fills. Row 2's ask feeds the bid side and its bid feeds the ask
							// side, both over 100. If either cell is empty, the add-ons stay 0 and
							// only row 1's own quote is subtracted. This reads Rows[2], so the
							// month-wise table needs at least three rows.
							if (dtblRates_MonthWise.Rows[2]["nBidRate"].ToString() != "" && dtblRates_MonthWise.Rows[2]["nAskRate"].ToString() != "")
							{
								strp_BidRateFP = dtblRates_MonthWise.Rows[2]["nBidRate"].ToString();
								strp_AskRateFP = dtblRates_MonthWise.Rows[2]["nAskRate"].ToString();
								dblp_BidRateFP = Convert.ToDouble(strp_AskRateFP) / nContractSize;
								dblp_AskRateFP = Convert.ToDouble(strp_BidRateFP) / nContractSize;
							}

							dbTempAskBid = dbTempAskBid + dblp_BidRateFP;
							dbTempAskAsk = dbTempAskAsk + dblp_AskRateFP;

							// Worked example: spot bid 83.40, row 1 ask 12 and row 2 ask 20 give
							// 83.40 − (0.12 + 0.20) = 83.08. The row 3 branch reproduces the same
							// figure when it rebuilds row 1 later.
							dbForwardBid = dblSpotBidRate - dbTempAskBid;
							dbForwardAsk = dblSpotAskRate - dbTempAskAsk;

							// Every cell is stored as a four-decimal string, so any reader of the
							// table has to parse text. The source column's name comes from the
							// WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE constant rather than a literal.
							dtblRates_MonthWise.Rows[l_nCtr]["nBidRate"] = Convert.ToDouble(dbBidRate).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["nAskRate"] = Convert.ToDouble(dbAskRate).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["MidPrice"] = Convert.ToDouble((dbBidRate + dbAskRate) / 2).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["Bid%"] = dbBidPerMonth.ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["Ask%"] = dbAskPerMonth.ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["Forward Bid"] = dbForwardBid.ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["Forward Ask"] = dbForwardAsk.ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["nOpenRate"] = Convert.ToDouble(dbOpen).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["nHighRate"] = Convert.ToDouble(dbHigh).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["nLowRate"] = Convert.ToDouble(dbLow).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr]["nCloseRate"] = Convert.ToDouble(dbClose).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
							dtblRates_MonthWise.Rows[l_nCtr]["sTimeStamp"] = f_strTime;
							// The table is stored back under the currency key. Since it was
							// fetched from that key, this puts back the same object.
							m_objFWRCUSDINRMonthWiseDataTableHashTable[f_strCurrencyName] = dtblRates_MonthWise;

							// Only an online flag of 1 streams values; with any other flag, the
							// table row is updated and nothing is sent.
							if (f_nOnlineFlag == 1)
							{
								// Subscriptions are looked up by "FWRC1#<currency>#Month Wise
								// Rates#0" and hold a List<IntPtr> of client handles. If the key
								// is absent, no one has subscribed to the unscaled view and
								// nothing is built or sent for it.
								if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"))
								{
									List<IntPtr> derivedClients = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"];
									strProjectName = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0" + "#";
									// Field names end with the quoted row number, here 1, so
									// clients can tell rows apart within one stream. The values
									// match the cells just written to the table.
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "BidPrice" + l_nCtr + "=" + Convert.ToDouble(dbBidRate).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "AskPrice" + l_nCtr + "=" + Convert.ToDouble(dbAskRate).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Bid%" + l_nCtr + "=" + dbBidPerMonth.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Ask%" + l_nCtr + "=" + dbAskPerMonth.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightBid" + l_nCtr + "=" + dbForwardBid.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightAsk" + l_nCtr + "=" + dbForwardAsk.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "MidPrice" + l_nCtr + "=" + Convert.ToDouble((dbBidRate + dbAskRate) / 2).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Open" + l_nCtr + "=" + Convert.ToDouble(dbOpen).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "High" + l_nCtr + "=" + Convert.ToDouble(dbHigh).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Low" + l_nCtr + "=" + Convert.ToDouble(dbLow).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Close" + l_nCtr + "=" + Convert.ToDouble(dbClose).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "S#Source" + l_nCtr + "=" + f_strSource + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "S#Time" + l_nCtr + "=" + f_strTime + '|');
									// Replace with start Length − 1 and count 1 looks only at the
									// last character, so it drops the trailing pipe. Fields end up
									// pipe-separated with no separator at the end.
									l_strReturnMessage_BidAskUpdate.Replace("|", "", (l_strReturnMessage_BidAskUpdate.Length - 1), 1);
									// The whole message goes out once on the "MyDataStream"
									// channel to every handle in the subscription list.
									m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_strReturnMessage_BidAskUpdate), derivedClients);
								}
								// Key-1 subscribers get bid, ask and mid divided by 100 (a bid of
								// 12 is sent as 0.1200). Bid%, Ask%, the outrights, open, high,
								// low, close, source and time are sent unscaled, the same as for
								// key 0.
								if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
								{
									List<IntPtr> derivedClients = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"];
									strProjectName = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1" + "#";
									// A fresh builder keeps the key-0 fields out of the key-1
									// message; both messages start with the same flag prefix.
									l_strReturnMessage_BidAskUpdate = new StringBuilder();
									l_strReturnMessage_BidAskUpdate.Append(f_nOnlineFlag);
									l_strReturnMessage_BidAskUpdate.Append("@");
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "BidPrice" + l_nCtr + "=" + Convert.ToDouble(dbBidRate / dbPercentageValue).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "AskPrice" + l_nCtr + "=" + Convert.ToDouble(dbAskRate / dbPercentageValue).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Bid%" + l_nCtr + "=" + dbBidPerMonth.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Ask%" + l_nCtr + "=" + dbAskPerMonth.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightBid" + l_nCtr + "=" + dbForwardBid.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightAsk" + l_nCtr + "=" + dbForwardAsk.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "MidPrice" + l_nCtr + "=" + Convert.ToDouble((dbBidRate / dbPercentageValue + dbAskRate / dbPercentageValue) / 2).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Open" + l_nCtr + "=" + Convert.ToDouble(dbOpen).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "High" + l_nCtr + "=" + Convert.ToDouble(dbHigh).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Low" + l_nCtr + "=" + Convert.ToDouble(dbLow).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Close" + l_nCtr + "=" + Convert.ToDouble(dbClose).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "S#Source" + l_nCtr + "=" + f_strSource + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "S#Time" + l_nCtr + "=" + f_strTime + '|');
									l_strReturnMessage_BidAskUpdate.Replace("|", "", (l_strReturnMessage_BidAskUpdate.Length - 1), 1);
									m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_strReturnMessage_BidAskUpdate), derivedClients);
								}
							}
						}
						break;
					#endregion
					#region
					// Row 3 uses the next valid date after spot. GetValidDate starts one day after
					// spot and checks the forward holidays. The branch runs only when
					// GetValidDateCalculate returns false for that date against the state
					// holidays.
					case 3:
						blnStatus = GetValidDateCalculate(dtSpotDate, strStateHolidays);
						DateTime dtNextSpotDate = GetValidDate(dtSpotDate.AddDays(1), strForwardHolidays);
						blnStatus1 = GetValidDateCalculate(dtNextSpotDate, strStateHolidays);
						if (!blnStatus1)
						{
							dbBidRate = Convert.ToDouble(dtblRates_Free.Rows[l_nCtr]["nBidRate"]);
							dbAskRate = Convert.ToDouble(dtblRates_Free.Rows[l_nCtr]["nAskRate"]);
							// Row 3's span runs from the forward maturity date to the final
							// maturity date. As in the row 1 branch, a zero span is counted as one
							// day.
							n_objTimeSpan = dtFinalMaturityDate.Date - dtForwardMaturityDate.Date;
							dbActualForwardDays = n_objTimeSpan.TotalDays;
							if (dbActualForwardDays == 0.00)
							{
								dbActualForwardDays = 1.00;
							}
							if (dblSpotAskRate != 0)
							{
								dbBidPerMonth = Math.Round((dbBidRate * 365 * 100) / (dbActualForwardDays * dblSpotAskRate * nContractSize), 4);
							}
							string strBidPerMonth = dbBidPerMonth.ToString("0.0000");
							if (dblSpotBidRate != 0)
							{
								dbAskPerMonth = Math.Round((dbAskRate * 365 * 100) / (dbActualForwardDays * dblSpotBidRate * nContractSize), 4);
							}
							string strAskPerMonth = dbAskPerMonth.ToString("0.0000");
							// Row 2's own outright is the spot rate minus only its own quote over
							// 100. For example, spot bid 83.40 and ask quote 20 give 83.20.
							double dbTempAskBid = dbAskRate / nContractSize;
							double dbTempAskAsk = dbBidRate / nContractSize;
							dbForwardBid = dblSpotBidRate - dbTempAskBid;
							dbForwardAsk = dblSpotAskRate - dbTempAskAsk;
							// Results land in month-wise row 2 (l_nCtr − 1), while the streamed
							// field names keep the suffix 3.
							dtblRates_MonthWise.Rows[l_nCtr - 1]["nBidRate"] = Convert.ToDouble(dbBidRate).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["nAskRate"] = Convert.ToDouble(dbAskRate).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["Bid%"] = dbBidPerMonth.ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["Ask%"] = dbAskPerMonth.ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["Forward Bid"] = dbForwardBid.ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["Forward Ask"] = dbForwardAsk.ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["MidPrice"] = Convert.ToDouble((dbBidRate + dbAskRate) / 2).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["nOpenRate"] = Convert.ToDouble(dbOpen).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["nHighRate"] = Convert.ToDouble(dbHigh).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["nLowRate"] = Convert.ToDouble(dbLow).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1]["nCloseRate"] = Convert.ToDouble(dbClose).ToString("0.0000");
							dtblRates_MonthWise.Rows[l_nCtr - 1][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
							dtblRates_MonthWise.Rows[l_nCtr - 1]["sTimeStamp"] = f_strTime;
							m_objFWRCUSDINRMonthWiseDataTableHashTable[f_strCurrencyName] = dtblRates_MonthWise;

							if (f_nOnlineFlag == 1)
							{
								if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"))
								{
									List<IntPtr> derivedClients = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"];
									strProjectName = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0" + "#";
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "BidPrice" + l_nCtr + "=" + Convert.ToDouble(dbBidRate).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "AskPrice" + l_nCtr + "=" + Convert.ToDouble(dbAskRate).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Bid%" + l_nCtr + "=" + dbBidPerMonth.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Ask%" + l_nCtr + "=" + dbAskPerMonth.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightBid" + l_nCtr + "=" + dbForwardBid.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightAsk" + l_nCtr + "=" + dbForwardAsk.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "MidPrice" + l_nCtr + "=" + Convert.ToDouble((dbBidRate + dbAskRate) / 2).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Open" + l_nCtr + "=" + Convert.ToDouble(dbOpen).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "High" + l_nCtr + "=" + Convert.ToDouble(dbHigh).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Low" + l_nCtr + "=" + Convert.ToDouble(dbLow).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Close" + l_nCtr + "=" + Convert.ToDouble(dbClose).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "S#Source" + l_nCtr + "=" + f_strSource + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "S#Time" + l_nCtr + "=" + f_strTime + '|');
									l_strReturnMessage_BidAskUpdate.Replace("|", "", (l_strReturnMessage_BidAskUpdate.Length - 1), 1);
									m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_strReturnMessage_BidAskUpdate), derivedClients);
								}
								if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
								{
									List<IntPtr> derivedClients = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"];
									strProjectName = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1" + "#";
									// As in the row 1 branch, the key-1 message is rebuilt from
									// scratch and carries bid, ask and mid divided by 100.
									l_strReturnMessage_BidAskUpdate = new StringBuilder();
									l_strReturnMessage_BidAskUpdate.Append(f_nOnlineFlag);
									l_strReturnMessage_BidAskUpdate.Append("@");
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "BidPrice" + l_nCtr + "=" + Convert.ToDouble(dbBidRate / nContractSize).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "AskPrice" + l_nCtr + "=" + Convert.ToDouble(dbAskRate / nContractSize).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Bid%" + l_nCtr + "=" + dbBidPerMonth.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Ask%" + l_nCtr + "=" + dbAskPerMonth.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightBid" + l_nCtr + "=" + dbForwardBid.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightAsk" + l_nCtr + "=" + dbForwardAsk.ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "MidPrice" + l_nCtr + "=" + Convert.ToDouble((dbBidRate / nContractSize + dbAskRate / nContractSize) / 2).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Open" + l_nCtr + "=" + Convert.ToDouble(dbOpen).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "High" + l_nCtr + "=" + Convert.ToDouble(dbHigh).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Low" + l_nCtr + "=" + Convert.ToDouble(dbLow).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "Close" + l_nCtr + "=" + Convert.ToDouble(dbClose).ToString("0.0000") + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "S#Source" + l_nCtr + "=" + f_strSource + '|');
									l_strReturnMessage_BidAskUpdate.Append(strProjectName + "S#Time" + l_nCtr + "=" + f_strTime + '|');
									l_strReturnMessage_BidAskUpdate.Replace("|", "", (l_strReturnMessage_BidAskUpdate.Length - 1), 1);
									m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_strReturnMessage_BidAskUpdate), derivedClients);
								}
							}
							// After row 2 is written and sent, month-wise row 1's outright is
							// rebuilt with the new row 2 quotes. This keeps row 1 consistent
							// whichever of quoted rows 1 and 3 updates last. The step is skipped
							// while row 1's bid or ask cell is empty.
							if (dtblRates_MonthWise.Rows[l_nCtr - 2]["nBidRate"].ToString() != "" && dtblRates_MonthWise.Rows[l_nCtr - 2]["nAskRate"].ToString() != "")
							{
								string strp_BidRateFP = "";
								string strp_AskRateFP = "";
								double dblp_BidRateFP = 0.0;
								double dblp_AskRateFP = 0.0;
								strp_BidRateFP = dtblRates_MonthWise.Rows[l_nCtr - 2]["nBidRate"].ToString();
								strp_AskRateFP = dtblRates_MonthWise.Rows[l_nCtr - 2]["nAskRate"].ToString();
								// The cross-over matches the row 1 branch: row 1 ask over 100 plus
								// row 2 ask over 100 comes off the spot bid. For example, spot bid
								// 83.40, row 1 ask 12 and row 2 ask 20 give 83.08.
								dblp_BidRateFP = Convert.ToDouble(strp_AskRateFP) / nContractSize;
								dblp_AskRateFP = Convert.ToDouble(strp_BidRateFP) / nContractSize;
								dblp_BidRateFP = dblp_BidRateFP + dbTempAskBid;
								dblp_AskRateFP = dblp_AskRateFP + dbTempAskAsk;
								// dbForwardBid and dbForwardAsk now switch from row 2's values to
								// row 1's. Row 2's values were already written and sent above, so
								// this reuse does not alter them.
								dbForwardBid = dblSpotBidRate - dblp_BidRateFP;
								dbForwardAsk = dblSpotAskRate - dblp_AskRateFP;
								// Only the two outright cells of row 1 change. The table is the
								// shared object, so no write-back follows.
								dtblRates_MonthWise.Rows[l_nCtr - 2]["Forward Bid"] = dbForwardBid.ToString("0.0000");
								dtblRates_MonthWise.Rows[l_nCtr - 2]["Forward Ask"] = dbForwardAsk.ToString("0.0000");
								l_strReturnMessage_BidAskUpdate = new StringBuilder();
								l_strReturnMessage_BidAskUpdate.Append(f_nOnlineFlag);
								l_strReturnMessage_BidAskUpdate.Append("@");
								strProjectName = "";
								if (f_nOnlineFlag == 1)
								{
									if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"))
									{
										List<IntPtr> derivedClients = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"];
										strProjectName = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0" + "#";
										// These field names are fixed to row 1 (FwdOutrightBid1,
										// FwdOutrightAsk1), so clients update row 1's cells even
										// though this update arrived for row 3.
										l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightBid1" + "=" + dbForwardBid.ToString("0.0000") + '|');
										l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightAsk1" + "=" + dbForwardAsk.ToString("0.0000") + '|');
										l_strReturnMessage_BidAskUpdate.Replace("|", "", (l_strReturnMessage_BidAskUpdate.Length - 1), 1);
										m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_strReturnMessage_BidAskUpdate), derivedClients);
									}
									if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
									{
										List<IntPtr> derivedClients = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"];
										strProjectName = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1" + "#";
										l_strReturnMessage_BidAskUpdate = new StringBuilder();
										l_strReturnMessage_BidAskUpdate.Append(f_nOnlineFlag);
										l_strReturnMessage_BidAskUpdate.Append("@");
										// Key-1 subscribers receive the same unscaled outrights
										// here. Only the bid, ask and mid fields are divided by
										// 100 for them.
										l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightBid1" + "=" + dbForwardBid.ToString("0.0000") + '|');
										l_strReturnMessage_BidAskUpdate.Append(strProjectName + "FwdOutrightAsk1" + "=" + dbForwardAsk.ToString("0.0000") + '|');
										l_strReturnMessage_BidAskUpdate.Replace("|", "", (l_strReturnMessage_BidAskUpdate.Length - 1), 1);
										m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_strReturnMessage_BidAskUpdate), derivedClients);
									}
								}
							}
						}
						break;
					#endregion
					#region
					// Quoted row 4's last forward date is compared, by month number only and not
					// by year, with month-wise rows 3 to 6. Each matching row is recomputed, so
					// several rows can be refreshed from one update. This group passes
					// dtFinalMaturityDate where later calls pass the previous quoted row's date.
					case 4:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						// Each month-wise row carries its own sLastForwardDate. An empty or
						// unparseable value makes Convert.ToDateTime throw, and the rest of the
						// branch is abandoned.
						strLastForwardDate_After = dtblRates_MonthWise.Rows[3]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 3, dtMonthWiseDateTime, dtFinalMaturityDate, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						strLastForwardDate_After = dtblRates_MonthWise.Rows[4]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 4, dtMonthWiseDateTime, dtFinalMaturityDate, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						strLastForwardDate_After = dtblRates_MonthWise.Rows[5]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 5, dtMonthWiseDateTime, dtFinalMaturityDate, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						strLastForwardDate_After = dtblRates_MonthWise.Rows[6]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 6, dtMonthWiseDateTime, dtFinalMaturityDate, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						// When quoted row 5 already has both quotes, it is refreshed too, with row
						// 4's date as its before date. It tries month-wise rows 3 to 6 by month
						// and then writes row 7 without a month check.
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[3]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
							{
								CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 3, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
							}
							strLastForwardDate_After = dtblRates_MonthWise.Rows[4]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
							{
								CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 4, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
							}
							strLastForwardDate_After = dtblRates_MonthWise.Rows[5]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
							{
								CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 5, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
							}
							strLastForwardDate_After = dtblRates_MonthWise.Rows[6]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
							{
								CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 6, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
							}
							strLastForwardDate_After = dtblRates_MonthWise.Rows[7]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							// Month-wise row 7 is always recomputed from quoted row 5 in this
							// group, whatever its month.
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 7, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 5 is recomputed only if quoted row 4 has both quotes, because row
					// 4's last forward date is passed as its before date. It goes to month-wise
					// rows 3 to 6 where the month matches, plus row 7 unconditionally.
					case 5:
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[3]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
							{
								CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 3, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
							}
							strLastForwardDate_After = dtblRates_MonthWise.Rows[4]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
							{
								CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 4, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
							}
							strLastForwardDate_After = dtblRates_MonthWise.Rows[5]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
							{
								CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 5, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
							}
							strLastForwardDate_After = dtblRates_MonthWise.Rows[6]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							if (dtMonthWiseDateTime.Month == dtLastForwardDate_After.Month)
							{
								CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 6, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
							}
							strLastForwardDate_After = dtblRates_MonthWise.Rows[7]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 7, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						// If quoted row 6 has both quotes, it is refreshed into month-wise row 8,
						// with row 5's date as its before date.
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[8]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 8, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// From quoted row 6 on, the pattern is fixed: row n fills month-wise row n +
					// 2, and a quoted row n + 1 fills month-wise row n + 3. All three dates are
					// parsed before the guard, so an unparseable date in those rows throws even
					// when the guard would skip the call.
					case 6:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[8]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						// The current row is computed only when the previous quoted row has both
						// bid and ask, since that row's last forward date is its before date.
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 8, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						// The next quoted row depends on this row's date, so it is refreshed here
						// whenever it already has both quotes. This reads Rows[l_nCtr + 1], which
						// must exist in the quoted table.
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[9]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 9, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 7 fills month-wise row 9, and a quoted row 8 fills month-wise row
					// 10.
					case 7:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[9]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 9, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[10]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 10, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 8 fills month-wise row 10, and a quoted row 9 fills month-wise
					// row 11.
					case 8:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[10]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 10, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[11]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 11, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 9 fills month-wise row 11, and a quoted row 10 fills month-wise
					// row 12.
					case 9:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[11]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 11, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[12]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 12, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 10 fills month-wise row 12, and a quoted row 11 fills month-wise
					// row 13.
					case 10:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[12]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 12, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[13]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 13, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 11 fills month-wise row 13, and a quoted row 12 fills month-wise
					// row 14.
					case 11:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[13]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 13, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[14]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 14, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 12 fills month-wise row 14, and a quoted row 13 fills month-wise
					// row 15.
					case 12:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[14]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 14, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[15]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 15, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 13 fills month-wise row 15, and a quoted row 14 fills month-wise
					// row 16.
					case 13:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[15]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 15, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[16]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 16, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 14 fills month-wise row 16. A quoted row 15 with both quotes
					// fills two month-wise rows, 17 and 18.
					case 14:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[16]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 16, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr + 1]["nAskRate"]) != "")
						{
							strLastForwardDate = dtblRates_Free.Rows[l_nCtr + 1]["sLastForwardDate"].ToString();
							dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
							strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
							dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
							strLastForwardDate_After = dtblRates_MonthWise.Rows[17]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 17, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);

							// Month-wise row 18 gets the same quoted row and before date as row
							// 17; only the after date, read from row 18 itself, differs.
							strLastForwardDate_After = dtblRates_MonthWise.Rows[18]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr + 1, 18, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
					#endregion
					#region
					// Quoted row 15 is the last case handled and reads no row after itself. It
					// fills month-wise rows 17 and 18, both only when quoted row 14 has both
					// quotes.
					case 15:
						strLastForwardDate = dtblRates_Free.Rows[l_nCtr]["sLastForwardDate"].ToString();
						dtMonthWiseDateTime = Convert.ToDateTime(strLastForwardDate);
						strLastForwardDate_Before = dtblRates_Free.Rows[l_nCtr - 1]["sLastForwardDate"].ToString();
						dtLastForwardDate_Before = Convert.ToDateTime(strLastForwardDate_Before);
						strLastForwardDate_After = dtblRates_MonthWise.Rows[17]["sLastForwardDate"].ToString();
						dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
						if (Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nBidRate"]) != "" && Convert.ToString(dtblRates_Free.Rows[l_nCtr - 1]["nAskRate"]) != "")
						{
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 17, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
							// Row 18's after date replaces row 17's before the second call, which
							// otherwise receives the same arguments.
							strLastForwardDate_After = dtblRates_MonthWise.Rows[18]["sLastForwardDate"].ToString();
							dtLastForwardDate_After = Convert.ToDateTime(strLastForwardDate_After);
							CalculationInUSDINRMonthWiseSystem(strCompositeSymbol, l_nCtr, 18, dtMonthWiseDateTime, dtLastForwardDate_Before, dtLastForwardDate_After, f_nOnlineFlag, f_strSource, f_strTime);
						}
						break;
						#endregion
				}
			}
			catch (Exception l_objException)
			{
				// Only the exception message is logged, under the label "ExcelRTD.cs" and this
				// method's name. Cells already written and messages already sent before the
				// failure remain as they are, so the table can be left partly updated.
				CErrorLog.WriteLog("ExcelRTD.cs", "FillExcelForUSDINRMonthWiseSystem()", l_objException.Message, 3);
			}
		}
		#endregion
	}
}
