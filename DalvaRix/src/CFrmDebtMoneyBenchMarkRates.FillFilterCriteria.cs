/*
 * Builds the delimited request filter string for the selected exchange and report, and hands it
 * back through the ref parameter. The FBIL and LIBOR exchanges get short positional strings made
 * of table codes and date timestamps. Every other exchange goes through one large switch on the
 * currency combo's text, which emits key=value pairs separated by GlobalDefines.FIELD_DELIMITER
 * and then adds a max-records pair. Dates are read from form text boxes and from the string fields
 * m_strFilterDate, m_strToFilterDate, m_strMaxDataDate, m_strLUTDaily and m_strDate, then turned
 * into integers by ConvertDateTimeToMsgTimeStamp. The method also sets m_bIsHistoricalData and
 * m_bIsDailyHistoricalData and may rewrite m_TPTextBoxDailyDate, so code that reads those after
 * the call sees the mode chosen here.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_CCIL;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
	public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
	{
		/// <summary>
		/// Returns 0 on success, after writing the built string to f_strFilter. On any exception it
		/// logs through CErrorLog and returns -1. The ref argument is assigned only as the last
		/// step inside the try, so on failure it keeps whatever the caller passed in. The two
		/// history flags and the daily-date box may already have been changed before a later step
		/// throws, so callers should check the return value before trusting them.
		/// </summary>
		private short FillFilterCriteria(ref string f_strFilter)
		{
			try
			{
				// Starts empty, so a currency text that matches no switch case produces a filter
				// holding only the max-records pair added after the switch.
				string strFilter="";
				// Holds the text '01-<MONTH>-<year>' that the monthly report-id cases send as
				// FILTER_SINGLE_DATE. Each of those cases clears it before use, so no month
				// carries over between cases.
				string strMonthDate="";
				DateTime dtTempDate;
				// Every working date starts at the same 01/01/1980 value, which acts as a
				// sentinel. That text reads as the first of January whether the culture puts the
				// day or the month first. Because every unfilled date holds this one value,
				// unfilled dates compare equal to each other and to dtTemp when dtTemp is also
				// unfilled.
				DateTime dtTempFromDate = Convert.ToDateTime("01/01/1980");
				DateTime dtTempToDate = Convert.ToDateTime("01/01/1980");
				DateTime dtTempDateDealt = Convert.ToDateTime("01/01/1980");
				DateTime dtTempDailyDate = Convert.ToDateTime("01/01/1980");
				// dtTemp is the reference day that the report cases compare ranges and dealt dates
				// against. It is set later from m_strLUTDaily, or failing that from m_strDate, and
				// otherwise keeps the sentinel.
				DateTime dtTemp=Convert.ToDateTime("01/01/1980");
				// Integer timestamps produced by ConvertDateTimeToMsgTimeStamp. In the FBIL and
				// LIBOR branches l_iFromDate stays 0 when a date flag skips reading the from box,
				// and that 0 is sent as is.
				int l_iFromDate=0, l_iToDate=0 , l_iDate=0,l_iDailyDate=0;
				// Exchange value sent in the FIMMDA_EXCHANGE pair by the four corporate-bond
				// spread reports. Each of those cases sets it and puts it back to 0 after use.
				int l_iSecMasExchange = 0;
				// Cleared on every call. Only the 'range ends before dtTemp' branches of the
				// report-id daily cases set it to true, so a true from a previous call never
				// carries over to a different request.
				m_bIsHistoricalData=false;

				// Casting the exchange combo and calling ToString on its SelectedItem throws when
				// nothing is selected. The catch block then logs the error and the method returns
				// -1.
				if(((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString()=="FBIL")
				{
					// Stays 0 when no currency item is selected or when the item's text matches
					// none of the names tested below. That 0 is still sent as the table code.
					int fbilTblType=0;
					if(((ComboBox)m_ComboBoxCurrency).SelectedItem !=null)
					{
						// Each currency name maps to a fixed table code. MIFOR Curve takes 4 and
						// MROR takes 5, so the codes do not follow the order of the tests; keep
						// that pairing if entries are reordered.
						if(((ComboBox)m_ComboBoxCurrency).SelectedItem.ToString()=="Certificate Of Deposit")
							fbilTblType = 1;
						else if(((ComboBox)m_ComboBoxCurrency).SelectedItem.ToString()=="Forward Premia Curve")
							fbilTblType = 2;
						else if(((ComboBox)m_ComboBoxCurrency).SelectedItem.ToString()=="MIBOR-OIS")
							fbilTblType = 3;
						else if(((ComboBox)m_ComboBoxCurrency).SelectedItem.ToString()=="MROR")
							fbilTblType = 5;
						else if(((ComboBox)m_ComboBoxCurrency).SelectedItem.ToString()=="MIFOR Curve")
							fbilTblType = 4;
						else if(((ComboBox)m_ComboBoxCurrency).SelectedItem.ToString()=="Overnight MIBOR")
							fbilTblType = 6;
						else if(((ComboBox)m_ComboBoxCurrency).SelectedItem.ToString()=="Term MIBOR")
							fbilTblType = 7;
						else if(((ComboBox)m_ComboBoxCurrency).SelectedItem.ToString()=="T-Bill Rate")
							fbilTblType = 8;
						else if(((ComboBox)m_ComboBoxCurrency).SelectedItem.ToString()=="FC-Rupee")
							fbilTblType = 9;
					}

					// When m_bFBILDateFlag is set, the from box is not read and l_iFromDate goes
					// out as 0. The to box is always parsed, so an empty or unparsable to-date
					// throws and the method returns -1.
					if(!m_bFBILDateFlag)
					{
						dtTempFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
						l_iFromDate=this.ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
					}
					// The to-date box is converted on every FBIL call, whatever m_bFBILDateFlag
					// holds.
					dtTempToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);
					l_iToDate=this.ConvertDateTimeToMsgTimeStamp(dtTempToDate);

					//FILTER FOR FBIL EXCHANGE
					strFilter = 10061 + GlobalDefines.FIELD_DELIMITER.ToString();
					// strFilter already holds 10061 followed by a delimiter. After the appends
					// below it reads: 10061, table code, from timestamp, to timestamp, joined by
					// FIELD_DELIMITER. It has no leading or trailing delimiter and no max-records
					// pair, unlike the strings built for other exchanges.
					strFilter += fbilTblType;
					strFilter += GlobalDefines.FIELD_DELIMITER;
					strFilter += l_iFromDate;
					strFilter += GlobalDefines.FIELD_DELIMITER;
					// With m_bFBILDateFlag set and the table code for MROR, the fields are 10061,
					// 5, 0 and the to-date timestamp.
					strFilter += l_iToDate;
				}
				else if(((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString()=="LIBOR")
				{
					// Without m_bLIBORDateFlag, both date boxes are parsed. With the flag set, the
					// from timestamp stays 0 and the to timestamp comes from today's date, so the
					// date boxes are not read at all.
					if(!m_bLIBORDateFlag)
					{
						dtTempFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
						l_iFromDate=this.ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
						// Both boxes must hold parsable dates on this path; an empty box throws
						// and the method returns -1.
						dtTempToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);
						l_iToDate=this.ConvertDateTimeToMsgTimeStamp(dtTempToDate);
					}
					else
					{
						// Today is formatted as ddMMMyyyy and then parsed back. The round trip
						// through text that holds only the day, month and year leaves no time of
						// day in the value, so the timestamp depends only on the calendar day.
						dtTempToDate = Convert.ToDateTime(DateTime.Now.ToString("ddMMMyyyy").ToUpper());
						l_iToDate=this.ConvertDateTimeToMsgTimeStamp(dtTempToDate);
					}

					//FILTER FOR LIBOR EXCHANGE
					strFilter = GlobalDefines.FIELD_DELIMITER.ToString();
					// The LIBOR string is a leading delimiter, the from timestamp, a delimiter and
					// the to timestamp. It has no keys, no trailing delimiter and no max-records
					// pair.
					strFilter += l_iFromDate;
					strFilter += GlobalDefines.FIELD_DELIMITER;
					strFilter += l_iToDate;
				}
				else
				{
					// From-date resolution works as follows. A filled from box normally wins. The
					// four corporate-bond spread reports instead take m_strFilterDate, and keep
					// the sentinel when that field is empty even though the box has text. An empty
					// from box falls back to m_strMaxDataDate, and the sentinel stays when that is
					// empty too.
					if(m_TPTextBoxFromDate.Text!="")
					{
						// These four texts are the same ones handled by the corporate-bond spread
						// cases of the switch. Those cases send the range held in the stored
						// filter fields, not what is shown in the boxes.
						if(m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" ||
							m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)"||
							m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)"||
							m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)")
						{	
							// An empty m_strFilterDate leaves the sentinel as the from-date, and
							// the matching switch case then compares that sentinel against dtTemp.
							if(m_strFilterDate!="")
								dtTempFromDate = Convert.ToDateTime(m_strFilterDate);
						}
						else
							dtTempFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
					}
					else if(m_strMaxDataDate!="")
					{
						// This fallback is used only when the from box is empty. It gives the
						// report the day held in m_strMaxDataDate instead of the sentinel.
						dtTempFromDate = Convert.ToDateTime(m_strMaxDataDate);
					}

					// To-date resolution mirrors the from-date rules, reading m_strToFilterDate
					// for the corporate-bond spread reports and m_strMaxDataDate when the box is
					// empty.
					if(m_TPTextBoxToDate.Text!="")
					{
						if(m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" ||
							m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)"||
							m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)" ||
							m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)")
						{	
							// An empty m_strToFilterDate leaves the sentinel as the to-date for
							// the corporate-bond spread reports.
							if(m_strToFilterDate!="")
								dtTempToDate = Convert.ToDateTime(m_strToFilterDate);
						}
						else
							dtTempToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);
					}
					else if(m_strMaxDataDate!="")
					{
						// With both boxes empty and m_strMaxDataDate set, from and to become the
						// same day. If that day also equals dtTemp, the report-id cases take their
						// first branch and send no dates.
						dtTempToDate = Convert.ToDateTime(m_strMaxDataDate);
					}

					// The dealt date drives the monthly, dealt-level and spread cases. An empty
					// box leaves the sentinel, which those cases then compare with dtTemp or with
					// today.
					if(m_TxtBoxDateDealt.Text!="")
					{
						dtTempDateDealt = Convert.ToDateTime(m_TxtBoxDateDealt.Text);
					}

					// The daily-date box feeds the Daily and Fortnightly branches of the 1145-tag
					// cases. Those branches may adjust the date and write it back into this same
					// box.
					if(m_TPTextBoxDailyDate.Text!="")
					{
						dtTempDailyDate = Convert.ToDateTime(m_TPTextBoxDailyDate.Text);
					}

					// dtTemp is taken from m_strLUTDaily first and from m_strDate second. When
					// both are empty it keeps the sentinel, and then any unfilled from, to or
					// dealt date counts as equal to it.
					if(m_strLUTDaily!="")
					{
						dtTemp=Convert.ToDateTime(m_strLUTDaily);
					}
					else
					{
						if(m_strDate!="")
						{
							dtTemp=Convert.ToDateTime(m_strDate);
						}
					}

					// All four timestamps are computed once, before the switch. Individual cases
					// reuse them, or overwrite l_iFromDate, l_iToDate, l_iDate or l_iDailyDate
					// with a value specific to that case. An unfilled date converts from the
					// sentinel, not to 0.
					l_iDate=ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
					l_iDailyDate=ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);

					l_iFromDate=ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
					l_iToDate=ConvertDateTimeToMsgTimeStamp(dtTempToDate);	
					// The currency combo's text chooses the report. Two families of cases appear:
					// one keyed by GlobalDefines.XML_TAG_REPORT_ID and one keyed by the literal
					// tag 1145. A text that matches no case leaves strFilter empty and does not
					// touch m_bIsDailyHistoricalData, which keeps the value from an earlier call.
					switch(m_ComboBoxCurrency.Text)
					{
						// Report id 9. Every report-id daily case follows this pattern. A range
						// equal to dtTemp at both ends sends FILTER_IN_MESSAGE=1 alone. A range
						// ending before dtTemp sends value 2 with both dates. A longer range
						// ending on dtTemp sends value 3 with both dates. Anything else falls back
						// to value 1 with no dates.
						case "MIBID-MIBOR":
							// Both ends equal to dtTemp. This also happens when the date boxes
							// were empty and m_strMaxDataDate held the same day as dtTemp, or when
							// every source was empty and all three values are the sentinel.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								// Resulting text: delimiter, XML_TAG_REPORT_ID=9, delimiter,
								// FILTER_IN_MESSAGE=1, delimiter. The max-records pair is appended
								// after the switch.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)9;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Range ending strictly before dtTemp. For example, the 3rd to the
								// 7th with dtTemp on the 9th of the same month qualifies, and so
								// does a one-day range on the 7th, because from may equal to.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The to timestamp is rebuilt from the day after dtTempToDate,
									// so the 7th in the example above is sent as the 8th. The from
									// timestamp computed before the switch is sent unchanged.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)9;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									// Besides sending both dates, this branch marks the request as
									// historical. It is one of the few places in the method that
									// set m_bIsHistoricalData to true.
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range that starts earlier and ends exactly on dtTemp, for
									// example the 3rd to the 9th with dtTemp on the 9th. A one-day
									// range on dtTemp was already caught by the first test. These
									// two lines recompute timestamps from the same dates used
									// before the switch, so the values do not change.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)9;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									// A range ending on dtTemp sets the daily-historical flag and
									// leaves m_bIsHistoricalData false, as it was reset at the top
									// of the method.
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Fallback for a from-date after the to-date, or a to-date
									// later than dtTemp. For example, the 9th to the 3rd, or any
									// range ending past dtTemp. Both dates are dropped and only
									// FILTER_IN_MESSAGE=1 is sent, just as when the range equals
									// dtTemp.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)9;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Report id 7, using the same three-way date rule as MIBID-MIBOR. Only the
						// report id differs, so a change to the date rule has to be repeated in
						// every such case.
						case "TB-Benchmark-Daily":
							// With from, to and dtTemp all on the same day, for example the 12th,
							// only id 7 and FILTER_IN_MESSAGE=1 are sent.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)7;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Taken for a range such as the 1st to the 11th when dtTemp is the
								// 12th.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// In that example the 11th is sent as the 12th, one day later,
									// while the 1st goes out unchanged.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)7;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Taken for a range such as the 1st to the 12th with dtTemp
									// the 12th; both timestamps go out as they are, with
									// FILTER_IN_MESSAGE=3.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)7;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Taken for a reversed range or one ending after dtTemp; the
									// report goes out exactly as in the equal-to-dtTemp branch.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)7;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Report id 8, with the same rules as the other report-id daily cases:
						// both ends on dtTemp, range before dtTemp, range ending on dtTemp, and
						// anything else.
						case "CP Benchmark":
							// No dates are sent when both ends equal dtTemp, and the
							// daily-historical flag is cleared.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)8;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A from-date equal to the to-date is allowed here, so a single
								// past day such as the 5th, with dtTemp the 6th, is sent as the
								// 5th to the 6th.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The extra day makes the sent to timestamp one day past the
									// chosen end day.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)8;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Only a range of at least two days reaches this branch,
									// because the first test already took the single-day range on
									// dtTemp.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)8;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// For example, from the 10th to the 8th: neither date ordering
									// test holds, so only id 8 and FILTER_IN_MESSAGE=1 are sent.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)8;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Report id 3, with the same three-way date rule as the other report-id
						// daily cases.
						case "GOI Prices-Daily":
							// A range equal to dtTemp at both ends requests id 3 without dates and
							// clears the daily-historical flag.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)3;//For G-Sec
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A past range sends FROM_DATE and TO_DATE after
								// FILTER_IN_MESSAGE=2, in that order.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The end day is moved one day later before conversion, for
									// example the 20th becomes the 21st.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: id 3 with FILTER_IN_MESSAGE=3 and
									// both dates; the daily-historical flag is set.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Any range not matched above, such as one ending after
									// dtTemp, is sent without dates.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Report id 12. Monthly cases test the dealt date, not from and to. A
						// dealt date different from dtTemp asks for a chosen month, if one was
						// given. A dealt date equal to dtTemp asks for current data and sets the
						// daily-historical flag.
						case "GOI Prices-Monthly":
							strMonthDate="";
							// An empty dealt-date box leaves the sentinel. That differs from
							// dtTemp whenever m_strLUTDaily or m_strDate supplied a day, so an
							// empty box can still take this branch.
							if(dtTempDateDealt!=dtTemp)
							{
								// Both m_strMonth and m_strYear must be non-empty. If either one
								// is empty, l_iFromDate is forced to 0 and no month is sent.
								if(m_strMonth != "" && m_strYear!="")
								{
									// With a month text of 'Mar' and a four-digit year text, the
									// parsed text is '01-Mar-<year>' and strMonthDate becomes
									// '01-MAR-<year>'. A month or year that does not parse throws
									// and the method returns -1.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									// This timestamp is used only for the zero test below; the
									// filter carries the text in strMonthDate.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									l_iFromDate = 0;
								}

								// Zero is the value the else branch stores when the month or the
								// year is missing. In that case only id 12 and FILTER_IN_MESSAGE=1
								// are sent.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)12;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									// With a month chosen, the same two pairs are followed by the
									// FILTER_SINGLE_DATE pair.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)12;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// FILTER_SINGLE_DATE carries the text of the month's first day
									// in upper case, not a timestamp.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								// A dealt date that differs from dtTemp clears the
								// daily-historical flag, whether or not a month was sent.
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Dealt date equal to dtTemp: id 12 and FILTER_IN_MESSAGE=1 with
								// the daily-historical flag set. This is the reverse of the daily
								// cases, where the matching branch clears that flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)12;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 19, using the same three-way date rule as GOI Prices-Daily.
						case "GOI CS-Daily":
							// A range equal to dtTemp at both ends gives id 19 with
							// FILTER_IN_MESSAGE=1 and no dates.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)19;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Range ending before dtTemp: FILTER_IN_MESSAGE=2 and both dates,
								// with the end moved one day later.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// For example, an end on the 14th with dtTemp the 15th is sent
									// as the 15th.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)19;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range of two or more days ending on dtTemp:
									// FILTER_IN_MESSAGE=3 and unshifted dates; the
									// daily-historical flag is set.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)19;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Reversed ranges and ranges ending after dtTemp are sent
									// without dates.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)19;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Report id 20, following the monthly pattern of GOI Prices-Monthly.
						case "GOI CS-Monthly":
							strMonthDate="";
							// The dealt date is compared with dtTemp, not with today, so this
							// depends on m_strLUTDaily or m_strDate.
							if(dtTempDateDealt!=dtTemp)
							{
								// If either the month text or the year text is empty, no
								// FILTER_SINGLE_DATE is sent.
								if(m_strMonth != "" && m_strYear!="")
								{
									// The dash-separated text '01-<month>-<year>' is parsed first;
									// it throws on an unparsable month or year.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									// The upper-cased copy of the same text is what goes out as
									// FILTER_SINGLE_DATE.
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									l_iFromDate = 0;
								}
								// Zero means the month or the year was missing; the request then
								// carries only id 20 and FILTER_IN_MESSAGE=1.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)20;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)20;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The month text is appended after FILTER_IN_MESSAGE, so the
									// pair order is report id, FILTER_IN_MESSAGE,
									// FILTER_SINGLE_DATE, and then max records after the switch.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends no month and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)20;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 21, using the same three-way date rule as the other report-id
						// daily cases.
						case "GOI PS-Daily":
							// Both ends on dtTemp: id 21 without dates.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)21;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Past range: FILTER_IN_MESSAGE=2 plus both dates;
								// m_bIsHistoricalData becomes true.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The end day is moved one day later, for example the 27th is
									// sent as the 28th.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)21;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3 plus both dates,
									// sent unshifted.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)21;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Fallback with no dates for any remaining ordering of from,
									// to and dtTemp.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)21;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Report id 22, following the monthly pattern.
						case "GOI PS-Monthly":
							strMonthDate="";
							// A dealt date different from dtTemp asks for a chosen month, if both
							// the month and the year are set.
							if(dtTempDateDealt!=dtTemp)
							{
								// Missing month or year text forces l_iFromDate to 0 below.
								if(m_strMonth != "" && m_strYear!="")
								{
									// Builds the first day of the chosen month; only used to test
									// for zero.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									l_iFromDate = 0;
								}
								// Zero sends id 22 with FILTER_IN_MESSAGE=1 and no month.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)22;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)22;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The month's first day goes out as upper-case text, for
									// example '01-MAR-<year>'.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends id 22 alone and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)22;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 13, following the monthly pattern: a chosen month when the
						// dealt date differs from dtTemp, current data when it equals dtTemp.
						case "ZCYCSA(M)":
							strMonthDate="";
							// If the dealt-date box and both dtTemp sources are all empty, both
							// values are the sentinel and the else branch is taken.
							if(dtTempDateDealt!=dtTemp)
							{
								// Month and year must both be set for a month to be sent.
								if(m_strMonth != "" && m_strYear!="")
								{
									// The dash-separated text is parsed only to produce the
									// timestamp used in the zero test.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									l_iFromDate = 0;
								}
								// Zero means no month was chosen; only id 13 and
								// FILTER_IN_MESSAGE=1 go out.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)13;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)13;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The FILTER_SINGLE_DATE pair uses the text built with an
									// upper-case month.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends no month and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)13;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 14, following the monthly pattern of the other monthly
						// report-id cases.
						case "TB-Benchmark-Monthly":
							strMonthDate="";
							// A dealt date different from dtTemp asks for a chosen month, or for
							// id 14 alone when no month is set.
							if(dtTempDateDealt!=dtTemp)
							{
								// Both the month and the year text are required.
								if(m_strMonth != "" && m_strYear!="")
								{
									// Parse failure of the built text throws and returns -1
									// through the catch block.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									l_iFromDate = 0;
								}
								// Zero sends the request with no month.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)14;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)14;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The month pair follows FILTER_IN_MESSAGE=1.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp: no month, daily-historical flag
								// set.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)14;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 15, following the monthly pattern.
						case "Yield-Curves-CG-SA(M)":
							strMonthDate="";
							// A dealt date different from dtTemp asks for a chosen month.
							if(dtTempDateDealt!=dtTemp)
							{
								// Both m_strMonth and m_strYear must be non-empty.
								if(m_strMonth != "" && m_strYear!="")
								{
									// With the month 'Jun', the text parsed is '01-Jun-<year>'.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									// The matching filter text is '01-JUN-<year>'.
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									l_iFromDate = 0;
								}
								// Zero sends id 15 with FILTER_IN_MESSAGE=1 only.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)15;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)15;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// FILTER_SINGLE_DATE holds the text built above, not a
									// timestamp.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends no month and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)15;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 16, following the monthly pattern.
						case "Yield-Curves-CG-AN(M)":
							strMonthDate="";
							// The dealt date differs from dtTemp when a specific day was entered
							// or when dtTemp came from one of its string sources.
							if(dtTempDateDealt!=dtTemp)
							{
								// An empty month or year leads to a request without
								// FILTER_SINGLE_DATE.
								if(m_strMonth != "" && m_strYear!="")
								{
									// The parsed first day of the month feeds only the zero test.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									l_iFromDate = 0;
								}
								// Zero sends id 16 without a month.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)16;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)16;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The month's first day goes out in upper case.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends no month and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)16;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 17, following the monthly pattern.
						case "Yield-Curves-SG-SA(M)":
							strMonthDate="";
							// A chosen month is sent only when the dealt date differs from dtTemp
							// and both the month and the year are set.
							if(dtTempDateDealt!=dtTemp)
							{
								if(m_strMonth != "" && m_strYear!="")
								{
									// Builds the dash-separated first day of the month for the
									// zero test.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									l_iFromDate = 0;
								}
								// Zero sends id 17 with FILTER_IN_MESSAGE=1 only.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)17;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)17;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The month pair closes the request before the max-records
									// pair.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends no month and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)17;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 18, following the monthly pattern.
						case "Yield-Curves-SG-AN(M)":
							strMonthDate="";
							// A dealt date different from dtTemp asks for a chosen month.
							if(dtTempDateDealt!=dtTemp)
							{
								// Both month and year text are required; otherwise l_iFromDate is
								// set to 0.
								if(m_strMonth != "" && m_strYear!="")
								{
									// Parsed only for the zero test; the filter uses the
									// upper-cased text.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									l_iFromDate = 0;
								}
								// Zero sends id 18 without a month.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)18;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)18;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The month's first day is sent as text.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends no month and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)18;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 4, using the same three-way date rule as the other report-id
						// daily cases.
						case "Yield-Curves-CG-SA(D)":
							// Both ends on dtTemp: id 4 and FILTER_IN_MESSAGE=1 only.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)4;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Past range: FILTER_IN_MESSAGE=2 with from and shifted to;
								// m_bIsHistoricalData becomes true.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// For example, an end on the last day of a month is sent as
									// the first day of the next month, because AddDays crosses the
									// month boundary.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)4;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3 with unshifted
									// dates and the daily-historical flag set.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)4;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Remaining orderings are sent without dates.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)4;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;
						// Report id 23, using the same three-way date rule as the other report-id
						// daily cases.
						case "Yield-Curves-CG-AN(D)":
							// Both ends on dtTemp: id 23 without dates, daily-historical flag
							// cleared.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)23;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Past range: both dates are sent after FILTER_IN_MESSAGE=2.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The end day is moved one day later; the from day is not
									// changed.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)23;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3 with both dates
									// unshifted.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)23;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Fallback: id 23 and FILTER_IN_MESSAGE=1 only.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)23;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;
						// Report id 10, using the same three-way date rule as the other report-id
						// daily cases.
						case "ZCYCSA(D)":
							// Both ends on dtTemp: id 10 without dates.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)10;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A range ending before dtTemp sends FILTER_IN_MESSAGE=2 and marks
								// the request as historical.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The end day is sent one day later, so a request for the 2nd
									// to the 4th goes out as the 2nd to the 5th.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)10;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3 with the dates
									// unshifted.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)10;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Reversed ranges and ranges ending after dtTemp are sent
									// without dates.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)10;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// MIOIS and MIOCS share this block, so both send report id 5 under the
						// same three-way date rule.
						case "MIOIS":
						case "MIOCS":
							// Both ends on dtTemp: id 5 with FILTER_IN_MESSAGE=1 only.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)5;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Past range: both dates with FILTER_IN_MESSAGE=2; the end day is
								// shifted below.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The end day plus one day is converted, so the sent range
									// includes the whole chosen end day plus the next.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)5;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3, unshifted
									// dates, daily-historical flag set.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)5;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Fallback: id 5 with no dates, whichever of the two currency
									// texts was chosen.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)5;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;
						// Report id 6, using the same three-way date rule as the other report-id
						// daily cases.
						case "MIFOR":
							// Both ends on dtTemp: id 6 without dates.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)6;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Past range: FILTER_IN_MESSAGE=2 with both dates;
								// m_bIsHistoricalData becomes true.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// For example, the 18th is sent as the 19th.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)6;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3, unshifted
									// dates.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)6;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Fallback without dates.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)6;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;
						// Report id 11, using the same three-way date rule as the other report-id
						// daily cases.
						case "MITOR":
							// Both ends on dtTemp: id 11 with FILTER_IN_MESSAGE=1 only.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)11;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Past range: FILTER_IN_MESSAGE=2 with both dates.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The end day is moved one day later before conversion.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)11;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3 with both dates
									// and the daily-historical flag set.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)11;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Fallback: id 11 without dates.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)11;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;
						// Corporate-bond spread reports use the literal tag 1145 with value 1 in
						// place of a report id. All four send FILTER_IN_MESSAGE=1 and identify
						// their source through the FIMMDA_EXCHANGE pair and the company through
						// FILTER_CLEAR_COMPANY_NAME. Their from and to dates came from
						// m_strFilterDate and m_strToFilterDate before the switch.
						case "Corporate Bonds Traded, Spreads(FIMMDA)":
							// The FIMMDA value of EnumExchange, cast to int, is what goes into the
							// FIMMDA_EXCHANGE pair.
							l_iSecMasExchange = (int)EnumExchange.FIMMDA;
							// Both ends equal to dtTemp sends no dates and sets the
							// daily-historical flag. This is the reverse of the report-id daily
							// cases, where the same test clears it.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								// Literal tag 1145, not a GlobalDefines key, followed by the value
								// 1 that selects this report family.
								strFilter += 1145;
								strFilter += "=";
								strFilter += 1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FIMMDA_EXCHANGE;
								strFilter += "=";
								strFilter += l_iSecMasExchange;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								// m_strFilterCompany is appended as it is, so an empty company
								// still produces the pair with nothing after the equals sign.
								strFilter += GlobalDefines.FILTER_CLEAR_COMPANY_NAME;
								strFilter += "=";
								strFilter += m_strFilterCompany;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = true;
							}
							else
							{
								// Any other range, past, reversed or ending on dtTemp, sends both
								// dates. The to-date is not shifted forward here and
								// FILTER_IN_MESSAGE stays 1.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								// l_iFromDate and l_iToDate are the values computed before the
								// switch from the stored filter dates, or from the sentinel when
								// those were empty.
								strFilter += GlobalDefines.FROM_DATE;
								strFilter += "=";
								strFilter += l_iFromDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.TO_DATE;
								strFilter += "=";
								strFilter += l_iToDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								// The exchange pair follows the dates here, so the pair order is
								// tag 1145, FILTER_IN_MESSAGE, FROM_DATE, TO_DATE, exchange,
								// company.
								strFilter += GlobalDefines.FIMMDA_EXCHANGE;
								strFilter += "=";
								strFilter += l_iSecMasExchange;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_CLEAR_COMPANY_NAME;
								strFilter += "=";
								strFilter += m_strFilterCompany;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								// Sending explicit dates clears the daily-historical flag.
								m_bIsDailyHistoricalData = false;
							}
							// The local exchange value goes back to 0 after its single use in this
							// case.
							l_iSecMasExchange = 0;
							break;

						// Same layout as the FIMMDA spread case, with EnumExchange.NSE as the
						// exchange value.
						case "Corporate Bonds Traded, Spreads(NSE)":
							l_iSecMasExchange = (int)EnumExchange.NSE;
							// Both ends on dtTemp: no dates, daily-historical flag set.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								// Still carries tag 1145=1 and the FIMMDA_EXCHANGE key; only the
								// numeric exchange value differs from the FIMMDA case.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FIMMDA_EXCHANGE;
								strFilter += "=";
								strFilter += l_iSecMasExchange;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_CLEAR_COMPANY_NAME;
								strFilter += "=";
								strFilter += m_strFilterCompany;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = true;
							}
							else
							{
								// Other ranges send FROM_DATE and TO_DATE unshifted, followed by
								// the exchange and company pairs.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FROM_DATE;
								strFilter += "=";
								strFilter += l_iFromDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.TO_DATE;
								strFilter += "=";
								strFilter += l_iToDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FIMMDA_EXCHANGE;
								strFilter += "=";
								strFilter += l_iSecMasExchange;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_CLEAR_COMPANY_NAME;
								strFilter += "=";
								strFilter += m_strFilterCompany;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							// Reset after use, as in the other spread cases.
							l_iSecMasExchange = 0;
							break;

						// Same layout as the FIMMDA spread case, with EnumExchange.BSE as the
						// exchange value.
						case "Corporate Bonds Traded, Spreads(BSE)":
							l_iSecMasExchange = (int)EnumExchange.BSE;
							// Both ends on dtTemp: no dates, daily-historical flag set.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FIMMDA_EXCHANGE;
								strFilter += "=";
								strFilter += l_iSecMasExchange;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_CLEAR_COMPANY_NAME;
								strFilter += "=";
								strFilter += m_strFilterCompany;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = true;
							}
							else
							{
								// Other ranges send both dates unshifted with FILTER_IN_MESSAGE=1.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FROM_DATE;
								strFilter += "=";
								strFilter += l_iFromDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.TO_DATE;
								strFilter += "=";
								strFilter += l_iToDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FIMMDA_EXCHANGE;
								strFilter += "=";
								strFilter += l_iSecMasExchange;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_CLEAR_COMPANY_NAME;
								strFilter += "=";
								strFilter += m_strFilterCompany;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							// Reset after use.
							l_iSecMasExchange=0;
							break;

						// Same layout as the FIMMDA spread case, with EnumExchange.PRIMEINDEX as
						// the exchange value.
						case "Corporate Bonds Traded, Spreads(PI)":
							l_iSecMasExchange = (int)EnumExchange.PRIMEINDEX;
							// Both ends on dtTemp: no dates, daily-historical flag set.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FIMMDA_EXCHANGE;
								strFilter += "=";
								strFilter += l_iSecMasExchange;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_CLEAR_COMPANY_NAME;
								strFilter += "=";
								strFilter += m_strFilterCompany;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = true;
							}
							else
							{
								// Other ranges send both dates unshifted with the exchange and
								// company pairs.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FROM_DATE;
								strFilter += "=";
								strFilter += l_iFromDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.TO_DATE;
								strFilter += "=";
								strFilter += l_iToDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FIMMDA_EXCHANGE;
								strFilter += "=";
								strFilter += l_iSecMasExchange;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_CLEAR_COMPANY_NAME;
								strFilter += "=";
								strFilter += m_strFilterCompany;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							// Reset after use.
							l_iSecMasExchange=0;
							break;

						// Tag 1145 with value 2. The choice rests on the dealt date alone: equal
						// to dtTemp means current data, anything else sends the dealt day as
						// FROM_DATE.
						case "Corp Bonds Average Traded Spreads":
							// With an empty dealt box and empty dtTemp sources, both values are
							// the sentinel, so this branch is taken.
							if(dtTempDateDealt == dtTemp)
							{
								// No date pair is sent; the daily-historical flag is set.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 2;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = true;
							}
							else
							{
								// A dealt date differing from dtTemp is sent as its own timestamp
								// l_iDate, with no TO_DATE pair.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 2;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								// l_iDate was computed before the switch from the dealt-date box,
								// or from the sentinel when the box was empty.
								strFilter += GlobalDefines.FROM_DATE;
								strFilter += "=";
								strFilter += l_iDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							break;
						// Tag 1145 with value 3. A dealt date equal to dtTemp asks for current
						// data; otherwise a month is requested through FROM_DATE.
						case "Corp Bonds Benchmark":
							// The dealt date only chooses between the two branches; the date that
							// gets sent comes from the month and year fields.
							if(dtTempDateDealt == dtTemp)
							{
								// Current-data request: tag 1145=3 and FILTER_IN_MESSAGE=1 with
								// the daily-historical flag set.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 3;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = true;
							}
							else
							{
								// Both m_strMonth and m_strYear must be non-empty; otherwise
								// FROM_DATE is sent as 0.
								if(m_strMonth != "" && m_strYear!="")
								{
									// The text is '01' followed directly by the month and the year
									// with no separators, unlike the dash-separated text of the
									// monthly report-id cases. Text that does not parse throws and
									// the method returns -1.
									dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
									// The first day of the month becomes l_iDate, replacing the
									// dealt-date timestamp computed before the switch.
									l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									// With no month or year, FROM_DATE goes out as 0.
									l_iDate = 0;
								}
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 3;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								// Only FROM_DATE is sent; there is no TO_DATE pair for this
								// report.
								strFilter += GlobalDefines.FROM_DATE;
								strFilter += "=";
								strFilter += l_iDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							break;
						// Spreads for Corporates uses tag 1145 with 4 for Monthly, 8 for Daily and
						// 30 for Fortnightly, chosen from the type combo's text. Any other type
						// text leaves strFilter empty apart from the max-records pair and leaves
						// the daily-historical flag unchanged.
						case "Spreads for Corporates":
							// Monthly: a dealt date equal to dtTemp asks for current data;
							// otherwise the month's first day is sent as FROM_DATE.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=4 and FILTER_IN_MESSAGE=1 only, with
								// the daily-historical flag set.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 4;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Month and year are both needed; otherwise FROM_DATE is 0.
									if(m_strMonth != "" && m_strYear!="")
									{
										// The built text '01'+month+year has no separators; its
										// parsed value becomes l_iDate.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 4;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The monthly request carries a single FROM_DATE and no
									// TO_DATE.
									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Daily")
							{
								// Daily, value 8: a dealt date equal to dtTemp asks for current
								// data; otherwise the daily-date box picks the day that is sent.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request: tag 1145=8 with the daily-historical
									// flag set.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 8;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Without m_bRefreshTimer, the daily date is rebuilt from its
									// year, month and day, which drops any time of day before
									// conversion. That rebuilt day is also stored in
									// dtTempDateDealt for the text box below.
									if(!m_bRefreshTimer)
									{
										dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										// l_iDailyDate is replaced with the rebuilt day's
										// timestamp, overwriting the value computed before the
										// switch.
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The daily-date box is rewritten as upper-case ddMMMyyyy from
									// dtTempDateDealt. When m_bRefreshTimer is set,
									// dtTempDateDealt was not replaced, so it still holds the
									// value read from the dealt-date box, or the sentinel.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									// After the box is refreshed, the request is tag 1145=8,
									// FILTER_IN_MESSAGE=1 and FROM_DATE set to l_iDailyDate.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 8;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The daily timestamp, not l_iDate, is what goes out as
									// FROM_DATE for the Daily and Fortnightly types.
									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 30: the same current-data test against
								// dtTemp, and otherwise a half-month end day taken from the daily
								// date.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request: tag 1145=30 with the daily-historical
									// flag set.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 30;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Without m_bRefreshTimer the daily date moves to a half-month
									// end. The last day of a month and the 15th are kept. Days 1
									// to 14 move to the last day of the previous month, built as
									// the 1st minus one day. Days 16 onward move to the 15th. So
									// the 10th becomes the previous month's last day, January's
									// 10th becomes December's 31st of the year before, and the
									// 20th becomes the 15th.
									if(!m_bRefreshTimer)
									{
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										// The timestamp is taken from the adjusted day, so the
										// request always names a 15th or a month end when the
										// timer flag is off.
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The adjusted day is written back into the daily-date box, so
									// the user sees the day that was actually requested.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									// Request: tag 1145=30, FILTER_IN_MESSAGE=1 and FROM_DATE set
									// to the adjusted day's timestamp.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 30;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// Only FROM_DATE is sent; the half-month period is implied by
									// the day chosen.
									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;
						// Same structure as Spreads for Corporates, with tag 1145 values 5 for
						// Monthly, 9 for Daily and 31 for Fortnightly.
						case "Spreads for bonds of NBFCs":
							// A Monthly type with a dealt date differing from dtTemp sends the
							// month's first day as FROM_DATE.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=5 without a date; daily-historical
								// flag set.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 5;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// If either the month or the year text is empty, FROM_DATE is
									// 0.
									if(m_strMonth != "" && m_strYear!="")
									{
										// Concatenation without separators, as in the other 1145
										// monthly branches.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 5;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Daily")
							{
								// Daily, value 9: the current-data test against dtTemp comes
								// first.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with the daily-historical flag set.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 9;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// When the timer flag is off, the daily date is reduced to its
									// calendar day before conversion.
									if(!m_bRefreshTimer)
									{
										// The rebuilt day also goes into dtTempDateDealt so the
										// box shows the same day.
										dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The daily-date box is updated from dtTempDateDealt in both
									// timer states.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 9;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 31: current data when the dealt date equals
								// dtTemp, otherwise a half-month end day.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=31.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 31;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment when the timer flag is off: the 5th
									// moves to the previous month's last day, the 16th moves to
									// the 15th, and the 15th stays.
									if(!m_bRefreshTimer)
									{
										// DateTime.DaysInMonth handles leap years, so the 29th of
										// a leap February counts as a month end and stays.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										// The adjusted day's timestamp replaces l_iDailyDate.
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The box shows the adjusted day in upper-case ddMMMyyyy.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									// Request: tag 1145=31, FILTER_IN_MESSAGE=1 and the adjusted
									// FROM_DATE.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 31;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;
						// Same structure as Spreads for Corporates, with tag 1145 values 6 for
						// Monthly, 10 for Daily and 32 for Fortnightly.
						case "Spreads for bonds of PSUs & FIs":
							// Monthly uses the dealt date only to choose between current data and
							// a chosen month.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=6 only.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 6;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Both month and year text must be set for a non-zero
									// FROM_DATE.
									if(m_strMonth != "" && m_strYear!="")
									{
										// The first day of the chosen month is parsed from text
										// that has no separators.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 6;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Daily")
							{
								// Daily, value 10.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with the daily-historical flag set.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 10;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// With the timer flag off, the daily date is rebuilt without a
									// time of day.
									if(!m_bRefreshTimer)
									{
										// The rebuilt day is kept for the box update below.
										dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The box is refreshed from dtTempDateDealt.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 10;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 32.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=32.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 32;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment applies only when m_bRefreshTimer is
									// false; with the timer set, the daily date is converted
									// unchanged.
									if(!m_bRefreshTimer)
									{
										// A day equal to the month's length or to 15 is kept as it
										// is.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										// The timestamp is taken from the adjusted day.
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The box is rewritten with the adjusted day.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 32;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;
						// Same structure as Spreads for Corporates, with tag 1145 values 7 for
						// Monthly, 11 for Daily and 33 for Fortnightly.
						case "Spreads for bonds of Banks":
							// Monthly branch for the bank spreads.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=7 without a date.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 7;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// A missing month or year sends FROM_DATE as 0.
									if(m_strMonth != "" && m_strYear!="")
									{
										// The first day of the chosen month becomes l_iDate.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 7;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Daily")
							{
								// Daily, value 11.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with the daily-historical flag set.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 11;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// With the timer flag off, the calendar day of the daily date
									// is used.
									if(!m_bRefreshTimer)
									{
										// Rebuilt day stored for the box update.
										dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The box is updated in upper-case ddMMMyyyy.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 11;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 33.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=33.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 33;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment, for example the 3rd becomes the
									// previous month's last day.
									if(!m_bRefreshTimer)
									{
										// Month ends and the 15th are kept unchanged.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										// Timestamp taken from the adjusted day.
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The adjusted day is shown in the box.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 33;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Tag 1145 with 18 for Monthly and 14 for Fortnightly. This case has no
						// Daily branch, so a Daily type leaves strFilter empty apart from the
						// max-records pair and leaves the daily-historical flag unchanged.
						case "Yield-Curves-BANK-AN":
							// Monthly: the dealt date against dtTemp chooses between current data
							// and the month's first day.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=18 without a date.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 18;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Month and year must both be set; otherwise FROM_DATE is 0.
									if(m_strMonth != "" && m_strYear!="")
									{
										// The first day of the month is parsed from text that has
										// no separators.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 18;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 14.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=14.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 14;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment when the timer flag is off: days
									// before the 15th go back to the previous month end, later
									// days go to the 15th.
									if(!m_bRefreshTimer)
									{
										// A day that is already a month end or the 15th is kept.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										// The adjusted day's timestamp becomes l_iDailyDate.
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The box shows the adjusted day.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 14;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Tag 1145 with 19 for Monthly and 15 for Fortnightly; there is no Daily
						// branch here either.
						case "Yield-Curves-CORP-AN":
							// Monthly branch.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=19 only.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 19;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// A missing month or year sends FROM_DATE as 0.
									if(m_strMonth != "" && m_strYear!="")
									{
										// Text with no separators, parsed to the first day of the
										// month.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 19;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 15.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=15.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 15;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment applies only with the timer flag off.
									if(!m_bRefreshTimer)
									{
										// For example, the 22nd moves to the 15th of the same
										// month.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The box is rewritten with the adjusted day.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 15;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Tag 1145 with 20 for Monthly and 16 for Fortnightly; there is no Daily
						// branch.
						case "Yield-Curves-NBFC-AN":
							// Monthly branch.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=20 without a date.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 20;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Both month and year are required for a real FROM_DATE.
									if(m_strMonth != "" && m_strYear!="")
									{
										// The first day of the month becomes l_iDate.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 20;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 16.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=16.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 16;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment when the timer flag is off.
									if(!m_bRefreshTimer)
									{
										// The 14th goes back to the previous month end, while the
										// 15th stays.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The box shows the adjusted day.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 16;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Tag 1145 with 21 for Monthly and 17 for Fortnightly; there is no Daily
						// branch.
						case "Yield-Curves-PSU&FI-AN":
							// Monthly branch.
							if(((ComboBox)m_TPComboBoxType).Text =="Monthly")
							{
								// Equal to dtTemp: tag 1145=21 only.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 21;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// A missing month or year sends FROM_DATE as 0.
									if(m_strMonth != "" && m_strYear!="")
									{
										// Text with no separators, parsed to the first day of the
										// month.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 21;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 17.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=17.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 17;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment applies only when m_bRefreshTimer is
									// false.
									if(!m_bRefreshTimer)
									{
										// The 16th moves to the 15th, the 1st moves to the
										// previous month end.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The adjusted day is written back to the box.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 17;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Tag 1145 with 22 for Monthly and 26 for Fortnightly; there is no Daily
						// branch.
						case "ZCYC-Curves-BANK-AN":
							// Monthly branch.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=22 without a date.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 22;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Month and year must both be set.
									if(m_strMonth != "" && m_strYear!="")
									{
										// The parsed first day of the month becomes l_iDate.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 22;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 26.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=26.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 26;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment when the timer flag is off.
									if(!m_bRefreshTimer)
									{
										// The last day of the month, found with
										// DateTime.DaysInMonth, is kept.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The box shows the adjusted day.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 26;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Tag 1145 with 23 for Monthly and 27 for Fortnightly; there is no Daily
						// branch.
						case "ZCYC-Curves-CORP-AN":
							// Monthly branch.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=23 only.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 23;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// A missing month or year sends FROM_DATE as 0.
									if(m_strMonth != "" && m_strYear!="")
									{
										// Text with no separators, parsed to the first day of the
										// month.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 23;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 27.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=27.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 27;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment applies only with the timer flag off.
									if(!m_bRefreshTimer)
									{
										// For example, the 30th of a 31-day month moves to the
										// 15th, since it is neither the month end nor the 15th.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The adjusted day is written back.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 27;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Tag 1145 with 24 for Monthly and 28 for Fortnightly; there is no Daily
						// branch.
						case "ZCYC-Curves-NBFC-AN":
							// Monthly branch.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=24 without a date.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 24;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Both month and year are required.
									if(m_strMonth != "" && m_strYear!="")
									{
										// The first day of the month becomes l_iDate.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 24;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 28.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=28.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 28;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment when the timer flag is off.
									if(!m_bRefreshTimer)
									{
										// For example, the 30th of a 30-day month equals
										// DaysInMonth and stays.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The box shows the adjusted day.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 28;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Tag 1145 with 25 for Monthly and 29 for Fortnightly; there is no Daily
						// branch.
						case "ZCYC-Curves-PSU&FI-AN":
							// Monthly branch.
							if(((ComboBox)m_TPComboBoxType).Text == "Monthly")
							{
								// Equal to dtTemp: tag 1145=25 only.
								if(dtTempDateDealt==dtTemp)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 25;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// A missing month or year sends FROM_DATE as 0.
									if(m_strMonth != "" && m_strYear!="")
									{
										// Text with no separators, parsed to the first day of the
										// month.
										dtTempDate = Convert.ToDateTime("01" + m_strMonth + m_strYear);
										l_iDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
									}
									else
									{
										l_iDate = 0;
									}
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 25;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							else if(((ComboBox)m_TPComboBoxType).Text == "Fortnightly")
							{
								// Fortnightly, value 29.
								if(dtTempDateDealt==dtTemp)
								{
									// Current-data request with tag 1145=29.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 29;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Half-month adjustment applies only when m_bRefreshTimer is
									// false.
									if(!m_bRefreshTimer)
									{
										// The 7th moves to the previous month end, the 25th moves
										// to the 15th.
										if(dtTempDailyDate.Day == DateTime.DaysInMonth(dtTempDailyDate.Year, dtTempDailyDate.Month) || dtTempDailyDate.Day == 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, dtTempDailyDate.Day);
										else if(dtTempDailyDate.Day < 15)
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 1).AddDays(-1);
										else
											dtTempDateDealt = new DateTime(dtTempDailyDate.Year, dtTempDailyDate.Month, 15);
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDateDealt);
									}
									else
										l_iDailyDate = ConvertDateTimeToMsgTimeStamp(dtTempDailyDate);
									// The adjusted day is shown in the box.
									m_TPTextBoxDailyDate.Text = dtTempDateDealt.ToString("ddMMMyyyy").ToUpper();

									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += 1145;
									strFilter += "=";
									strFilter += 29;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iDailyDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Tag 1145 with value 12. Unlike most cases, the dealt date is compared
						// with today's date from the system clock, not with dtTemp.
						case "CD Dealt Level":
							// A dealt date of today sends no date and sets the daily-historical
							// flag. Any other dealt date, including the sentinel left by an empty
							// box, goes out as FROM_DATE.
							if(dtTempDateDealt.Date == DateTime.Now.Date)
							{
								// Today's request: tag 1145=12 and FILTER_IN_MESSAGE=1 only.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 12;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							else
							{
								// Another day sends tag 1145=12 plus FROM_DATE.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 12;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								// l_iDate is the dealt-date timestamp computed before the switch.
								strFilter += GlobalDefines.FROM_DATE;
								strFilter += "=";
								strFilter += l_iDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = false;
							}
							break;

						// Tag 1145 with value 13, using the same today-based test as CD Dealt
						// Level.
						case "CP Dealt Level":
							// Only the date part of DateTime.Now is compared, so the time of day
							// has no effect.
							if(dtTempDateDealt.Date == DateTime.Now.Date)
							{
								// Today's request: tag 1145=13 without a date, daily-historical
								// flag set.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 13;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							else
							{
								// Another day sends tag 1145=13 and FROM_DATE.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += 1145;
								strFilter += "=";
								strFilter += 13;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								// The dealt-date timestamp from before the switch is sent
								// unchanged.
								strFilter += GlobalDefines.FROM_DATE;
								strFilter += "=";
								strFilter += l_iDate;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							break;
						// Report id 24, using the same three-way date rule as the other report-id
						// daily cases.
						case "ZCYCAN(D)":
							// Both ends on dtTemp: id 24 without dates.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)24;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Past range: FILTER_IN_MESSAGE=2 with both dates;
								// m_bIsHistoricalData becomes true.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The end day is moved one day later, for example the 8th
									// becomes the 9th.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)24;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3, unshifted
									// dates, daily-historical flag set.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)24;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Fallback: id 24 without dates.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)24;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;
						// Report id 25, following the monthly pattern of the other monthly
						// report-id cases.
						case "ZCYCAN(M)":
							strMonthDate="";
							// A dealt date different from dtTemp asks for a chosen month.
							if(dtTempDateDealt!=dtTemp)
							{
								// Both the month and the year text must be non-empty.
								if(m_strMonth != "" && m_strYear!="")
								{
									// The dash-separated first day of the month is parsed; failure
									// throws and returns -1.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									// The filter text uses the upper-cased month.
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									// A missing month or year leads to a request without
									// FILTER_SINGLE_DATE.
									l_iFromDate = 0;
								}

								// Zero sends id 25 with FILTER_IN_MESSAGE=1 only.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)25;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									// With a month chosen, the FILTER_SINGLE_DATE pair follows
									// FILTER_IN_MESSAGE=1.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)25;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The first-of-month text goes out as it is.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								// Either monthly sub-branch clears the daily-historical flag.
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends no month and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)25;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;
						// Report id 26, using the same three-way date rule as the other report-id
						// daily cases.
						case "SPL Prices-Daily":
							// Both ends on dtTemp: id 26 and FILTER_IN_MESSAGE=1 only.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)26;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Past range: FILTER_IN_MESSAGE=2 with both dates.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// The end day is moved one day later before conversion.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)26;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3 with unshifted
									// dates.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)26;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Fallback: id 26 without dates.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)26;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Report id 27, following the monthly pattern.
						case "SPL Prices-Monthly":
							strMonthDate="";
							// A dealt date different from dtTemp asks for a chosen month.
							if(dtTempDateDealt!=dtTemp)
							{
								// Both month and year are needed.
								if(m_strMonth != "" && m_strYear!="")
								{
									// Parsed only for the zero test.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									// A missing month or year forces l_iFromDate to 0.
									l_iFromDate = 0;
								}
								// Zero sends id 27 without a month.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)27;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									// With a month chosen, the same pairs are followed by
									// FILTER_SINGLE_DATE.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)27;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// Upper-case first-of-month text.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								// Either sub-branch clears the daily-historical flag.
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends no month and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)27;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;

						// Report id 28, using the same three-way date rule as the other report-id
						// daily cases.
						case "SDL Prices-Daily":
							// Both ends on dtTemp: id 28 without dates.
							if(dtTempFromDate == dtTemp && dtTempToDate == dtTemp)
							{
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)28;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// Past range: FILTER_IN_MESSAGE=2 with both dates;
								// m_bIsHistoricalData becomes true.
								if(dtTempFromDate<=dtTempToDate && dtTempToDate < dtTemp)
								{
									// For example, the 25th is sent as the 26th.
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate.AddDays(1));
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)28;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)2;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
									m_bIsHistoricalData = true;
								}
								else if(dtTempFromDate<dtTempToDate && dtTempToDate==dtTemp)
								{
									// Range ending on dtTemp: FILTER_IN_MESSAGE=3 with unshifted
									// dates.
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempFromDate);
									l_iToDate = ConvertDateTimeToMsgTimeStamp(dtTempToDate);
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)28;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)3;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FROM_DATE;
									strFilter += "=";
									strFilter += l_iFromDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.TO_DATE;
									strFilter += "=";
									strFilter += l_iToDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
									m_bIsDailyHistoricalData = true;
								}
								else
								{
									// Fallback: id 28 without dates.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)28;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									m_bIsDailyHistoricalData = false;
								}
							}
							break;

						// Report id 29, following the monthly pattern. The braces around the case
						// body only form a block and do not change the behaviour.
						case "SDL Prices-Monthly":
						{
							strMonthDate="";
							// A dealt date different from dtTemp asks for a chosen month.
							if(dtTempDateDealt!=dtTemp)
							{
								// Both month and year text are required.
								if(m_strMonth != "" && m_strYear!="")
								{
									// The dash-separated text is parsed for the zero test.
									dtTempDate = Convert.ToDateTime("01" + "-" + m_strMonth + "-" + m_strYear);
									strMonthDate="01" + "-" + m_strMonth.ToUpper() + "-" + m_strYear;
									l_iFromDate = ConvertDateTimeToMsgTimeStamp(dtTempDate);
								}
								else
								{
									// A missing month or year forces l_iFromDate to 0.
									l_iFromDate = 0;
								}
								// Zero sends id 29 with FILTER_IN_MESSAGE=1 only.
								if(l_iFromDate == 0)
								{
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)29;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								else
								{
									// With a month chosen, FILTER_SINGLE_DATE is added.
									strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
									strFilter += GlobalDefines.XML_TAG_REPORT_ID;
									strFilter += "=";
									strFilter += (short)29;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									strFilter += GlobalDefines.FILTER_IN_MESSAGE;
									strFilter += "=";
									strFilter += (short)1;
									strFilter += GlobalDefines.FIELD_DELIMITER;

									// The month's first day is sent as upper-case text.
									strFilter += GlobalDefines.FILTER_SINGLE_DATE;
									strFilter += "=";
									strFilter += strMonthDate;
									strFilter += GlobalDefines.FIELD_DELIMITER;
								}
								// Either sub-branch clears the daily-historical flag.
								m_bIsDailyHistoricalData = false;
							}
							else
							{
								// A dealt date equal to dtTemp sends no month and sets the
								// daily-historical flag.
								strFilter=GlobalDefines.FIELD_DELIMITER.ToString();
								strFilter += GlobalDefines.XML_TAG_REPORT_ID;
								strFilter += "=";
								strFilter += (short)29;
								strFilter += GlobalDefines.FIELD_DELIMITER;

								strFilter += GlobalDefines.FILTER_IN_MESSAGE;
								strFilter += "=";
								strFilter += (short)1;
								strFilter += GlobalDefines.FIELD_DELIMITER;
								m_bIsDailyHistoricalData = true;
							}
							break;
						}
					}

					// Every filter built by the switch ends with XML_TAG_MAX_RECORDS=1 and a
					// delimiter. This includes the case where no currency text matched, in which
					// the string is just this pair.
					strFilter += GlobalDefines.XML_TAG_MAX_RECORDS;
					strFilter += "=";
					strFilter += 1 ;//Using Max Rec
					strFilter += GlobalDefines.FIELD_DELIMITER;
				}

				// Assigned only after the whole string is built, so the caller's variable keeps
				// its earlier value if any step above throws.
				f_strFilter=strFilter;
			}
			catch (Exception e)
			{
				// The log entry records the form name, the method name, the exception message and
				// the value 3. Callers see the failure only as the -1 return.
				CErrorLog.WriteLog(m_strFormName,"FillFilterCriteria()", e.Message, 3);
				return -1;
			}
			// 0 signals success and is reached only when the try block finished without an
			// exception.
			return 0;
		}
	}
}
