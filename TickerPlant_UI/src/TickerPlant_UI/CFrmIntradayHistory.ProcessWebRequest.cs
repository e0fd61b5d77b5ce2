/*
 * Fetches intraday history into the shared m_objDataSet through RaiseBaseEvent and hands it to
 * SetExcelDataForProcess as sheets. When the all-scrips check box is ticked, every non-empty table
 * is merged into one sheet whose name is built from the profile name, a time value and the
 * requested date. Otherwise each non-empty table becomes its own sheet: its name is shortened and
 * stripped of special characters, helper columns are dropped, and for CME rows the price columns
 * are rewritten as text with a fixed number of decimals taken from nPriceMultiplier. Any exception
 * is logged and swallowed.
 */
using System;
using System.Data;

using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using FennoRel;
using TickerPlant_Global;
namespace TickerPlant_UI
{
	/// <summary>
	/// Summary description for frmIntradayHistory.
	/// </summary>
	public partial class CFrmIntradayHistory : frmUIBase
	{
		/// <summary>
		/// The window and request structure are only forwarded to RaiseBaseEvent, while f_strDate
		/// is used only in the merged sheet's name. The method returns nothing and reports progress
		/// only through m_bIsDataSetNull, m_bIsDataSetTablesNull and the sheets it hands on.
		/// </summary>
		private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure,string f_strDate)
		{
			// One try covers the whole export, so a failure partway through stops the run. Sheets
			// already passed to SetExcelDataForProcess stay passed, and later tables are skipped.
			try
			{
				string strSheetName    = "";
				int intRowCount         = 0;
				
				// These locals live outside the table loop, so values carry over between tables.
				// If a later CME table has no nPriceMultiplier column, the previous table's
				// multiplier is used.
				int intPriceMultiplier=0;
				double dbLTP            = 0;
				double dbNetChng        = 0;
				double dbAsk            = 0;
				double dbBid            = 0;
				double dbOpen           = 0;
				double dbHigh           = 0;
				double dbLow            = 0;
				double dbClose          = 0;

				// strExchange also carries over: a table without the exchange tool-tip column is
				// judged by the exchange read from the table before it.
				string strExchange   ="";
				string strLTP        ="";
				string strNetChng    ="";
				string strAsk        ="";
				string strBid        ="";
				string strOpen       ="";
				string strHigh       ="";
				string strLow        ="";
				string strClose      ="";
				
				// RaiseBaseEvent fills m_objDataSet by reference, and everything below reads that
				// field. If it comes back null or with no tables, neither branch exports anything.
				RaiseBaseEvent(f_objWindow,f_stInfoFeedRequestStructure,ref m_objDataSet);
				// A ticked check box combines all scrips into a single sheet. An unticked one
				// exports one sheet per table and applies the CME decimal formatting, which the
				// merged path does not do.
				if (((System.Windows.Forms.CheckBox)m_TPChkBoxAllScrips).Checked)
				{
					// This stays empty when the merged table has no Date column, which leaves the
					// sheet title as just "IntraDay History >> ".
					string strSheetNameDate    = "";
					if (m_objDataSet!=null && m_objDataSet.Tables.Count > 0)
					{
						// The flags are only ever cleared here, never set back to true, so their
						// earlier values remain when no data arrives.
						m_bIsDataSetNull=false;
						DataSet dsndTable=new DataSet();
						// Clone copies the structure of every table but none of the rows. Each
						// non-empty source table, including table 0 itself, is then merged into
						// the first cloned table, so that table collects the rows of all scrips.
						dsndTable=m_objDataSet.Clone();
						for (int i = 0; i < m_objDataSet.Tables.Count; i++)
						{
							if (m_objDataSet.Tables[i].Rows.Count > 0)
							{
								dsndTable.Tables[0].Merge(m_objDataSet.Tables[i]);
							}
						
						}

						// Nothing is exported when every source table was empty.
						if (dsndTable.Tables[0].Rows.Count > 0)
						{
							m_bIsDataSetTablesNull=false;
							if (dsndTable.Tables[0].Columns.Contains("Date"))
							{
								// The sheet title takes the date from the first merged row only.
								strSheetNameDate = (System.Convert.ToString(dsndTable.Tables[0].Rows[0]["Date"]));
								dsndTable.Tables[0].Columns.Remove("Date");
							}
							// Time-stamp, Date and nPriceMultiplier columns are removed from the
							// merged copy only, so m_objDataSet keeps them on this path.
							if (dsndTable.Tables[0].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
							{
								dsndTable.Tables[0].Columns.Remove(TERMINAL_COLUMN_NMSG_TIME_STAMP);
							}
							if (dsndTable.Tables[0].Columns.Contains("nPriceMultiplier"))
							{
								dsndTable.Tables[0].Columns.Remove("nPriceMultiplier");
							}
							// The sheet name is the profile name, the seconds elapsed within the
							// current hour (Minute*60+Second, 0 to 3599) and the requested date.
							// For example, at minute 5 second 7 with profile "P1", the name
							// becomes "P1307 " followed by f_strDate.
							SetExcelDataForProcess(dsndTable.Tables[0], m_strProfileName + ((System.DateTime.Now.Minute*60) + System.DateTime.Now.Second)+" "+f_strDate , "IntraDay History >> " + strSheetNameDate);
						}
					}
				}
				else
				{
					// On the per-table path each table is changed in place inside m_objDataSet
					// before it is exported.
					if (m_objDataSet!=null && m_objDataSet.Tables.Count > 0)
					{
						m_bIsDataSetNull=false;
						for (int i = 0; i < m_objDataSet.Tables.Count; i++)
						{
							if (m_objDataSet.Tables[i].Rows.Count > 0)
							{
								m_bIsDataSetTablesNull=false;

								// The sheet name starts as the table's name and is then cleaned
								// step by step.
								strSheetName = (m_objDataSet.Tables[i].TableName).ToString();
								// A name longer than 30 characters is cut to its first 20
								// characters plus a time stamp down to milliseconds, which keeps
								// it near the 31-character sheet-name limit of Excel. The 1 ms
								// sleep makes it less likely that two truncated names built back
								// to back get the same suffix.
								if(strSheetName.Length>30)
								{
									System.Threading.Thread.Sleep(1);
									strSheetName=strSheetName.Substring(0,20).ToString()+System.DateTime.Now.ToString("hhhmmssfff");
								}
								// The characters / \ : ? * [ ] are not allowed in Excel sheet
								// names, and parentheses and braces are stripped too. This happens
								// after truncation, so a shortened name can shrink further. Two
								// tables whose names differ only by these characters end up with
								// the same sheet name.
								if (strSheetName.Contains("/"))
								{
									strSheetName=strSheetName.Replace("/","");
								}
								if (strSheetName.Contains(@"\"))
								{
									strSheetName=strSheetName.Replace(@"\","");
								}
								if (strSheetName.Contains(":"))
								{
									strSheetName=strSheetName.Replace(":","");
								}
								if (strSheetName.Contains("?"))
								{
									strSheetName=strSheetName.Replace("?","");
								}
								if (strSheetName.Contains("*"))
								{
									strSheetName=strSheetName.Replace("*","");
								}
								if (strSheetName.Contains("["))
								{
									strSheetName=strSheetName.Replace("[","");
								}
								if (strSheetName.Contains("]"))
								{
									strSheetName=strSheetName.Replace("]","");
								}
								if (strSheetName.Contains("("))
								{
									strSheetName=strSheetName.Replace("(","");
								}
								if (strSheetName.Contains(")"))
								{
									strSheetName=strSheetName.Replace(")","");
								}
								if (strSheetName.Contains("{"))
								{
									strSheetName=strSheetName.Replace("{","");
								}
								if (strSheetName.Contains("}"))
								{
									strSheetName=strSheetName.Replace("}","");
								}

								// These columns are removed from the live table in m_objDataSet,
								// so a later reprocessing of the same data set will no longer find
								// them.
								if (m_objDataSet.Tables[i].Columns.Contains("Date"))
								{
									m_objDataSet.Tables[i].Columns.Remove("Date");
								}
								if (m_objDataSet.Tables[i].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
								{
									m_objDataSet.Tables[i].Columns.Remove(TERMINAL_COLUMN_NMSG_TIME_STAMP);
								}
								// The exchange is read from the first row, and the whole table is
								// formatted according to it.
								if (m_objDataSet.Tables[i].Columns.Contains(TERMINAL_COLUMN_TOOL_TIP_EXCHANGE))
								{
									strExchange=(m_objDataSet.Tables[i].Rows[0][TERMINAL_COLUMN_TOOL_TIP_EXCHANGE].ToString());
								}

								// Only CME tables have their prices rewritten, and rows from other
								// exchanges are exported with their values unchanged.
								if (strExchange=="CME")
								{
									if (m_objDataSet.Tables[i].Columns.Contains("nPriceMultiplier"))
									{
										// A DBNull or non-numeric multiplier in the first row
										// throws here, and the catch ends the export.
										intPriceMultiplier = (System.Convert.ToInt32(m_objDataSet.Tables[i].Rows[0]["nPriceMultiplier"]));
									}

									intRowCount = m_objDataSet.Tables[i].Rows.Count;
									// Multipliers 1 through 7 pick that many decimal places. Any
									// other value, including 0 when the column is missing on the
									// first table, matches no case and leaves the prices as they
									// are.
									switch (intPriceMultiplier)
									{
											// If Multiplier is 1 then 1 Decimal
										case 1:
										{
											for (int k = 0; k < intRowCount; k++)
											{
												// Each price is read as a double, rounded to the
												// format and written back as a string. For example,
												// 1234.56 becomes "1234.6". An empty or DBNull cell
												// throws and stops the export. The decimal separator
												// follows the current culture.
												dbLTP         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["LTP"]);
												strLTP             = dbLTP.ToString("0.0");
												m_objDataSet.Tables[i].Rows[k]["LTP"]     = strLTP;
												
												dbNetChng     = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["NetChange"]);
												strNetChng         = dbNetChng.ToString("0.0");
												m_objDataSet.Tables[i].Rows[k]["NetChange"]=  strNetChng;
												
												dbAsk         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Ask"]);
												strAsk             = dbAsk.ToString("0.0");
												// Column lookup by name in a DataRow ignores case
												// when only one column matches, so "ASK" refers to
												// the same column as "Ask".
												m_objDataSet.Tables[i].Rows[k]["ASK"]=strAsk;
												
												dbBid         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Bid"]);
												strBid             = dbBid.ToString("0.0");
												m_objDataSet.Tables[i].Rows[k]["Bid"]=strBid;
												
												dbOpen       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Open"]);
												strOpen           = dbOpen.ToString("0.0");
												m_objDataSet.Tables[i].Rows[k]["Open"]=strOpen;
												
												dbHigh       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["High"]);
												strHigh           = dbHigh.ToString("0.0");
												m_objDataSet.Tables[i].Rows[k]["High"]=strHigh;
												
												dbLow       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Low"]);
												strLow           = dbLow.ToString("0.0");
												m_objDataSet.Tables[i].Rows[k]["Low"]=strLow;
												
												dbClose       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Close"]);
												strClose         = dbClose.ToString("0.0");
												m_objDataSet.Tables[i].Rows[k]["Close"]=strClose;
											}
											break;
										}

											// If Multiplier is 2 then 2 Decimal
										case 2:
										{
											for (int k = 0; k < intRowCount; k++)
											{
												// This is the same per-column rewrite as case 1 with
												// two decimals, so 101.256 becomes "101.26".
												dbLTP         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["LTP"]);
												strLTP             = dbLTP.ToString("0.00");
												m_objDataSet.Tables[i].Rows[k]["LTP"]= strLTP;
																											   
												dbNetChng     = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["NetChange"]);
												strNetChng         = dbNetChng.ToString("0.00");
												m_objDataSet.Tables[i].Rows[k]["NetChange"]=  strNetChng;
																											   
												dbAsk         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Ask"]);
												strAsk             = dbAsk.ToString("0.00");
												m_objDataSet.Tables[i].Rows[k]["ASK"]=strAsk;
																											   
												dbBid         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Bid"]);
												strBid             = dbBid.ToString("0.00");
												m_objDataSet.Tables[i].Rows[k]["Bid"]=strBid;
																												
												dbOpen       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Open"]);
												strOpen           = dbOpen.ToString("0.00");
												m_objDataSet.Tables[i].Rows[k]["Open"]=strOpen;
																												
												dbHigh       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["High"]);
												strHigh           = dbHigh.ToString("0.00");
												m_objDataSet.Tables[i].Rows[k]["High"]=strHigh;
																												
												dbLow       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Low"]);
												strLow           = dbLow.ToString("0.00");
												m_objDataSet.Tables[i].Rows[k]["Low"]=strLow;
																												
												dbClose       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Close"]);
												strClose         = dbClose.ToString("0.00");
												m_objDataSet.Tables[i].Rows[k]["Close"]=strClose;
											}
											break;
										}

											// If Multiplier is 3 then 3 Decimal
										case 3:
										{
											for (int k = 0; k < intRowCount; k++)
											{
												// With three decimals, 0.12345 becomes "0.123" and 2
												// becomes "2.000".
												dbLTP         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["LTP"]);
												strLTP             = dbLTP.ToString("0.000");
												m_objDataSet.Tables[i].Rows[k]["LTP"]= strLTP;
																												
												dbNetChng     = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["NetChange"]);
												strNetChng         = dbNetChng.ToString("0.000");
												m_objDataSet.Tables[i].Rows[k]["NetChange"]=  strNetChng;
																												
												dbAsk         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Ask"]);
												strAsk             = dbAsk.ToString("0.000");
												m_objDataSet.Tables[i].Rows[k]["ASK"]=strAsk;
																												
												dbBid         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Bid"]);
												strBid             = dbBid.ToString("0.000");
												m_objDataSet.Tables[i].Rows[k]["Bid"]=strBid;
																												
												dbOpen       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Open"]);
												strOpen           = dbOpen.ToString("0.000");
												m_objDataSet.Tables[i].Rows[k]["Open"]=strOpen;
																												
												dbHigh       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["High"]);
												strHigh           = dbHigh.ToString("0.000");
												m_objDataSet.Tables[i].Rows[k]["High"]=strHigh;
																												
												dbLow       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Low"]);
												strLow           = dbLow.ToString("0.000");
												m_objDataSet.Tables[i].Rows[k]["Low"]=strLow;
																												
												dbClose       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Close"]);
												strClose         = dbClose.ToString("0.000");
												m_objDataSet.Tables[i].Rows[k]["Close"]=strClose;
											}
											break;
										}

											// If Multiplier is 4 then 4 Decimal
										case 4:
										{
											for (int k = 0; k < intRowCount; k++)
											{
												// With four decimals, 1.23456 becomes "1.2346".
												dbLTP         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["LTP"]);
												strLTP             = dbLTP.ToString("0.0000");
												m_objDataSet.Tables[i].Rows[k]["LTP"]= strLTP;
																												
												dbNetChng     = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["NetChange"]);
												strNetChng         = dbNetChng.ToString("0.0000");
												m_objDataSet.Tables[i].Rows[k]["NetChange"]=  strNetChng;
																												
												dbAsk         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Ask"]);
												strAsk             = dbAsk.ToString("0.0000");
												m_objDataSet.Tables[i].Rows[k]["ASK"]=strAsk;
																												
												dbBid         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Bid"]);
												strBid             = dbBid.ToString("0.0000");
												m_objDataSet.Tables[i].Rows[k]["Bid"]=strBid;
																												
												dbOpen       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Open"]);
												strOpen           = dbOpen.ToString("0.0000");
												m_objDataSet.Tables[i].Rows[k]["Open"]=strOpen;
																												
												dbHigh       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["High"]);
												strHigh           = dbHigh.ToString("0.0000");
												m_objDataSet.Tables[i].Rows[k]["High"]=strHigh;
																												
												dbLow       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Low"]);
												strLow           = dbLow.ToString("0.0000");
												m_objDataSet.Tables[i].Rows[k]["Low"]=strLow;
																												
												dbClose       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Close"]);
												strClose         = dbClose.ToString("0.0000");
												m_objDataSet.Tables[i].Rows[k]["Close"]=strClose;
											}
											break;
										}
											// If Multiplier is 5 then 5 Decimal
										case 5:
										{
											for (int k = 0; k < intRowCount; k++)
											{
												// With five decimals, 0.000123456 becomes "0.00012".
												dbLTP         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["LTP"]);
												strLTP             = dbLTP.ToString("0.00000");
												m_objDataSet.Tables[i].Rows[k]["LTP"]= strLTP;
																												
												dbNetChng     = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["NetChange"]);
												strNetChng         = dbNetChng.ToString("0.00000");
												m_objDataSet.Tables[i].Rows[k]["NetChange"]=  strNetChng;
																												
												dbAsk         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Ask"]);
												strAsk             = dbAsk.ToString("0.00000");
												m_objDataSet.Tables[i].Rows[k]["ASK"]=strAsk;
																												
												dbBid         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Bid"]);
												strBid             = dbBid.ToString("0.00000");
												m_objDataSet.Tables[i].Rows[k]["Bid"]=strBid;
																												
												dbOpen       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Open"]);
												strOpen           = dbOpen.ToString("0.00000");
												m_objDataSet.Tables[i].Rows[k]["Open"]=strOpen;
																												
												dbHigh       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["High"]);
												strHigh           = dbHigh.ToString("0.00000");
												m_objDataSet.Tables[i].Rows[k]["High"]=strHigh;
																												
