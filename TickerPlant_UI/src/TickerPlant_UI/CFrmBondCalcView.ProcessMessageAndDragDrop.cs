/*
 * Takes live touchline messages and user actions for a bond calculator grid and keeps per-key
 * caches in step with them. ProcessMessage drops any message whose key is not in m_ArrKeys, scales
 * the raw price and yield, stores them in m_objLTPHashTable and m_objLTYHashTable, and calls
 * CalculateOutputParametersOnOnlineValue when a value is new or has changed. The first non-zero
 * value seen for a key sets that key's mode in m_objLTPorLTYStringHashTable to "P" or "Y".
 * Drag-drop parses a pipe-separated key and calls FormAndProcessRequest. Row deletion uses
 * m_objScripCountHashTable so that keys shared by several rows stay live until the last of those
 * rows goes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;


using System.Collections;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_FIMMDA;
using TickerPlant_CCIL;



namespace TickerPlant_UI
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using FennoRel;
    using TickerPlant_Global;


    using TickerPlant_NSE;
    using TickerPlant_FIMMDA;
    using TickerPlant_CCIL;


    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {




        #region IGeneralUIWindow Members

        /// <summary>
        /// Returns 0 when the message is handled, filtered or ignored. Returns -1 when the CCIL key
        /// cannot be built or when an exception is caught and logged. f_OnlineFlag matters only in
        /// the NSE WDM branch. There it decides whether the message's price multiplier is stored or
        /// replaced by the stored one.
        /// </summary>
        public short ProcessMessage(TickerPlant_Common.CGeneralMessage f_objGeneralMessage, short f_OnlineFlag)
        {
            // One try covers every branch. An exception ends handling of this message only, and
            // cache entries written before the throw keep their new values.
            try
            {
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;
                int l_nMsgCode = 0;
                // These hold the scaled last price and last yield. A value of 0 means no usable
                // value, and it never reaches the caches.
                double l_d_LTP = 0;
                double l_d_YTM_LTP = 0;

                // The CreateKey call of whichever branch runs fills this. It is then tested
                // against m_ArrKeys and used as the key for every per-key cache and for the
                // recalculation call.
                string l_strKey = "";
                // Segment and instrument type choose the branch and so the concrete touchline
                // class the message is cast to. If the object is not of that class, the cast
                // throws InvalidCastException and the catch below returns -1.
                l_nSegmentId = f_objGeneralMessage.GetSegmentId();
                l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                l_nMsgCode = f_objGeneralMessage.GetMsgCode();

                // Work is done only for NSE WDM, NSE CorpBond, FIMMDA benchmark index and CCIL
                // debt. Every other listed segment, and any segment not listed, reaches no code
                // and the method returns 0.
                switch (l_nSegmentId)
                {
                    //NSE
                    case CSegmentConstants.VAL_SEGMENT_NSE: //tick decoding

                        // This inner switch has no default, so any other NSE instrument type
                        // changes nothing and returns 0.
                        switch (l_nInstrumentType)
                        {
                            #region NSE-WDM
                            case CInstrumentTypeConstants.VAL_INSTRTYPE_WDM: //tick decoding
                                {
                                    CTickerPlantNSEWDMTouchline l_objNSEWDMTBLine = (CTickerPlantNSEWDMTouchline)f_objGeneralMessage;
                                    // RemoveTrailingNullChar trims the fixed-size symbol buffer,
                                    // and the result is encoded back to ASCII bytes. CreateKey is
                                    // therefore given the trimmed text, not the raw buffer.
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objNSEWDMTBLine.m_btSymbol);
                                    int l_nFTCode = l_objNSEWDMTBLine.m_nFTCode;

                                    // CreateKey writes the key into l_strKey through the ref
                                    // argument. Segment, instrument type, FT code and symbol all
                                    // go into it.
                                    CNSEWDMTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, System.Text.Encoding.ASCII.GetBytes(l_strSymbol), ref l_strKey);

                                    // Touchlines for instruments this window does not hold end
                                    // here. m_ArrKeys is also the list sent with a delete action
                                    // when the form closes.
                                    if (m_ArrKeys.Contains(l_strKey))
                                    {
                                        // Online messages supply the multiplier, and only the
                                        // first one stored for a key is kept, so later online
                                        // values never overwrite it. For other messages, a stored
                                        // multiplier replaces the message's own before the price
                                        // is computed.
                                        if (f_OnlineFlag == COMMON_CONSTANTS.VAL_ONLINE_FLAG_ONLINE)
                                        {
                                            if (!m_objNSEWDMPriceMultiplierHashTable.ContainsKey(l_strKey))
                                                m_objNSEWDMPriceMultiplierHashTable[l_strKey] = l_objNSEWDMTBLine.m_nPriceMultiplier;
                                        }
                                        else if (m_objNSEWDMPriceMultiplierHashTable.ContainsKey(l_strKey))
                                        {
                                            // This writes into the message object itself, so any
                                            // other code holding the same message instance sees
                                            // the stored multiplier afterwards.
                                            l_objNSEWDMTBLine.m_nPriceMultiplier = Convert.ToDouble(m_objNSEWDMPriceMultiplierHashTable[l_strKey]);
                                        }

                                        // WDM takes the close price from the OHLC block, not a
                                        // last trade price. For example, a close of 10250 with
                                        // multiplier 0.01 gives 102.5.
                                        l_d_LTP = l_objNSEWDMTBLine.m_objTickerPlantNSEWDMOHLC.m_nClosePrice *
                                                  l_objNSEWDMTBLine.m_nPriceMultiplier;

                                        // WDM tracks price only. A zero price blanks the price
                                        // box, the yield box and every output label instead of
                                        // changing any cache.
                                        if (l_d_LTP != 0)
                                        {
                                            // The first non-zero price sets the key's mode to "P".
                                            // A mode that is already set is left as it is, yet
                                            // this branch still updates the price cache whatever
                                            // the mode.
                                            if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey))
                                                m_objLTPorLTYStringHashTable[l_strKey] = "P";
                                            // Recalculation runs only for a new key or a changed
                                            // price. With 101.25 cached, another 101.25 does
                                            // nothing, while 101.30 is stored and recalculated.
                                            if (m_objLTPHashTable.ContainsKey(l_strKey))
                                            {
                                                if (l_d_LTP != Convert.ToDouble(m_objLTPHashTable[l_strKey]))
                                                {
                                                    m_objLTPHashTable[l_strKey] = l_d_LTP;
                                                    // In every branch the cache is updated before this
                                                    // call, so the calculation is triggered only after
                                                    // the new value has been stored.
                                                    CalculateOutputParametersOnOnlineValue(l_strKey);
                                                }
                                            }
                                            else
                                            {
                                                // Add cannot hit a duplicate here, because
                                                // ContainsKey has just returned false for this key.
                                                m_objLTPHashTable.Add(l_strKey, l_d_LTP);
                                                CalculateOutputParametersOnOnlineValue(l_strKey);
                                            }
                                        }
                                        else // (l_d_LTP == 0)
                                        {
                                            // The form's price, yield and all computed output
                                            // labels are cleared together, the same set the FIMMDA
                                            // branch clears for a zero yield.
                                            m_TPTextBoxLTP.Text = string.Empty;
                                            m_TPtextBoxYTMValue.Text = string.Empty;
                                            m_LabelDuration.Text = string.Empty;
                                            m_LabelModDuration.Text = string.Empty;
                                            m_LabelCurrentYield.Text = string.Empty;
                                            m_LabelAnnualEqYield.Text = string.Empty;
                                            m_LabelConvexity.Text = string.Empty;
                                            m_LabelPVBP.Text = string.Empty;
                                            m_LabelPVBPDown.Text = string.Empty;
                                            m_LabelPVBPUp.Text = string.Empty;
                                            m_LabelAccruedAmt.Text = string.Empty;
                                            m_LabelAccrueddays.Text = string.Empty;
                                            m_LabelTotalPrincipal.Text = string.Empty;
                                            m_LabelLastCouponDate.Text = string.Empty;
                                            m_LabelNextCouponDate.Text = string.Empty;
                                        }
                                    }

                                    break;
                                }
                            #endregion

                            #region NSE CorpBond
                            // Corporate bond touchlines carry both a last trade price and a last
                            // trade yield. The key's mode decides which of the two drives
                            // recalculation.
                            case CInstrumentTypeConstants.VAL_INSTRTYPE_CORPBOND:
                                {
                                    CTickerPlantNSECORPBONDTouchline l_objNSECORPBONDTouchline = (CTickerPlantNSECORPBONDTouchline)f_objGeneralMessage;

                                    // The corporate bond key is built from the FIM symbol field
                                    // rather than a plain symbol field.
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objNSECORPBONDTouchline.m_btFIMSymbol);
                                    int l_nFTCode = l_objNSECORPBONDTouchline.m_nFTCode;

                                    CNSECORPBONDTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, System.Text.Encoding.ASCII.GetBytes(l_strSymbol), ref l_strKey);

                                    if (m_ArrKeys.Contains(l_strKey))
                                    {
                                        // The price is rounded to 4 decimals before it is compared
                                        // with the cache, so changes past the fourth decimal never
                                        // trigger a recalculation. For example, 10125.123456 ×
                                        // 0.01 = 101.25123456, which is stored as 101.2512.
                                        l_d_LTP = Math.Round((l_objNSECORPBONDTouchline.m_nLastTradePrice *
                                                  l_objNSECORPBONDTouchline.m_nPriceMultiplier), 4);

                                        // The yield is scaled by the same multiplier as the price.
                                        // With a raw yield of 725 and a multiplier of 0.01, the
                                        // yield is 7.25.
                                        l_d_YTM_LTP = l_objNSECORPBONDTouchline.m_nLastTradeYield * l_objNSECORPBONDTouchline.m_nPriceMultiplier;

                                        //--Price
                                        if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey) || (Convert.ToString(m_objLTPorLTYStringHashTable[l_strKey]) == "P"))
                                        {
                                            // The test above lets this block run when the key has
                                            // no mode yet or is in price mode. A zero price is
                                            // skipped and, unlike in the WDM branch, nothing is
                                            // cleared.
                                            if (l_d_LTP != 0)
                                            {
                                                // When a key's first message has both price and
                                                // yield non-zero, this sets "P" first. The yield
                                                // block then sees "P" and skips, so price wins the
                                                // tie.
                                                if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey))
                                                    m_objLTPorLTYStringHashTable[l_strKey] = "P";
                                                // Same change test as WDM: the cache is updated and
                                                // the key recalculated only when the price is new or
                                                // different.
                                                if (m_objLTPHashTable.ContainsKey(l_strKey))
                                                {
                                                    if (l_d_LTP != Convert.ToDouble(m_objLTPHashTable[l_strKey]))
                                                    {
                                                        m_objLTPHashTable[l_strKey] = l_d_LTP;
                                                        CalculateOutputParametersOnOnlineValue(l_strKey);
                                                    }
                                                }
                                                else
                                                {
                                                    m_objLTPHashTable.Add(l_strKey, l_d_LTP);
                                                    CalculateOutputParametersOnOnlineValue(l_strKey);
                                                }
                                            }
                                        }

                                        //--YTM
                                        if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey) || (Convert.ToString(m_objLTPorLTYStringHashTable[l_strKey]) == "Y"))
                                        {
                                            // This block runs only while the key has no mode or is
                                            // already in yield mode. Example: a first tick with
                                            // price 0 and yield 7.25 sets "Y", and from then on
                                            // non-zero prices leave the price cache untouched.
                                            if (l_d_YTM_LTP != 0)
                                            {
                                                if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey))
                                                    m_objLTPorLTYStringHashTable[l_strKey] = "Y";
                                                // The yield cache follows the price cache rules:
                                                // store and recalculate only on a new or changed
                                                // yield. A zero yield is ignored and nothing is
                                                // cleared.
                                                if (m_objLTYHashTable.ContainsKey(l_strKey))
                                                {
                                                    if (l_d_YTM_LTP != Convert.ToDouble(m_objLTYHashTable[l_strKey]))
                                                    {
                                                        m_objLTYHashTable[l_strKey] = l_d_YTM_LTP;
                                                        CalculateOutputParametersOnOnlineValue(l_strKey);
                                                    }
                                                }
                                                else
                                                {
                                                    m_objLTYHashTable.Add(l_strKey, l_d_YTM_LTP);
                                                    CalculateOutputParametersOnOnlineValue(l_strKey);
                                                }

                                            }
                                        }
                                    }

                                    break;
                                }
                                #endregion
                        }
                        break;
                    // These segments are accepted and do nothing. They share the single break
                    // below, and the method still returns 0 for them.
                    case CSegmentConstants.VAL_SEGMENT_NSE_CD:
                    case CSegmentConstants.VAL_SEGMENT_NSE_CURRENCY:

                    case CSegmentConstants.VAL_SEGMENT_BSE_EQ:
                    case CSegmentConstants.VAL_SEGMENT_BSE_EQ_MF:
                    case CSegmentConstants.VAL_SEGMENT_BSE_MF:
                    case CSegmentConstants.VAL_SEGMENT_BSE_INTL_BM:
                    case CSegmentConstants.VAL_SEGMENT_BSE_DBT:
                    case CSegmentConstants.VAL_SEGMENT_BSE_INTL_EQ:
                    case CSegmentConstants.VAL_SEGMENT_BSE_INTL_DBT:
                    case CSegmentConstants.VAL_SEGMENT_BSE_INTL_MF:
                    case CSegmentConstants.VAL_SEGMENT_BSE_CAPITAL_DBT:
                    case CSegmentConstants.VAL_SEGMENT_BSE_CAPITAL_MF:
                    case CSegmentConstants.VAL_SEGMENT_BSE_CAPITAL_EQ:
                    case CSegmentConstants.VAL_SEGMENT_BSE_TRADE_TO_TRADE_EQ:
                    case CSegmentConstants.VAL_SEGMENT_BSE_TRADE_TO_TRADE_MF:
                    case CSegmentConstants.VAL_SEGMENT_BSE_TRADE_TO_TRADE_DBT:
                    case CSegmentConstants.VAL_SEGMENT_BSE_CD:

                    case CSegmentConstants.VAL_SEGMENT_BSE_INDEX:

                    case CSegmentConstants.VAL_SEGMENT_MCX_COMM:
                    case CSegmentConstants.VAL_SEGMENT_MCX_CURRENCY:
                    case CSegmentConstants.VAL_SEGMENT_MCX_SX_AGRI:
                    case CSegmentConstants.VAL_SEGMENT_MCX_SX_CURRENCY:
                    case CSegmentConstants.VAL_SEGMENT_MCX_SX_METAL:
                    case CSegmentConstants.VAL_SEGMENT_MCX_SX_EQUITY:
                    case CSegmentConstants.VAL_SEGMENT_MCX_SX_FINANCIAL:
                    case CSegmentConstants.VAL_SEGMENT_MCX_COMM_OPT:
                        break;
                    // FIMMDA benchmark index messages scale by a power of ten, where the other
                    // branches multiply.
                    case CSegmentConstants.VAL_SEGMENT_FIMMDA:
                        // No default here either, so other FIMMDA instrument types are ignored.
                        switch (l_nInstrumentType)
                        {
                            case CInstrumentTypeConstants.VAL_INSTRTYPE_BM_INDEX:
                                {
                                    CTickerPlantFIMMDATouchline l_objFTBenchmarkIndex = (CTickerPlantFIMMDATouchline)f_objGeneralMessage;
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objFTBenchmarkIndex.m_btSymbol);
                                    int l_nFTCode = l_objFTBenchmarkIndex.m_nFTCode;

                                    //SegmentId | InstrumentType | FTCode | Symbol | Key
                                    CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, System.Text.Encoding.ASCII.GetBytes(l_strSymbol), ref l_strKey);

                                    if (m_ArrKeys.Contains(l_strKey))
                                    {
                                        // m_nPriceMultiplier is used as a decimal exponent here,
                                        // so price = raw / 10^m. Raw 10125 with m = 2 gives
                                        // 101.25, and m = 0 leaves the raw value unchanged.
                                        l_d_LTP = l_objFTBenchmarkIndex.m_nLastTradedPrice / Math.Pow(10, l_objFTBenchmarkIndex.m_nPriceMultiplier);

                                        // The yield uses the same exponent, so raw 725 with m = 2
                                        // gives 7.25.
                                        l_d_YTM_LTP = l_objFTBenchmarkIndex.m_nLastTradedYield / Math.Pow(10, l_objFTBenchmarkIndex.m_nPriceMultiplier);

                                        //--Price
                                        if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey) || (Convert.ToString(m_objLTPorLTYStringHashTable[l_strKey]) == "P"))
                                        {
                                            // The price rules match the CorpBond branch, except
                                            // that this price is not rounded before it is compared
                                            // with the cache.
                                            if (l_d_LTP != 0)
                                            {
                                                if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey))
                                                    m_objLTPorLTYStringHashTable[l_strKey] = "P";
                                                if (m_objLTPHashTable.ContainsKey(l_strKey))
                                                {
                                                    if (l_d_LTP != Convert.ToDouble(m_objLTPHashTable[l_strKey]))
                                                    {
                                                        m_objLTPHashTable[l_strKey] = l_d_LTP;
                                                        CalculateOutputParametersOnOnlineValue(l_strKey);
                                                    }
                                                }
                                                else
                                                {
                                                    m_objLTPHashTable.Add(l_strKey, l_d_LTP);
                                                    CalculateOutputParametersOnOnlineValue(l_strKey);
                                                }
                                            }
                                        }

                                        //--YTM
                                        if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey) || (Convert.ToString(m_objLTPorLTYStringHashTable[l_strKey]) == "Y"))
                                        {
                                            // A zero yield here clears every output field, unlike
                                            // the CorpBond branch. That happens only when the key
                                            // has no mode or is in yield mode. A first message
                                            // with price 0 and yield 0 blanks the form and sets no
                                            // mode, while a key already in price mode never
                                            // reaches this clearing.
                                            if (l_d_YTM_LTP != 0)
                                            {
                                                if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey))
                                                    m_objLTPorLTYStringHashTable[l_strKey] = "Y";
                                                if (m_objLTYHashTable.ContainsKey(l_strKey))
                                                {
                                                    if (l_d_YTM_LTP != Convert.ToDouble(m_objLTYHashTable[l_strKey]))
                                                    {
                                                        m_objLTYHashTable[l_strKey] = l_d_YTM_LTP;
                                                        CalculateOutputParametersOnOnlineValue(l_strKey);
                                                    }
                                                }
                                                else
                                                {
                                                    m_objLTYHashTable.Add(l_strKey, l_d_YTM_LTP);
                                                    CalculateOutputParametersOnOnlineValue(l_strKey);
                                                }
                                            }
                                            else
                                            {
                                                m_TPTextBoxLTP.Text = string.Empty;
                                                m_TPtextBoxYTMValue.Text = string.Empty;
                                                m_LabelDuration.Text = string.Empty;
                                                m_LabelModDuration.Text = string.Empty;
                                                m_LabelCurrentYield.Text = string.Empty;
                                                m_LabelAnnualEqYield.Text = string.Empty;
                                                m_LabelConvexity.Text = string.Empty;
                                                m_LabelPVBP.Text = string.Empty;
                                                m_LabelPVBPDown.Text = string.Empty;
                                                m_LabelPVBPUp.Text = string.Empty;
                                                m_LabelAccruedAmt.Text = string.Empty;
                                                m_LabelAccrueddays.Text = string.Empty;
                                                m_LabelTotalPrincipal.Text = string.Empty;
                                                m_LabelLastCouponDate.Text = string.Empty;
                                                m_LabelNextCouponDate.Text = string.Empty;
                                            }
                                        }
                                    }
                                    break;
                                }
                        }
                        break;

                    // GB and IDX share one break and are ignored, as is the full-depth segment
                    // below.
                    case CSegmentConstants.VAL_SEGMENT_GB:

                    case CSegmentConstants.VAL_SEGMENT_IDX:
                        break;                      

                    case CSegmentConstants.VAL_SEGMENT_INDONEXT_FULL_DEPTH:
                        break;
                    //CCIL
                    case CSegmentConstants.VAL_SEGMENT_CCIL:
                        // CCIL debt is the only branch whose key comes from several fixed-size
                        // byte fields. It is also the only branch that returns -1 when the key
                        // cannot be built.
                        switch (l_nInstrumentType)
                        {
                            case CInstrumentTypeConstants.VAL_INSTRTYPE_CCIL_DBT:
                                {
                                    // For CCIL the symbol is read from the instrument short
                                    // description field.
                                    CTickerPlantCCILRBINDSOMTouchline l_objRBIFTRBFTRQTouchline = (CTickerPlantCCILRBINDSOMTouchline)f_objGeneralMessage;
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objRBIFTRBFTRQTouchline.m_btInstrumentShortDescription);
                                    int l_nFTCode = l_objRBIFTRBFTRQTouchline.m_nFTCode;

                                    byte[] l_btISIN = new byte[CCCILRBINDSOMTouchlineInfo.VAL_SIZE_ISIN];
                                    byte[] l_btInstrument = new byte[CCCILRBINDSOMTouchlineInfo.VAL_SIZE_INSTRUMENT];
                                    byte[] l_btSettlementIndicator = new byte[CCCILRBINDSOMTouchlineInfo.VAL_SIZE_SETT_INDICATOR];
                                    byte[] l_btInstrumentShortDescription = new byte[CCCILRBINDSOMTouchlineInfo.VAL_SIZE_INST_SHORT_DESC];
                                    byte[] l_btMarketType = new byte[CCCILRBINDSOMTouchlineInfo.VAL_SIZE_MARKET_TYPE];
                                    byte[] l_btBookIndicator = new byte[CCCILRBINDSOMTouchlineInfo.VAL_SIZE_BOOK_INDICATOR];
                                    byte l_btSymbolType = new byte();

                                    // ISIN, instrument, settlement indicator, short description,
                                    // market type, book indicator and symbol type all feed
                                    // CreateKey in this order. Two touchlines differing in any of
                                    // these fields get different keys.
                                    l_btISIN = l_objRBIFTRBFTRQTouchline.m_btISIN;
                                    l_btInstrument = l_objRBIFTRBFTRQTouchline.m_btInstrument;
                                    l_btSettlementIndicator = l_objRBIFTRBFTRQTouchline.m_btSettlementIndicator;
                                    l_btInstrumentShortDescription = l_objRBIFTRBFTRQTouchline.m_btInstrumentShortDescription;
                                    l_btMarketType = l_objRBIFTRBFTRQTouchline.m_btMarketType;
                                    l_btBookIndicator = l_objRBIFTRBFTRQTouchline.m_btBookIndicator;
                                    l_btSymbolType = l_objRBIFTRBFTRQTouchline.m_btSymbolType;

                                    DateTime l_dtMaturityDate = System.Convert.ToDateTime("01/01/1980");
                                    // m_nMaturityDate is taken as seconds after the base date
                                    // parsed above. The text below has the form ddMMMyyyy with the
                                    // month abbreviation in upper case.
                                    l_dtMaturityDate = l_dtMaturityDate.AddSeconds(l_objRBIFTRBFTRQTouchline.m_nMaturityDate);
                                    string l_strMaturityDate = l_dtMaturityDate.Date.ToString("ddMMMyyyy").ToUpper();

                                    string l_strMarketType = CCommonFunctions.RemoveTrailingNullChar(l_btMarketType);
                                    string l_strSymbolType = CCommonFunctions.RemoveTrailingNullChar(l_btSymbolType);

                                    // A -1 from CreateKey makes the method return -1 before any
                                    // cache is touched, so a touchline that cannot form a key
                                    // never affects the window.
                                    if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, l_btISIN, l_btInstrument,
                                                                                l_btSettlementIndicator, l_btInstrumentShortDescription,
                                                                                l_btMarketType, l_btBookIndicator, l_btSymbolType, ref l_strKey))
                                    {
                                        return -1;
                                    }

                                    if (m_ArrKeys.Contains(l_strKey))
                                    {
                                        // CCIL multiplies price and yield by the same multiplier,
                                        // without rounding, as the NSE CorpBond branch does for
                                        // yield.
                                        l_d_LTP = l_objRBIFTRBFTRQTouchline.m_nLastTradePrice * l_objRBIFTRBFTRQTouchline.m_nPriceMultiplier;
                                        l_d_YTM_LTP = l_objRBIFTRBFTRQTouchline.m_nLastTradeYieldRate * l_objRBIFTRBFTRQTouchline.m_nPriceMultiplier;

                                        //--Price
                                        if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey) || (Convert.ToString(m_objLTPorLTYStringHashTable[l_strKey]) == "P"))
                                        {
                                            // The mode rules are those of the CorpBond branch.
                                            // Price wins when both values are non-zero on a key's
                                            // first message, and zero values are skipped without
                                            // clearing the form.
                                            if (l_d_LTP != 0)
                                            {
                                                if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey))
                                                    m_objLTPorLTYStringHashTable[l_strKey] = "P";
                                                if (m_objLTPHashTable.ContainsKey(l_strKey))
                                                {
                                                    if (l_d_LTP != Convert.ToDouble(m_objLTPHashTable[l_strKey]))
                                                    {
                                                        m_objLTPHashTable[l_strKey] = l_d_LTP;
                                                        CalculateOutputParametersOnOnlineValue(l_strKey);
                                                    }
                                                }
                                                else
                                                {
                                                    m_objLTPHashTable.Add(l_strKey, l_d_LTP);
                                                    CalculateOutputParametersOnOnlineValue(l_strKey);
                                                }
                                            }
                                        }

                                        //--YTM
                                        if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey) || (Convert.ToString(m_objLTPorLTYStringHashTable[l_strKey]) == "Y"))
                                        {
                                            // The yield path runs when the key has no mode or is
                                            // in yield mode. It stores and recalculates only a new
                                            // or changed non-zero yield.
                                            if (l_d_YTM_LTP != 0)
                                            {
                                                if (!m_objLTPorLTYStringHashTable.ContainsKey(l_strKey))
                                                    m_objLTPorLTYStringHashTable[l_strKey] = "Y";
                                                if (m_objLTYHashTable.ContainsKey(l_strKey))
                                                {
                                                    if (l_d_YTM_LTP != Convert.ToDouble(m_objLTYHashTable[l_strKey]))
                                                    {
                                                        m_objLTYHashTable[l_strKey] = l_d_YTM_LTP;
                                                        CalculateOutputParametersOnOnlineValue(l_strKey);
                                                    }
                                                }
                                                else
                                                {
                                                    m_objLTYHashTable.Add(l_strKey, l_d_YTM_LTP);
                                                    CalculateOutputParametersOnOnlineValue(l_strKey);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                }

                // This is reached for handled, filtered and ignored messages alike, so 0 does not
                // tell the caller whether anything changed.
                return 0;
            }
            catch (Exception e)
            {
                // Any exception, such as an InvalidCastException from a branch cast, is logged
                // under this form's name and returned as -1 instead of being rethrown.
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", e.Message, CCommonErrorCodes.ERROR_GENERAL);
                return -1;
            }
        }

        /// <summary>
        /// Returns true only when f_strKey is in m_ArrKeys. The count test sends an empty list
        /// straight to false, the same answer Contains would give.
        /// </summary>
        public bool IsKeyExist(string f_strKey)
        {
            if (m_ArrKeys.Count > 0)
            {
                if (m_ArrKeys.Contains(f_strKey))
                    return true;
                else
                    return false;
            }
            return false;
        }

        #endregion IGeneralUIWindow Members

        /// <summary>
        /// On close, every watched key is passed to SendEventDelBCastRequestEvnt with a delete action, so the keys the window
        /// subscribed to are not left behind.
        /// </summary>
        public void CFrmBondCalcView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is sent when the window holds no keys, so closing an empty calculator makes
            // no request.
            if (m_ArrKeys.Count > 0)
            {
                SendEventDelBCastRequestEvnt(m_ArrKeys, (int)ACTION_TYPE.ACTION_DELETE);
            }
        }

        /// <summary>
        /// This deletes the currently selected row. Rows with terminal "UMY" or "UMP" share a
        /// broadcast key, and a per-key count tracks how many rows use it. Only when the last row
        /// for a key goes are its caches cleared and the key passed to SendEventDelBCastRequestEvnt for deletion. Other rows
        /// are simply removed.
        /// </summary>
        private void DeleteRowInGridView()
        {
            try
            {
                // The row is used only if m_nRowNumber, which RowStateChanged sets on selection,
                // is not -1 and is still below the row count. This guards against an index that
                // earlier deletions have made stale.
                int l_nRowNumber = m_nRowNumber;

                if (l_nRowNumber != -1 && m_objDataTable.Rows.Count > l_nRowNumber)
                {
                    // The terminal column picks the path: "UMY" and "UMP" rows go through the
                    // per-key count, and all other rows are simply deleted.
                    string l_strTerminal = Convert.ToString(m_objDataTable.Rows[l_nRowNumber][TERMINAL_COLUMN_CUSTOM]);

                    string l_strStatus = "";
                    // l_strStatus takes the row's "Key" value. It is the same key ProcessMessage
                    // looks up in m_ArrKeys and in every cache.
                    l_strStatus = Convert.ToString(m_objDataTable.Rows[l_nRowNumber]["Key"]);

                    if (l_strTerminal == "UMY" || l_strTerminal == "UMP")
                    {
                        ArrayList l_ArrLst = new ArrayList();

                        int l_nCount = 0;
                        // If the key has no count entry, only the row is deleted. m_ArrKeys and
                        // the caches stay as they are, and no request is sent.
                        if (m_objScripCountHashTable.ContainsKey(l_strStatus))
                        {
                            l_nCount = Convert.ToInt32(m_objScripCountHashTable[l_strStatus]);
                            // A count of 1 means this is the key's last row. With two rows on one
                            // key the count is 2: the first delete lowers it to 1, and the second
                            // removes the key everywhere and sends one delete request.
                            if (l_nCount == 1)
                            {
                                l_ArrLst.Add(l_strStatus);
                                // The key must be in m_ArrKeys whenever it has a count. Otherwise
                                // IndexOf gives -1, RemoveAt throws, and the catch logs it before
                                // the row is deleted.
                                m_ArrKeys.RemoveAt(m_ArrKeys.IndexOf(l_strStatus));
                                m_objScripCountHashTable.Remove(l_strStatus);

                                // All four per-key caches are cleared, so re-adding the same
                                // instrument later starts with no stored price, yield, mode or WDM
                                // multiplier.
                                if (m_objLTPHashTable.ContainsKey(l_strStatus))
                                    m_objLTPHashTable.Remove(l_strStatus);
                                if (m_objLTYHashTable.ContainsKey(l_strStatus))
                                    m_objLTYHashTable.Remove(l_strStatus);
                                if (m_objLTPorLTYStringHashTable.ContainsKey(l_strStatus))
                                    m_objLTPorLTYStringHashTable.Remove(l_strStatus);
                                if (m_objNSEWDMPriceMultiplierHashTable.ContainsKey(l_strStatus))
                                    m_objNSEWDMPriceMultiplierHashTable.Remove(l_strStatus);
                            }
                            else
                            {
                                m_objScripCountHashTable[l_strStatus] = l_nCount - 1;
                            }
                        }

                        // The row is deleted after the bookkeeping and the request is sent after
                        // the delete. The delete request is therefore sent only if both steps
                        // completed.
                        m_objDataTable.Rows[l_nRowNumber].Delete();

                        if (l_ArrLst.Count > 0)
                        {
                            SendEventDelBCastRequestEvnt(l_ArrLst, (int)ACTION_TYPE.ACTION_DELETE);
                        }
                    }
                    else
                    {
                        // Rows with other terminals are removed without touching counts, m_ArrKeys
                        // or any cache, and no delete request is sent.
                        m_objDataTable.Rows[l_nRowNumber].Delete();

                        for (int i = 0; i < m_objDataTable.Rows.Count; i++)
                        {
                            if (l_strStatus == Convert.ToString(m_objDataTable.Rows[i]["Key"]))
                            {
                                break;
                            }
                        }
                    }


                    DataTable l_objDataTableSave = new DataTable();
                    l_objDataTableSave = m_objDataTable.Copy();

                    // With no rows left, the Refresh button is disabled.
                    if (m_objDataTable.Rows.Count == 0)
                    {
                        m_btnRefresh.Enabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "DeleteRowInGridView()", e.Message, CCommonErrorCodes.ERROR_GENERAL);
            }
        }

        /// <summary>
        /// The context menu Delete and the Delete key both call DeleteRowInGridView, so both follow
        /// the shared-key count rules.
        /// </summary>
        private void m_ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            DeleteRowInGridView();
        }

        /// <summary>
        /// Only characters from VAL_ASCII_0 to VAL_ASCII_9, the point and backspace are let
        /// through, and any other key is swallowed by setting Handled. A point is refused only when
        /// the box already holds one, so 12.5 can be typed but a second point after it is dropped.
        /// </summary>
        private void m_TPTextBoxLTP_KeyPress(object sender, KeyPressEventArgs e)
        {
            string l_strText = m_TPTextBoxLTP.Text;
            int l_nChar = (int)e.KeyChar;

            if ((l_nChar < (int)CUIConstants.VAL_ASCII_0) || (l_nChar > (int)CUIConstants.VAL_ASCII_9))
            {
                if ((l_nChar != CUIConstants.VAL_ASCII_Point) && (l_nChar != CUIConstants.VAL_ASCII_BACKSPACE))
                {
                    e.Handled = true;
                    return;
                }
            }

            if (l_nChar == CUIConstants.VAL_ASCII_Point)
            {
                if (l_strText.Contains("."))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// The face value field uses the same digit, single-point and backspace filter as the LTP
        /// box.
        /// </summary>
        private void m_LabelFaceValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            string l_strText = m_LabelFaceValue.Text;
            int l_nChar = (int)e.KeyChar;

            if ((l_nChar < (int)CUIConstants.VAL_ASCII_0) || (l_nChar > (int)CUIConstants.VAL_ASCII_9))
            {
                if ((l_nChar != CUIConstants.VAL_ASCII_Point) && (l_nChar != CUIConstants.VAL_ASCII_BACKSPACE))
                {
                    e.Handled = true;
                    return;
                }
            }

            if (l_nChar == CUIConstants.VAL_ASCII_Point)
            {
                if (l_strText.Contains("."))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// The YTM box uses the same digit, single-point and backspace filter as the LTP box.
        /// </summary>
        private void m_TPtextBoxYTMValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            string l_strText = m_TPtextBoxYTMValue.Text;
            int l_nChar = (int)e.KeyChar;

            if ((l_nChar < (int)CUIConstants.VAL_ASCII_0) || (l_nChar > (int)CUIConstants.VAL_ASCII_9))
            {
                if ((l_nChar != CUIConstants.VAL_ASCII_Point) && (l_nChar != CUIConstants.VAL_ASCII_BACKSPACE))
                {
                    e.Handled = true;
                    return;
                }
            }

            if (l_nChar == CUIConstants.VAL_ASCII_Point)
            {
                if (l_strText.Contains("."))
                    e.Handled = true;
            }
        }

        #region ProcessCompleted
        /// <summary>
        /// When InvokeRequired is true, the method returns without doing anything. Results are
        /// applied only when the given row still holds both the given broadcast key and the given
        /// bond key. For example, a result for row 3 arriving after row 2 was deleted finds other
        /// keys at index 3 and is dropped.
        /// </summary>
        void ProcessCompleted(int f_nRowNumber, string f_strbcastkey, string f_strBondKey, bool f_bISComingFromWorkSpace)
        {
            try
            {
                if (this.InvokeRequired == false)
                {
                    // f_nRowNumber + 1 > Count is the same test as f_nRowNumber >= Count, so an
                    // index past the last row returns early.
                    if (f_nRowNumber + 1 > m_objDataTable.Rows.Count)
                        return;

                    string l_strKey = Convert.ToString(m_objDataTable.Rows[f_nRowNumber]["Key"]);
                    string l_strBondKey = Convert.ToString(m_objDataTable.Rows[f_nRowNumber]["KeyForIndex"]);
                    // Both the "Key" and "KeyForIndex" columns must match. Two rows with the same
                    // broadcast key but different bond settings are therefore told apart.
                    if (l_strKey != f_strbcastkey || l_strBondKey != f_strBondKey)
                        return;

                    // f_bISComingFromWorkSpace is passed through to AddOutputParameters unchanged.
                    AddOutputParameters(f_nRowNumber, f_bISComingFromWorkSpace);
                }

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessCompleted()", e.Message, CCommonErrorCodes.ERROR_GENERAL);
            }
        }
        #endregion ProcessCompleted

        #region Drag & Drop Events

        /// <summary>
        /// The dropped item is read from the shared CListViewControl drag data, not from e. Its
        /// Name is a pipe-separated key with segment at field 0 and instrument type at field 1. The
        /// symbol is at field 3, or for CCIL the ISIN is at 3 and the symbol at 6.
        /// </summary>
        private void CFrmBondCalculator_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Drops are ignored while m_bIsRunningWebServiceReq is set, so a second request
                // cannot start before the current one ends.
                if (m_bIsRunningWebServiceReq)
                    return;

                // Only DragItems[0] is used, and any further dragged items are ignored. An empty
                // DragItems list throws, and the catch logs it.
                string l_strKeyData = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Name;

                // The shared handle is reset before the empty-key test, so a rejected drop still
                // clears it.
                CListViewControl.m_objHandle = (IntPtr)0;
                if (l_strKeyData == null || l_strKeyData == "")
                    return;

                // A key with fewer fields than an index read below throws
                // IndexOutOfRangeException. The catch logs it and no state is changed.
                string[] l_arrKeyData = l_strKeyData.Split('|');
                int l_nSegmentId = Convert.ToInt32(l_arrKeyData[0]);
                int l_nInstrumentType = Convert.ToInt32(l_arrKeyData[1]);

                // An unknown segment returns with no state change. An unknown instrument type
                // within a known segment still saves the key and starts a request, keeping the
                // previous m_strSymbol.
                switch (l_nSegmentId)
                {
                    case CSegmentConstants.VAL_SEGMENT_NSE:
                        switch (l_nInstrumentType)
                        {
                            case CInstrumentTypeConstants.VAL_INSTRTYPE_WDM:
                                m_strSymbol = Convert.ToString(l_arrKeyData[3]);
                                break;
                            case CInstrumentTypeConstants.VAL_INSTRTYPE_CORPBOND:
                                m_strSymbol = Convert.ToString(l_arrKeyData[3]);
                                break;
                        }
                        break;
                    case CSegmentConstants.VAL_SEGMENT_FIMMDA:
                        switch (l_nInstrumentType)
                        {
                            case CInstrumentTypeConstants.VAL_INSTRTYPE_BM_INDEX:
                                m_strSymbol = Convert.ToString(l_arrKeyData[3]);
                                break;
                        }
                        break;
                    case CSegmentConstants.VAL_SEGMENT_CCIL:
                        switch (l_nInstrumentType)
                        {
                            case CInstrumentTypeConstants.VAL_INSTRTYPE_CCIL_DBT:
                                // CCIL keys must have at least seven fields, because the symbol is
                                // read from field 6 and the ISIN from field 3.
                                m_strSymbol = Convert.ToString(l_arrKeyData[6]);
                                m_strISIN = Convert.ToString(l_arrKeyData[3]);
                                break;
                        }
                        break;
                    default:
                        return;
                }

                // Segment, instrument type and the full key are saved on the form before
                // FormAndProcessRequest is called with the drag type.
                m_nSegmentId = l_nSegmentId;
                m_nInstrumentType = l_nInstrumentType;
                m_strKeyInfo = l_strKeyData;

                // The earlier empty test already holds here, so once this line is reached the
                // request is always made.
                if (m_strKeyInfo != "")
                    FormAndProcessRequest((int)CCommonUIEnums.BONDCALCULATOR_DRAGGING_TYPE);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBondCalculator_DragDrop()", ex.Message, CCommonErrorCodes.ERROR_GENERAL);
            }
        }

        /// <summary>
        /// Every drag entering the form is shown as a move whatever it carries, so the drop handler
        /// has to reject unsuitable items itself.
        /// </summary>
        private void CFrmBondCalculator_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Drops on the grid reuse the form's handler. That handler catches its own exceptions, so
        /// this outer try only logs what escapes it.
        /// </summary>
        private void m_dgvGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                CFrmBondCalculator_DragDrop(sender, e);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DragDrop()", ex.Message, CCommonErrorCodes.ERROR_GENERAL);
            }
        }

        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Drops on the header panel take the same path as drops on the form and the grid.
        /// </summary>
        private void m_PanelHeader_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                CFrmBondCalculator_DragDrop(sender, e);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_DragDrop()", ex.Message, CCommonErrorCodes.ERROR_GENERAL);
            }
        }

        private void m_PanelHeader_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        #endregion Drag & Drop Events

        #region m_dgvGridView_KeyDown (KeyBoardDelete)
        /// <summary>
        /// The Delete key removes the selected row in the same way as the context menu item.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteRowInGridView();
            }
        }
        #endregion m_dgvGridView_KeyDown (KeyBoardDelete)

        /// <summary>
        /// Work is done only when the changed row is selected, because unselection events also
        /// arrive here. The row's KeyForIndex is split on '|' and each field found is copied to the
        /// form. Every index is length-checked, so a shorter key leaves the earlier values in the
        /// fields it lacks.
        /// </summary>
        private void m_dgvGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                if (e.Row.Selected)
                {
                    // DeleteRowInGridView later deletes the row at this stored index.
                    m_nRowNumber = e.Row.Index;

                    string l_strIndexKey = "";
                    int l_nGivenDayConvention = 0;
                    string l_strPriceOrYield = "";

                    // m_strActualKeyInfo holds the selected row's broadcast key, the same value
                    // used by ProcessMessage and the caches.
                    m_strActualKeyInfo = Convert.ToString(m_objDataTable.Rows[m_nRowNumber]["Key"]);

                    string l_strBondKey = Convert.ToString(m_objDataTable.Rows[m_nRowNumber]["KeyForIndex"]);
                    string[] l_arrBondKey = l_strBondKey.Split('|');

                    // String.Split always returns at least one element, so l_strIndexKey is always
                    // the first field, even for an empty string.
                    if (l_arrBondKey.Length > 0)
                        l_strIndexKey = l_arrBondKey[0];

                    // A first field of "SB" turns auto update on and leaves the price and yield
                    // boxes as they are. Any other value turns auto update off and loads the
                    // stored price or yield.
                    if (l_strIndexKey == "SB")
                    {
                        m_CheckBoxAutoUpdate.Checked = true;
                    }
                    else
                    {
                        m_CheckBoxAutoUpdate.Checked = false;

                        if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_PRICEORYTM)
                        {
                            l_strPriceOrYield = Convert.ToString(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_PRICEORYTM]);
                        }

                        // Mode "P" puts the stored value in the LTP box and empties the yield box,
                        // and "Y" does the reverse. "~" marks no stored value and blanks both
                        // boxes. A stored 101.25 in P mode shows LTP 101.25 and an empty yield.
                        if (l_strPriceOrYield == "P")
                        {
                            if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_YTM_LTP)
                            {
                                if (Convert.ToString(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_YTM_LTP]) != "~")
                                {
                                    m_TPTextBoxLTP.Text = Convert.ToString(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_YTM_LTP]);
                                    m_TPtextBoxYTMValue.Text = "";
                                }
                                else
                                {
                                    m_TPTextBoxLTP.Text = "";
                                    m_TPtextBoxYTMValue.Text = "";
                                }
                            }
                        }
                        else if (l_strPriceOrYield == "Y")
                        {
                            if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_YTM_LTP)
                            {
                                if (Convert.ToString(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_YTM_LTP]) != "~")
                                {
                                    m_TPtextBoxYTMValue.Text = Convert.ToString(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_YTM_LTP]);
                                    m_TPTextBoxLTP.Text = "";
                                }
                                else
                                {
                                    m_TPtextBoxYTMValue.Text = "";
                                    m_TPTextBoxLTP.Text = "";
                                }
                            }
                        }
                    }
                    // Numbers and dates are parsed with Convert, so a malformed field throws and
                    // is logged. Every field after it then keeps its value from the previous
                    // selection.
                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_DAYCONVENTION_TYPE)
                    {
                        l_nGivenDayConvention = Convert.ToInt32(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_DAYCONVENTION_TYPE]);
                        m_TPComboBoxDayConvention.SelectedValue = l_nGivenDayConvention;
                    }

                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_FREQUENCY)
                    {
                        // Frequency and coupon rate go into fields only and are not shown in any
                        // control.
                        m_nFrequency = Convert.ToInt32(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_FREQUENCY]);
                    }

                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_COUPONRATE)
                    {
                        m_nCouponRate = Convert.ToDouble(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_COUPONRATE]);
                    }

                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_FACEVALUE)
                    {
                        m_LabelFaceValue.Text = Convert.ToString(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_FACEVALUE]);
                    }

                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_ISSUEDATE)
                    {
                        m_dtIssueDate = Convert.ToDateTime(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_ISSUEDATE]);
                    }

                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_SETTLEMENTDATE)
                    {
                        // The settlement date picker is set straight from the key. A date outside
                        // the picker's allowed range throws ArgumentOutOfRangeException and is
                        // logged.
                        m_TPDateTimePickerSettDate.Value = Convert.ToDateTime(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_SETTLEMENTDATE]);
                    }

                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_ISIN)
                    {
                        // "~" means no ISIN and clears m_strISIN. If the field is missing
                        // altogether, the previous ISIN stays.
                        if (Convert.ToString(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_ISIN]) != "~")
                        {
                            m_strISIN = Convert.ToString(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_ISIN]);
                        }
                        else
                        {
                            m_strISIN = "";
                        }
                    }

                    // First coupon date, step date and step rate are optional. An empty field
                    // leaves the previous value in place instead of failing to parse.
                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_FIRSTCOUPONDATE && l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_FIRSTCOUPONDATE] != "")
                    {
                        m_dtFirstCouponDate = Convert.ToDateTime(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_FIRSTCOUPONDATE]);
                    }

                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_STEPDATE && l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_STEPDATE] != "")
                    {
                        m_dtStepDate = Convert.ToDateTime(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_STEPDATE]);
                    }

                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_STEPRATE && l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_STEPRATE] != "")
                    {
                        m_nStepRate = Convert.ToDouble(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_STEPRATE]);
                    }

                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_MATURITYDATE)
                    {
                        m_dtMaturityDate = Convert.ToDateTime(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_MATURITYDATE]);
                    }
                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_FIRSTSETTLEMENTDATE)
                    {
                        // The first settlement date, TPNT code and exchange name follow the same
                        // rule: each is read only when the key is long enough to hold it.
                        m_dtFirstSettDate = Convert.ToDateTime(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_FIRSTSETTLEMENTDATE]);
                    }
                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_TPNT_CODE)
                    {
                        m_nTPNTCode = Convert.ToInt32(l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_TPNT_CODE]);
                    }
                    if (l_arrBondKey.Length > (int)COLUMN_INDEX_BONDKEY.COLUMN_EXCHANGE_NAME)
                    {
                        m_strExchangeName = l_arrBondKey[(int)COLUMN_INDEX_BONDKEY.COLUMN_EXCHANGE_NAME];
                    }

                    // These descriptive values come from the row's own columns, trimmed, and not
                    // from KeyForIndex.
                    m_strCouponFreq = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_CPN_FREQ]).Trim();
                    m_strIssueDesc = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_BOND_DESC]).Trim();
                    m_strRedemptionType = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_REDEM_TYPE]).Trim();
                    m_strCouponType = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_CPN_TYPE]).Trim();
                    m_strSecurityType = Convert.ToString(m_objDataTable.Rows[m_nRowNumber][TERMINAL_COLUMN_ISS_TYPE]).Trim();
                    m_strOptionType = Convert.ToString(m_objDataTable.Rows[m_nRowNumber]["sOptionType"]).Trim();

                    if (m_strSecurityType == "TB")
                    {
                        //do nothing
                        String l_strTempDesc = m_strIssueDesc + "/" + m_strRedemptionType;   //this inturn won't be sent for calculation               
                    }
                    else if ((m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON BULLET"))
                    {
                        //do nothing
                        String l_strTempDesc = m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType;  //this inturn won't be sent for calculation
                    }
                    else if ((m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON SINKABLE"))
                    {
                        //do nothing
                        String l_strTempDesc = m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType; //this inturn won't be sent for calculation
                    }
                    else if ((m_strCouponType + " " + m_strRedemptionType == "FIXED BULLET" || m_strCouponType + " " + m_strRedemptionType == "FIXED PERP"
                            || m_strCouponType + " " + m_strRedemptionType == "FIXED SINKABLE"))
                    {
                        string l_strTempDesc = m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType + "/" + m_strCouponFreq;
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN BULLET" || m_strCouponType + " " + m_strRedemptionType == "STEP CPN PERP"
                        || m_strCouponType + " " + m_strRedemptionType == "STEP CPN SINKABLE" || m_strCouponType + " " + m_strRedemptionType == "FLOATING BULLET")
                    {
                        String l_strTempDesc = m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType + "/" + m_strCouponFreq;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_RowStateChanged()", ex.Message, CCommonErrorCodes.ERROR_GENERAL);
            }

        }
    }
}
