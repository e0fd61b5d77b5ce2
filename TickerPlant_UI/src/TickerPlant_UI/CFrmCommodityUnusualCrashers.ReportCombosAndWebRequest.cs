/*
 * Turns the combo-box choices on this commodity unusuals/crashers form into a pipe-delimited
 * request and starts it asynchronously. The selection handlers copy exchange-specific combo values
 * into the shared m_stFilterCriteria, reset m_nLastUpdateTime to -1 and call
 * FormAndProcessRequest. That method picks a report code, instrument type, trading type and record
 * count, joins them as key=value pairs, ASCII-encodes the string into a fresh m_stRequestStructure
 * and passes it to ProcessWebRequest. ProcessWebRequest hides three grid columns and calls
 * StartAsyncProcess. A refresh timer re-sends the request each time it expires, stopping itself
 * first, and it is stopped when the form closes; key shortcuts close the form and zoom.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;

using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_BSECOM;
using TickerPlant_LME;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_NMCE;
using TickerPlant_Common;
using TickerPlant_DerivativePricer;
using TickerPlant_Global;

namespace TickerPlant_UI
{
	public partial class CFrmCommodityUnusualCrashers : TickerPlant_UI.frmUIBaseAsync
	{
		#region Event-Handler
		/// <summary>
		/// Stores the instrument type for the chosen exchange and re-requests. MCX, NCDEX, BSECOM
		/// and NMCE all read m_TPComboBoxMCXInstrumentType and send at once. NYMEX and COMEX read
		/// the COMEX/NYMEX combo and send only once a trading type is chosen. LME sends only when
		/// both its trading type and instrument type are set. Any exception is caught and ignored.
		/// </summary>
		private void m_TPComboBoxCOMEXNYMEXInstrumentType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				switch(m_TPExchangeComboBox.Text)
				{
					case "MCX":
						m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxMCXInstrumentType.Text;
						// FormAndProcessRequest sends this value under key 1195. Each user-driven
						// request resets it to -1 here, while the timer path sends whatever value
						// it currently holds.
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
						break;
					case "NCDEX":
						m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxMCXInstrumentType.Text;
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
						break;
					case "BSECOM":
						m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxMCXInstrumentType.Text;
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
						break;
					case "NMCE":
						m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxMCXInstrumentType.Text;
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
						break;
					case "NYMEX":
						m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxCOMEXNYMEXInstrumentType.Text;
						// An empty trading type would fall into FormAndProcessRequest's non-RTH
						// branch and go out as 2, so no request is sent until one is picked.
						if( this.m_TPTradingTypeComboBox.Text != "")
						{
							m_nLastUpdateTime = -1;
							FormAndProcessRequest(); 
						}
						break;
                    case "LME":
						m_stFilterCriteria.m_strInstrumentType = this.m_TPInstrumentTypeComboBox.Text;
						// For LME the trading type is sent as raw text, and the instrument type
						// decides the 1041 value, which is 0 when unmatched, so both must be
						// filled before a request is sent.
						if(this.m_TPTradingTypeLMEComboBox.Text != "" && this.m_TPInstrumentTypeComboBox.Text !="")
						{
							m_nLastUpdateTime = -1;
							FormAndProcessRequest();
						}
						break;					
					case "COMEX":
						m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxCOMEXNYMEXInstrumentType.Text;
						if( this.m_TPTradingTypeComboBox.Text != "")
						{
							m_nLastUpdateTime = -1;
							FormAndProcessRequest();
						}
						break;
                    
				}
			}
			catch(Exception) 
			{
			}
		}

		/// <summary>
		/// Copies the instrument selection into m_stFilterCriteria and always re-requests. MCX
		/// takes the MCX instrument-type combo even when it is empty. The COMEX/NYMEX branch and
		/// the final branch overwrite stored values only with non-empty text, so a cleared combo
		/// leaves the previous filter value in place. Only the final branch, which covers LME,
		/// NCDEX, BSECOM and NMCE, records the instrument name.
		/// </summary>
		private void m_TPInstrumentNameComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if (this.m_TPExchangeComboBox.Text == "MCX")
				{
					this.m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxMCXInstrumentType.Text;
				}
				else if(this.m_TPExchangeComboBox.Text == "COMEX" || this.m_TPExchangeComboBox.Text == "NYMEX")
				{
					if (this.m_TPComboBoxCOMEXNYMEXInstrumentType.Text != "")
					{
						this.m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxCOMEXNYMEXInstrumentType.Text;						
					}
				}
				else 
				{
					if (this.m_TPInstrumentTypeComboBox.Text != "")
					{
						this.m_stFilterCriteria.m_strInstrumentType = this.m_TPInstrumentTypeComboBox.Text;
					}
					if(this.m_TPInstrumentNameComboBox.Text != "")
					{
						this.m_stFilterCriteria.m_strInstrumentName = this.m_TPInstrumentNameComboBox.Text;
					}
				}


				m_nLastUpdateTime = -1;
				FormAndProcessRequest();
			}
			catch(Exception eGeneric)
			{
				CErrorLog.WriteLog(m_strFormName,"m_TPInstrumentNameComboBox_SelectedIndexChanged()",eGeneric.Message,(short)CErrorLog.ERRLOG_FILE_ONLY);
			}
		}

		/// <summary>
		/// Resolves the report code from the COMEX/NYMEX report combo, refreshes the rest of the
		/// filter, and re-requests only when the required combos are filled.
		/// </summary>
		private void m_TPComboBoxCOMEXNYMEXReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			// During a workspace load with a preset code, the combo text is driven from the code
			// rather than the reverse. Every report-type handler and FormAndProcessRequest use the
			// same mapping: 1 Volume - Unusual, 2 Volume - Crasher, 3 OI - Unusual, 4 OI -
			// Crasher.
			if(this.CommodityUnusualsCrashersReportByCode != 0 && m_bCheckWorkSpaceLoad)
			{
				if(this.CommodityUnusualsCrashersReportByCode == 1)
				{
					this.m_TPComboBoxCOMEXNYMEXReportType.Text = "Volume - Unusual";
				}
				else if(this.CommodityUnusualsCrashersReportByCode == 2)
				{
					this.m_TPComboBoxCOMEXNYMEXReportType.Text = "Volume - Crasher";				
				}
				else if(this.CommodityUnusualsCrashersReportByCode == 3)
				{
					this.m_TPComboBoxCOMEXNYMEXReportType.Text = "OI - Unusual";											
				}
				else if(this.CommodityUnusualsCrashersReportByCode == 4)
				{
					this.m_TPComboBoxCOMEXNYMEXReportType.Text = "OI - Crasher";											
				}
				// A preset code outside 1 to 4 leaves the combo text unchanged but is still copied
				// into the filter.
				this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = this.CommodityUnusualsCrashersReportByCode;
			}
			else if(m_TPComboBoxCOMEXNYMEXReportType.SelectedItem != null)
			{
				if(this.m_TPComboBoxCOMEXNYMEXReportType.SelectedItem.ToString() == "Volume - Unusual")
				{
					this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 1;
				}
				else if(this.m_TPComboBoxCOMEXNYMEXReportType.SelectedItem.ToString() == "Volume - Crasher")
				{
					this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 2;
				}
				else if(this.m_TPComboBoxCOMEXNYMEXReportType.SelectedItem.ToString() == "OI - Unusual")
				{
					this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 3;
				}
				else if(this.m_TPComboBoxCOMEXNYMEXReportType.SelectedItem.ToString() == "OI - Crasher")
				{
					this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 4;
				}
			}
			
			// The chain below refreshes the remaining filter fields. Because these are else-if
			// branches, an exchange other than MCX, COMEX or NYMEX stores only the first non-empty
			// value among instrument type, instrument name and LME trading type.
			if (this.m_TPExchangeComboBox.Text == "MCX")
			{
				this.m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxMCXInstrumentType.Text;
			}
			else if(this.m_TPExchangeComboBox.Text == "COMEX" || this.m_TPExchangeComboBox.Text == "NYMEX")
			{
				if (this.m_TPComboBoxCOMEXNYMEXInstrumentType.Text != "")
				{
					this.m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxCOMEXNYMEXInstrumentType.Text;						
				}
				if(this.m_TPTradingTypeComboBox.Text != "")
				{
					this.m_stFilterCriteria.m_strTradingType = this.m_TPTradingTypeComboBox.Text;
				}
				if(this.m_TPComboBoxCOMEXNYMEXReportType.Text != "")
				{
					// For COMEX and NYMEX the code is mapped again from SelectedItem, with the
					// same mapping as above, so the filter matches the current selection.
					string t_strCOMEXNYMEXReportType = this.m_TPComboBoxCOMEXNYMEXReportType.SelectedItem.ToString();
					if(t_strCOMEXNYMEXReportType == "Volume - Unusual")
					{
						this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 1;
					}
					else if(t_strCOMEXNYMEXReportType == "Volume - Crasher")
					{
						this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 2;
					}
					else if(t_strCOMEXNYMEXReportType == "OI - Unusual")
					{
						this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 3;
					}
					else if(t_strCOMEXNYMEXReportType == "OI - Crasher")
					{
						this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 4;
					}
				}
			}
			else if (this.m_TPInstrumentTypeComboBox.Text != "")
			{
				this.m_stFilterCriteria.m_strInstrumentType = this.m_TPInstrumentTypeComboBox.Text;
			}
			else if(this.m_TPInstrumentNameComboBox.Text != "")
			{
				this.m_stFilterCriteria.m_strInstrumentName = this.m_TPInstrumentNameComboBox.Text;
			}
			else if (this.m_TPTradingTypeLMEComboBox.Text != "")
			{
				this.m_stFilterCriteria.m_strTradingType = this.m_TPTradingTypeLMEComboBox.Text;
			}
			// This gate applies to every exchange, LME and MCX included: a request goes out only
			// when the exchange, the COMEX/NYMEX instrument type and this report type are all
			// non-empty.
			if (this.m_TPComboBoxCOMEXNYMEXInstrumentType.Text != "" && this.m_TPExchangeComboBox.Text != "" && this.m_TPComboBoxCOMEXNYMEXReportType.Text != "")
			{
				m_nLastUpdateTime = -1;
				FormAndProcessRequest(); 
			}
		}


		/// <summary>
		/// Same workspace-load and selection mapping as the COMEX/NYMEX handler. This one serves
		/// the report combo that FormAndProcessRequest reads for MCX, NCDEX, BSECOM and NMCE. It
		/// always re-requests afterwards and ignores any exception.
		/// </summary>
		private void m_TPComboBoxReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(this.CommodityUnusualsCrashersReportByCode != 0 && m_bCheckWorkSpaceLoad)
				{
					if(this.CommodityUnusualsCrashersReportByCode == 1)
					{
						this.m_TPComboBoxReportType.Text = "Volume - Unusual";
					}
					else if(this.CommodityUnusualsCrashersReportByCode == 2)
					{
						this.m_TPComboBoxReportType.Text = "Volume - Crasher";				
					}
					else if(this.CommodityUnusualsCrashersReportByCode == 3)
					{
						this.m_TPComboBoxReportType.Text = "OI - Unusual";											
					}
					else if(this.CommodityUnusualsCrashersReportByCode == 4)
					{
						this.m_TPComboBoxReportType.Text = "OI - Crasher";											
					}
					this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = this.CommodityUnusualsCrashersReportByCode;
				}
				else if(m_TPComboBoxReportType.SelectedItem != null)
				{
					if(this.m_TPComboBoxReportType.SelectedItem.ToString() == "Volume - Unusual")
					{
						this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 1;
					}
					else if(this.m_TPComboBoxReportType.SelectedItem.ToString() == "Volume - Crasher")
					{
						this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 2;
					}
					else if(this.m_TPComboBoxReportType.SelectedItem.ToString() == "OI - Unusual")
					{
						this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 3;
					}
					else if(this.m_TPComboBoxReportType.SelectedItem.ToString() == "OI - Crasher")
					{
						this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 4;
					}
				}
				m_nLastUpdateTime = -1;
				FormAndProcessRequest();
			}
			catch(Exception)
			{
			}
		}


        /// <summary>
        /// LME counterpart of the report-type handler, with the same preset-code and selection
        /// mapping. It always re-requests, even when no report type is selected.
        /// </summary>
        private void m_TPComboBoxLMEReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(this.CommodityUnusualsCrashersReportByCode != 0 && m_bCheckWorkSpaceLoad)
            {
                if(this.CommodityUnusualsCrashersReportByCode == 1)
                {
                    this.m_TPComboBoxLMEReportType.Text = "Volume - Unusual";
                }
                else if(this.CommodityUnusualsCrashersReportByCode == 2)
                {
                    this.m_TPComboBoxLMEReportType.Text = "Volume - Crasher";				
                }
                else if(this.CommodityUnusualsCrashersReportByCode == 3)
                {
                    this.m_TPComboBoxLMEReportType.Text = "OI - Unusual";											
                }
                else if(this.CommodityUnusualsCrashersReportByCode == 4)
                {
                    this.m_TPComboBoxLMEReportType.Text = "OI - Crasher";											
                }
                this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = this.CommodityUnusualsCrashersReportByCode;
            }
            else if(m_TPComboBoxLMEReportType.SelectedItem != null)
            {
                if(this.m_TPComboBoxLMEReportType.SelectedItem.ToString() == "Volume - Unusual")
                {
                    this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 1;
                }
                else if(this.m_TPComboBoxLMEReportType.SelectedItem.ToString() == "Volume - Crasher")
                {
                    this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 2;
                }
                else if(this.m_TPComboBoxLMEReportType.SelectedItem.ToString() == "OI - Unusual")
                {
                    this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 3;
                }
                else if(this.m_TPComboBoxLMEReportType.SelectedItem.ToString() == "OI - Crasher")
                {
                    this.m_stFilterCriteria.m_nUnusualCrashersReportByCode = 4;
                }
            }
            m_nLastUpdateTime = -1;
            FormAndProcessRequest();
        }


		/// <summary>
		/// Builds the request from the current UI state and filter, then hands it to
		/// ProcessWebRequest. In every branch the report code is chosen in this order: a non-zero
		/// filter code, then a non-zero CommodityUnusualsCrashersReportByCode, then the exchange's
		/// report combo. If none of these gives a value, the code stays 0. Pairs are joined as
		/// key=value separated by '|', and 1195 with m_nLastUpdateTime is always appended last. Any
		/// exception is logged and no request is started.
		/// </summary>
		public void FormAndProcessRequest()
		{
			try
			{
				string strExchangeName="";
				int nSegmentId = 0;
				int nInstrumentType = 0;
				int nTradingType = 0;
				string strRequest="";
				string strCOMEXNYMEXInstrumentType = "";
				string strInstName = "";
				string strTR1 = "";

				strExchangeName=this.m_TPExchangeComboBox.Text;
				nSegmentId = CUIFunctions.GetSegmentIdForString(strExchangeName);

				// A new structure is built on every call, so nothing from an earlier request
				// carries over. The user id and key are left null.
				m_stRequestStructure = new tagInfoFeedRequestStructure();
				m_stRequestStructure.l_btUserId = null;
				m_stRequestStructure.l_btUserKey = null;
				m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_UNUSUALS_CRASHERS);
				m_stRequestStructure.l_nSegmentId = nSegmentId ;

				string strReportType = "";
				int nCurrRequestedReportType = 0;

				switch(strExchangeName)
				{
					case "MCX":
						// The selection handlers set the filter code on most report-type changes,
						// so once it is non-zero it outranks both the preset code and the combo
						// read below.
						if(this.m_stFilterCriteria.m_nUnusualCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.m_stFilterCriteria.m_nUnusualCrashersReportByCode;					
						}
						else if (this.CommodityUnusualsCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.CommodityUnusualsCrashersReportByCode;					
						}
							// User has not selected anything ...so Commodity Unusual / Crasher Shortcut Key has not been pressed							
						else if(m_TPComboBoxReportType.SelectedItem != null)
						{
							strReportType = this.m_TPComboBoxReportType.SelectedItem.ToString();

							if(strReportType == "Volume - Unusual")
							{
								nCurrRequestedReportType = 1;
							}
							else if(strReportType == "Volume - Crasher")
							{
								nCurrRequestedReportType = 2; 
							}
							else if(strReportType == "OI - Unusual")
							{
								nCurrRequestedReportType = 3;
							}
							else if(strReportType == "OI - Crasher")
							{
								nCurrRequestedReportType = 4;
							}
						}

                        nInstrumentType = 1;

						// Example: with OI - Unusual selected, m_nTotalNoOfRecords of 50 and
						// m_nLastUpdateTime of -1, the final string is
						// 1041=1|1170=3|1144=50|1195=-1.
						strRequest = Convert.ToString(1041)+ "=" + 
							    nInstrumentType + "|"+
				
								Convert.ToString(1170)+ "="  + 											
									nCurrRequestedReportType.ToString()+ "|"+

								Convert.ToString(1144) + "=" +
								this.m_nTotalNoOfRecords;
						break;
					case "NCDEX":
						if(this.m_stFilterCriteria.m_nUnusualCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.m_stFilterCriteria.m_nUnusualCrashersReportByCode;					
						}
						else if (this.CommodityUnusualsCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.CommodityUnusualsCrashersReportByCode;					
						}
							// User has not selected anything ...so Commodity Unusual / Crasher Shortcut Key has not been pressed							
						else if(m_TPComboBoxReportType.SelectedItem != null)
						{
							strReportType = this.m_TPComboBoxReportType.SelectedItem.ToString();

							if(strReportType == "Volume - Unusual")
							{
								nCurrRequestedReportType = 1;
							}
							else if(strReportType == "Volume - Crasher")
							{
								nCurrRequestedReportType = 2; 
							}
							else if(strReportType == "OI - Unusual")
							{
								nCurrRequestedReportType = 3;
							}
							else if(strReportType == "OI - Crasher")
							{
								nCurrRequestedReportType = 4;
							}
						}

                        nInstrumentType = 1;

						// Same layout as MCX: the instrument type is fixed at 1, followed by the
						// report code and the record count.
						strRequest = Convert.ToString(1041)+ "=" + 
							nInstrumentType + "|"+
				
							Convert.ToString(1170)+ "="  + 											
							nCurrRequestedReportType.ToString()+ "|"+

							Convert.ToString(1144) + "=" +
							this.m_nTotalNoOfRecords;
						break;
					case "BSECOM":
						if(this.m_stFilterCriteria.m_nUnusualCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.m_stFilterCriteria.m_nUnusualCrashersReportByCode;					
						}
						else if (this.CommodityUnusualsCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.CommodityUnusualsCrashersReportByCode;					
						}
							// User has not selected anything ...so Commodity Unusual / Crasher Shortcut Key has not been pressed							
						else if(m_TPComboBoxReportType.SelectedItem != null)
						{
							strReportType = this.m_TPComboBoxReportType.SelectedItem.ToString();

							if(strReportType == "Volume - Unusual")
							{
								nCurrRequestedReportType = 1;
							}
							else if(strReportType == "Volume - Crasher")
							{
								nCurrRequestedReportType = 2; 
							}
							else if(strReportType == "OI - Unusual")
							{
								nCurrRequestedReportType = 3;
							}
							else if(strReportType == "OI - Crasher")
							{
								nCurrRequestedReportType = 4;
							}
						}

						nInstrumentType = 1;

						// Same layout as MCX and NCDEX.
						strRequest = Convert.ToString(1041)+ "=" + 
							nInstrumentType + "|"+
				
							Convert.ToString(1170)+ "="  + 											
							nCurrRequestedReportType.ToString()+ "|"+

							Convert.ToString(1144) + "=" +
							this.m_nTotalNoOfRecords;
						break;
					case "COMEX":
						// 1 represents Commodity Instrument type from Instrument List
                        nInstrumentType=1;

						// Any other text, including an empty trading type, is sent as 2.
						if(this.m_TPTradingTypeComboBox.Text == "RTH")
						{
							// 1 represents RTH											
							nTradingType = 1;
						}
						else
						{	
							// 2 represents ETH
							nTradingType = 2;
						}
								
						if(this.m_stFilterCriteria.m_nUnusualCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.m_stFilterCriteria.m_nUnusualCrashersReportByCode;
						}
						else if (this.CommodityUnusualsCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.CommodityUnusualsCrashersReportByCode;					
						}
							// User has not selected anything ...so Commodity Unusual / Crasher Shortcut Key has not been pressed							
						else if(m_TPComboBoxCOMEXNYMEXReportType.SelectedItem != null)
						{
							strReportType = this.m_TPComboBoxCOMEXNYMEXReportType.SelectedItem.ToString();

							if(strReportType == "Volume - Unusual")
							{
								nCurrRequestedReportType = 1;
							}
							else if(strReportType == "Volume - Crasher")
							{
								nCurrRequestedReportType = 2; 
							}
							else if(strReportType == "OI - Unusual")
							{
								nCurrRequestedReportType = 3;
							}
							else if(strReportType == "OI - Crasher")
							{
								nCurrRequestedReportType = 4;
							}							
						}

						strCOMEXNYMEXInstrumentType = "";
						// SelectedItem must be non-null here. With no instrument type selected,
						// the ToString call throws, the catch below logs the error, and no request
						// is started.
						strCOMEXNYMEXInstrumentType = this.m_TPComboBoxCOMEXNYMEXInstrumentType.SelectedItem.ToString();

						// Example: with RTH, Volume - Crasher, 50 records and -1, the string
						// becomes 1041=1|1004=1|1170=2|1144=50|1015=<instrument type
						// text>|1195=-1.
						strRequest = Convert.ToString(1041)+ "=" + 
							nInstrumentType + "|"+
							Convert.ToString(1004)+ "="  + 											
							nTradingType.ToString()+ "|"+
							Convert.ToString(1170)+ "="  + 											
							nCurrRequestedReportType.ToString()+ "|"+
							Convert.ToString(1144) + "=" +
							this.m_nTotalNoOfRecords + "|"+
							Convert.ToString(1015) + "=" + strCOMEXNYMEXInstrumentType ; 
						break;
                    case "LME":
						strTR1 = this.m_TPTradingTypeLMEComboBox.Text;
						// The LME trading type is also written back into the filter, so the stored
						// filter matches what is sent.
						this.m_stFilterCriteria.m_strTradingType = this.m_TPTradingTypeLMEComboBox.Text;

						strInstName = this.m_TPInstrumentNameComboBox.Text;

						if(this.m_stFilterCriteria.m_nUnusualCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.m_stFilterCriteria.m_nUnusualCrashersReportByCode;					
						}
						else if (this.CommodityUnusualsCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.CommodityUnusualsCrashersReportByCode;					
						}
							// User has not selected anything ...so Commodity Unusual / Crasher Shortcut Key has not been pressed							
						else if(m_TPComboBoxLMEReportType.SelectedItem != null)
						{
							strReportType = this.m_TPComboBoxLMEReportType.SelectedItem.ToString();
							if(strReportType == "Volume - Unusual")
							{
								nCurrRequestedReportType = 1;
							}
							else if(strReportType == "Volume - Crasher")
							{
								nCurrRequestedReportType = 2; 
							}
							else if(strReportType == "OI - Unusual")
							{
								nCurrRequestedReportType = 3;
							}
							else if(strReportType == "OI - Crasher")
							{
								nCurrRequestedReportType = 4;
							}
						}

						// An instrument type other than METAL, PLASTIC or STEEL leaves
						// nInstrumentType at 0. That 0 is sent as 1041=0 and also stored in
						// l_nInstrumentType.
						if(this.m_TPInstrumentTypeComboBox.Text == "METAL")
						{
							// 1 represents CATEGORY METAL
							nInstrumentType = 1;
						}
						else if(this.m_TPInstrumentTypeComboBox.Text == "PLASTIC")
						{
							// 2 represents CATEGORY PLASTIC
							nInstrumentType = 2;
						}
						else if(this.m_TPInstrumentTypeComboBox.Text == "STEEL")
						{
							// 3 represents CATEGORY STEEL
							nInstrumentType = 3;
						}
						// Example: with METAL, OI - Crasher and 50 records, the string becomes
						// 1041=1|1030=<instrument name>|1031=<trading
						// type>|1170=4|1144=50|1195=-1. Both text values are inserted exactly as
						// the combos show them.
						strRequest = Convert.ToString(1041)+ "=" + 
							nInstrumentType + "|"+
							Convert.ToString(1030)+ "="  + 											
							strInstName + "|"+
							Convert.ToString(1031)+ "="  + 											
							strTR1 + "|"+
							Convert.ToString(1170)+ "="  + 											
							nCurrRequestedReportType.ToString()+ "|"+
							Convert.ToString(1144) + "=" +
							this.m_nTotalNoOfRecords;
						break;
					case "NMCE":
						if(this.m_stFilterCriteria.m_nUnusualCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.m_stFilterCriteria.m_nUnusualCrashersReportByCode;					
						}
						else if (this.CommodityUnusualsCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.CommodityUnusualsCrashersReportByCode;					
						}
							// User has not selected anything ...so Commodity Unusual / Crasher Shortcut Key has not been pressed							
						else if(m_TPComboBoxReportType.SelectedItem != null)
						{
							strReportType = this.m_TPComboBoxReportType.SelectedItem.ToString();

							if(strReportType == "Volume - Unusual")
							{
								nCurrRequestedReportType = 1;
							}
							else if(strReportType == "Volume - Crasher")
							{
								nCurrRequestedReportType = 2; 
							}
							else if(strReportType == "OI - Unusual")
							{
								nCurrRequestedReportType = 3;
							}
							else if(strReportType == "OI - Crasher")
							{
								nCurrRequestedReportType = 4;
							}
						}

						// 1 represents Commodity Instrument type from Instrument List
						nInstrumentType=1;
						strRequest = Convert.ToString(1041)+ "=" + 
							nInstrumentType + "|"+
							Convert.ToString(1170)+ "="  + 											
							nCurrRequestedReportType.ToString()+ "|"+
							Convert.ToString(1144) + "=" +
							this.m_nTotalNoOfRecords;
						break;
					case "NYMEX":
						// 1 represents Commodity Instrument type from Instrument List
                        nInstrumentType=1;

						// Same trading-type rule as COMEX: RTH is sent as 1, and everything else,
						// including empty, as 2.
						if(this.m_TPTradingTypeComboBox.Text == "RTH")
						{
							// 1 represents RTH											
							nTradingType = 1;
						}
						else
						{	
							// 2 represents ETH
							nTradingType = 2;
						}

						if(this.m_stFilterCriteria.m_nUnusualCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.m_stFilterCriteria.m_nUnusualCrashersReportByCode;
						}
						else if (this.CommodityUnusualsCrashersReportByCode != 0)
						{
							nCurrRequestedReportType = this.CommodityUnusualsCrashersReportByCode;					
						}
						else if(m_TPComboBoxCOMEXNYMEXReportType.SelectedItem != null)
						{
							// As in the other cases, SelectedItem is read only when an item is
							// selected. With no report type selected, 0 is sent as the report
							// code.
							strReportType = this.m_TPComboBoxCOMEXNYMEXReportType.SelectedItem.ToString();

							if(strReportType == "Volume - Unusual")
							{
								nCurrRequestedReportType = 1;
							}
							else if(strReportType == "Volume - Crasher")
							{
								nCurrRequestedReportType = 2; 
							}
							else if(strReportType == "OI - Unusual")
							{
								nCurrRequestedReportType = 3;
							}
							else if(strReportType == "OI - Crasher")
							{
								nCurrRequestedReportType = 4;
							}							
						}
						strCOMEXNYMEXInstrumentType = "";
						// As in COMEX, an unselected instrument type makes this line throw, so no
						// NYMEX request is sent until one is chosen.
						strCOMEXNYMEXInstrumentType = this.m_TPComboBoxCOMEXNYMEXInstrumentType.SelectedItem.ToString();

						nInstrumentType=1;
						strRequest = Convert.ToString(1041)+ "=" + 
							nInstrumentType + "|"+
							Convert.ToString(1004)+ "="  + 											
							nTradingType.ToString()+ "|"+
							Convert.ToString(1170)+ "="  + 											
							nCurrRequestedReportType.ToString()+ "|"+
							Convert.ToString(1144) + "=" +
							this.m_nTotalNoOfRecords+ "|"+
							Convert.ToString(1015) + "=" + strCOMEXNYMEXInstrumentType ; 
						break;
				}
			
				// Appended for every exchange. If the exchange text matches no case, strRequest is
				// still empty and the whole string is just |1195=<value>.
				strRequest = strRequest + "|" + Convert.ToString(1195) + "=" + this.m_nLastUpdateTime;
				// Encoding.ASCII replaces any non-ASCII character taken from combo text with '?'.
				byte[] btCriteria = System.Text.Encoding.ASCII.GetBytes(strRequest);
				m_stRequestStructure.l_btFilterCriteria = btCriteria;
				// l_nInstrumentType carries the same number that was written as the 1041 value.
				m_stRequestStructure.l_nInstrumentType = nInstrumentType;

				ProcessWebRequest(this,m_stRequestStructure);
			}
			catch(Exception eGeneric)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"FormAndProcessRequest()",eGeneric.Message,(short)CErrorLog.ERRLOG_FILE_ONLY);
			}
		}

		/// <summary>
		/// Hides the Key, SymbolForChart and SeriesForChart grid columns, then calls
		/// StartAsyncProcess. Each column is checked with Contains first, because the name indexer
		/// returns null for a missing column and setting Visible on null would throw. Any exception
		/// is logged.
		/// </summary>
		private void ProcessWebRequest(object f_objWindow,tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
		{
			try
			{
                if (m_dgvGridView.Columns.Contains("Key")) m_dgvGridView.Columns["Key"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SymbolForChart")) m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SeriesForChart")) m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                StartAsyncProcess();
            }
			catch(Exception e)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"ProcessWebRequest()",e.Message,(short)CErrorLog.ERRLOG_FILE_ONLY);
			}
		}
		#endregion

		#region Set Focus on the Form and Refresh
		/// <summary>
		/// Escape closes the form. Ctrl with either the keypad plus or the main-keyboard plus zooms
		/// in, and Ctrl with either minus zooms out. The checks are separate ifs, so the zoom tests
		/// still run after Close, though they cannot match Escape.
		/// </summary>
		private void CFrmActiveContract_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Escape)
				{
					this.Close();
				}
				if ((e.Control && (e.KeyCode == Keys.Add))||(e.Control && (e.KeyCode == Keys.Oemplus)))
				{
                    m_btnZoomIn_Click(sender, e);
				}
				if ((e.Control && (e.KeyCode == Keys.Subtract))||(e.Control && (e.KeyCode == Keys.OemMinus)))
				{
                    m_btnZoomOut_Click(sender, e);
				}
			}
			catch(Exception eGeneral)
			{
				TickerPlant_Common.CErrorLog.WriteLog("CFrmCommodityUnusualCrashers","CFrmActiveContract_KeyDown()",eGeneral.Message,(short)CErrorLog.ERRLOG_FILE_AND_SCREEN);
			}
		}
		#endregion

		#region Refresh Logic
		/// <summary>
		/// Starts the Refresh Timer
		/// </summary>
		private void StartRefreshTimer()
		{
			// Only subscribes to Tick and sets the interval; it does not start the timer. Each
			// call adds another subscription, so calling it twice would run the tick handler twice
			// on every expiry.
			this.m_objRefreshTimer.Tick += new EventHandler(this.m_objRefreshTimer_Tick);
			this.m_objRefreshTimer.Interval = System.Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
		}

		/// <summary>
		/// Function will be called by the timer ,when timer expiries
		/// Stops refresh timer and sends the request again
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_objRefreshTimer_Tick(object sender,EventArgs e)
		{
			try
			{
				// Stopping first means each expiry triggers one request, and this handler does not
				// restart the timer. m_nLastUpdateTime is not reset here, so this request sends
				// its current value under 1195.
				m_objRefreshTimer.Stop() ;
				FormAndProcessRequest();
			}
			catch( Exception ex )
			{
				TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName,"m_objRefreshTimer_Tick()",
					ex.Message,(short)CErrorLog.ERRLOG_FILE_ONLY);
			}
		}

		/// <summary>
		/// Stops the Refresh Timer
		/// </summary>
		private void StopRefreshTimer()
		{
			m_objRefreshTimer.Stop();
		}
		#endregion
        
		#region Clean Form Resources
		public void CFrmActiveContract_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Stopping the timer on close keeps a later tick from calling FormAndProcessRequest
			// against the closed form's controls.
			StopRefreshTimer();
		}
		#endregion
	}
}
