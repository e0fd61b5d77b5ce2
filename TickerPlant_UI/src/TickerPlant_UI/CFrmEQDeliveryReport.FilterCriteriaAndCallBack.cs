/*
 * Drives the equity delivery report form. It builds the pipe-delimited request filter from the
 * form's controls, fetches the report off the UI thread, and then, on the UI thread, turns the
 * returned tables into grid rows with per-exchange touchline keys. ProcessFunctionAsync fills
 * m_objDataSetMain and CallBackOnMainThread reads it, and both hold a lock on that data set while
 * they use it. The Delivery filter shows one row per company with up to 30 daily quantity columns,
 * while every other filter shows one row of ratios per company, sorted by the metric the filter
 * names. A type-ahead search on the grid collects letter and digit keys into a prefix that a timer
 * clears after a pause.
 */
using System;
using System.Data;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_GeneralFeed;

namespace TickerPlant_UI
{	
	public partial class CFrmEQDeliveryReport : TickerPlant_UI.frmUIBaseAsync
	{
		/// <summary>
		/// Token of the most recent search timer; ResetGridSearchValue compares its callback state
		/// to this by reference, so only the latest timer may clear the prefix.
		/// </summary>
		private object m_objGridSearchToken;

		/// <summary>
		/// Builds the request filter as "|id=value|id=value...|", with ids from
		/// m_Column.eREQ_COLUMN, and returns 0 on success. It returns -1 and leaves f_strFilter
		/// untouched when the portfolio or group list is empty, or when any step throws, such as a
		/// min or max percentage box that does not parse as an integer or a date string that does
		/// not convert.
		/// </summary>
		private Int16 FillFilterCriteria(ref string f_strFilter)
		{
			try
			{
				string			l_strFilter ="";
				if (m_TPComboBoxPortfolio.Items .Count  <= 0)
				{
					return -1;
				}
				if (m_TPComboBoxGroup.Items.Count  <= 0)
				{
					return -1;
				}
				string l_strFTCodesForCategory="";
				// Only the predefined-portfolio mode sends a portfolio FT code, and a portfolio
				// list with no selection sends ALL. The user-defined mode leaves the code empty,
				// so it goes out as -1 below.
				if (m_MenuItemPreDefined.Checked == true) 
				{
					if(m_TPComboBoxPortfolio.SelectedValue!=null)
					{
						l_strFTCodesForCategory=Convert.ToString(m_TPComboBoxPortfolio.SelectedValue);
					}
					else
					{
						l_strFTCodesForCategory="ALL";
					}
				}
				string l_strSelectedGroup = m_TPComboBoxGroup.Text ;
				string l_strSelectedFilter = m_TPComboBoxFilter.Text ;
                // -1 is sent for either FT code field when it has no value, so the request always
                // carries both pairs.
                string l_strSelectedFTCodeAll = "-1";
				bool l_IsFiltered=false;
				// The exception flag is appended as a bool, so it goes out as the text True or
				// False.
				if(l_strSelectedFilter.Equals(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY))
				{
					l_IsFiltered=true;
				}
				else
				{
					l_IsFiltered=false;
				}
				int m_nMinDeliverablePerentage=-1;
				int m_nMaxDeliverablePerentage=-1;
				// Both bounds are parsed even for filters that never send them, so a blank box
				// fails the whole build.
				m_nMinDeliverablePerentage=Convert.ToInt32(m_TxtBoxDeliveryQtyMinPercentage.Text);
				m_nMaxDeliverablePerentage=Convert.ToInt32(m_TxtBoxDeliveryQtyMaxPercentage.Text);
				DateTime m_objDateTimeFromDate=new DateTime();
				m_objDateTimeFromDate=Convert.ToDateTime(m_strFromDate);
				DateTime m_objDateTimeToDate=new DateTime();
				m_objDateTimeToDate=Convert.ToDateTime(m_strToDate);


				//Filter
                l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.INDUSTRY_TABLE_SCID + "=" + l_strSelectedGroup;     
                l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.FTCODE_FOR_TERMINAL_USER_DEFINED_QUOTE_DESK + "="
                    + (l_strFTCodesForCategory == "" ? l_strSelectedFTCodeAll : l_strFTCodesForCategory);             

				l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.VOLUME + "=" + m_strVolume;             
                // Both dates are turned into message timestamps by ConvertDateTimeToMsgTimeStamp
                // before they are appended.
                l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.START_TIME + "=" + this.ConvertDateTimeToMsgTimeStamp(m_objDateTimeFromDate).ToString();             
                l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.END_TIME + "=" + this.ConvertDateTimeToMsgTimeStamp(m_objDateTimeToDate).ToString();             

				l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.IS_EXCEPTION_REPORT + "=" + l_IsFiltered;             
                l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.CATEGORY_TABLE_SCID + "="
                    + (m_strUserDefinedPortfolioFTCodes == "" ? l_strSelectedFTCodeAll : m_strUserDefinedPortfolioFTCodes);             
				// Frequency text that matches none of the four cases adds no FREQUENCY pair at
				// all.
				switch(this.m_TPComboBoxFrequency.Text)
				{
					case "Daily":
					{
						l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.FREQUENCY + "=" + ((int)DeliveryReportFrequency.DAILY).ToString ();
						break;
					}
					case "Weekly":
					{
						l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.FREQUENCY + "=" + ((int)DeliveryReportFrequency.WEEKLY).ToString ();
						break;
					}
					case TERMINAL_EQUITY_DELIVERY_REPORT_MONTHLY:
					{
						l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.FREQUENCY + "=" + ((int)DeliveryReportFrequency.MONTHLY).ToString ();
						break;
					}
					case TERMINAL_EQUITY_DELIVERY_REPORT_QUARTERLY:
					{
						l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.FREQUENCY + "=" + ((int)DeliveryReportFrequency.QUARTERLY).ToString ();
						break;
					}
				}
				// Each matched filter sends all six min/max pairs, with -1 in every pair except
				// the one it filters on, which gets the user's bounds. For example, Delivery vs
				// Trade with bounds 10 and 50 sends DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MIN=10
				// and MAX=50 and the other four at -1. Delivery sends all six at -1, and an
				// unmatched filter sends none.
				switch(l_strSelectedFilter)
				{									

					case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY:
					{
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MIN + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MAX + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MIN + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MAX + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.TRADED_QTY_OVER_PREVIOUS_DELTA_MIN + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.TRADED_QTY_OVER_PREVIOUS_DELTA_MAX + "=" + -1;
						break;
					}
					case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_TRADE:
					{
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MIN + "=" + m_nMinDeliverablePerentage;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MAX + "=" + m_nMaxDeliverablePerentage;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MIN + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MAX + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.TRADED_QTY_OVER_PREVIOUS_DELTA_MIN + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.TRADED_QTY_OVER_PREVIOUS_DELTA_MAX + "=" + -1;
						break;
					}
					case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_DAILY:
					case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_WEEKLY:
					case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_MONTHLY:
					case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_QUART:
					{
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MIN + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MAX + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MIN + "=" + m_nMinDeliverablePerentage;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MAX + "=" + m_nMaxDeliverablePerentage;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.TRADED_QTY_OVER_PREVIOUS_DELTA_MIN + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.TRADED_QTY_OVER_PREVIOUS_DELTA_MAX + "=" + -1;
						break;
					}
					case TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_DAILY:
					case TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_WEEKLY:
					case TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_MONTHLY:
					case TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_QUART:
					{
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MIN + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MAX + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MIN + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MAX + "=" + -1;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.TRADED_QTY_OVER_PREVIOUS_DELTA_MIN + "=" + m_nMinDeliverablePerentage;
                        l_strFilter = l_strFilter + "|" + (int)m_Column.eREQ_COLUMN.TRADED_QTY_OVER_PREVIOUS_DELTA_MAX + "=" + m_nMaxDeliverablePerentage;
						break;
					}
				}
				// The trailing pipe closes the last pair, so every pair sits between two pipes.
				f_strFilter = l_strFilter + '|';
			}
			catch(Exception l_ex)
			{
				CErrorLog.WriteLog("CFrmEQMarketStatistic", "FillFilterCriteria()", l_ex.Message,(short)CErrorLog.LOG_LEVEL.LOG_MSG_IMP_SEVERE_ERROR_ERR);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Runs off the UI thread: RaiseBaseEvent gets the request structure and the main data set
		/// by reference to fill with the report tables. The lock keeps CallBackOnMainThread from
		/// reading the set at the same time.
		/// </summary>
		public override  void ProcessFunctionAsync()
		{
			lock (m_objDataSetMain) 
			{			
				RaiseBaseEvent(this, m_stRequestStructure, ref this.m_objDataSetMain);
			}
		}
		/// <summary>
		/// Rebuilds the grid and symbol picker from m_objDataSetMain on the UI thread. Table 0
		/// holds the report rows, and table 1, when present, carries the last update time. Any
		/// exception is logged and the grid is left as far as it got.
		/// </summary>
		public override void CallBackOnMainThread()
		{
			try
			{
			
			lock (m_objDataSetMain) 
			{
				
				// The loop body ends in a break, so it runs at most once and acts as a check that
				// the set has tables.
				while (m_objDataSetMain.Tables.Count > 0) 
				{
				if(m_objDataSetMain.Tables[0].Rows.Count > 0)
				{
						// m_boolFromCalBack is raised only when table 1 has a row, which later
						// lets the picker restore the previous symbol.
						if (m_objDataSetMain.Tables.Count > 1 && m_objDataSetMain.Tables[1].Rows.Count > 0) 
						{

							m_boolFromCalBack = true;
							if (m_objDataSetMain.Tables[1].Columns.Contains (TERMINAL_COLUMN_NMSG_TIME_STAMP)) 
							{
								if (m_objDataSetMain.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "") 
								{
									// The stored time is shifted by TICKERPLANT_TIME_ZONE_OFFSET
									// seconds, formatted with LUT_DATE_FORMAT, and then given the
									// LUT label.
									m_strLastUpdateTime = (Convert.ToDateTime (m_objDataSetMain.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)).ToString(LUT_DATE_FORMAT);
									m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
								}
								else 
								{
									m_strLastUpdateTime = "";
								}
							}
						}
					}
					else 
					{
						// An empty report clears the time, so the title shows just the tag.
						m_strLastUpdateTime = "";
					}

					if (this.IsTitleVisible == true) 
					{
						this.Text = TERMINAL_EQUITY_DELIVERY_TAG + m_strLastUpdateTime;
					}
					this.Tag = TERMINAL_EQUITY_DELIVERY_TAG + m_strLastUpdateTime; 

					// The backup set is a schema-only clone of m_objDataSet, so each callback
					// starts with no non-Delivery rows; the Delivery table is cleared next for the
					// same reason.
					m_objDataSetBkp = new DataSet ();
					m_objDataSetBkp	= m_objDataSet.Clone ();
				
					m_objDataSetDeliveryQty.Tables[0].Clear();

					for (int l_nRowCount=0; l_nRowCount < m_objDataSetMain.Tables[0].Rows.Count; l_nRowCount++ )
					{
						string l_strTouchLineKey = "";
						// If m_objDataSet has no tables, no row is added to either result.
						if (m_objDataSetBkp.Tables.Count > 0) 
						{
							DataRow l_objDataRow = m_objDataSetMain.Tables[0].Rows[l_nRowCount];
							DataRow l_objData = m_objDataSetBkp.Tables[0].NewRow();
							DataRow l_objDeliveryQtyData = m_objDataSetDeliveryQty.Tables[0].NewRow();
							// The segment and instrument pick which exchange builds the touchline
							// key; a pair not handled below leaves the key empty but still adds
							// the row.
							m_nSegmentId = Convert.ToInt32 (m_objDataSetMain.Tables[0].Rows[l_nRowCount][TERMINAL_COLUMN_NSEGMENTID]) ;
							m_nInstrumentId = Convert.ToInt32 (m_objDataSetMain.Tables[0].Rows[l_nRowCount]["nInstrumentType"]) ;
							switch(m_nSegmentId)
							{
								case (int)TERMINAL_NSE_SEGMENT.NSE_SEGMENT_CM:
								{
									switch(m_nInstrumentId)
									{
										case (int)TERMINAL_NSE_INSTRUMENT.NSE_INSTRUMENT_EQ :
										{
											string l_strSeries = "";
											int l_nFTCode =0;
											char l_chMarketType='0';
											l_nFTCode = Convert.ToInt32 (m_objDataSetMain.Tables[0].Rows[l_nRowCount][TERMINAL_COLUMN_NFTCODE]) ;
											l_strSeries=Convert.ToString(m_objDataSetMain.Tables[0].Rows[l_nRowCount][TERMINAL_COLUMN_SSERIES]);
											// An NSE equity row with a blank series is dropped
											// entirely, not just left without a key.
											if(l_strSeries.Trim()=="")
											{
												continue;
											}
											// Only the first character of the market type text is
											// used, converted to a byte for the key.
											l_chMarketType = Convert.ToString (m_objDataSetMain.Tables[0].Rows[l_nRowCount][TERMINAL_COLUMN_CMARKETTYPE])[0] ;

											// A -1 from CreateKey only ends this case; the row is
											// still added with the key as CreateKey left it.
											if(-1 == CNSEEQTouchlineDetail.CreateKey(m_nSegmentId,m_nInstrumentId,l_nFTCode ,
												System.Text.Encoding.ASCII .GetBytes (l_strSeries),Convert.ToByte(l_chMarketType),ref l_strTouchLineKey ))
											{						
												break;
											}

											break;
										}
									}
									break;
								}
								case (int)TERMINAL_BSE_SEGMENT.BSE_SEGMENT_EQ:
								{
									switch(m_nInstrumentId)
									{
										case (int)TERMINAL_BSE_INSTRUMENT.BSE_INSTRUMENT_EQ:
										{

											int l_nFTCode =0;
											l_nFTCode = Convert.ToInt32 (m_objDataSetMain.Tables[0].Rows[l_nRowCount][TERMINAL_COLUMN_NFTCODE]) ;
											TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(m_nSegmentId,m_nInstrumentId,l_nFTCode,ref l_strTouchLineKey);				
											break;
										}
									}
									break;
								}
								case (int)TERMINAL_MCX_SX_SEGMENT.MCX_SEGMENT_SX:
								{
									switch(m_nInstrumentId)
									{
										case (int)TERMINAL_MCX_SX_INSTRUMENT.MCX_SX_INSTRUMENT_EQ:
										{
											byte l_byMarketType=0;
											string l_strSeriesT = "";
											int l_nFTCode =0;
											l_nFTCode = Convert.ToInt32 (m_objDataSetMain.Tables[0].Rows[l_nRowCount][TERMINAL_COLUMN_NFTCODE]) ;
											l_strSeriesT=Convert.ToString(m_objDataSetMain.Tables[0].Rows[l_nRowCount][TERMINAL_COLUMN_SSERIES]);
											// The MCX key always uses market type 0.
											TickerPlant_MCX_SE.CMCXSEEQTouchlineInfo.CreateKey (m_nSegmentId,m_nInstrumentId,l_nFTCode,System.Text.Encoding.ASCII .GetBytes (l_strSeriesT),(short)l_byMarketType,ref l_strTouchLineKey);
											break;
										}
									}
									break;
								}	
							}
							// The combo text decides the row layout here, while the sort further
							// down follows m_strFilter.
							if(((string)m_TPComboBoxFilter.Text).Trim().Equals(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY))
							{								
								l_objDeliveryQtyData[0] = l_objDataRow[TERMINAL_COLUMN_COMPANY];
								// 30 : DatePicker max days.
								for(int l_IntDayCount=1;l_IntDayCount<=30;l_IntDayCount++)
								{
									try
									{
										// Day n of the output row reads source column n+5, so day
										// 1 is column 6 and day 30 is column 35. A missing column,
										// an empty cell or a value of zero or less shows as blank,
										// and a conversion error is swallowed and leaves that cell
										// unset.
										if(l_objDataRow.ItemArray.Length >= (6+l_IntDayCount) && l_objDataRow[l_IntDayCount + 5].ToString().Equals("") == false && Convert.ToInt64(l_objDataRow[l_IntDayCount + 5])>0)
										{
											l_objDeliveryQtyData[l_IntDayCount] = l_objDataRow[l_IntDayCount + 5];
										}
										else
										{
											l_objDeliveryQtyData[l_IntDayCount] = "";
										}
									}
									catch (Exception)
									{
									}
								}
									
								l_objDeliveryQtyData["Key"]=l_strTouchLineKey;
								// Inserting at index 0 reverses the source order in both tables;
								// the non-Delivery rows are sorted afterwards, but the Delivery
								// rows are not.
								m_objDataSetDeliveryQty.Tables[0].Rows.InsertAt(l_objDeliveryQtyData, 0);
							}
							else
							{
								l_objData[TERMINAL_COLUMN_COMPANY] = l_objDataRow[TERMINAL_COLUMN_COMPANY];
								l_objData[TERMINAL_COLUMN_NDELIVERABLE_QTY] = l_objDataRow[TERMINAL_COLUMN_NDELIVERABLE_QTY];
								l_objData[TERMINAL_COLUMN_NTRADED_QTY] = l_objDataRow[TERMINAL_COLUMN_NTRADED_QTY];
								l_objData[TERMINAL_COLUMN_NDELIVERABLE_TO_TRADED_QTY] = l_objDataRow[TERMINAL_COLUMN_NDELIVERABLE_TO_TRADED_QTY];
								l_objData[TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV] = l_objDataRow[TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV];
								l_objData[TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV] = l_objDataRow[TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV];
								l_objData["ScripCode"] = l_objDataRow["ScripCode"];
								l_objData["Key"]=l_strTouchLineKey;								
								m_objDataSetBkp.Tables[0].Rows.InsertAt(l_objData, 0);
							}
					
						}

					}

					// m_strFilter chooses the sort: the filter's own metric descending, with ties
					// broken by company name ascending. An unmatched value keeps the reversed
					// insertion order.
					if(m_objDataSetBkp.Tables.Count>0 && 
						!(((string)m_TPComboBoxFilter.Text).Trim().Equals(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY)))
					{
						DataView l_objDataView = m_objDataSetBkp.Tables [0].DefaultView;
						switch(m_strFilter)
						{
							case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_TRADE:
							{
								l_objDataView.Sort = "nDeliverableToTradedQty DESC,sCompany ASC";
								break;
							}
							case TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_DAILY:
							case TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_WEEKLY:
							case TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_MONTHLY:
							case TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_QUART:
							{
								l_objDataView.Sort = "nTradedQtyOverPrevious DESC,sCompany ASC";
								break;
							}
							case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_DAILY:
							case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_WEEKLY:
							case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_MONTHLY:
							case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_QUART:
							{
								l_objDataView.Sort = "nDeliverableRatioVsPrevious DESC,sCompany ASC";
								break;
							}
						}
						m_dgvGridView.DataSource = null ;
						// ToTable copies the view in its sorted order, so the grid is bound to a
						// snapshot rather than to the backup table.
						m_dgvGridView.DataSource = l_objDataView.ToTable();
						m_TPComboboxSymbol.DataSource = null ;
						m_TPComboboxSymbol.Items.Clear ();
						// The picker is rebuilt as the placeholder followed by one company name
						// per grid row, in grid order.
						m_TPComboboxSymbol.Items.Add(TERMINAL_SOLVELIA_SELECT);
						for (int l_nColumnNames=0;l_nColumnNames <l_objDataView.ToTable().Rows.Count ;l_nColumnNames++)
						{ 
							m_TPComboboxSymbol.Items.Add (l_objDataView.ToTable().Rows[l_nColumnNames][TERMINAL_COLUMN_COMPANY].ToString());
						}
						// After a callback with timestamp data, the previous symbol is reselected
						// if it is still listed, which also clears the flag. Otherwise the
						// placeholder is selected and the flag stays set for the next callback.
						if (m_boolFromCalBack == true) 
						{
							if (m_TPComboboxSymbol.Items.Contains (m_strSymbol) == true) 
							{
								m_boolFromCalBack = false;
								m_TPComboboxSymbol.SelectedItem = m_strSymbol;
							}
							else
							{
								m_TPComboboxSymbol.SelectedIndex = 0;
							}
						}
						// The picker always holds at least the placeholder, but it may have no
						// selection when the flag was already cleared.
						if (m_TPComboboxSymbol.SelectedItem != null && m_TPComboboxSymbol.SelectedItem.ToString().Equals(null)==false &&  m_TPComboboxSymbol.SelectedItem.ToString().Equals("")==false)
						{
							// The chosen name, which may be the placeholder, is kept both in
							// m_strSymbol and in m_stFilterCriteria.
							m_strSymbol = m_TPComboboxSymbol.SelectedItem.ToString();
							m_stFilterCriteria.m_strSymbol = m_strSymbol;																	
						}
					}
					else
					{
						if(m_objDataSetBkp.Tables.Count>0)
						{
							m_objDataSetBkp.Tables[0].Clear();
						}
						// Changing Date Column Caption
						for(int l_IntIndex = 1; l_IntIndex <= 30; l_IntIndex++)
						{
							// Grid column n, for n from 1 to 30, takes its header from the name of
							// source column n+5, an integer date converted by ConvertDate and
							// shown as dd-MMM-yyyy. Columns beyond the returned days are hidden;
							// for example, a table of 8 columns fills headers 1 and 2 and hides 3
							// to 30.
							if (m_objDataSetMain.Tables[0].Columns.Count >= (6 + l_IntIndex))
							{
								m_dgvGridView.Columns[l_IntIndex].HeaderText = this.ConvertDate(Convert.ToInt32(m_objDataSetMain.Tables[0].Columns[l_IntIndex + 5].ColumnName)).ToString ("dd-MMM-yyyy") ;

							}
							else
							{
								m_dgvGridView.Columns[l_IntIndex].Visible = false;
							}
						}
						m_dgvGridView.DataSource = null ;
						// The Delivery grid binds to the live default view of the delivery table,
						// unlike the snapshot used for the other filters.
						m_dgvGridView.DataSource = m_objDataSetDeliveryQty.Tables[0].DefaultView;
						m_TPComboboxSymbol.DataSource = null ;
						m_TPComboboxSymbol.Items.Clear ();
						m_TPComboboxSymbol.Items.Add(TERMINAL_SOLVELIA_SELECT);
						for (int l_nColumnNames=0;l_nColumnNames < m_objDataSetDeliveryQty.Tables[0].Rows.Count ;l_nColumnNames++)
						{ 
							m_TPComboboxSymbol.Items.Add (m_objDataSetDeliveryQty.Tables[0].Rows[l_nColumnNames][TERMINAL_COLUMN_COMPANY].ToString());
						}
						// Same symbol restore as in the other branch.
						if ( m_boolFromCalBack == true) 
						{
							if (m_TPComboboxSymbol.Items.Contains (m_strSymbol) == true) 
							{
								m_boolFromCalBack = false;
								m_TPComboboxSymbol.SelectedItem = m_strSymbol;
							}
							else
							{
								m_TPComboboxSymbol.SelectedIndex = 0;
							}
						}
						if (m_TPComboboxSymbol.SelectedItem != null && m_TPComboboxSymbol.SelectedItem.ToString().Equals(null)==false && m_TPComboboxSymbol.SelectedItem.ToString().Equals("")==false)
						{
							m_strSymbol = m_TPComboboxSymbol.SelectedItem.ToString();
							m_stFilterCriteria.m_strSymbol = m_strSymbol;						
						}
					}
					break;
				}
			}		

				
			}
			catch(Exception l_ex)
			{
				CErrorLog.WriteLog("CFrmEQMarketStatistic", "CallBackOnMainThread()", l_ex.Message,(short)CErrorLog.LOG_LEVEL.LOG_MSG_IMP_SEVERE_ERROR_ERR);
			}
		}
		/// <summary>
		/// Type-ahead search on the company column: each letter or digit, uppercased, is added to
		/// the search prefix, and the first company cell that starts with the prefix is selected.
		/// Any other key clears the prefix.
		/// </summary>
		void m_dgvGridView_KeyPress (object sender, System.Windows.Forms.KeyPressEventArgs e) 
		{
						
			// The previous timer is disposed on every key, so the pause that clears the prefix is
			// timed from the last key only.
			if(m_TimerGrid != null)
			{
				m_TimerGrid.Dispose();
			}
			string l_strKeyPress = Convert.ToString(e.KeyChar).ToUpper();

			int l_nMinCharCode = 65;
			int l_nMaxCharCode = 90;
			int l_nMinIntCode = 48;
			int l_nMaxIntCode = 57;
			// 48 to 57 are the codes of 0 to 9 and 65 to 90 those of A to Z, so lowercase letters
			// also count once uppercased.
			int l_nCompareKey=Convert.ToChar((l_strKeyPress));

			if((l_nCompareKey>=l_nMinIntCode && l_nCompareKey<=l_nMaxIntCode)||(l_nCompareKey>=l_nMinCharCode && l_nCompareKey<=l_nMaxCharCode))
			{
				m_TimerCallBackGrid = new System.Threading.TimerCallback(this.ResetGridSearchValue);
				m_objGridSearchToken = new object();
				// A fresh token for each key lets ResetGridSearchValue ignore a callback from a
				// timer that was already replaced. The first tick comes one second after the key;
				// for example, typing T then C within a second searches for TC, while a longer
				// pause starts over.
				m_TimerGrid = new System.Threading.Timer(m_TimerCallBackGrid, m_objGridSearchToken, 1000, 10000);
				
				m_strSearchGrid=m_strSearchGrid+l_strKeyPress;
				
				// The key still extends the prefix when the company column is absent or hidden;
				// only the search is skipped.
				if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_COMPANY)==false)
					return;

				if(m_dgvGridView.Columns[TERMINAL_COLUMN_COMPANY].Visible==false)
					return;

				for(int l_nCount=0 ; l_nCount<m_dgvGridView.Rows.Count ; l_nCount++)
				{
					// The match is case-sensitive against the uppercased prefix, and only the
					// first matching row is selected.
					if(Convert.ToString(m_dgvGridView[TERMINAL_COLUMN_COMPANY,l_nCount].Value).StartsWith(m_strSearchGrid))
					{
						m_dgvGridView[TERMINAL_COLUMN_COMPANY,l_nCount].Selected =true;
						return;
					}
				}
			}
			else
			{
				m_strSearchGrid="";
			}
		}	

		/// <summary>
		/// Runs on a thread-pool thread from the search timer. It has the UI thread clear the prefix
		/// so the next key starts a new search, unless a newer timer has replaced this one.
		/// </summary>
		public void ResetGridSearchValue(Object f_object)
		{                           
			// BeginInvoke throws InvalidOperationException when the form has no window handle, as
			// after it closes; the reset is then dropped.
			try
			{
				// BeginInvoke moves the reset onto the UI thread, the thread on which the key
				// handler changes m_strSearchGrid and the token.
				BeginInvoke((MethodInvoker)delegate
				{
					if(f_object == m_objGridSearchToken)
					{
						m_strSearchGrid="";
						// Disposing stops the ten-second period from firing again.
						m_TimerGrid.Dispose();
					}
				});
			}
			catch(InvalidOperationException)
			{
			}
		}
	}
}
