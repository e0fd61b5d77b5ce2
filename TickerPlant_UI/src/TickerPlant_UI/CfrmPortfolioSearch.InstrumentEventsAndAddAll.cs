/*
 * Responds to changes in the portfolio search form's instrument type, instrument, option type and
 * symbol box, and also handles the Add All button, activation and closing. Each selection handler
 * first resets, enables or reloads the dependent combos. When a symbol is typed, the handler
 * checks that it has at least two non-blank characters, refreshes a request header through
 * FillPortfolioInfo, and asks any subscribed delegates for expiry dates, symbols or product codes.
 * Symbol results are loaded behind a " -SELECT- " placeholder. The instrument-type handler keeps
 * its results in the shared m_objLorvaDexPortFolioInfo, while the other handlers build local
 * header objects. Delegate lookups are skipped silently when nothing is subscribed.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace TickerPlant_UI
{
	/// <summary>
	/// Summary description for CfrmPortfolioSearch.
	/// </summary>
	public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
	{
		/// <summary>
		/// Runs when the instrument type changes. It first refreshes which search options are
		/// enabled and reloads the instrument list. It then takes one exchange-specific path that
		/// rebuilds the request header or fills issuer and country lists, and finally refreshes the
		/// header when the symbol combo is enabled. A failure from FillInstrument or
		/// FillPortfolioInfo is logged and ends the handler early. Both combos' SelectedItem values
		/// are dereferenced directly, so both combos must have a selection when this fires.
		/// </summary>
		private void m_ComboInstrumentType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableDisableSearchOptions(m_ComboExchange.SelectedItem.ToString(), m_ComboInstrumentType.SelectedItem.ToString());
			// The instrument list is refilled only when both selections are non-empty. The
			// log-and-return block belongs to the inner FillInstrument test, so it fires only when
			// that call returns -1.
			if(m_ComboExchange.SelectedItem.ToString() != "" && m_ComboInstrumentType.SelectedItem.ToString() != "")
				if ( -1 == FillInstrument(m_ComboExchange.SelectedItem.ToString(), m_ComboInstrumentType.SelectedItem.ToString()))
			{
				TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillInstrument() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
				return;
			}

            // An else binds to the nearest if, so the issuer refresh runs only for this one
            // exchange text, and the instrument-type text picks which issuer fill runs. "ALL" is
            // passed here; the instrument handler later passes the chosen instrument text in the
            // same place.
            if ("NSE" == m_ComboExchange.Text)
                if ("WDM" == m_ComboInstrumentType.Text)
                    FillComboIssuer();
                else if ("DEBT" == m_ComboInstrumentType.Text)
                    FillNSEDEBTComboIssuer("ALL");

            // A typed symbol takes precedence. When the box is non-empty, none of the
            // exchange-specific else-if branches below run, and the shared header is refreshed
            // inside this block instead.
            if (m_TxtBoxSymbol.Text != "")
            {
                // Trim is applied only to the length test. A whitespace-only entry such as "  "
                // passes the non-empty check above, but its trimmed length of 0 triggers the
                // warning and the return.
                if (m_TxtBoxSymbol.Text.Trim().Length < 2)
                {
                    m_ListViewPortfolio.Items.Clear();

                    TickerPlant_Common.CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "PortFolio", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.m_TxtBoxSymbol.Focus();
                    return;
                }

                // Expiry dates are fetched only while the expiry combo is enabled. The combo is
                // emptied first, so an empty result leaves it blank instead of showing the
                // previous symbol's dates.
                if (m_ComboExpiryDates.Enabled)
                {
                    m_ComboExpiryDates.Items.Clear();
                    ArrayList arlExpiryDates = new ArrayList();

                    // The shared header goes through FillPortfolioInfo before the expiry delegate
                    // receives it, so whatever FillPortfolioInfo writes is already in place for
                    // that lookup. The raw, untrimmed symbol text is passed to the delegate.
                    if (-1 == FillPortfolioInfo(this.m_objLorvaDexPortFolioInfo))
                    {
                        m_ListViewPortfolio.Items.Clear();
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
                        return;
                    }


                    if (m_eventGetExpiry != null)
                        m_eventGetExpiry(this.m_objLorvaDexPortFolioInfo, this.m_TxtBoxSymbol.Text, ref arlExpiryDates); //Time Consuming Operation

                    // FillExpiryDate is skipped when no dates come back or no delegate is
                    // attached, which leaves the combo empty.
                    if (arlExpiryDates.Count > 0)
                        FillExpiryDate(m_ComboExchange.Text, arlExpiryDates);
                }

                // Option types are reloaded for the current exchange whenever the option combo is
                // enabled, whether or not any expiry dates were found.
                if (m_ComboOptionType.Enabled)
                    FillOptionType(m_ComboExchange.Text);

                // The header is filled a second time, after the expiry and option-type combos have
                // been reloaded, so it reflects those refreshed controls.
                if (-1 == FillPortfolioInfo(this.m_objLorvaDexPortFolioInfo))
                {
                    m_ListViewPortfolio.Items.Clear();
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
                    return;
                }
            }
            else if ("MoneyMkt" == m_ComboExchange.Text)
            {
                // This branch and the ones after it replace the shared header with a new object,
                // which discards anything an earlier selection wrote into it. Each then sets the
                // segment, and usually the instrument type, before requesting symbols.
                m_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                // The instrument-type text picks the segment and instrument-type pair. Any text
                // other than the two matched here falls through to the last pair.
                if ( m_ComboInstrumentType.Text == "OIS" )
                {                    
                    m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = TickerPlant_Common.CSegment.MONEY_MKT_OIS;
                    m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = TickerPlant_Common.CInstrumentType.MONEY_MKT_OIS; 
                }
                else if ( m_ComboInstrumentType.Text == "MONEY" )
                {                    
                    m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = TickerPlant_Common.CSegment.MONEY_MKT_BENCHMARK;
                    m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = TickerPlant_Common.CInstrumentType.MONEY_MKT_BENCHMARK; 
                }
                else
                {                    
                    m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = TickerPlant_Common.CSegment.MONEY_MKT_NDS;
                    m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = TickerPlant_Common.CInstrumentType.MONEY_MKT_NDS; 
                }

                // FillComboSymbol returns 0 on every path shown, so control continues to the final
                // header refresh.
                if ( -1 == this.FillComboSymbol( m_objLorvaDexPortFolioInfo ) )
                {
                    return;
                }
            }
            else if( "FIMMDA" == m_ComboExchange.Text )
            {
                #region "FIMMDA"
                this.m_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                this.m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = TickerPlant_Common.CSegment.FIMMDA;
                // Only the one matched text sets an instrument type. Any other text leaves the
                // value the new header object was constructed with.
                switch( m_ComboInstrumentType.Text )
                {
                    case "Benchmark Index":
                        this.m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = TickerPlant_Common.CInstrumentType.FIMMDA_BENCHMARK;
                        break;
                }
                
                if( -1 == this.FillComboSymbol( m_objLorvaDexPortFolioInfo ) )
                {
                    return;
                }
                #endregion
            }
            else if("FBIL" == m_ComboExchange.Text)
            {
                #region "FBIL (Financial Bench Mark)"
                this.m_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                this.m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = TickerPlant_Common.CSegment.FBIL;
                // Follows the same pattern as the previous branch, using this exchange's segment
                // and instrument-type constants.
                switch( m_ComboInstrumentType.Text )
                {
                    case "Benchmark Index":
                        this.m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = TickerPlant_Common.CInstrumentType.FBIL_BENCHMARK;
                        break;
                }

                if( -1 == this.FillComboSymbol( m_objLorvaDexPortFolioInfo ) )
                {
                    return;
                }
                #endregion
            }
            //GLOBAL IDX
            else if ("Global IDX" == this.m_ComboExchange.Text)
            {
                #region "Global IDX 2008-09-22"
                // Only the segment is set here; the instrument type keeps the value the new header
                // object starts with.
                this.m_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                this.m_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = TickerPlant_Common.CSegment.GLOBAL_INDEX;

                if ( -1 == this.FillComboSymbol( m_objLorvaDexPortFolioInfo ) )
                {
                    return;
                }
                #endregion
            }

                //ECOIND
            else if ("ECOIND" == this.m_ComboExchange.Text)
            {
                #region "ECOIND 2010-03-24"
                // The label wording switches between indicator and country based on the
                // instrument-type text. This branch fills the country details but does not replace
                // the shared header or reload the symbol combo.
                switch (m_ComboInstrumentType.Text)
                {
                    case "INDIA":
                        this.m_LblCountryName.Text = "Indicator :";
                        break;
                    default:
                        this.m_LblCountryName.Text = "Country :";
                        break;

                }
                this.FillECOINDCountryDetails(this.m_ComboInstrumentType.Text);
                #endregion
            }
            //ECOIND
             
            if (m_ComboSymbol.Enabled)
            {
                ArrayList arlPortFolio = new ArrayList();
                ArrayList arlDescriptionFieldList = new ArrayList();

                // This runs after whichever branch above completed without returning early. It
                // refreshes the shared header only when the symbol combo is enabled.
                if (-1 == FillPortfolioInfo(m_objLorvaDexPortFolioInfo))
                {
                    m_ListViewPortfolio.Items.Clear();
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
                    return;
                }
            }
        }

        /// <summary>
        /// Loads the symbol combo from the symbol delegate. It clears the combo, lets the delegate
        /// fill a list through the ref argument, and sorts that list with ArrayList's default
        /// comparer. It then adds the items and inserts " -SELECT- " at index 0, which is selected;
        /// for example, results B, A become " -SELECT- ", A, B. With no delegate attached, the
        /// combo is left untouched and 0 is still returned.
        /// </summary>
        short FillComboSymbol(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            if (this.m_eventGetSymbol != null)
            {
                ArrayList f_arlDescription = new ArrayList();
                this.m_ComboSymbol.Items.Clear();

                m_eventGetSymbol(f_objLorvaDexPortFolioInfo, ref f_arlDescription);  //Time Consuming Operation
                f_arlDescription.Sort();
                this.m_ComboSymbol.Items.AddRange(f_arlDescription.ToArray());
                this.m_ComboSymbol.Items.Insert(0, " -SELECT- ");
                this.m_ComboSymbol.SelectedIndex = 0;
            }
            return 0;
        }

				
		/// <summary>
		/// When focus leaves the symbol box, the expiry combo is emptied. For a symbol of at least
		/// two non-blank characters, it is then refilled from the expiry delegate using a fresh
		/// local header, so m_objLorvaDexPortFolioInfo is not changed. A short or empty symbol
		/// simply leaves the combo empty, without the warning that the selection handlers show.
		/// </summary>
		private void m_TxtBoxSymbol_Leave(object sender, System.EventArgs e)
		{
			if(m_ComboExpiryDates.Enabled)
			{
				m_ComboExpiryDates.Items.Clear();
				if(m_TxtBoxSymbol.Text != "" && m_TxtBoxSymbol.Text.Trim().Length >= 2)
				{
					TickerPlant_Common.CTickerPlantPortFolioInfo f_objTempLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
					ArrayList f_alstTemp = new ArrayList();
					if (-1 == FillPortfolioInfo(f_objTempLorvaDexPortFolioInfo))
					{
						m_ListViewPortfolio.Items.Clear();
						TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
						return;
					}

                    if (m_eventGetExpiry != null)
                        m_eventGetExpiry(f_objTempLorvaDexPortFolioInfo, this.m_TxtBoxSymbol.Text, ref f_alstTemp); //Time Consuming Operation

					if( f_alstTemp.Count > 0)
						FillExpiryDate(m_ComboExchange.Text, f_alstTemp);
				}
			}
		}

		/// <summary>
		/// Clears the results list, then takes one of two paths. For the one exchange and
		/// instrument-type combination tested first, with a symbol chosen, it rebuilds the symbol
		/// combo from the dedicated symbol delegate. Otherwise, when a symbol is typed, it
		/// validates the symbol, refreshes expiries or the header, and runs the search button
		/// handler. Both paths work on local header objects.
		/// </summary>
		private void m_ComboOptionType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
			m_ListViewPortfolio.Items.Clear();
			if(m_ComboExchange.Text == "CCIL" && m_ComboInstrumentType.Text == "CROMS" && m_ComboSymbol.Text != "")
			{
				TickerPlant_Common.CTickerPlantPortFolioInfo f_objTempLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
				ArrayList f_arlDescription = new ArrayList();

				f_objTempLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId    = TickerPlant_Common.CSegment.CCIL;
				f_objTempLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = TickerPlant_Common.CInstrumentType.CCIL_CROMS_GCSEC;
				
				// The code fields are filled only when an instrument is selected; otherwise the
				// delegate receives a header holding just the segment and instrument type. The
				// option-type text is stored in m_btInstrument and the instrument text in
				// m_btREPOIndicator, each ASCII-encoded, so any non-ASCII character becomes "?".
				if( m_ComboInstrument.SelectedIndex >= 0 )
				{
					f_objTempLorvaDexPortFolioInfo.m_btInstrument = System.Text.ASCIIEncoding.ASCII.GetBytes( m_ComboOptionType.Text );
					f_objTempLorvaDexPortFolioInfo.m_btCodeSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes( m_ComboSymbol.Text );
					f_objTempLorvaDexPortFolioInfo.m_btSettlementDealType = System.Text.ASCIIEncoding.ASCII.GetBytes( m_ComboSettlementDealType.Text );
					f_objTempLorvaDexPortFolioInfo.m_btREPOIndicator = System.Text.ASCIIEncoding.ASCII.GetBytes( m_ComboInstrument.Text );
				}

                if (m_eventCCILGetSymbol != null)
                    m_eventCCILGetSymbol(f_objTempLorvaDexPortFolioInfo, ref f_arlDescription); //Time Consuming Operation

				m_ComboSymbol.Items.Clear();
				m_ComboSymbol.Items.Add(" -SELECT- ");
				// When the returned list holds empty strings, only the non-empty entries are
				// added, after the placeholder. The existing items are cleared first on this path too.
				if(f_arlDescription.Contains(""))
				{
					for(int i=0; i<f_arlDescription.Count;i++)
					{
						string strDesc = Convert.ToString(f_arlDescription[i]);
						if(strDesc != "")
							m_ComboSymbol.Items.Add(strDesc);
					}
				}
				else
				{
					m_ComboSymbol.Items.Clear();
					m_ComboSymbol.Items.Add(" -SELECT- ");
					m_ComboSymbol.Items.AddRange(f_arlDescription.ToArray());
				}
				// The placeholder guarantees at least one item, so this block always runs. Turning
				// on Sorted reorders every item, the placeholder included, before index 0 is
				// selected.
				if(m_ComboSymbol.Items.Count > 0)
				{
					m_ComboSymbol.Sorted = true;
					m_ComboSymbol.SelectedIndex = 0;
				}
			}
			else if(m_TxtBoxSymbol.Text != "")
			{
				if(m_TxtBoxSymbol.Text.Trim().Length < 2)
				{
					m_ListViewPortfolio.Items.Clear();

					TickerPlant_Common.CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "PortFolio", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					this.m_TxtBoxSymbol.Focus();
					return;
				}

				// With expiries enabled, the header is filled once and the expiry dates are
				// reloaded; otherwise only the header is filled. Either way, a failure is logged
				// and the handler returns before the search starts.
				if(m_ComboExpiryDates.Enabled)
				{
					m_ComboExpiryDates.Items.Clear();
					ArrayList f_arlExpiryDates = new ArrayList();

					if (-1 == FillPortfolioInfo(f_objLorvaDexPortFolioInfo))
					{
						m_ListViewPortfolio.Items.Clear();
						TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
						return;
					}

                    if (m_eventGetExpiry != null)
                        m_eventGetExpiry(f_objLorvaDexPortFolioInfo, this.m_TxtBoxSymbol.Text, ref f_arlExpiryDates); //Time Consuming Operation

					if(f_arlExpiryDates.Count>0)
						FillExpiryDate(m_ComboExchange.Text, f_arlExpiryDates);
				}
				else if( -1 == FillPortfolioInfo(f_objLorvaDexPortFolioInfo))
				{
					m_ListViewPortfolio.Items.Clear();
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboOptionType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
					return;
				}

				// The search is started by calling the button handler directly with a null sender
				// and null arguments, so it finishes before this handler returns.
				this.m_BtnPortFolioSearch_Click(null,null);  //Time Consuming Operation
			}
			
		}
		
		/// <summary>
		/// Reacts to the instrument choice in three stages. First, an else-if chain on the
		/// instrument text enables, disables or resets the option-type, contract-type, currency,
		/// sector, expiry and trading-type controls, and reloads option types where needed. Next, a
		/// clearing stage resets m_nExecutedFlag and, when a symbol is typed, refreshes expiries
		/// and a local header. Finally, an exchange branch refreshes issuers, resets the index and
		/// sector selections, reloads and searches symbols, or reloads product codes. Instrument
		/// texts that the chain does not match leave those controls as they were.
		/// </summary>
		private void m_ComboInstrument_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strInstrument = this.m_ComboInstrument.Text;
			string strInstrumentType = m_ComboInstrumentType.Text;
			string strExchange_Key = this.m_ComboExchange.Text.ToString();

            #region  "NSE - FUTURES"
			// Future instruments show "N/A" in a disabled option-type combo and switch on the
			// contract-type check box, whichever way the exchange test inside goes.
			if(strInstrument == "FUTURE")
			{
				if(m_ComboExchange.Text == ComboIceExchanges.ICE.ToString() )
				{
					m_ComboOptionType.Items.Clear();
					m_ComboOptionType.Text = "N/A";
					m_ComboOptionType.Enabled = false;

					m_ChkBoxContractType.Enabled  = true;
					m_ChkBoxContractType.Checked = true;
				}
				else
				{
					m_ComboOptionType.Items.Clear();
					m_ComboOptionType.Text = "N/A";
					m_ComboOptionType.Enabled = false;
					
					m_ChkBoxContractType.Enabled  = true;
					m_ChkBoxContractType.Checked = true;
				}
			}
			else if(strInstrument == "FUTIDX")
			{
				m_ComboOptionType.Items.Clear();
				m_ComboOptionType.Text = "N/A";
				m_ComboOptionType.Enabled = false;
				
				m_ChkBoxContractType.Enabled  = true;
				m_ChkBoxContractType.Checked = true;
			}
			else if(strInstrument == "FUTSTK")
			{
				m_ComboOptionType.Items.Clear();
				m_ComboOptionType.Text = "N/A";
				m_ComboOptionType.Enabled = false;
				
				m_ChkBoxContractType.Enabled  = true;
				m_ChkBoxContractType.Checked = true;
			}
            #endregion

            #region "MCX - FUTURES"
			else if(strInstrument == "FUTCOM")
			{
				m_ComboOptionType.Items.Clear();
				m_ComboOptionType.Text = "N/A";
				m_ComboOptionType.Enabled = false;
				
				m_ChkBoxContractType.Enabled  = true;
				m_ChkBoxContractType.Checked = true;
			}
            #endregion
			
            #region "OPTION FUTURES"
			else if(strInstrument == "OPTFUT" || strInstrument == "OPTCOM")
			{
				m_ChkBoxContractType.Checked =false;
				m_ComboContractType.Items.Clear();
				m_ComboContractType.Text = "N/A";
				m_ComboContractType.Enabled = false;
				m_ChkBoxContractType.Enabled  = false;

				m_ComboOptionType.Enabled = true;
				this.FillOptionType(strExchange_Key, "OPTFUT");
			}
            #endregion

            #region "SPREAD"
			else if(strInstrument == "SPREAD")
			{
				m_ChkBoxContractType.Checked = false;
				m_ComboContractType.Items.Clear();
				m_ComboContractType.Text = "N/A";
				m_ComboContractType.Enabled = false;
				m_ChkBoxContractType.Enabled  = false;

				m_ComboOptionType.Items.Clear();
				m_ComboOptionType.Text = "N/A";
				m_ComboOptionType.Enabled = false;
			}
            #endregion // OPTION SPREAD

            #region "OPTION"
			else if(strInstrument == "OPTION" && m_ComboExchange.Text != "LME")
			{
				m_ChkBoxContractType.Checked =false;
				m_ComboContractType.Items.Clear();
				m_ComboContractType.Text = "N/A";
				m_ComboContractType.Enabled = false;
				m_ChkBoxContractType.Enabled  = false;

				m_ComboOptionType.Enabled = true;
				this.FillOptionType(strExchange_Key);
			}
            #endregion

			//NSE-4.0 start
			else if(strInstrument == "OPTIDX")//NSE-4.0
			{
				this.m_ChkBoxContractType.Checked =false;
				this.m_ComboContractType.Items.Clear();
				this.m_ComboContractType.Text = "N/A";
				this.m_ComboContractType.Enabled = false;
				this.m_ChkBoxContractType.Enabled  = false; //NSE-4.0

				this.m_ComboOptionType.Enabled = true;
				this.FillOptionType(strExchange_Key,"OPTIDX");
			}
            else if (strInstrument == "OPTSTK")
            {
                m_ComboOptionType.Enabled = true;  //NSE-4.0
                FillOptionType(strExchange_Key, "OPTSTK");

                m_ChkBoxContractType.Checked = false;
                m_ComboContractType.Items.Clear();
                m_ComboContractType.Text = "N/A";
                m_ComboContractType.Enabled = false;
                m_ChkBoxContractType.Enabled = false;
            }//NSE-4.0 end
            #region "NSE - OPTION"
            else if (strInstrument == "OPTION" || strInstrument == "TAPO")
			{
				m_ComboOptionType.Enabled = true;

				m_ComboCurrencyCode.Visible = true;
                m_ComboCurrencyCode.Enabled = true;//BSE5.0 NSEZINC Release Change
                m_ComboSector.Visible = false;
                m_ComboSector.Enabled = false;
                //NSE-4.0 start
                //For CDS-Option(m_btCodeSymbol ---> CurrencyPair) Issue
                m_ComboExpiryDates.Enabled = true;
				//NSE-4.0 end
                this.FillOptionType(strExchange_Key);
				this.m_ComboTradingType.Enabled = true;     //HNX
            }
            #endregion
            #region "FORWARD"
            else if (strInstrument == "FWD OFFICIAL" || strInstrument == "FWD OUTRIGHT" || strInstrument == "FWD UNOFFICIAL")
            {
                m_ComboOptionType.Items.Clear();
                m_ComboOptionType.Text = "N/A";
                m_ComboOptionType.Enabled = false;
                m_ComboCurrencyCode.Visible = true;
                m_ComboCurrencyCode.Enabled = true;//BSE5.0 NSEZINC Release Change
                m_ComboSector.Visible = false;
                m_ComboSector.Enabled = false;
                m_ComboExpiryDates.Items.Clear();
                m_ComboExpiryDates.Enabled = false;
                this.m_ComboTradingType.Enabled = true;     //HNX
            }
            #endregion
            #region "INDEX"
            else if(strInstrument == "INDEX")
			{
				// Setting SelectedIndex to 0 on the currency and trading-type combos requires each
				// to hold at least one item, or the assignment throws. Both combos are then shown
				// but disabled, which fixes index searches to their first entries.
				m_ComboOptionType.Items.Clear();
				m_ComboOptionType.Text = "N/A";
				m_ComboOptionType.Enabled = false;
				this.m_ComboCurrencyCode.SelectedIndex=0;
				m_ComboCurrencyCode.Visible = true;
                m_ComboCurrencyCode.Enabled = false;//BSE5.0 NSEZINC Release Change									
				m_ComboSector.Visible = false;
				m_ComboSector.Enabled = false;
				m_ComboExpiryDates.Items.Clear();
				m_ComboExpiryDates.Enabled = false;
                //HNX
                this.m_ComboTradingType.SelectedIndex = 0;
                this.m_ComboTradingType.Visible = true;
                this.m_ComboTradingType.Enabled = false;
			}
			#endregion
            #region "WAREHOUSE"
            else if(strInstrument == "WAREHOUSE")
			{
				// Swaps the visible combo: currency is hidden and sector is shown but disabled.
				// Expiries are disabled without clearing their items.
				m_ComboOptionType.Items.Clear();
				m_ComboOptionType.Text = "N/A";
				m_ComboOptionType.Enabled = false;
				m_ComboCurrencyCode.Visible = false;
                m_ComboCurrencyCode.Enabled = false;//BSE5.0 NSEZINC Release Change
                m_ComboSector.Visible = true;
				m_ComboSector.Enabled = false;

				m_ComboExpiryDates.Enabled = false;
                //HNX
                this.m_ComboTradingType.Enabled = true;
			}
            #endregion

            #region "CURRENCY"
            else if(strInstrument == "SPREAD 3M" || strInstrument == "SPREADS")
			{
				m_ComboOptionType.Items.Clear();
				m_ComboOptionType.Text = "N/A";
				m_ComboOptionType.Enabled = false;
				m_ComboCurrencyCode.Visible = true;
                m_ComboCurrencyCode.Enabled = true;//BSE5.0 NSEZINC Release Change
                m_ComboSector.Visible = false;
				m_ComboSector.Enabled = false;
				
				m_ComboExpiryDates.Enabled = false;
                this.m_ComboTradingType.Enabled = true;     //HNX
            }

			else if(strInstrument == "FUTCUR" || strInstrument == "FUTIRD") // "Currency & "Interest rate"
			{
				m_ComboOptionType.Items.Clear();
				m_ComboOptionType.Text = "N/A";
				m_ComboOptionType.Enabled = false;
				
				m_ChkBoxContractType.Enabled  = true;
				m_ChkBoxContractType.Checked = true;
			}
			else if(strInstrument == "OPTCUR")// "Currency
			{
				m_ChkBoxContractType.Checked =false;
				m_ComboContractType.Items.Clear();
				m_ComboContractType.Text = "N/A";
				m_ComboContractType.Enabled = false;
				m_ChkBoxContractType.Enabled  = false;
                m_ComboOptionType.Enabled = true; //NSE-4.0

				this.FillOptionType(strExchange_Key);
			}
            #endregion

            #region  "LME"
            else if(strInstrument == "SPECIAL" || strInstrument == "BASKET")
			{
				// Within this shared branch, only the option-type enablement differs between the
				// two texts: enabled for "SPECIAL" and disabled for "BASKET". Both reload option
				// types.
				if(strInstrument == "SPECIAL")
				{
					m_ComboOptionType.Enabled = true;
				}
				else if(strInstrument == "BASKET")
				{
					m_ComboOptionType.Enabled = false;
				}

				m_ChkBoxContractType.Checked =false;
				m_ComboContractType.Items.Clear();
				m_ComboContractType.Text = "N/A";
				m_ComboContractType.Enabled = false;
				m_ChkBoxContractType.Enabled  = false;
				
				this.FillOptionType(strExchange_Key);
            }
            #endregion

            #region "Clearing..."
            // The clearing stage runs for every instrument text, matched or not, and resets
            // m_nExecutedFlag before any lookup.
            m_nExecutedFlag = 0;

			// This stage works on a local header object rather than the shared field. The same
			// object is reused for the expiry, header and symbol steps below.
			TickerPlant_Common.CTickerPlantPortFolioInfo objTemp = new TickerPlant_Common.CTickerPlantPortFolioInfo();
			if(m_TxtBoxSymbol.Text != "")
			{
				if(m_TxtBoxSymbol.Text.Trim().Length < 2)
				{
					m_ListViewPortfolio.Items.Clear();

					TickerPlant_Common.CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "PortFolio", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					this.m_TxtBoxSymbol.Focus();
					return;
				}

				if(m_ComboExpiryDates.Enabled)
				{
					m_ComboExpiryDates.Items.Clear();
					ArrayList f_arlExpiryDates = new ArrayList();

					if (-1 == FillPortfolioInfo(objTemp))
					{
						m_ListViewPortfolio.Items.Clear();
						TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
						return;
					}

                    if (m_eventGetExpiry != null)
                        m_eventGetExpiry(objTemp, this.m_TxtBoxSymbol.Text, ref f_arlExpiryDates); //Time Consuming Operation

					if(f_arlExpiryDates.Count>0)
						FillExpiryDate(m_ComboExchange.Text, f_arlExpiryDates);
				}

				// The header is filled again after the expiry reload, so it reflects the newly
				// filled expiry combo.
				if(-1 == FillPortfolioInfo(objTemp))
				{
					m_ListViewPortfolio.Items.Clear();
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
					return;
				}
			}

			//2006-01-24
            if ("NSE" == this.m_ComboExchange.Text.ToString())
            {
                if (strInstrumentType == "DEBT")
                {
                    // The debt issuer list is requested with the chosen instrument text, in the
                    // place where the instrument-type handler passes "ALL".
                    FillNSEDEBTComboIssuer(strInstrument );
                }
                else
                {
                    // Index and sector are reset to their first entries only when they hold items,
                    // which avoids an out-of-range selection on an empty combo.
                    if (this.m_ComboIndex.Items.Count > 0)
                        this.m_ComboIndex.SelectedIndex = 0;

                    if (this.m_ComboSector.Items.Count > 0)
                        this.m_ComboSector.SelectedIndex = 0;
                }
            }
                //CCIL
            else if (m_ComboExchange.Text == ComboCCILExchanges.CCIL.ToString())
            {
                // For this exchange, the header is refilled and the symbol combo reloaded from it.
                // A profile search is raised only when the combo text is a real symbol rather than
                // the placeholder.
                if (-1 == FillPortfolioInfo(objTemp))
                {
                    m_ListViewPortfolio.Items.Clear();
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillPortfolioInfo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
                    return;
                }
                ArrayList arrDescription = new ArrayList();
                if (-1 == FillSymbolCombo(objTemp, ref arrDescription))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboInstrumentType_SelectedIndexChanged()", "FillSymbolCombo() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
                    return;
                }
                if(this.m_ComboSymbol.Text != null && this.m_ComboSymbol.Text != " -SELECT- ")
                {
                    if(this.m_eventProfileSearch != null)
                    {
                        // ViewType is set to "Search" before the search delegate runs, and this
                        // handler's EventArgs is forwarded to it unchanged.
                        this.ViewType="Search";
                        this.m_eventProfileSearch(objTemp,e);  //Time Consuming Operation
                    }
                }
            }
            #endregion
            //HNX
            else if(this.m_ComboExchange.Text.ToString()=="TULLETT")
			{
                // Product codes come from the product-code delegate, keyed by the instrument-type
                // and instrument texts. The combo is always cleared; only a non-empty result is
                // sorted, loaded and has its first entry selected, so no results leaves the combo
                // blank.
                ArrayList arlProductCode = new ArrayList();
                if (this.m_delGetTullettProductCode != null)
                    this.m_delGetTullettProductCode(this.m_ComboInstrumentType.Text, this.m_ComboInstrument.Text, ref arlProductCode);

                this.m_ComboBoxProductCode.Items.Clear();
                if (arlProductCode.Count > 0)
                {
                    arlProductCode.Sort();
                    this.m_ComboBoxProductCode.Items.AddRange(arlProductCode.ToArray());
                    this.m_ComboBoxProductCode.SelectedIndex = 0;
                }
            }
		}
		
        #region "IGeneralUIWindow Members"
		/// <summary>
		/// Returns a fixed literal matching the class name rather than the form's Name or Text, so
		/// the value does not follow caption changes.
		/// </summary>
		public string GetWindowName()
		{
			return "CfrmPortfolioSearch";
		}
	
		/// <summary>
		/// Bounds is in the parent's coordinates, which for a child form means its container's
		/// client area, and it includes the border and title bar.
		/// </summary>
		public System.Drawing.Rectangle GetWindowRectangle()
		{
			return this.Bounds;
		}

        /// <summary>
        /// Reports the form's current WindowState: Normal, Minimized or Maximized.
        /// </summary>
        public System.Windows.Forms.FormWindowState GetWindowState()
        {

            return this.WindowState;
        }
        #endregion

        /// <summary>
        /// Each time the form becomes active, it passes itself to OnUIPictureChangeEvent.
        /// </summary>
        private void CfrmPortfolioSearch_Activated(object sender, System.EventArgs e)
		{
            this.OnUIPictureChangeEvent(this);
		}

		/// <summary>
		/// When m_nPortfolioCheck is 1, the close-button logic runs first with null arguments. The
		/// z-order change is then reported and, if a delegate is subscribed, alert data is written.
		/// e.Cancel is never set here, so the close always proceeds.
		/// </summary>
		private void CfrmPortfolioSearch_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            if(1 == m_nPortfolioCheck)
            {
                m_BtnClose_Click(null, null);
            }

            this.MDIChildrenZOrderChangeEvent(this);

            if( this.m_eventWriteAlertData != null)
            {
                this.m_eventWriteAlertData();
            }
		}

        /// <summary>
        /// Calls AddSelectedRow with nAll set to 1, and does nothing when the results list is
        /// empty. The remove, remove-all and save buttons are enabled only once the
        /// created-portfolio list holds items, so a call that adds nothing leaves them as they
        /// were.
        /// </summary>
        private void m_BtnAddAll_Click(object sender, System.EventArgs e)
		{
			short nAll = 1;
			if( 0 < m_ListViewPortfolio.Items.Count )
			{
				if ( -1 == AddSelectedRow(nAll))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_BtnAddAll_Click()", "AddSelectedRow() Failed.", TickerPlant_Common.ErrorLogLevel.ERROR);
					return;
				}

				if(0 < m_ListViewCreatePortfolio.Items.Count)
				{
					m_BtnRemoveAll.Enabled = true;
					m_BtnRemove.Enabled = true;
					m_BtnSave.Enabled = true;
				}
			}
        }
    }
}