												dbLow       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Low"]);
												strLow           = dbLow.ToString("0.00000");
												m_objDataSet.Tables[i].Rows[k]["Low"]=strLow;
																												
												dbClose       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Close"]);
												strClose         = dbClose.ToString("0.00000");
												m_objDataSet.Tables[i].Rows[k]["Close"]=strClose;
											}
											break;
										}
											// If Multiplier is 6 then 6 Decimal
										case 6:
										{
											for (int k = 0; k < intRowCount; k++)
											{
												// With six decimals, 3.1 becomes "3.100000".
												dbLTP         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["LTP"]);
												strLTP             = dbLTP.ToString("0.000000");
												m_objDataSet.Tables[i].Rows[k]["LTP"]= strLTP;
																												
												dbNetChng     = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["NetChange"]);
												strNetChng         = dbNetChng.ToString("0.000000");
												m_objDataSet.Tables[i].Rows[k]["NetChange"]=  strNetChng;
																												
												dbAsk         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Ask"]);
												strAsk             = dbAsk.ToString("0.000000");
												m_objDataSet.Tables[i].Rows[k]["ASK"]=strAsk;
																												
												dbBid         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Bid"]);
												strBid             = dbBid.ToString("0.000000");
												m_objDataSet.Tables[i].Rows[k]["Bid"]=strBid;
																												
												dbOpen       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Open"]);
												strOpen           = dbOpen.ToString("0.000000");
												m_objDataSet.Tables[i].Rows[k]["Open"]=strOpen;
																												
												dbHigh       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["High"]);
												strHigh           = dbHigh.ToString("0.000000");
												m_objDataSet.Tables[i].Rows[k]["High"]=strHigh;
																												
												dbLow       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Low"]);
												strLow           = dbLow.ToString("0.000000");
												m_objDataSet.Tables[i].Rows[k]["Low"]=strLow;
																												
												dbClose       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Close"]);
												strClose         = dbClose.ToString("0.000000");
												m_objDataSet.Tables[i].Rows[k]["Close"]=strClose;
											}
											break;
										}

											// If Multiplier is 7 then 7 Decimal
										case 7:
										{
											for (int k = 0; k < intRowCount; k++)
											{
												// With seven decimals, the highest precision
												// handled, 0.5 becomes "0.5000000".
												dbLTP         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["LTP"]);
												strLTP             = dbLTP.ToString("0.0000000");
												m_objDataSet.Tables[i].Rows[k]["LTP"]= strLTP;
																												
												dbNetChng     = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["NetChange"]);
												strNetChng         = dbNetChng.ToString("0.0000000");
												m_objDataSet.Tables[i].Rows[k]["NetChange"]=  strNetChng;
																												
												dbAsk         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Ask"]);
												strAsk             = dbAsk.ToString("0.0000000");
												m_objDataSet.Tables[i].Rows[k]["ASK"]=strAsk;
																												
												dbBid         = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Bid"]);
												strBid             = dbBid.ToString("0.0000000");
												m_objDataSet.Tables[i].Rows[k]["Bid"]=strBid;
																												
												dbOpen       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Open"]);
												strOpen           = dbOpen.ToString("0.0000000");
												m_objDataSet.Tables[i].Rows[k]["Open"]=strOpen;
																												
												dbHigh       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["High"]);
												strHigh           = dbHigh.ToString("0.0000000");
												m_objDataSet.Tables[i].Rows[k]["High"]=strHigh;
																												
												dbLow       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Low"]);
												strLow           = dbLow.ToString("0.0000000");
												m_objDataSet.Tables[i].Rows[k]["Low"]=strLow;
																												
												dbClose       = Convert.ToDouble(m_objDataSet.Tables[i].Rows[k]["Close"]);
												strClose         = dbClose.ToString("0.0000000");
												m_objDataSet.Tables[i].Rows[k]["Close"]=strClose;
											}
											break;
										}

									}

								}
								// The multiplier column is dropped only after the CME block has
								// read it, so it never appears in the exported sheet.
								if (m_objDataSet.Tables[i].Columns.Contains("nPriceMultiplier"))
								{
									m_objDataSet.Tables[i].Columns.Remove("nPriceMultiplier");
								}
								// The cleaned table name serves both as the sheet name and in its
								// title. Each qualifying table is sent separately, in the order of
								// the data set.
								SetExcelDataForProcess(m_objDataSet.Tables[i], strSheetName, "IntraDay History >> " + strSheetName);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Only the exception message is logged, with a level value of 3. Nothing is
				// rethrown, so the caller cannot tell a failed export from an empty one except
				// through the state flags.
				TickerPlant_Common.CErrorLog.WriteLog("CFrmIntradayHistory", "ProcessWebRequest()", ex.Message, 3);
			}
		}

		
	}
}
