/*
 * Routes market messages into the option chain window and tears down its subscriptions when the
 * form closes. ProcessMessage switches on segment, instrument type and message code. NSE equity
 * touchlines and index broadcasts refresh m_nSpotPrice and the title and current-value labels.
 * NSE, NCX and MCX derivative touchlines and open-interest messages are turned into a string key
 * by the matching CreateKey and then handed to the grid add or update helpers. For NCX and MCX,
 * touchlines whose key ends in "XX" write a scaled price into a static spot-price table under
 * l_str_FUTKey, and the option-row updates read that price back. On closing, the handler raises
 * the delete events for the exchange picked in the exchange combo and removes this window's
 * entries from the shared tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_NSE;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow 
	{
		/// <summary>
		/// Returns the signed gap between trade time and settlement time in fractional days. For
		/// example, a settlement 2 days and 12 hours after the trade stamp gives 2.5, and a
		/// settlement before the trade stamp gives a negative value.
		/// </summary>
		double GetDaysUntilExpiration(DateTime f_objTradeDateTimeStamp,DateTime	f_objSettlementDate)
		{
			// Starts at 0.0 so that, if the catch below runs, the caller gets zero days rather
			// than an unset value.
			double nDaysToExpiration = 0.0;
			
			try
			{
				// TotalDays keeps the time-of-day part as a fraction; it does not round to whole
				// calendar days.
				nDaysToExpiration		= (f_objSettlementDate-f_objTradeDateTimeStamp).TotalDays;
			}
			catch(Exception L_Exc)
			{
				// The error is only written to the log file; the method then falls through and
				// returns the 0.0 set above.
				CErrorLog.WriteLog("CFrmOptionCalculator","GetDaysUntilExpiration()",L_Exc.Message,(short)MSGLOGCONFIGURATION.LOGGED_INTO_FILE);
			}

			return nDaysToExpiration;

		}
        /// <summary>
        /// Handles one broadcast message for this window. It returns -1 when a derivative key
        /// cannot be built; every other path, including an exception, returns 0. Messages whose
        /// segment, instrument type or code match no case below fall through untouched.
        /// f_nOnlineFlag of 0 sends derivative touchlines to the AddValuesInGrid* builders, and any
        /// other value sends them to the update path. The update path also depends on
        /// m_bApplyButton and the label-change flags.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                int nSegmentID = 0;
                int nInstrumentType = 0;
                int nMessageCode = 0;
                // These three header values pick the case at each level of the nested switch that
                // follows.
                nSegmentID = f_objGeneralMessage.GetSegmentId();
                nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                nMessageCode = f_objGeneralMessage.GetMsgCode();
                // The form's selected instrument token; only equity or index messages carrying
                // this same FT code may change the spot price.
                int nInstrumentToken = this.m_nFTCode;
                // Top-level dispatch on segment: the NSE F&O segment covers both its equity or
                // index messages and its derivative messages, and the NCX and MCX segments each
                // have their own branch.
                switch (nSegmentID)
                {
                    // In the NSE F&O segment, the instrument type decides whether the message
                    // moves the underlying's spot price or updates option rows.
                    case TickerPlant_NSE.GLOBALDEFINES.NSEFO_SEGMENT:
                        switch (nInstrumentType)
                        {
                            case TickerPlant_NSE.GLOBALDEFINES.EQ_CASH_INST_TYPE:
                                switch (nMessageCode)
                                {
                                    case TickerPlant_NSE.GLOBALDEFINES.TOUCHLINE_MSG_CODE:

                                        CMarketWatchDataInfo L_ObjMarketWatchDataInfoTouchEQ = new CMarketWatchDataInfo();
                                        // The cast depends on the message code: a touchline code
                                        // under the equity instrument type always arrives as this
                                        // concrete class. A different runtime type would throw and
                                        // be caught by the outer handler.
                                        CTickerPlantNSEEQTouchline l_ObjTickerPlantNSEEQTouchline = (CTickerPlantNSEEQTouchline)f_objGeneralMessage;
                                        if (l_ObjTickerPlantNSEEQTouchline.m_nFTCode == nInstrumentToken)
                                        {
                                            // A zero last traded price is skipped so that a quote
                                            // with no trade does not wipe a spot price already
                                            // shown. The feed sends paise, so 1845075 becomes
                                            // 18450.75.
                                            if (l_ObjTickerPlantNSEEQTouchline.m_nLastTradedPrice != 0)
                                            {
                                                this.m_nSpotPrice = l_ObjTickerPlantNSEEQTouchline.m_nLastTradedPrice * 0.01;
                                            }
                                            // Labels are only refreshed after the user has applied
                                            // a selection; before that, the spot price is still
                                            // recorded but not shown.
                                            if (m_bApplyButton)
                                            {
                                                // The title is only rewritten when it already has
                                                // text, so an empty title stays empty. When no spot
                                                // is known, the title shows just the symbol, without
                                                // the ": price" suffix.
                                                if (m_tpLableTitle.Text != "")
                                                {
                                                    if (m_nSpotPrice != 0)
                                                    {
                                                        // RemoveTrailingNullChar turns the fixed-width
                                                        // symbol byte field into display text, which yields
                                                        // a title such as "SYMBOL : 18450.75".
                                                        m_tpLableTitle.Text = CCommonFunctions.RemoveTrailingNullChar(l_ObjTickerPlantNSEEQTouchline.m_btSymbol) + " : " + m_nSpotPrice.ToString("0.00");
                                                    }
                                                    else
                                                    {
                                                        m_tpLableTitle.Text = CCommonFunctions.RemoveTrailingNullChar(l_ObjTickerPlantNSEEQTouchline.m_btSymbol);
                                                    }
                                                        
                                                }
                                                // This flag acts once. m_str copies the symbol combo
                                                // only when both combos hold a real choice rather
                                                // than their placeholder text, and the flag is then
                                                // cleared. Later touchlines therefore reuse the
                                                // captured name even if the combos change.
                                                if (m_btnApplyValueLabelChange)
                                                {

                                                    if (m_TPComboBoxSymbol.Text != "-SELECT-" && m_TPComboBoxExpiry.Text != " -SELECT- " )
                                                    {
                                                        m_str = m_TPComboBoxSymbol.Text;
                                                    }

                                                    m_btnApplyValueLabelChange = false;
                                                }

                                                

                                                // An empty underlying box means the label shows the
                                                // live spot with two decimals. Any text typed into
                                                // the box replaces the live value, paired with the
                                                // current symbol combo text.
                                                if (m_txtUnderlying.Text == "")
                                                {
                                                    
                                                    m_TPLabelCurrentValue.Text = m_str +
                                                                                    " : " +
                                                                                    m_nSpotPrice.ToString("0.00");
                                                                                    
                                                }
                                                else
                                                {
                                                    m_TPLabelCurrentValue.Text = m_TPComboBoxSymbol.Text +
                                                        " : " +
                                                        m_txtUnderlying.Text;
                                                }

                                            }

                                        }

                                        break;

                                    #region Multiple_Indices

                                    // Index broadcasts take the place of equity touchlines for
                                    // index underlyings and use the index close value as the spot
                                    // price.
                                    case TickerPlant_NSE.GLOBALDEFINES.MULTIPLE_INDICES_BCAST_MSG_CODE:
                                        CMarketWatchDataInfo L_ObjMarketWatchDataInfoTouchEQMultipleIndices = new CMarketWatchDataInfo();
                                        CTickerPlantNSEEQMultipleIndicesBcast l_ObjTickerPlantNSEEQMultipleIndices = (CTickerPlantNSEEQMultipleIndicesBcast)f_objGeneralMessage;
                                        if (l_ObjTickerPlantNSEEQMultipleIndices.m_nFTCode == nInstrumentToken)
                                        {
                                            // As with equity touchlines, a zero close value leaves
                                            // the previous spot price in place; 2245060 becomes
                                            // 22450.60 after scaling by 0.01.
                                            if (l_ObjTickerPlantNSEEQMultipleIndices.m_nCloseIndexValue != 0)
                                            {
                                                this.m_nSpotPrice = l_ObjTickerPlantNSEEQMultipleIndices.m_nCloseIndexValue * 0.01;
                                            }
                                            if (m_bApplyButton)
                                            {
                                                // Unlike the equity case, the title here is set even
                                                // when it is currently empty, using the index name
                                                // field instead of the symbol.
                                                if (m_nSpotPrice != 0)
                                                {
                                                    m_tpLableTitle.Text = CCommonFunctions.RemoveTrailingNullChar(l_ObjTickerPlantNSEEQMultipleIndices.m_btIndexName) + " : " + m_nSpotPrice.ToString("0.00");
                                                }
                                                else
                                                {
                                                    m_tpLableTitle.Text = CCommonFunctions.RemoveTrailingNullChar(l_ObjTickerPlantNSEEQMultipleIndices.m_btIndexName);
                                                }
                                                string s;
                                                // Captures the symbol once per set of the flag,
                                                // under the same placeholder checks as the equity
                                                // touchline branch.
                                                if (m_btnApplyValueLabelChange)
                                                {

                                                    if (m_TPComboBoxSymbol.Text != "-SELECT-" && m_TPComboBoxExpiry.Text != " -SELECT- ")
                                                    {
                                                        m_str = m_TPComboBoxSymbol.Text;
                                                    }

                                                    m_btnApplyValueLabelChange = false;
                                                }
                                                // The label follows the same rule as for equity:
                                                // live spot when the underlying box is empty,
                                                // otherwise the typed value.
                                                if (m_txtUnderlying.Text == "")
                                                { 
                                                    s = m_str + " " + ":" + " " + m_nSpotPrice.ToString("0.00"); 
                                                }
                                                else
                                                {
                                                    s = m_TPComboBoxSymbol.Text + " " + ":" + " " + m_txtUnderlying.Text;  
                                                }
                                                m_TPLabelCurrentValue.Text = s;
                                            }
                                        }

                                        break;
                                    #endregion
                                }

                                break;

                            // Derivative messages in the NSE segment feed the option grid rather
                            // than the spot price.
                            case TickerPlant_NSE.GLOBALDEFINES.FUT_OPT_INST_TYPE:

                                switch (nMessageCode)
                                {
                                    // Open-interest messages are keyed the same way as touchlines,
                                    // so the OI values land on the same grid row as that
                                    // contract's prices.
                                    case TickerPlant_NSE.GLOBALDEFINES.OI_INFO_MSG_CODE:
                                        string l_sKey = "";
                                        CMarketWatchDataInfo L_ObjMarketWatchDataInfoOIFA0 = new CMarketWatchDataInfo();
                                        CTickerPlantNSEFAOOpenInterestInfo L_ObjTickerPlantNSEFAOOpenInterestInfo =
                                            (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;

                                        // CreateKey builds the row key from segment, instrument
                                        // type, FT code, instrument, expiry, strike and option
                                        // type. A -1 result stops processing, and ProcessMessage
                                        // returns -1 to its caller.
                                        if (-1 == CNSEFAOTouchlineDetail.CreateKey((int)L_ObjTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                             (int)L_ObjTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, L_ObjTickerPlantNSEFAOOpenInterestInfo.m_nFTCode,
                             L_ObjTickerPlantNSEFAOOpenInterestInfo.m_btInstrument, L_ObjTickerPlantNSEFAOOpenInterestInfo.m_nExpiryDate, L_ObjTickerPlantNSEFAOOpenInterestInfo.m_nStrikePrice, L_ObjTickerPlantNSEFAOOpenInterestInfo.m_btOptionType, ref l_sKey))
                                        {
                                            return -1;
                                        }
                                        // The OI grid helper receives the already-built key along
                                        // with the raw message.
                                        AddOIRecordsInGridView(f_objGeneralMessage, f_nOnlineFlag, l_sKey);
                                        break;

                                    case TickerPlant_NSE.GLOBALDEFINES.TOUCHLINE_MSG_CODE:
                                        CMarketWatchDataInfo L_ObjMarketWatchDataInfoTouchFA0 = new CMarketWatchDataInfo();
                                        CTickerPlantNSEFAOTouchline L_ObjTickerPlantNSEFAOTouchline =
                                            (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;

                                        string l_sKeyTL = "";
                                        // The touchline key uses the same fields as the OI key
                                        // above; the grid helpers depend on the two matching for
                                        // the same contract.
                                        if (-1 == CNSEFAOTouchlineDetail.CreateKey((int)L_ObjTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                            (int)L_ObjTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, L_ObjTickerPlantNSEFAOTouchline.m_nFTCode,
                            L_ObjTickerPlantNSEFAOTouchline.m_btInstrument, L_ObjTickerPlantNSEFAOTouchline.m_nExpiryDate, L_ObjTickerPlantNSEFAOTouchline.m_nStrikePrice, L_ObjTickerPlantNSEFAOTouchline.m_btOptionType, ref l_sKeyTL))
                                        {
                                            return -1;
                                        }
                                        // With the flag at 0, every NSE derivative touchline goes
                                        // to AddValuesInGrid, whether or not its key ends in "XX".
                                        if (f_nOnlineFlag == 0)
                                        {
                                            int m = L_ObjTickerPlantNSEFAOTouchline.m_nStrikePrice;
                                            if (l_sKeyTL.EndsWith("XX"))
                                            {
                                                AddValuesInGrid(f_objGeneralMessage, f_nOnlineFlag);

                                            }
                                            else
                                            {
                                                AddValuesInGrid(f_objGeneralMessage, f_nOnlineFlag);
                                            }
                                        }
                                        else
                                        {
                                            // For live updates, only keys not ending in "XX" reach
                                            // the grid, and only after Apply. Touchlines whose key
                                            // ends in "XX" cause no change in this branch.
                                            if (!l_sKeyTL.EndsWith("XX"))
                                            {
                                                if (m_bApplyButton)
                                                    UpdateRecordsInGridView(f_objGeneralMessage, f_nOnlineFlag, l_sKeyTL);
                                            }
                                        }
                                        break;

                                    // Detailed-feed messages only have their key built, with a
                                    // space in the instrument slot. A failed key returns -1;
                                    // otherwise the message changes nothing here.
                                    case TickerPlant_NSE.GLOBALDEFINES.DETAILED_FEED:
                                        CMarketWatchDataInfo L_ObjMarketWatchDataInfoTouchFAD = new CMarketWatchDataInfo();
                                        CTickerPlantNSEFAOTouchline L_ObjTickerPlantNSEFAOTouchlineDetailedFeed =
                                            (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
                                        string l_sKeyD = "";
                                        if (-1 == CNSEFAOTouchlineDetail.CreateKey((int)L_ObjTickerPlantNSEFAOTouchlineDetailedFeed.m_objTickerPlantMsgHeader.m_nSegmentId,
                            (int)L_ObjTickerPlantNSEFAOTouchlineDetailedFeed.m_objTickerPlantMsgHeader.m_nInstrumentType,
                             L_ObjTickerPlantNSEFAOTouchlineDetailedFeed.m_nFTCode, TickerPlant_NSE.GLOBALDEFINES.CHAR_SPACE,
                              L_ObjTickerPlantNSEFAOTouchlineDetailedFeed.m_nExpiryDate, L_ObjTickerPlantNSEFAOTouchlineDetailedFeed.m_nStrikePrice, L_ObjTickerPlantNSEFAOTouchlineDetailedFeed.m_btOptionType, ref l_sKeyD))
                                        {
                                            return -1;
                                        }
                                        break;
                                }

                                break;
                        }

                        break;

                    #region NSE_CUR_Option_Chain
                    // NCX derivative branch. Its touchlines both maintain the shared NSECUR
                    // spot-price table and update option rows priced from that table.
                    case CCommonInfoGlobalDefines.NCX_FO_SEGMENT:
                        switch (nInstrumentType)
                        {
                            case TickerPlant_NCX.GLOBALDEFINES.NCX_FO_SEG_INST_TYPE:
                                switch (nMessageCode)
                                {
                                    case TickerPlant_NCX.GLOBALDEFINES.NCX_TOUCHLINE_MSG_CODE:

                                        CMarketWatchDataInfo L_ObjMarketWatchDataInfoTouchFA0 = new CMarketWatchDataInfo();
                                        CTickerPlantNCXFAOTouchline l_ObjTickerPlantNCXFAOTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;

                                        string l_sKeyTL = "";
                                        // The NCX key is built with a space in place of the
                                        // instrument field. Its "XX" suffix decides below whether
                                        // the message feeds the spot table or an option row.
                                        if (-1 == CNCXFAOTouchlineDetail.CreateKey((int)l_ObjTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                            (int)l_ObjTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_ObjTickerPlantNCXFAOTouchline.m_nFTCode,
                            TickerPlant_NSE.GLOBALDEFINES.CHAR_SPACE, l_ObjTickerPlantNCXFAOTouchline.m_nExpiryDate, l_ObjTickerPlantNCXFAOTouchline.m_nStrikePrice, l_ObjTickerPlantNCXFAOTouchline.m_btOptionType, ref l_sKeyTL))
                                        {
                                            return -1;
                                        }
                                        // With the flag at 0, every NCX touchline goes to
                                        // AddValuesInGridForNSECUR, whatever its key suffix.
                                        if (f_nOnlineFlag == 0)
                                        {
                                            
                                                if (l_sKeyTL.EndsWith("XX"))
                                                {
                                                    AddValuesInGridForNSECUR(f_objGeneralMessage, f_nOnlineFlag);

                                                }
                                                else
                                                {
                                                        AddValuesInGridForNSECUR(f_objGeneralMessage, f_nOnlineFlag);
                                                }
                                            

                                        }
                                        else
                                        {
                                            // Touchlines with an "XX" key feed the spot-price
                                            // table; all others fall to the option-row branch
                                            // further down.
                                            if (l_sKeyTL.EndsWith("XX"))
                                            {
                                                // The first such touchline after m_strFirstTime is
                                                // set resets the label to "Spot Price" and zeroes
                                                // m_nSpotPriceNCX. It then seeds the shared table
                                                // from the closing price and clears the flag, so the
                                                // seeding happens once per set of the flag.
                                                if (m_strFirstTime)
                                                {
                                                    m_strNCX = "Spot Price";
                                                    this.m_nSpotPriceNCX = 0;
                                                    m_TPLabelCurrentValueNCXFirstTime.Text = m_strNCX;
                                                    m_strFirstTime = false;
                                                    // An empty l_str_FUTKey means no table entry is
                                                    // written. The closing price is held in
                                                    // ten-thousandths, so 832500 is stored as 83.25.
                                                    if (l_str_FUTKey != "")
                                                    {
                                                        // Add would throw on a duplicate key, so an existing
                                                        // entry is overwritten through the indexer instead.
                                                        if (!CCommonFunctions.m_objHashTableSpotPriceNSECUR.ContainsKey(l_str_FUTKey))
                                                            CCommonFunctions.m_objHashTableSpotPriceNSECUR.Add(l_str_FUTKey, l_ObjTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice * 0.0001);
                                                        else
                                                            CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey] = l_ObjTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice * 0.0001;
                                                    }
                                                }
                                                else
                                                {
                                                    // Later "XX" touchlines are used only when their
                                                    // last traded price is non-zero. Even then, the
                                                    // value stored is the closing price, not the last
                                                    // traded price.
                                                    if (l_ObjTickerPlantNCXFAOTouchline.m_nLastTradedPrice != 0)
                                                    {
                                                        // m_objNCXFUTUREHashTable holds the futures key as a
                                                        // value, so only the touchline for that contract may
                                                        // refresh the shared spot entry.
                                                        if (m_objNCXFUTUREHashTable.ContainsValue(l_sKeyTL))
                                                        {
                                                            if (l_str_FUTKey != "")
                                                            {
                                                                if (!CCommonFunctions.m_objHashTableSpotPriceNSECUR.ContainsKey(l_str_FUTKey))
                                                                    CCommonFunctions.m_objHashTableSpotPriceNSECUR.Add(l_str_FUTKey, l_ObjTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice * 0.0001);
                                                                else
                                                                    CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey] = l_ObjTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice * 0.0001;
                                                            }
                                                        }

                                                        // Captures the symbol combo into m_strNCX once per
                                                        // set of the flag, skipping placeholder selections,
                                                        // and then clears the flag.
                                                        if (this.m_btnApplyValueLabelChangeNCX)
                                                        {

                                                            if (m_TPComboBoxSymbol.Text != "-SELECT-" && m_TPComboBoxExpiry.Text != " -SELECT- ")
                                                            {
                                                                this.m_strNCX = m_TPComboBoxSymbol.Text;
                                                            }

                                                            m_btnApplyValueLabelChangeNCX = false;
                                                        }

                                                        string m;
                                                        // An empty underlying box shows the stored spot to
                                                        // four decimals, for example "SYM : 83.2500".
                                                        // Otherwise the typed underlying text is shown.
                                                        if (m_txtUnderlying.Text == "")
                                                        {
                                                            m = m_strNCX + " " + ":" + " " + Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey]).ToString("0.0000");
                                                        }
                                                        else
                                                        {
                                                            m = m_TPComboBoxSymbol.Text + " " + ":" + " " + m_txtUnderlying.Text;
                                                        }
                                                        m_TPLabelCurrentValueNCX.Text = m;
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // Option rows, meaning keys not ending in "XX", are
                                                // handled only after Apply. They read the spot price
                                                // this method stored earlier under l_str_FUTKey.
                                                if (!l_sKeyTL.EndsWith("XX"))
                                                {
                                                    if (m_bApplyButton)
                                                    {
                                                        if (m_tpLableTitle.Text != "")
                                                        {
                                                            // The title shows the symbol plus the stored spot
                                                            // price to four decimals when that price is
                                                            // non-zero, and the bare symbol otherwise.
                                                            if (Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey]) != 0)
                                                            {
                                                                Double v = Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey]);
                                                                m_tpLableTitle.Text = CCommonFunctions.RemoveTrailingNullChar(l_ObjTickerPlantNCXFAOTouchline.m_btSymbol) + " : " + v.ToString("0.0000");
                                                            }
                                                            else
                                                            {
                                                                m_tpLableTitle.Text = CCommonFunctions.RemoveTrailingNullChar(l_ObjTickerPlantNCXFAOTouchline.m_btSymbol);
                                                            }

                                                        }

                                                        // Captures the symbol combo into m_strNCX once,
                                                        // under the same rules as the spot branch above.
                                                        if (this.m_btnApplyValueLabelChangeNCX)
                                                        {

                                                            if (m_TPComboBoxSymbol.Text != "-SELECT-" && m_TPComboBoxExpiry.Text != " -SELECT- ")
                                                            {
                                                                this.m_strNCX = m_TPComboBoxSymbol.Text;
                                                            }

                                                            m_btnApplyValueLabelChangeNCX = false;
                                                        }

                                                        // The same label rule applies as in the spot branch,
                                                        // so both paths keep m_TPLabelCurrentValueNCX in the
                                                        // same format.
                                                        if (m_txtUnderlying.Text == "")
                                                        {
                                                            string m;
                                                            m = m_strNCX + " " + ":" + " " + Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey]).ToString("0.0000");
                                                            m_TPLabelCurrentValueNCX.Text = m;
                                                        }
                                                        else
                                                        {
                                                            m_TPLabelCurrentValueNCX.Text = m_TPComboBoxSymbol.Text + " " +
                                                                ":" + " " + m_txtUnderlying.Text;
                                                        }
                                                        // A gap text of exactly "0" suppresses row updates.
                                                        // Otherwise the row is repriced against the stored
                                                        // spot value, not against the underlying box text.
                                                        if (m_txtGap.Text != "0")
                                                            UpdateRecordsInGridViewForNSECUR(f_objGeneralMessage, f_nOnlineFlag, l_sKeyTL, Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey]));
                                                    }


                                                }
                                            }
                                        }
                                        break;

                                    // NCX open interest is keyed like NCX touchlines, with a space
                                    // instrument, so it lands on the matching row.
                                    case TickerPlant_NCX.GLOBALDEFINES.NCX_OI_INFO_MSG_CODE:
                                        string l_sKey = "";
                                        CMarketWatchDataInfo L_ObjMarketWatchDataInfoOIFA0 = new CMarketWatchDataInfo();
                                        CTickerPlantNCXFAOOpenInterestInfo l_ObjTickerPlantNCXFAOOpenInterestInfo =
                                            (CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;

                                        if (-1 == CNCXFAOTouchlineDetail.CreateKey((int)l_ObjTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                             (int)l_ObjTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_ObjTickerPlantNCXFAOOpenInterestInfo.m_nFTCode,
                             TickerPlant_NSE.GLOBALDEFINES.CHAR_SPACE, l_ObjTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate, l_ObjTickerPlantNCXFAOOpenInterestInfo.m_nStrikePrice, l_ObjTickerPlantNCXFAOOpenInterestInfo.m_btOptionType, ref l_sKey))
                                        {
                                            return -1;
                                        }
                                        // The m_txtGap check also gates OI rows; a gap of "0"
                                        // leaves the grid untouched.
                                        if (m_txtGap.Text != "0")
                                            AddOIRecordsInGridViewForNSECUR(f_objGeneralMessage, f_nOnlineFlag, l_sKey);
                                        break;
                                }
                                break;
                        }
                        break;
                    #endregion

                    #region FunctionFor_MCX
                    // The MCX branch mirrors NCX but uses the MCX spot table, expiry, strike and
                    // option-type fields, and two-decimal prices.
                    case CCommonInfoGlobalDefines.MCX_FO_SEGMENT:
                        switch (nInstrumentType)
                        {
                            case TickerPlant_MCX.GLOBALDEFINES.MCX_FO_SEG_INST_TYPE:
                                switch (nMessageCode)
                                {
 
                                    case TickerPlant_MCX.GLOBALDEFINES.MCX_TOUCHLINE_MSG:
                                        
                                        
                                     CMarketWatchDataInfo L_ObjMarketWatchDataInfoTouchFA0 = new CMarketWatchDataInfo();
                                    CTickerPlantMCXTouchline l_ObjTickerPlantMCXFAOTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage;
                                    string l_strMCXFOKey = string.Empty;
                                    // The MCX key takes the underlying identifier where the NSE
                                    // key takes the instrument field, along with MCX expiry,
                                    // strike and option type.
                                    if (-1 == CMCXFAOTouchlineDetail.CreateKey((int)l_ObjTickerPlantMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                        (int)l_ObjTickerPlantMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_ObjTickerPlantMCXFAOTouchline.m_nFTCode,
                                        l_ObjTickerPlantMCXFAOTouchline.m_nIdentifierOfTheUnderlying, l_ObjTickerPlantMCXFAOTouchline.m_nMCXContractExpiry, l_ObjTickerPlantMCXFAOTouchline.m_nMCXStrikePrice, l_ObjTickerPlantMCXFAOTouchline.m_btMCXOptionType, ref l_strMCXFOKey))
                                    {
                                        return -1;
                                    }
                                    // With the flag at 0, every MCX touchline goes to
                                    // AddValuesInGridForMCX, whatever its key suffix.
                                    if (f_nOnlineFlag == 0)
                                    {
                                        
                                            if (l_strMCXFOKey.EndsWith("XX"))
                                            {
                                                AddValuesInGridForMCX(f_objGeneralMessage, f_nOnlineFlag);

                                            }
                                            else
                                            {
                                                AddValuesInGridForMCX(f_objGeneralMessage, f_nOnlineFlag);
                                            }

                                        }
                                        else
                                        {
                                            if (l_strMCXFOKey.EndsWith("XX"))
                                            {
                                                // As in NCX, the first "XX" touchline after
                                                // m_strFirstTime is set resets the spot label and
                                                // seeds the shared MCX table once. The close rate is
                                                // in hundredths, so 612345 is stored as 6123.45.
                                                if (m_strFirstTime)
                                                {
                                                    m_strNCX = "Spot Price";
                                                    this.m_nSpotPriceNCX = 0;
                                                    m_TPLabelCurrentValueNCXFirstTime.Text = m_strNCX;
                                                    m_strFirstTime = false;
                                                    if (l_str_FUTKey != "")
                                                    {
                                                        if (!CCommonFunctions.m_objHashTableSpotPriceMCX.ContainsKey(l_str_FUTKey))
                                                            CCommonFunctions.m_objHashTableSpotPriceMCX.Add(l_str_FUTKey, l_ObjTickerPlantMCXFAOTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate * 0.01);
                                                        else
                                                            CCommonFunctions.m_objHashTableSpotPriceMCX[l_str_FUTKey] = l_ObjTickerPlantMCXFAOTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate * 0.01;
                                                    }
                                                }
                                                else
                                                {
                                                    // Unlike NCX, the gate here is the close rate
                                                    // itself, so a zero close rate never overwrites the
                                                    // stored spot price.
                                                    if (l_ObjTickerPlantMCXFAOTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate != 0)
                                                    {
                                                        // Only the futures key recorded for this symbol in
                                                        // m_objMCXFUTUREHashTable may refresh the shared MCX
                                                        // spot entry.
                                                        if (m_objMCXFUTUREHashTable.ContainsValue(l_strMCXFOKey))
                                                        {
                                                            if (l_str_FUTKey != "")
                                                            {
                                                                if (!CCommonFunctions.m_objHashTableSpotPriceMCX.ContainsKey(l_str_FUTKey))
                                                                    CCommonFunctions.m_objHashTableSpotPriceMCX.Add(l_str_FUTKey, l_ObjTickerPlantMCXFAOTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate * 0.01);
                                                                else
                                                                    CCommonFunctions.m_objHashTableSpotPriceMCX[l_str_FUTKey] = l_ObjTickerPlantMCXFAOTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate * 0.01;
                                                            }
                                                        }

                                                        if (this.m_btnApplyValueLabelChangeNCX)
                                                        {

                                                            if (m_TPComboBoxSymbol.Text != "-SELECT-" && m_TPComboBoxExpiry.Text != " -SELECT- ")
                                                            {
                                                                this.m_strNCX = m_TPComboBoxSymbol.Text;
                                                            }

                                                            m_btnApplyValueLabelChangeNCX = false;
                                                        }

                                                        string m;
                                                        // The label shows the stored MCX spot to two
                                                        // decimals, or the typed underlying text when the
                                                        // underlying box is not empty.
                                                        if (m_txtUnderlying.Text == "")
                                                        {
                                                            m = m_strNCX + " " + ":" + " " + Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceMCX[l_str_FUTKey]).ToString("0.00");
                                                        }
                                                        else
                                                        {
                                                            m = m_TPComboBoxSymbol.Text + " " + ":" + " " + m_txtUnderlying.Text;
                                                        }
                                                        m_TPLabelCurrentValueNCX.Text = m;
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (!l_strMCXFOKey.EndsWith("XX"))
                                                {
                                                    if (m_bApplyButton)
                                                    {
                                                        if (m_tpLableTitle.Text != "")
                                                        {
                                                            // The Count check keeps the title to the bare symbol
                                                            // while no MCX spot price has been stored by any
                                                            // window.
                                                            if (CCommonFunctions.m_objHashTableSpotPriceMCX.Count > 0)
                                                            {
                                                                if (Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceMCX[l_str_FUTKey]) != 0)
                                                                {
                                                                    Double v = Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceMCX[l_str_FUTKey]);
                                                                    m_tpLableTitle.Text = CCommonFunctions.RemoveTrailingNullChar(l_ObjTickerPlantMCXFAOTouchline.m_btMCXSymbol) + " : " + v.ToString("0.00");
                                                                }
                                                                else
                                                                {
                                                                    m_tpLableTitle.Text = CCommonFunctions.RemoveTrailingNullChar(l_ObjTickerPlantMCXFAOTouchline.m_btMCXSymbol);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                m_tpLableTitle.Text = CCommonFunctions.RemoveTrailingNullChar(l_ObjTickerPlantMCXFAOTouchline.m_btMCXSymbol);
                                                            }

                                                        }

                                                        if (this.m_btnApplyValueLabelChangeNCX)
                                                        {

                                                            if (m_TPComboBoxSymbol.Text != "-SELECT-" && m_TPComboBoxExpiry.Text != " -SELECT- ")
                                                            {
                                                                this.m_strNCX = m_TPComboBoxSymbol.Text;
                                                            }

                                                            m_btnApplyValueLabelChangeNCX = false;
                                                        }

                                                        // The same label rule as the MCX spot branch keeps
                                                        // both paths producing one format.
                                                        if (m_txtUnderlying.Text == "")
                                                        {
                                                            string m;
                                                            m = m_strNCX + " " + ":" + " " + Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceMCX[l_str_FUTKey]).ToString("0.00");
                                                            m_TPLabelCurrentValueNCX.Text = m;
                                                        }
                                                        else
                                                        {
                                                            m_TPLabelCurrentValueNCX.Text = m_TPComboBoxSymbol.Text + " " +
                                                                ":" + " " + m_txtUnderlying.Text;
                                                        }
                                                        if (m_txtGap.Text != "0")
                                                        {
                                                            if (m_txtUnderlying.Text != "")
                                                                UpdateRecordsInGridViewForMCX(f_objGeneralMessage, f_nOnlineFlag, l_strMCXFOKey, Convert.ToDouble(m_txtUnderlying.Text));
                                                            else
                                                                UpdateRecordsInGridViewForMCX(f_objGeneralMessage, f_nOnlineFlag, l_strMCXFOKey, Convert.ToDouble(CCommonFunctions.m_objHashTableSpotPriceMCX[l_str_FUTKey]));
                                                        }
                                                    }


                                                }

                                            }
                                        }
                                        break;
                                    }
                                break;
                        }
                        break;
                    #endregion	

                }
                // Reached for handled messages and for any combination no case matched alike.
                return 0;
            }
            catch (Exception l_Exc)
            {
                // Any exception ends processing of this message and yields 0, the same value as a
                // normal return.
                return 0;

            }
        }

		#region event handlers
		/// <summary>
		/// Nothing runs after the form has closed; all cleanup is done in FormClosing.
		/// </summary>
		private void CFrmOptionChainReq_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

        /// <summary>
        /// Cleanup is chosen by the text currently in the exchange combo. That text must still name
        /// the exchange that was subscribed, or that exchange's delete events are not raised.
        /// </summary>
        private void CFrmOptionChainReq_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For the first exchange item, the equity, F&O and index delete lists are raised as
            // events. The index list is raised only when non-empty, and with 2 rather than 1 as
            // its second argument.
            if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
            {
                m_eventOptionchainEQDelcast(l_objNSEEQDeleteTouchlineArrayList, 1);
                m_eventOptionchainDelcast(m_objNSEFAODeleteKeyArrayList, 1);
                if (l_objNSEFAODeleteFUTIDX.Count != 0)
                    m_eventOptionchainEQIndicesDelcast(l_objNSEFAODeleteFUTIDX, 2);
                m_objArrayListEqFAOBroadCastKeyNSE.Clear();
            }
            else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
            {
                // For the third exchange item, the NCX option and futures delete lists are raised.
                // This window's NSECUR spot entry is then dropped from the static table that other
                // windows can also read.
                m_eventOptionChainDelBcastNSECUR(m_objNCXFAODeleteKeyArrayList, 1);//Using NCX Variable in NSE
                m_eventOptionChainDelBcastNSECURFUT(m_objNCXFUTUREDelKeyArraylist, 1);//Using NCX Variable in NSE
                m_objHashTableEqFAOBroadCastKey.Clear();
                if (CCommonFunctions.m_objHashTableSpotPriceNSECUR.ContainsKey(l_str_FUTKey))
                    CCommonFunctions.m_objHashTableSpotPriceNSECUR.Remove(l_str_FUTKey);

            }
            else if(m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)
            {
                // For the second exchange item, the MCX option and futures delete lists are
                // raised, and this window's MCX spot entry is removed.
                m_eventOptionChainDelBcastMCX(m_objMCXFAODeleteKeyArrayList, 1);
                m_eventOptionChainDelBcastMCXFUT(m_objMCXFUTUREDelKeyArraylist, 1);
                m_objHashTableEqFAOBroadCastKeyMCX.Clear();
                if (CCommonFunctions.m_objHashTableSpotPriceMCX.ContainsKey(l_str_FUTKey))
                    CCommonFunctions.m_objHashTableSpotPriceMCX.Remove(l_str_FUTKey);
            }
            // Clearing m_bApplyButton stops ProcessMessage from touching labels or grid rows for
            // any message still delivered during closing.
            m_bApplyButton = false;
            // The futures tables are keyed by symbol text, so the entry matching the current
            // symbol combo is removed from both; each removal is guarded by a ContainsKey check.
            if (m_objNCXFUTUREHashTable.ContainsKey(m_TPComboBoxSymbol.Text))
                m_objNCXFUTUREHashTable.Remove(m_TPComboBoxSymbol.Text);
            if (m_objMCXFUTUREHashTable.ContainsKey(m_TPComboBoxSymbol.Text))
                m_objMCXFUTUREHashTable.Remove(m_TPComboBoxSymbol.Text);
        }
        #endregion
    }
}
