/*
 * Loads end-of-day historical data into keyed hashtables, builds pipe-delimited scrip keys for
 * several market segments, and pushes live quote values into a chart page hosted in a web browser
 * control. Dataset rows are keyed by their first column: one fill stores LTP and OI per key, while
 * the dated-column fill stores one chosen price field for each of up to five selected columns and
 * records which columns had no data in m_strDataStatusDatedColumn. When the background EOD load
 * completes, a status message naming the loaded or missing segments is built and passed to g when
 * g is non-null. The key builders write through a ref string and return 0, or -1 if building the
 * key throws. The chart update builds a key from segment, instrument type and token, writes scaled
 * rates into hidden page fields, and then raises the update button's click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using TickerPlant_UI;
using NorviNor;

namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : Form
	{
		#region 	Events for HistoricalEOD Request and Historical laod.

		/// <summary>
		/// This method is used to handle the completion of the historical EOD load and to report the data status.
		/// </summary>
		private void m_objBackGroundWorkerHistoricalEODAsync_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// These lists collect segment names. Each append checks for an empty list so that only
			// later names get a ", " prefix; for example, when both segments are available the
			// list becomes "NSE-FAO, NSE-CUR".
			string l_strDataAvailableSegment = "";
			string l_strDataNotAvailableSegment = "";
			string l_strFinalMessage = "";

			// A segment is reported only if its selection flag is set, and its load-status flag
			// decides which of the two lists it joins.
			if (l_boolIsNSEFAO)
			{
				if (m_bNSEFAODataStatus)
					l_strDataAvailableSegment += l_strDataAvailableSegment == "" ? "NSE-FAO" : ", NSE-FAO";
				else
					l_strDataNotAvailableSegment += l_strDataNotAvailableSegment == "" ? "NSE-FAO" : ", NSE-FAO";
			}
			if (l_boolIsNSECUR)
			{
				// NSE-CUR goes into the available or the missing list depending on
				// m_bNCXFAODataStatus.
				if (m_bNCXFAODataStatus)
					l_strDataAvailableSegment += l_strDataAvailableSegment == "" ? "NSE-CUR" : ", NSE-CUR";
				else
					l_strDataNotAvailableSegment += l_strDataNotAvailableSegment == "" ? "NSE-CUR" : ", NSE-CUR";
			}
			// If any selected segment is missing, only the missing ones are named. For example,
			// NSE-FAO loaded and NSE-CUR missing gives "Data is not available for: NSE-CUR". The
			// loaded message appears only when nothing is missing, and selecting no segment gives
			// the prompt text.
			if (!l_boolIsNSEFAO && !l_boolIsNSECUR)
				l_strFinalMessage = "Please select any option";
			else if (l_strDataNotAvailableSegment == "" && l_strDataAvailableSegment != "")
				l_strFinalMessage = "Data is loaded for: " + l_strDataAvailableSegment;
			else if (l_strDataNotAvailableSegment != "")
				l_strFinalMessage = "Data is not available for: " + l_strDataNotAvailableSegment;
			// The message is passed on only when g is set, so with g null the completion produces
			// no visible result.
			if (g != null)
				g(l_strFinalMessage);
		}


		/// <summary>
		/// This method is used to fill data from dataset into hashtable for normal file.
		/// </summary>
		/// <param name="f_objDataSet"></param>
		private void fillDataInHashTable(DataSet f_objDataSet)
		{
			try
			{
				// A null dataset, or one with no tables, leaves the hashtable untouched and
				// reports nothing. Only the first table is read.
				if (f_objDataSet != null && f_objDataSet.Tables.Count > 0)
				{
					string l_strKey = "";
					foreach (DataRow l_objResultPair in f_objDataSet.Tables[0].Rows)
					{
						// A new info object is made for each row, so each stored entry holds only
						// that row's values.
						m_objTerminalHistoricalColInfo = new TickerPlant_Common.tagTerminalHistoricalColInfo();
						// Row layout is assumed: column 0 is the key, column 1 is LTP and column 2
						// is OI. Convert.ToInt32 throws on DBNull or non-numeric text, which ends
						// the loop with the earlier rows already stored.
						l_strKey = l_objResultPair.ItemArray[0].ToString();
						m_objTerminalHistoricalColInfo.LTP = Convert.ToInt32(l_objResultPair.ItemArray[1]);
						m_objTerminalHistoricalColInfo.OI = Convert.ToInt32(l_objResultPair.ItemArray[2]);
						// Keys are stored exactly as read, with no trimming. A duplicate key is
						// overwritten, so the last row for a key wins.
						if (!m_objHashHistoricalEOD.ContainsKey(l_strKey))
							m_objHashHistoricalEOD.Add(l_strKey, m_objTerminalHistoricalColInfo);
						else
							m_objHashHistoricalEOD[l_strKey] = m_objTerminalHistoricalColInfo;
					}//End of foreach loop
				}//End of check that dataset is not null
			}//End of try
			catch (Exception exceptionWeb)
			{
				// The exception is logged and swallowed, so callers get a partly filled table with
				// no error signal.
				TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_HISTORICAL_EOD_FILENAME, "fillDataInNSEFAOHashTable() ", exceptionWeb.Message, 3);
			}
		}//End of fillDataInHashTable

		/// <summary>
		/// This method is used to fill data from dataset into hashtable for dated column.
		/// </summary>
		/// <param name="f_objDataSet"></param>
		/// <param name="f_objDataSetCCIL"></param>
		private void fillDataInHashTableForDatedColumn(DataSet f_objDataSet, DataSet f_objDataSetCCIL)
		{
			// This starts as an empty table so the column-1 branch always has a non-null table to
			// inspect. The later column branches reset it to null before choosing a source.
			DataTable l_objDataSetTempTable = new DataTable();
			try
			{
				// The status is cleared on each call, so it describes only this fill. The five
				// column hashtables are not cleared here.
				m_strDataStatusDatedColumn = "";
				// Normal file case open is combination of normal and Ccil values
				if ((f_objDataSet != null && f_objDataSet.Tables.Count > 0) ||
					(f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 0))
				{
					string l_strKey = "";
					//If normal file and ccil file values are not null then meged them in one table
					if (f_objDataSet != null && f_objDataSet.Tables.Count > 0 && f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 0)
					{
						// The normal table is copied before merging, so the caller's dataset is
						// not changed. MissingSchemaAction.Ignore drops any CCIL columns the
						// normal table lacks, so the item positions used below follow the normal
						// table's layout.
						l_objDataSetTempTable = f_objDataSet.Tables[0].Copy();
						l_objDataSetTempTable.Merge(f_objDataSetCCIL.Tables[0], true, MissingSchemaAction.Ignore);
					}
					else
						if (f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 0)
							l_objDataSetTempTable = f_objDataSetCCIL.Tables[0].Copy();
						else
							if (f_objDataSet != null && f_objDataSet.Tables.Count > 0)
							l_objDataSetTempTable = f_objDataSet.Tables[0].Copy();


					// When column 1 is "Select" it is skipped silently. When a field is chosen but
					// the merged table has no rows, only the status is set.
					if (l_strColumn1 != "Select" && l_objDataSetTempTable.Rows.Count > 0)
					{
						// Each row is assumed to hold the key at index 0, followed by Open, High,
						// Low, Close and a further value at indexes 1 to 5.
						foreach (DataRow l_objResultPair in l_objDataSetTempTable.Rows)
						{
							l_strKey = l_objResultPair.ItemArray[0].ToString();
							// A key that is already present keeps its earlier value, including a
							// value left from a previous call. Within one call, the first row for
							// a key wins.
							if (!m_objHashHistoricalDatedColumn1.ContainsKey(l_strKey))
							{
								// The selected field name picks the item index. For example, "Low"
								// stores ItemArray[3], and any name other than Open, High, Low,
								// Close or "Select" stores ItemArray[5].
								if (l_strColumn1 == "Open")
									m_objHashHistoricalDatedColumn1.Add(l_strKey, l_objResultPair.ItemArray[1]);
								else
									if (l_strColumn1 == "High")
									m_objHashHistoricalDatedColumn1.Add(l_strKey, l_objResultPair.ItemArray[2]);
								else
									if (l_strColumn1 == "Low")
									m_objHashHistoricalDatedColumn1.Add(l_strKey, l_objResultPair.ItemArray[3]);
								else
									if (l_strColumn1 == "Close")
									m_objHashHistoricalDatedColumn1.Add(l_strKey, l_objResultPair.ItemArray[4]);
								else
									m_objHashHistoricalDatedColumn1.Add(l_strKey, l_objResultPair.ItemArray[5]);
							}
						}
					}
					else
						if (l_strColumn1 != "Select")
						m_strDataStatusDatedColumn = "Data Not Available For Column1";
					// Columns 2 to 5 follow the same pattern but need the dataset to have enough
					// tables. Here that means Tables.Count > 1, and the temp table stays null when
					// neither dataset has a second table.
					if (l_strColumn2 != "Select")
					{
						l_objDataSetTempTable = null;
						if (f_objDataSet != null && f_objDataSet.Tables.Count > 1 && f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 1)
						{
							l_objDataSetTempTable = f_objDataSet.Tables[1].Copy();
							l_objDataSetTempTable.Merge(f_objDataSetCCIL.Tables[1], true, MissingSchemaAction.Ignore);
						}
						else
							if (f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 1)
								l_objDataSetTempTable = f_objDataSetCCIL.Tables[1].Copy();
							else
								if (f_objDataSet != null && f_objDataSet.Tables.Count > 1)
								l_objDataSetTempTable = f_objDataSet.Tables[1].Copy();
						// A null or empty table falls through to the status branch, so a selected
						// column with no source table counts as missing.
						if (l_strColumn2 != "Select" && l_objDataSetTempTable != null && l_objDataSetTempTable.Rows.Count > 0)
						{
							foreach (DataRow l_objResultPair in l_objDataSetTempTable.Rows)
							{
								l_strKey = l_objResultPair.ItemArray[0].ToString();
								if (!m_objHashHistoricalDatedColumn2.ContainsKey(l_strKey))
								{
									if (l_strColumn2 == "Open")
										m_objHashHistoricalDatedColumn2.Add(l_strKey, l_objResultPair.ItemArray[1]);
									else
										if (l_strColumn2 == "High")
										m_objHashHistoricalDatedColumn2.Add(l_strKey, l_objResultPair.ItemArray[2]);
									else
										if (l_strColumn2 == "Low")
										m_objHashHistoricalDatedColumn2.Add(l_strKey, l_objResultPair.ItemArray[3]);
									else
										if (l_strColumn2 == "Close")
										m_objHashHistoricalDatedColumn2.Add(l_strKey, l_objResultPair.ItemArray[4]);
									else
										m_objHashHistoricalDatedColumn2.Add(l_strKey, l_objResultPair.ItemArray[5]);
								}
							}
						}
						else
						{
							// Missing columns build a single sentence. For example, columns 1 and
							// 3 missing give "Data Not Available For Column1, Column3", and only
							// column 2 missing gives "Data Not Available For Column2".
							if (m_strDataStatusDatedColumn == "")
								m_strDataStatusDatedColumn = "Data Not Available For Column2";
							else
								m_strDataStatusDatedColumn = m_strDataStatusDatedColumn + ", Column2";
						}
					}
					// Column 3 reads table index 2 and needs more than two tables in a source
					// dataset.
					if (l_strColumn3 != "Select")
					{
						l_objDataSetTempTable = null;
						if (f_objDataSet != null && f_objDataSet.Tables.Count > 2 && f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 2)
						{
							l_objDataSetTempTable = f_objDataSet.Tables[2].Copy();
							l_objDataSetTempTable.Merge(f_objDataSetCCIL.Tables[2], true, MissingSchemaAction.Ignore);
						}
						else
							if (f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 2)
								l_objDataSetTempTable = f_objDataSetCCIL.Tables[2].Copy();
							else
								if (f_objDataSet != null && f_objDataSet.Tables.Count > 2)
								l_objDataSetTempTable = f_objDataSet.Tables[2].Copy();
						if (l_strColumn3 != "Select" && l_objDataSetTempTable != null && l_objDataSetTempTable.Rows.Count > 0)
						{
							foreach (DataRow l_objResultPair in l_objDataSetTempTable.Rows)
							{
								l_strKey = l_objResultPair.ItemArray[0].ToString();
								if (!m_objHashHistoricalDatedColumn3.ContainsKey(l_strKey))
								{
									if (l_strColumn3 == "Open")
										m_objHashHistoricalDatedColumn3.Add(l_strKey, l_objResultPair.ItemArray[1]);
									else
										if (l_strColumn3 == "High")
										m_objHashHistoricalDatedColumn3.Add(l_strKey, l_objResultPair.ItemArray[2]);
									else
										if (l_strColumn3 == "Low")
										m_objHashHistoricalDatedColumn3.Add(l_strKey, l_objResultPair.ItemArray[3]);
									else
										if (l_strColumn3 == "Close")
										m_objHashHistoricalDatedColumn3.Add(l_strKey, l_objResultPair.ItemArray[4]);
									else
										m_objHashHistoricalDatedColumn3.Add(l_strKey, l_objResultPair.ItemArray[5]);
								}
							}
						}
						else
						{
							if (m_strDataStatusDatedColumn == "")
								m_strDataStatusDatedColumn = "Data Not Available For Column3";
							else
								m_strDataStatusDatedColumn = m_strDataStatusDatedColumn + ", Column3";
						}
					}
					// Column 4 reads table index 3 and needs more than three tables in a source
					// dataset.
					if (l_strColumn4 != "Select")
					{
						l_objDataSetTempTable = null;
						if (f_objDataSet != null && f_objDataSet.Tables.Count > 3 && f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 3)
						{
							l_objDataSetTempTable = f_objDataSet.Tables[3].Copy();
							l_objDataSetTempTable.Merge(f_objDataSetCCIL.Tables[3], true, MissingSchemaAction.Ignore);
						}
						else
							if (f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 3)
								l_objDataSetTempTable = f_objDataSetCCIL.Tables[3].Copy();
							else
								if (f_objDataSet != null && f_objDataSet.Tables.Count > 3)
								l_objDataSetTempTable = f_objDataSet.Tables[3].Copy();
						if (l_strColumn4 != "Select" && l_objDataSetTempTable != null && l_objDataSetTempTable.Rows.Count > 0)
						{
							foreach (DataRow l_objResultPair in l_objDataSetTempTable.Rows)
							{
								l_strKey = l_objResultPair.ItemArray[0].ToString();
								if (!m_objHashHistoricalDatedColumn4.ContainsKey(l_strKey))
								{
									if (l_strColumn4 == "Open")
										m_objHashHistoricalDatedColumn4.Add(l_strKey, l_objResultPair.ItemArray[1]);
									else
										if (l_strColumn4 == "High")
										m_objHashHistoricalDatedColumn4.Add(l_strKey, l_objResultPair.ItemArray[2]);
									else
										if (l_strColumn4 == "Low")
										m_objHashHistoricalDatedColumn4.Add(l_strKey, l_objResultPair.ItemArray[3]);
									else
										if (l_strColumn4 == "Close")
										m_objHashHistoricalDatedColumn4.Add(l_strKey, l_objResultPair.ItemArray[4]);
									else
										m_objHashHistoricalDatedColumn4.Add(l_strKey, l_objResultPair.ItemArray[5]);
								}
							}
						}
						else
						{
							if (m_strDataStatusDatedColumn == "")
								m_strDataStatusDatedColumn = "Data Not Available For Column4";
							else
								m_strDataStatusDatedColumn = m_strDataStatusDatedColumn + ", Column4";
						}
					}
					// Column 5 reads table index 4 and needs more than four tables in a source
					// dataset.
					if (l_strColumn5 != "Select")
					{
						l_objDataSetTempTable = null;
						if (f_objDataSet != null && f_objDataSet.Tables.Count > 4 && f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 4)
						{
							l_objDataSetTempTable = f_objDataSet.Tables[4].Copy();
							l_objDataSetTempTable.Merge(f_objDataSetCCIL.Tables[4], true, MissingSchemaAction.Ignore);
						}
						else
							if (f_objDataSetCCIL != null && f_objDataSetCCIL.Tables.Count > 4)
								l_objDataSetTempTable = f_objDataSetCCIL.Tables[4].Copy();
							else
								if (f_objDataSet != null && f_objDataSet.Tables.Count > 4)
								l_objDataSetTempTable = f_objDataSet.Tables[4].Copy();
						if (l_strColumn5 != "Select" && l_objDataSetTempTable != null && l_objDataSetTempTable.Rows.Count > 0)
						{
							foreach (DataRow l_objResultPair in l_objDataSetTempTable.Rows)
							{
								l_strKey = l_objResultPair.ItemArray[0].ToString();
								if (!m_objHashHistoricalDatedColumn5.ContainsKey(l_strKey))
								{
									if (l_strColumn5 == "Open")
										m_objHashHistoricalDatedColumn5.Add(l_strKey, l_objResultPair.ItemArray[1]);
									else
										if (l_strColumn5 == "High")
										m_objHashHistoricalDatedColumn5.Add(l_strKey, l_objResultPair.ItemArray[2]);
									else
										if (l_strColumn5 == "Low")
										m_objHashHistoricalDatedColumn5.Add(l_strKey, l_objResultPair.ItemArray[3]);
									else
										if (l_strColumn5 == "Close")
										m_objHashHistoricalDatedColumn5.Add(l_strKey, l_objResultPair.ItemArray[4]);
									else
										m_objHashHistoricalDatedColumn5.Add(l_strKey, l_objResultPair.ItemArray[5]);
								}
							}
						}
						else
						{
							if (m_strDataStatusDatedColumn == "")
								m_strDataStatusDatedColumn = "Data Not Available For Column5";
							else
								m_strDataStatusDatedColumn = m_strDataStatusDatedColumn + ", Column5";
						}
					}

				}//End of check that dataset is not null
				else
				{
					// With no usable first table in either dataset, no column is filled and this
					// single status replaces the per-column messages.
					m_strDataStatusDatedColumn = "Data Not Available";
				}
			}//End of try
			catch (Exception exceptionWeb)
			{
				// On an exception the status keeps whatever was set before the failure, and the
				// hashtables keep the rows already added.
				TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_HISTORICAL_EOD_FILENAME, "fillDataInNSEFAOHashTable() ", exceptionWeb.Message, 3);
			}
		}

		/// <summary>
		/// This method is used to create dataset for updated trading dates obtained from NC 311 by joining tables.
		/// </summary>
		/// <returns></returns>
		private DataSet m_eventGetTradingDatesFromWebService()
		{
			// This empty DataSet is passed by ref. If the web-service call leaves it unassigned,
			// the caller receives it empty.
			DataSet l_objDataSet = new DataSet();
			TickerPlant_UI.tagInfoFeedRequestStructure l_stInfoFeedRequest = new TickerPlant_UI.tagInfoFeedRequestStructure();
			// The filter is the integer value of the TradBookEvnt member followed by " = 1". It is
			// sent as ASCII bytes.
			string l_strFilter = Convert.ToString((int)TickerPlant_NSE.tagNSEFAOBCAST.TradBookEvnt) + " = " + 1;
			// Segment 4 with instrument type 1 is sent together with the trading-dates message
			// code.
			l_stInfoFeedRequest.l_nSegmentId = 4;
			l_stInfoFeedRequest.l_nInstrumentType = 1;
			l_stInfoFeedRequest.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.TRADING_DATES);//311
			l_stInfoFeedRequest.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilter);
			// The result comes back only through the ref argument. This method adds no error
			// handling around the call.
			this.GetMessageFromWebServiceInterface(this, l_stInfoFeedRequest, ref l_objDataSet);
			return l_objDataSet;
		}

		/// <summary>
		/// This method is used to create dataset for updated expiry dates obtained from NC 276 by joining tables.
		/// </summary>
		/// <returns></returns>
		private DataSet m_eventGetFAOExpiryDatesFromWebService()
		{
			DataSet l_objDataSet = new DataSet();
			TickerPlant_UI.tagInfoFeedRequestStructure l_stInfoFeedRequest = new TickerPlant_UI.tagInfoFeedRequestStructure();
			// This uses the same filter and segment as the trading-dates request. Only the
			// instrument type (2) and the message code differ.
			string l_strFilter = Convert.ToString((int)TickerPlant_NSE.tagNSEFAOBCAST.TradBookEvnt) + " = " + 1;
			l_stInfoFeedRequest.l_nSegmentId = 4;
			l_stInfoFeedRequest.l_nInstrumentType = 2;
			l_stInfoFeedRequest.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.ONLY_CONTRACT_WITHOUT_STRIKE_PRICE);//276
			l_stInfoFeedRequest.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilter);
			// This returns whatever the interface call leaves in the ref dataset.
			this.GetMessageFromWebServiceInterface(this, l_stInfoFeedRequest, ref l_objDataSet);
			return l_objDataSet;
		}

		#endregion

		/// <summary>
		/// This method returns last traded rate/open interest value for EOD.
		/// based on token passed as input.
		/// </summary>
		/// 
		public void getHistoryMarketWatchDataFromHash(string f_strScripKey, ref TickerPlant_Common.tagTerminalHistoricalColInfo f_objtagTerminalHistoricalColInfo)
		{
			try
			{
				// Only the incoming key is trimmed, so stored keys that carry whitespace will not
				// match. A missing key or null entry leaves the ref argument unchanged. A null key
				// throws on Trim, which the empty catch swallows with the same result.
				if (m_objHashHistoricalEOD.ContainsKey(f_strScripKey.Trim()) && m_objHashHistoricalEOD[f_strScripKey.Trim()] != null)
				{
					// The stored object is cast back to the info type and assigned to the caller's
					// ref variable.
					f_objtagTerminalHistoricalColInfo =((TickerPlant_Common.tagTerminalHistoricalColInfo)(m_objHashHistoricalEOD[f_strScripKey.Trim()]));
					
				}
			}
			catch (Exception)
			{
				
			}
		}


		#region delegates for creating keys

		/// <summary>
		/// This method is used for creating a unique scrip key for a NSE FAO instrument.
		/// </summary>
		/// <param name="f_objTickerPlantNSEFAOTouchline"></param>
		/// <param name="f_objTickerPlantNSEFAOScripInfo"></param>
		/// <param name="f_strNSEFAOScripKey"></param>
		/// <returns></returns>
		private short CreateKeyNSEFAO(TickerPlant_NSE.CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo f_objTickerPlantNSEFAOScripInfo, ref string f_strNSEFAOScripKey)
		{
			try
			{
				// The key layout is
				// segment|instrumentType|token|marketType|instrumentName|optionType|expiry|strike.
				// Each separator is '|'.ToString(), which keeps the expression as string
				// concatenation. A bare char added to a leading int would instead be added
				// numerically to it.
				f_strNSEFAOScripKey = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId + '|'.ToString() +
					f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType + '|'.ToString() +
					f_objTickerPlantNSEFAOTouchline.m_nFTCode + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEFAOTouchline.m_btMarketType) + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType) + '|'.ToString() +
					f_objTickerPlantNSEFAOTouchline.m_nExpiryDate + '|'.ToString() +
					f_objTickerPlantNSEFAOTouchline.m_nStrikePrice;
				// 0 signals success. The key is assigned only after the whole expression has been
				// evaluated.
				return 0;
			}
			catch (Exception)
			{
				// Any exception, such as a null touchline or scrip detail, returns -1 and leaves
				// the caller's key at its previous value.
				return -1;
			}
		}

		/// <summary>
		/// This method is used for creating a unique scrip key for a NSE EQ instrument.
		/// </summary>
		/// <param name="l_objTickerPlantNSEEQTouchline"></param>
		/// <param name="l_objTickerPlantNSEEQScripInfo"></param>
		/// <param name="f_strNSEEQScripKey"></param>
		/// <returns></returns>
		private short CreateKeyNSEEQ(TickerPlant_NSE.CTickerPlantNSEEQTouchline l_objTickerPlantNSEEQTouchline, TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objTickerPlantNSEEQScripInfo, ref string f_strNSEEQScripKey)
		{
			try
			{
				// The equity key is just segment|instrumentType|token, three fields against the
				// eight of the F&O key.
				f_strNSEEQScripKey = l_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId + '|'.ToString() +
					l_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType + '|'.ToString() +
					l_objTickerPlantNSEEQTouchline.m_nFTCode;
				return 0;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// This method is used for creating a unique scrip key for a NSE EQ Indices instrument.
		/// </summary>
		/// <param name="l_objTickerPlantNSEEQTouchline"></param>
		/// <param name="l_objTickerPlantNSEEQScripInfo"></param>
		/// <param name="f_strNSEEQScripKey"></param>
		/// <returns></returns>
		private short CreateKeyNSEEQIndices(TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast l_objTickerPlantNSEEQTouchline, TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo l_objTickerPlantNSEEQScripInfo, ref string f_strNSEEQScripKey)
		{
			try
			{
				// The index key uses the same three-field layout as the equity key, taken from the
				// indices broadcast header and token.
				f_strNSEEQScripKey = l_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId + '|'.ToString() +
					l_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType + '|'.ToString() +
					l_objTickerPlantNSEEQTouchline.m_nFTCode;
				return 0;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// This method is used for creating a unique scrip key for a CCIL instrument.
		/// </summary>
		/// <param name="l_objTickerPlantCCILTouchline"></param>
		/// <param name="l_objTickerPlantCCILScripInfo"></param>
		/// <param name="f_strCCILScripKey"></param>
		/// <returns></returns>
		private short CreateKeyCCILNDSOM(TickerPlant_CCIL.CTickerPlantCCILRBINDSOMTouchline l_objTickerPlantCCILTouchline, TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo l_objTickerPlantCCILScripInfo, ref string f_strCCILScripKey)
		{
			try
			{
				// The CCIL key has ten fields: segment, instrument type, token, ISIN, instrument,
				// settlement indicator, short description, market type, book indicator and symbol
				// type. Every text field has trailing nulls stripped so that padded byte buffers
				// give stable keys.
				f_strCCILScripKey = l_objTickerPlantCCILTouchline.m_objTickerPlantMsgHeader.m_nSegmentId + '|'.ToString() +
					l_objTickerPlantCCILTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType + '|'.ToString() +
					l_objTickerPlantCCILTouchline.m_nFTCode + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCCILTouchline.m_btISIN) + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCCILTouchline.m_btInstrument) + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCCILTouchline.m_btSettlementIndicator) + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCCILTouchline.m_btInstrumentShortDescription) + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCCILTouchline.m_btMarketType) + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCCILTouchline.m_btBookIndicator) + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCCILTouchline.m_btSymbolType);
				return 0;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// This method is used for creating a unique scrip key for a NCX FAO instrument.
		/// </summary>
		/// <param name="f_objTickerPlantNCXFAOTouchline"></param>
		/// <param name="f_objTickerPlantNCXFAOScripInfo"></param>
		/// <param name="f_strNCXFAOScripKey"></param>
		/// <returns></returns>
		private short CreateKeyNCXFAO(TickerPlant_NCX.CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXFAOScripInfo, ref string f_strNCXFAOScripKey)
		{
			try
			{

				// This follows the NSE FAO layout, except that the market-type slot is always "N"
				// instead of being read from the touchline.
				f_strNCXFAOScripKey = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId + '|'.ToString() +
					f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType + '|'.ToString() +
					f_objTickerPlantNCXFAOTouchline.m_nFTCode + '|'.ToString() +
					'N'.ToString() + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|'.ToString() +
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType) + '|'.ToString() +
					f_objTickerPlantNCXFAOTouchline.m_nExpiryDate + '|'.ToString() +
					f_objTickerPlantNCXFAOTouchline.m_nStrikePrice;
				return 0;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		///Updates chart data
		/// </summary>
		/// <param name="f_objTickerDataInfo"></param>
		/// <returns></returns>
		private short UpdateGetQuoteChartData(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
		{
			string l_strKeyDelete = (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("m_TxtDeleteKey") != null) ? m_objWebBrowserChart.Document.GetElementById("m_TxtDeleteKey").GetAttribute("value") : "";
			int l_nSegmentId, l_nInstrumentType, l_nTokenNo;
			int l_nTokenNoOfUnderLying, l_nExpiryDate, l_nStrikePrice;
			string l_strOptionType, l_strInstrument, l_strNSEERoundingSymbol, l_strExchangeSymbol;
			string l_strValueKey = "";
			l_nSegmentId = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
			l_nInstrumentType = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
			l_nTokenNo = f_objTickerDataInfo.m_nFTCode;
			// The base key is segment|instrumentType|0|token. For example, segment 9, type 3 and
			// token 500 give "9|3|0|500". The later bare '|' chars concatenate because the left
			// operand is already a string by that point.
			l_strValueKey = l_nSegmentId + '|'.ToString() +
							l_nInstrumentType + '|' +
							'0' + '|' + l_nTokenNo;
			// The segment decides which fields are appended. Segments 6 and 7, unknown segments,
			// and unmatched instrument types in segments 2 and 9 keep the base key unchanged.
			switch ((int)l_nSegmentId)
			{
				case 2:
					{
						if (l_nInstrumentType == (int)TickerPlant_UI.CUIConstants.eINSTRUMENT_TYPE.FUTURE_OPTION)
						{
							l_nTokenNoOfUnderLying = f_objTickerDataInfo.m_nIdentifierOfTheUnderlying;
							l_nExpiryDate = f_objTickerDataInfo.m_nContractExpiry;
							l_nStrikePrice = System.Convert.ToInt32(f_objTickerDataInfo.m_nStrikePrice);
							l_strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType);
							// Segment 2 futures and options append
							// underlying|expiry|strike|optionType.
							l_strValueKey += '|'.ToString() + l_nTokenNoOfUnderLying + '|'.ToString() + l_nExpiryDate + '|'.ToString() + l_nStrikePrice + '|'.ToString() + l_strOptionType;
						}
						else if (l_nInstrumentType == (int)TickerPlant_UI.CUIConstants.eINSTRUMENT_TYPE.INDEX)
						{
							l_nTokenNoOfUnderLying = f_objTickerDataInfo.m_nInstrumentIdentifier;
							l_strValueKey += '|'.ToString() + l_nTokenNoOfUnderLying;
						}
					}
					break;
				case 9:
					{
						if (l_nInstrumentType == (int)TickerPlant_UI.CUIConstants.eINSTRUMENT_TYPE.FUTURE_OPTION)
						{
							l_strNSEERoundingSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol);
							l_nExpiryDate = f_objTickerDataInfo.m_nContractExpiry;
							l_nStrikePrice = System.Convert.ToInt32(f_objTickerDataInfo.m_nStrikePrice);
							l_strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType);
							string l_strMARKET_TYPE = 'N'.ToString();
							l_strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument);
							// Segment 9 futures and options append
							// instrument|expiry|strike|optionType|N|symbol. Here the fixed "N"
							// comes after the option type, which differs from the key builders
							// above.
							l_strValueKey += '|'.ToString() + l_strInstrument + '|'.ToString() + l_nExpiryDate +
								'|'.ToString() + l_nStrikePrice + '|'.ToString() + l_strOptionType + '|'.ToString() + l_strMARKET_TYPE + '|'.ToString() + l_strNSEERoundingSymbol;
						}
						else if (l_nInstrumentType == (int)TickerPlant_UI.CUIConstants.eINSTRUMENT_TYPE.INDEX)
						{
							l_strNSEERoundingSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol);
							l_strValueKey += '|'.ToString() + l_strNSEERoundingSymbol;
						}
					}
					break;
				// For segment 5, only NDS_OM instruments keep a key. Any other type blanks it, so
				// the chart is not updated.
				case 5:
					{
						if (l_nInstrumentType == (int)TickerPlant_UI.CUIConstants.eINSTRUMENT_TYPE.NDS_OM)
						{
							l_strExchangeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol);
							l_strValueKey += '|'.ToString() + l_strExchangeSymbol;
						}
						else
							l_strValueKey = "";
					}
					break;
				// For segment 8, only SPOT instruments keep a key, with the exchange symbol
				// appended. Other types blank it.
				case 8:
					{
						if (l_nInstrumentType == (int)TickerPlant_UI.CUIConstants.eINSTRUMENT_TYPE.SPOT)
						{
							l_strExchangeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol);
							l_strValueKey += '|'.ToString() + l_strExchangeSymbol;
						}
						else
							l_strValueKey = "";
					}
					break;

				case 6:
					{

					}
					break;
				case 7:
					{

					}
					break;
				default:
					break;
			}
			// An empty key, or a page without the search-key field, skips every write. The method
			// returns 0 in either case.
			if (l_strValueKey != "" && m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey") != null)
			{
				m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey").GetAttribute("value");
				// Rates are divided by 100 and rounded to two decimals. For example, a last trade
				// rate of 123456 is written as 1234.56. Volume is written unscaled.
				m_objWebBrowserChart.Document.GetElementById("m_HdnTxtLTP").SetAttribute("value", System.Convert.ToString(Math.Round((double)f_objTickerDataInfo.m_nLastTradeRate / 100, 2)));
				// Only m_HdnSearchKey is null-checked above. If any other id used here is absent
				// from the page, GetElementById returns null and the call throws out of this
				// method.
				m_objWebBrowserChart.Document.GetElementById("m_HdnTxtOpen").SetAttribute("value", System.Convert.ToString(Math.Round((double)f_objTickerDataInfo.m_nOpenRate / 100, 2)));
				m_objWebBrowserChart.Document.GetElementById("m_HdnTxtHigh").SetAttribute("value", System.Convert.ToString(Math.Round((double)f_objTickerDataInfo.m_nHighRate / 100, 2)));
				m_objWebBrowserChart.Document.GetElementById("m_HdnTxtLow").SetAttribute("value", System.Convert.ToString(Math.Round((double)f_objTickerDataInfo.m_nLowRate / 100, 2)));
				m_objWebBrowserChart.Document.GetElementById("m_HdnTxtClose").SetAttribute("value", System.Convert.ToString(Math.Round((double)f_objTickerDataInfo.m_nPreviousCloseRate / 100, 2)));
				m_objWebBrowserChart.Document.GetElementById("m_HdnTxtVolume").SetAttribute("value", f_objTickerDataInfo.m_nTradedVolume.ToString());
				
				// The date field is local time in yyyyMMdd form, and the time field below is
				// HHmmss.
				m_objWebBrowserChart.Document.GetElementById("m_TxtServerDate").SetAttribute("value", System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00"));
				m_objWebBrowserChart.Document.GetElementById("m_TxtServerTime").SetAttribute("value", System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00"));
				// The same key goes into both the search-key and text-box-key fields before the
				// button is raised.
				m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey").SetAttribute("value", l_strValueKey);
				m_objWebBrowserChart.Document.GetElementById("m_HdnTxtBoxKey").SetAttribute("value", l_strValueKey);
				// The click is raised last, so its handler sees every field written above.
				m_objWebBrowserChart.Document.GetElementById("m_BtnUpdateChart").RaiseEvent("onclick");
			}
			// This always returns 0, whether or not the chart fields were written.
			return 0;
		}
	}
	#endregion
}
