/*
 * Subscribes the option chain window to live data for the chosen exchange and instrument, and
 * fills the open-interest columns after the market closes. CreateBroadCastKey reads the first row
 * of m_objDataSetCopy while holding a lock on m_objDataSetPutCallValues. It raises the
 * subscription event for the underlying, stores the key needed to unsubscribe later, and then
 * calls SendFAORequest/SendFAOBroadCast or SendNSECURBroadCast. SendNSECURBroadCast turns each
 * contract row into a subscribe request and a paired delete request, reusing the same member
 * request fields for every row. CalculateOIAfterMarketHours writes snapshot OI and its change from
 * the previous OI into the call and put grids. FillExpiry turns expiry seconds into display
 * strings for the expiries that CCommonFunctions.CheckForExpiry accepts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Timers;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_NCDEX;
using TickerPlant_DGCX;
using ZedGraph;

namespace TickerPlant_UI
{
	/// <summary>
	/// Summary description for CFrmOptionIVandGreek.
	/// </summary>
	/// 
	public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
	{
		/// <summary>
		/// Any exception is logged at MAJOR level and swallowed, so a failure part way through
		/// leaves the lists and keys built so far. The early returns sit inside the inner try, so
		/// the finally block still releases the lock on them.
		/// </summary>
		private void CreateBroadCastKey()
		{
			try
			{
				string strKey = "";
				// Stays 0 when the segment column is missing and the text is neither a number nor
				// one of the mapped names; CreateKeyDelcast then receives 0.
				int nSegmentId = 0;
				int nFTCode = 0;

				// Held until the inner finally, so every branch below, including the early
				// returns, releases it exactly once.
				Monitor.Enter(m_objDataSetPutCallValues);

				try
				{
					if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
					{
						m_stInfoFeedNSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq();

						if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
						{
							if (m_txtUnderlying.Text == "")
							{
								l_stInfoFeedNSEEQProfileReq = new tagInfoFeedNSEEQProfileReq();

								CTickerPlantNSEEQScripInfo l_objNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();

								// The FT code comes from the first row only. The NFTCODE column
								// takes precedence over WELNORIXCode. If neither column exists, or
								// the table has no rows, nFTCode stays 0.
								if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
								{
									if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
									{
										l_stInfoFeedNSEEQProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE]);
										nFTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["FTCode"]);
									}
								}
								else if (m_objDataSetCopy.Tables[0].Columns.Contains("WELNORIXCode"))
								{
									if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
									{
										l_stInfoFeedNSEEQProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
										nFTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
									}
								}

								// Market type is the ASCII code of 'N' (78) and is sent unchanged
								// with the equity request.
								l_stInfoFeedNSEEQProfileReq.MarketType = Convert.ToByte('N');

								// The segment text can be a name or a number. TryParse leaves
								// nSegmentId at 0 for a name such as "BSE", so the string test
								// catches that case. A value matching no branch keeps whatever
								// TryParse produced; for example "NSE" maps to NSE_INDICES, while
								// an unmapped numeric "12" stays 12.
								if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
								{
									m_strSegmentId = m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSEGMENTID].ToString();
									int.TryParse(m_strSegmentId, out nSegmentId);

									if (m_strSegmentId == "BSE" || nSegmentId == (int)INDICES_NAME.BSE_INDICES)
									{
										nSegmentId = (int)CONTRIBUTOR_NAME.BSE_EQ;
									}
									else if (m_strSegmentId == "NSE" || nSegmentId == (int)INDICES_NAME.NSE_INDICES)
									{
										nSegmentId = (int)INDICES_NAME.NSE_INDICES;
									}

									else if (m_strSegmentId == "MCX-SX" || nSegmentId == (int)INDICES_NAME.MCX_SX_INDICES)
									{
										nSegmentId = (int)CONTRIBUTOR_NAME.MCX_SX;
									}
								}

								l_stInfoFeedNSEEQProfileReq.Series = new Byte[3];
								// GetBytes returns a two-byte array for "EQ", and that array is
								// what the request carries as Series.
								l_stInfoFeedNSEEQProfileReq.Series = System.Text.Encoding.ASCII.GetBytes("EQ");
								l_objNSEEQTouchlineArrayList.Add(l_stInfoFeedNSEEQProfileReq);

								// With the flag set, the delete list is emptied and passed to the
								// delete event with START_BROADCAST. Without it, the equity
								// touchline list is sent as a new subscription along with the FT
								// code, series and market type.
								if (m_bUnderLyingPriceTextBoxValue)
								{
									l_objNSEEQDeleteTouchlineArrayList.Clear();
									m_eventOptionchainEQDelcast((ArrayList)l_objNSEEQDeleteTouchlineArrayList, (short)GENERIC_FLAG.START_BROADCAST);
								}
								else
								{
									l_objNSEEQDeleteTouchlineArrayList.Clear();

									m_eventOptionGreeksEQTouchlineData((ArrayList)l_objNSEEQTouchlineArrayList, (short)GENERIC_FLAG.START_BROADCAST, this, nFTCode, l_stInfoFeedNSEEQProfileReq.Series, l_stInfoFeedNSEEQProfileReq.MarketType);
								}

								// A -1 from key creation ends the whole method here, so neither
								// the FAO requests below nor the option chain broadcast are sent.
								if (-1 == CreateKeyDelcast(nSegmentId, (sbyte)GENERIC_FLAG.START_BROADCAST, nFTCode, ref strKey))
								{
									return;
								}

								// The key is stored so the subscription can be cancelled later.
								// The touchline list is cleared so that the next call starts with
								// only its own request.
								l_objNSEEQDeleteTouchlineArrayList.Add(strKey);
								l_objNSEEQTouchlineArrayList.Clear();
							}
						}

						if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
						{
							if (m_txtUnderlying.Text == "")
							{
								// Only the most recent index-future key is kept; the list is
								// cleared here and again before the index event is raised.
								l_objNSEFAODeleteFUTIDX.Clear();
								CIndicesSegment l_objIndicesSegment = new CIndicesSegment();

								if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
								{
									if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
									{
										m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE]);
										nFTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["FTCode"]);

										l_objIndicesSegment.m_nFTCode = nFTCode;
									}
								}
								else if (m_objDataSetCopy.Tables[0].Columns.Contains("WELNORIXCode"))
								{
									if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
									{
										l_stInfoFeedNSEEQProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
										nFTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
										l_objIndicesSegment.m_nFTCode = nFTCode;
									}
								}

								// Unlike the equity branch, only the BSE and NSE names are mapped
								// here. An "MCX-SX" value leaves nSegmentId at 0 because TryParse
								// fails on that text.
								if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
								{
									if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
									{
										m_strSegmentId = m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSEGMENTID].ToString();
									}
									int.TryParse(m_strSegmentId, out nSegmentId);

									if (m_strSegmentId == "BSE" || nSegmentId == (int)INDICES_NAME.BSE_INDICES)
									{
										nSegmentId = (int)CONTRIBUTOR_NAME.BSE_EQ;
									}
									else if (m_strSegmentId == "NSE" || nSegmentId == (int)INDICES_NAME.NSE_INDICES)
									{
										nSegmentId = (int)INDICES_NAME.NSE_INDICES;
									}
								}

								l_objIndicesSegment.m_nSegmentId = nSegmentId;

								if (m_objDataSetCopy.Tables[0].Columns.Contains("nInstrumentType"))
								{
									if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
									{
										Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["nInstrumentType"]);
									}
								}
								// The instrument type is fixed at 1 whatever the nInstrumentType
								// column holds, and the same value 1 is used to build the delete
								// key below.
								l_objIndicesSegment.m_nInstrumentType = 1;

								l_objIndicesSegment.m_nNoOfRecords = (int)NO_OF_RECORDS.NUMBER_OF_RECORDS_ONE;

								int nInstrumentTypeFUTIDX = 1;

								if (m_bUnderLyingPriceTextBoxValue && m_txtUnderlying.Text != "")
								{
									m_eventOptionchainEQDelcast((ArrayList)l_objNSEEQDeleteTouchlineArrayList, (short)GENERIC_FLAG.START_BROADCAST);

								}
								else
								{
									string l_strSymbolFUTIDX = "";

									if (m_objDataSetCopy.Tables[0].Columns.Contains("sSymbol"))
									{
										if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
										{
											// The row symbol is renamed to the index name the feed
											// expects: "BANKNIFTY" (case-insensitive, trimmed)
											// becomes "NIFTY BANK" and "NIFTY" becomes "NIFTY 50".
											// Any other symbol is sent as read, and an empty
											// string is sent when the column or rows are missing.
											l_strSymbolFUTIDX = m_objDataSetCopy.Tables[0].Rows[0]["sSymbol"].ToString();

											if (l_strSymbolFUTIDX.Trim().ToUpper() == "BANKNIFTY")
											{
												l_strSymbolFUTIDX = "NIFTY BANK";
											}
											else if (l_strSymbolFUTIDX.Trim().ToUpper() == "NIFTY")
											{
												l_strSymbolFUTIDX = "NIFTY 50";
											}
										}
									}

									l_objNSEFAODeleteFUTIDX.Clear();

									// The last argument 1 is passed as a literal with the mapped
									// symbol.
									m_eventOptionGreeksBcastEQIndex(this, l_strSymbolFUTIDX, 1);
								}

								// As with the equity key, -1 aborts the method before the option
								// chain requests are sent.
								if (-1 == CreateKeyDelFUTIDXcast(nSegmentId, nInstrumentTypeFUTIDX, nFTCode, ref strKey))
								{
									return;
								}

								l_objNSEFAODeleteFUTIDX.Add(strKey);

							}
						}

						// When the flag is set, the merged call and put tables are bound to the
						// two grids, with the raw strike price column hidden in each. The
						// after-hours OI fill runs whenever the current time is past the end time
						// returned by CheckSession, whichever way CheckSession answers.
						// SendFAOBroadCast always follows in this branch.
						if (m_bUnderLyingPriceTextBoxValue)
						{
							SendFAORequest();
							m_dgvGridView_Call.DataSource = m_dtOptionChainmergCall;
							m_dgvGridView_Put.DataSource = m_dtOptionChainmergPut;

							if (m_dgvGridView_Call.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
							{
								m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].Visible = false;
							}
							if (m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
							{
								m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].Visible = false;
							}

							DateTime l_tApplicationEndTime = new System.DateTime();

							if (!CheckSession(ref l_tApplicationEndTime))
							{
								if (DateTime.Compare(DateTime.Now, l_tApplicationEndTime) > 0)
								{
									CalculateOIAfterMarketHours();
								}
							}
							else
							{
								if (DateTime.Compare(DateTime.Now, l_tApplicationEndTime) > 0)
								{
									CalculateOIAfterMarketHours();
								}
							}

							SendFAOBroadCast();
						}
						else
						{
							// Without the flag, the option chain broadcast is sent only when
							// CheckSession succeeds and the current time is still before the
							// returned end time; otherwise nothing is sent.
							DateTime l_objApplicationEndTime = new System.DateTime();

							if (CheckSession(ref l_objApplicationEndTime))
							{
								if (DateTime.Compare(DateTime.Now, l_objApplicationEndTime) < 0)
								{
									SendFAOBroadCast();
								}
							}

						}
					}

					else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
					{
						int nFTCodeSpot = 0;
						m_stInfoFeedNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
						CTickerPlantNCXFAOTouchline l_objNCXFAOTouchLine = new CTickerPlantNCXFAOTouchline();


						if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
						{
							if (m_txtUnderlying.Text == "")
							{
								m_objNCXFUTUREDelKeyArraylist.Clear();
								strKey = "";
								// nFTCodeSpot is passed as the second argument to CreateKey, while
								// the third comes from m_nFTCode, which the spot event fills by
								// reference.
								nFTCodeSpot = 1;
								ArrayList m_objTPContributorSpotListener = new ArrayList();
								string symbol = "USDINRCOMP";
								byte[] SymbelList = new byte[41];
								// The 41-byte array is replaced by GetBytes, so the key receives
								// exactly the ten bytes of the symbol text.
								SymbelList = System.Text.Encoding.ASCII.GetBytes(symbol);

								if (m_bUnderLyingPriceTextBoxValue && m_txtUnderlying.Text != "")
								{
									m_eventOptionChainDelBcastNSECUR((ArrayList)m_objNCXFAODeleteKeyArrayList, (short)GENERIC_FLAG.START_BROADCAST);
								}
								else
								{
									// m_nFTCode is passed by ref and is read afterwards by
									// CreateKey, so this event must run first.
									m_eventOptionGreeksTPForexSpot(this, ref m_nFTCode);
									m_objNCXFUTUREDelKeyArraylist.Clear();
								}

								// A -1 ends the method before SendNSECURBroadCast runs.
								if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(17, nFTCodeSpot, m_nFTCode, SymbelList, ref strKey))
								{
									return;
								}


								m_objNCXFUTUREDelKeyArraylist.Add(strKey);

								// The key is also stored under the symbol shown in the combo box,
								// so it can be looked up by symbol as well as from the list.
								m_objNCXFUTUREHashTable.Add(m_TPComboBoxSymbol.Text, strKey);

							}
						}

						// Currency option contracts are requested only when the flag is clear.
						// When it is set, this branch only creates the spot key.
						if (!m_bUnderLyingPriceTextBoxValue)
						{

							SendNSECURBroadCast();
						}

					}
				}
				finally
				{
					Monitor.Exit(m_objDataSetPutCallValues);
				}
			}
			catch (Exception err)
			{
				CErrorLog.WriteLog("CFrmOptionIVandGreek", "CreateBroadCastKey()", err.Message, (short)LOG_TYPE.MAJOR_LEVEL);
			}
		}

        private void FillExpiry(int f_nSegmentId, ArrayList m_ObjExpiryDateNCXFuture, ref ArrayList m_objExpiryDateFuture)
        {
            // Sorts the caller's list in place, so the caller sees its tokens in ascending order
            // afterwards and the output is produced in date order.
            m_ObjExpiryDateNCXFuture.Sort();

            DateTime m_tDateTimeToStrt = new DateTime();
            short sExpirySessionCurrWeek = 1;

            // Both base dates have 01 as day and month, so the parse gives 1 January whether the
            // culture reads day or month first. NSE FAO and MCX_SX counts start at 1970; all other
            // segments start at 1980.
            if (f_nSegmentId == (int)CONTRIBUTOR_NAME.CONTRIBUTOR_NSE_FAO || f_nSegmentId == (int)CONTRIBUTOR_NAME.MCX_SX)
            {
                m_tDateTimeToStrt = Convert.ToDateTime("01/01/1970");
            }
            else
            {
                m_tDateTimeToStrt = Convert.ToDateTime("01/01/1980");
            }

            string strDate = "";
            int nDateTime_OptionChan;

            foreach (int nTokenValue in m_ObjExpiryDateNCXFuture)
            {
                nDateTime_OptionChan = 0;
                // Every expiry is checked against the same stored timestamp m_nTimeStamp, not
                // against the current clock.
                nDateTime_OptionChan = m_nTimeStamp;

                // A -1 stops the loop at once. Strings already added stay in
                // m_objExpiryDateFuture, and later tokens are skipped.
                if (-1 == CCommonFunctions.CheckForExpiry(f_nSegmentId, nDateTime_OptionChan, nTokenValue, ref sExpirySessionCurrWeek))
                {
                    return;
                }

                // Only expiries that CheckForExpiry marks with the START_BROADCAST value are
                // listed; sExpirySessionCurrWeek is set on each call.
                if (sExpirySessionCurrWeek == (int)GENERIC_FLAG.START_BROADCAST)
                {
                    if (f_nSegmentId == (int)CONTRIBUTOR_NAME.CONTRIBUTOR_CURRENCY_FUT)
                    {
                        // Currency futures show month and year only. For example, 86400 seconds on
                        // the 1980 base gives "JAN 1980", while other segments give "02 JAN 1980".
                        DateTime myDate = m_tDateTimeToStrt.AddSeconds(nTokenValue);
                        strDate = myDate.ToString("MMM yyyy").ToUpper();
                    }
                    else
                    {
                        strDate = m_tDateTimeToStrt.AddSeconds(nTokenValue).ToString("dd MMM yyyy").ToUpper(); ;
                    }
                    m_objExpiryDateFuture.Add(strDate);
                }
            }
        }

        /// <summary>
        /// Reads the call and put OI snapshot dictionaries and writes into the grids. Each
        /// dictionary key is split on '_' and its first part is looked up in
        /// m_objStrikepriceKeyValue to get the grid row index. Previous OI is read from the pre-OI
        /// tables using the full key.
        /// </summary>
        private void CalculateOIAfterMarketHours()
		{
			foreach (KeyValuePair<string, double> kvpOISTATCE in m_dicSnapShotOICE)
			{
				string[] strArrCECurve = kvpOISTATCE.Key.Split('_');

				string symbolCE = strArrCECurve[0];

				int StrikePriceCECurve = Convert.ToInt32(m_objStrikepriceKeyValue[symbolCE]);

				double preOpenInterestCE = Convert.ToDouble(m_objCallPreOIKeyValue[kvpOISTATCE.Key]);

				// With an empty grid nothing is written for this entry, including the OI record
				// below.
				if (m_dgvGridView_Call.RowCount > 0)
				{
                    // Zero OI is shown as a blank cell rather than "0".
                    if (kvpOISTATCE.Value == 0)
					{
                        m_dgvGridView_Call.Rows[StrikePriceCECurve].Cells["nOpenInterest"].Value = "";
					}
					else
					{
                        m_dgvGridView_Call.Rows[StrikePriceCECurve].Cells["nOpenInterest"].Value = kvpOISTATCE.Value.ToString();
					}

					// Only the first value seen for a row index is recorded; a later entry mapping
					// to the same row updates the cell but not this record.
					if (!m_objCallOIKeyValue.ContainsKey(StrikePriceCECurve))
					{
						m_objCallOIKeyValue.Add(StrikePriceCECurve, kvpOISTATCE.Value);
					}

					// Change equals current OI minus previous OI. For example, 1500 now and 1200
					// before gives 300, and 1000 now and 1200 before gives -200. The cell is left
					// blank when the change is zero or either value is zero, so a missing previous
					// OI never shows the full OI as a change.
					double change = kvpOISTATCE.Value - preOpenInterestCE;

					if (change == 0 || preOpenInterestCE == 0 || kvpOISTATCE.Value == 0)
					{
						m_dgvGridView_Call.Rows[StrikePriceCECurve].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
					}
					else
					{
                        m_dgvGridView_Call.Rows[StrikePriceCECurve].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = change.ToString();
					}



				}

			}


			// Same steps as the call loop, using the put snapshot, put pre-OI and put grid; both
			// loops share m_objStrikepriceKeyValue for row indexes.
			foreach (KeyValuePair<string, double> kvpOISTATPE in m_dicSnapShotOIPE)
			{
				string[] strArrPECurve = kvpOISTATPE.Key.Split('_');
				string symbolPE = strArrPECurve[0];

				int StrikePricePECurve = Convert.ToInt32(m_objStrikepriceKeyValue[symbolPE]);

				// The previous OI comes from the put table m_objPUTPreOIKeyValue, keyed by the
				// same full snapshot key.
				double preOpenInterestPE = Convert.ToDouble(m_objPUTPreOIKeyValue[kvpOISTATPE.Key]);

				if (m_dgvGridView_Put.RowCount > 0)
				{
                    if (kvpOISTATPE.Value == 0)
					{
						m_dgvGridView_Put.Rows[StrikePricePECurve].Cells["nOpenInterest"].Value = "";
					}
					else
					{
						m_dgvGridView_Put.Rows[StrikePricePECurve].Cells["nOpenInterest"].Value = kvpOISTATPE.Value.ToString();
					}

					if (!m_objPUTOIKeyValue.ContainsKey(StrikePricePECurve))
					{
						m_objPUTOIKeyValue.Add(StrikePricePECurve, kvpOISTATPE.Value);
					}

					// The put change uses the same blanking rule as the call side.
					double change = kvpOISTATPE.Value - preOpenInterestPE;

					if (change == 0 || preOpenInterestPE == 0 || kvpOISTATPE.Value == 0)
					{
						m_dgvGridView_Put.Rows[StrikePricePECurve].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
					}
					else
					{
						m_dgvGridView_Put.Rows[StrikePricePECurve].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = change.ToString();
					}

				}

			}
		}

		/// <summary>
		/// Builds one subscribe request and one matching delete request per contract row and sends
		/// the batch. Table 0 is always processed. Table 1 is processed only when the data set has
		/// exactly two tables.
		/// </summary>
		private void SendNSECURBroadCast()
		{
            // If table 0 has no rows, its loop and event are skipped, but table 1 is still
            // processed when there are exactly two tables.
            if (m_objDataSetCopy.Tables.Count > 0)
            {
                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                {
                    // Only the subscribe list is cleared. m_objNCXFAODelKeyArrayList is not
                    // cleared here, so the delete requests append to whatever it already holds.
                    m_objNCXFAOTouchlineArrayList.Clear();
                    for (int nRowsCount = 0; nRowsCount < m_objDataSetCopy.Tables[0].Rows.Count; nRowsCount++)
                    {
                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {

                                // The two request objects are member fields reused for every row,
                                // and fields not set for a row keep their values from the previous
                                // row.
                                m_stInfoFeedNCXFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRowsCount][TERMINAL_COLUMN_NFTCODE]);
                                m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRowsCount][TERMINAL_COLUMN_NFTCODE]);
                            }


                        }
                        else if (m_objDataSetCopy.Tables[0].Columns.Contains("WELNORIXCode"))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {

                                m_stInfoFeedNCXFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRowsCount]["WELNORIXCode"]);
                                m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRowsCount]["WELNORIXCode"]);
                            }
                        }

                        m_stInfoFeedNCXFAOProfileReq.MarketType = Convert.ToByte('N');
                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.MarketType = Convert.ToByte('N');

                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                m_stInfoFeedNCXFAOProfileReq.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRowsCount][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRowsCount][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                            }
                        }
                        else
                        {
                            // A missing expiry column sends 0 as the expiry date on both requests.
                            m_stInfoFeedNCXFAOProfileReq.ExpiryDate = 0;
                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.ExpiryDate = 0;
                        }
                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    // A null strike leaves the previous row's strike in the
                                    // subscribe request. When the cell holds a double,
                                    // Convert.ToInt32 rounds to the nearest even integer, so 72.5
                                    // becomes 72 and 73.5 becomes 74.
                                    if (!Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[nRowsCount][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        double nStrikePrice = Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[nRowsCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        m_stInfoFeedNCXFAOProfileReq.StrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRowsCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    }
                                }
                            }
                        }


                         //To calculate the strike price associated with OI depending upon the segment

                         if (m_objDataSetCopy.Tables[0].Columns.Contains("Strike Price"))
                         {
                             if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                             {
                                 if (!Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[nRowsCount]["Strike Price"]))
                                 {
                                     double nStrikePric = Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[nRowsCount]["Strike Price"]);

                                     // The delete request takes the "Strike Price" column scaled
                                     // by 100 and rounded to the nearest integer; for example, 72.5
                                     // becomes 7250.
                                     m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.StrikePrice = (int)Math.Round(nStrikePric * 100);
                                 }
                             }
                         }

                        // The option type and instrument are reset to zeroed 7- and 3-byte arrays
                        // for each row. They are replaced by GetBytes when the column exists, and
                        // the array length then equals the text length rather than these sizes.
                        m_stInfoFeedNCXFAOProfileReq.Instrument = new Byte[7];
                        m_stInfoFeedNCXFAOProfileReq.OptionType = new Byte[3];

                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.Instrument = new Byte[7];
                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.OptionType = new Byte[3];

                        if (m_objDataSetCopy.Tables[0].Columns.Contains("sOptionType"))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                m_stInfoFeedNCXFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRowsCount]["sOptionType"].ToString());
                                m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRowsCount]["sOptionType"].ToString());
                            }
                        }

                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                m_stInfoFeedNCXFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRowsCount][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRowsCount][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                            }
                        }

                        // Both requests are added once per row, so the two lists receive the same
                        // number of entries in the same row order.
                        m_objNCXFAOTouchlineArrayList.Add(m_stInfoFeedNCXFAOProfileReq);
                        m_objNCXFAODelKeyArrayList.Add(m_stInfoFeedNCXFAOProfileReqDeleteBroadcast);

                    }
                    // Table 0's subscriptions are sent as one batch with flag 1 before table 1 is
                    // read.
                    m_eventOptionChainBcastNSECUR((ArrayList)m_objNCXFAOTouchlineArrayList, 1);

                }
                if (m_objDataSetCopy.Tables.Count > 1 && m_objDataSetCopy.Tables.Count < 3)
                {
                    // Clearing here means the second event carries only table 1's rows, while the
                    // delete list keeps growing with both tables.
                    m_objNCXFAOTouchlineArrayList.Clear();
                    // This loop reads every request field from table 1.
                    for (int nRowsCount = 0; nRowsCount < m_objDataSetCopy.Tables[1].Rows.Count; nRowsCount++)
                    {
                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            // Unlike table 0, the cells here are converted without a row-count
                            // check.
                            m_stInfoFeedNCXFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRowsCount][TERMINAL_COLUMN_NFTCODE]);
                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRowsCount][TERMINAL_COLUMN_NFTCODE]);
                        }

                        else if (m_objDataSetCopy.Tables[1].Columns.Contains("WELNORIXCode"))
                        {
                            m_stInfoFeedNCXFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRowsCount]["WELNORIXCode"]);
                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRowsCount]["WELNORIXCode"]);
                        }

                        m_stInfoFeedNCXFAOProfileReq.MarketType = Convert.ToByte('N');
                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.MarketType = Convert.ToByte('N');

                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                        {
                            m_stInfoFeedNCXFAOProfileReq.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRowsCount][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRowsCount][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                        }
                        else
                        {
                            m_stInfoFeedNCXFAOProfileReq.ExpiryDate = 0;
                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.ExpiryDate = 0;
                        }
                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                        {
                            // As in table 0, a null strike keeps the previous row's subscribe
                            // strike price.
                            if (!Convert.IsDBNull(m_objDataSetCopy.Tables[1].Rows[nRowsCount][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                            {
                                double nStrikePrice = Convert.ToDouble(m_objDataSetCopy.Tables[1].Rows[nRowsCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                m_stInfoFeedNCXFAOProfileReq.StrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRowsCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                            }
                        }



                        //To calculate the strike price associated with OI depending upon the segment

                        if (m_objDataSetCopy.Tables[1].Columns.Contains("Strike Price"))
                        {
                            if (m_objDataSetCopy.Tables[1].Rows.Count > 0)
                            {
                                if (!Convert.IsDBNull(m_objDataSetCopy.Tables[1].Rows[nRowsCount]["Strike Price"]))
                                {
                                    double nStrikePric = Convert.ToDouble(m_objDataSetCopy.Tables[1].Rows[nRowsCount]["Strike Price"]);

                                    // Uses the same scaling by 100 and rounding as table 0.
                                    m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.StrikePrice = (int)Math.Round(nStrikePric * 100);
                                }
                            }
                        }

                        m_stInfoFeedNCXFAOProfileReq.Instrument = new Byte[7];
                        m_stInfoFeedNCXFAOProfileReq.OptionType = new Byte[3];

                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.Instrument = new Byte[7];
                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.OptionType = new Byte[3];

                        if (m_objDataSetCopy.Tables[1].Columns.Contains("sOptionType"))
                        {
                            m_stInfoFeedNCXFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRowsCount]["sOptionType"].ToString());
                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRowsCount]["sOptionType"].ToString());
                        }

                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                        {
                            m_stInfoFeedNCXFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRowsCount][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRowsCount][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                        }


                        m_objNCXFAOTouchlineArrayList.Add(m_stInfoFeedNCXFAOProfileReq);
                        m_objNCXFAODelKeyArrayList.Add(m_stInfoFeedNCXFAOProfileReqDeleteBroadcast);

                    }

                    // Sent as a separate batch with the same flag 1.
                    m_eventOptionChainBcastNSECUR((ArrayList)m_objNCXFAOTouchlineArrayList, 1);
                }
            }
        }
	}
}
