/*
 * Keeps a table of debt-segment touchline snapshots, one CMCXSEDEBTTouchline wrapper per
 * instrument, keyed by a pipe-joined string of 34, 5, the FT code and the unique instrument
 * identifier. AddOrUpdateMCXSETouchline stores a record, GetMCXSEDEBTTouchlineInfo copies one into
 * a caller's object, and DeleteMCXSEDEBTTouchlineInfo drops one; all three build the key with the
 * same fixed leading values. One ConvertStructToClassInfo overload turns a raw feed struct into a
 * touchline object, merging in 52-week and previous figures. The other starts from the cached
 * snapshot and overlays additional-info fields, so it relies on an earlier add for that
 * instrument.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    public class CMCXSEDEBTTouchlineInfo
    {
        /// <summary>
        /// Maps key strings from CreateKey to CMCXSEDEBTTouchline wrappers. It is created empty in
        /// the constructor, grows only through AddOrUpdateMCXSETouchline and shrinks only through
        /// DeleteMCXSEDEBTTouchlineInfo.
        /// </summary>
        private Hashtable m_objMCXSEDEBTTouchlineInfoHashtable;
        private CTickerPlantMCXSEDEBTTouchline m_objTickerPlantMCXSEDEBTTouchline;
        
        public CMCXSEDEBTTouchlineInfo()
        {
            m_objMCXSEDEBTTouchlineInfoHashtable=new Hashtable();
        }
        
        /// <summary>
        /// Joins the four numbers with '|' in argument order, so segment 34, instrument type 5, FT
        /// code 12 and identifier 9001 give "34|5|12|9001". The '|' is appended as text rather than
        /// added as a number because the left operand is already a string. The body has no failure
        /// path and returns C_SUCCESS.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_UniqueInstrumentIdentifier, ref string f_strScripKey)
        {

            f_strScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_UniqueInstrumentIdentifier.ToString();

            return CConstants.C_SUCCESS;
        }

        /// <summary>
        /// Stores or refreshes the snapshot for the record's FT code and unique identifier. The
        /// segment and instrument type in its message header are ignored because the key always
        /// uses 34 and 5, so two records that differ only in those header fields share one entry.
        /// </summary>
        public Int16  AddOrUpdateMCXSETouchline(CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            String strScripKey = "";
            // Get and Delete pass the same 34 and 5, which is what lets them find entries added
            // here.
            if (CConstants.C_FAILURE == CreateKey(34, 5, f_objTickerPlantMCXSEDEBTTouchline.m_nFTCode, f_objTickerPlantMCXSEDEBTTouchline.m_nUniqueInstrumentIdentifier, ref strScripKey))
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " AddOrUpdateMCXSETouchline()", "CreateKey() Failed.", 17);
                return CConstants.C_FAILURE;
            }
            CMCXSEDEBTTouchline objMCXSETouchline;
            // Checking first keeps Hashtable.Add below from throwing ArgumentException on a
            // duplicate key when the instrument is already stored.
            if (CConstants.C_TRUE == IsKeyExist(strScripKey))
            {
                objMCXSETouchline =(CMCXSEDEBTTouchline) m_objMCXSEDEBTTouchlineInfoHashtable[strScripKey];
                // If the key is present but maps to null, nothing is updated and the method still
                // returns C_SUCCESS.
                if (null != objMCXSETouchline)
                {
                    objMCXSETouchline.UpdateMCXSEDEBTTouchline(f_objTickerPlantMCXSEDEBTTouchline);
                   
                }
            }
            else
            {
                // A new instrument gets a fresh wrapper, which is loaded with the record before it
                // is added under the key.
                objMCXSETouchline = new CMCXSEDEBTTouchline();
                if (null != objMCXSETouchline)
                {
                    objMCXSETouchline.UpdateMCXSEDEBTTouchline(f_objTickerPlantMCXSEDEBTTouchline);
                    m_objMCXSEDEBTTouchlineInfoHashtable.Add(strScripKey, objMCXSETouchline);
                }
            }

            // Both paths report C_SUCCESS, so a caller cannot tell an insert from an update by the
            // return value.
            return CConstants.C_SUCCESS;
        }
        
        /// <summary>
        /// Returns C_TRUE or C_FALSE as an Int16 rather than a bool, matching how callers compare
        /// against CConstants. Keys come from CreateKey's string concatenation, so they are never
        /// null, which ContainsKey would reject.
        /// </summary>
        private Int16 IsKeyExist(String f_strKey)
        {
            if (m_objMCXSEDEBTTouchlineInfoHashtable.ContainsKey(f_strKey) == false)
            {
                return CConstants.C_FALSE;
            }
            return CConstants.C_TRUE;
        }

        /// <summary>
        /// Copies the cached snapshot for the FT code and identifier into the caller's object. It
        /// returns C_FAILURE and leaves that object untouched when no entry exists. It returns
        /// C_SUCCESS without touching it when the entry is null.
        /// </summary>
        public Int16 GetMCXSEDEBTTouchlineInfo(int f_nFTCode,   int f_nUniqueInstrumentIdentifier,  CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            String strScripKey = "";
            CMCXSEDEBTTouchline objMCXSETouchline = new CMCXSEDEBTTouchline();

            if (CConstants.C_FAILURE == CreateKey(34, 5, f_nFTCode, f_nUniqueInstrumentIdentifier, ref strScripKey))
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " GetMCXSETouchlineInfo()", "CreateKey() Failed.", 17);
                return CConstants.C_FAILURE;
            }
            if (CConstants.C_TRUE == IsKeyExist(strScripKey))
            {
                objMCXSETouchline = (CMCXSEDEBTTouchline)m_objMCXSEDEBTTouchlineInfoHashtable[strScripKey];
                if(null != objMCXSETouchline)
                {
                    // GetMCXSEDEBTTouchline returns C_SUCCESS after copying, so this check only
                    // passes its status through.
                    if(CConstants.C_FAILURE == objMCXSETouchline.GetMCXSEDEBTTouchline(f_objTickerPlantMCXSEDEBTTouchline))
                    {
                        return CConstants.C_FAILURE;
                    }
                }
            }
            else
            {
                return CConstants.C_FAILURE;
            }
            return CConstants.C_SUCCESS;
        }

        /// <summary>
        /// Builds a touchline object in f_objTickerPlantMCXSEDEBTTouchline from a raw feed struct
        /// plus stored additional figures for the same instrument. Every array it writes into must
        /// already exist and be at least as long as the counts used below, or Buffer.BlockCopy and
        /// the indexed loops throw. Always returns C_SUCCESS.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedMCXSEDEBTTouchline f_stInfoFeedMCXSEDEBTTouchline, CTickerPlantMCXSEDEBTAdditional f_objTickerPlantMCXSEDEBTAdditional, CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is forced to 1 whatever the feed header carried, while segment,
            // instrument type, category and timestamp come from the feed.
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // The guard reads the destination header's own version array, not the feed's, so the
            // length is copied only if that array was allocated beforehand; otherwise the
            // destination keeps its previous length.
            if (f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion != null)
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMsgHeader.MsgLength;
            }
            f_objTickerPlantMCXSEDEBTTouchline.m_nFTCode = f_stInfoFeedMCXSEDEBTTouchline.FTCode;
            f_objTickerPlantMCXSEDEBTTouchline.m_nUniqueInstrumentIdentifier = f_stInfoFeedMCXSEDEBTTouchline.UniqueInstrumentIdentifier;
            // Buffer.BlockCopy copies a fixed byte count: 13 here, then 3, 31, 21, 11 and so on
            // below. A source or destination shorter than the count throws ArgumentException, and
            // a null array throws ArgumentNullException.
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.Symbol, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btSymbol, 0, 13);
            f_objTickerPlantMCXSEDEBTTouchline.m_nMaturityDate = f_stInfoFeedMCXSEDEBTTouchline.MaturityDate;
            f_objTickerPlantMCXSEDEBTTouchline.m_nReserved1 = f_stInfoFeedMCXSEDEBTTouchline.Reserved1;
            f_objTickerPlantMCXSEDEBTTouchline.m_nReserved2 = f_stInfoFeedMCXSEDEBTTouchline.Reserved2;
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.Reserved3, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btReserved3, 0, 3);
            f_objTickerPlantMCXSEDEBTTouchline.m_nDecimalLocator = f_stInfoFeedMCXSEDEBTTouchline.DecimalLocator;
            // Copies C_MCXSE_NUMBER_OF_BEST_LINE buy levels by index, so both the feed's and the
            // destination's arrays need at least that many elements.
            for (int i = 0; i < CConstants.C_MCXSE_NUMBER_OF_BEST_LINE; i++)
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[i].m_nBuyQty = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTBuy[i].m_nBuyQty;
                f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[i].m_nBuyPrice = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTBuy[i].m_nBuyPrice;
                f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[i].m_nBuyYield = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTBuy[i].m_nBuyYield;
            }
            // Sell levels are copied the same way, with the same length requirement on both
            // arrays.
            for (int i = 0; i < CConstants.C_MCXSE_NUMBER_OF_BEST_LINE; i++)
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[i].m_nSellQty = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTSell[i].m_nSellQty;
                f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[i].m_nSellPrice = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTSell[i].m_nSellPrice;
                f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[i].m_nSellYield = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTSell[i].m_nSellYield;
            }
            f_objTickerPlantMCXSEDEBTTouchline.m_nLTP = f_stInfoFeedMCXSEDEBTTouchline.LTP;
            f_objTickerPlantMCXSEDEBTTouchline.m_nLTY = f_stInfoFeedMCXSEDEBTTouchline.LTY;
            f_objTickerPlantMCXSEDEBTTouchline.m_nLTQ = f_stInfoFeedMCXSEDEBTTouchline.LTQ;
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.LTT, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btLTT, 0, 31);
            f_objTickerPlantMCXSEDEBTTouchline.m_nATP = f_stInfoFeedMCXSEDEBTTouchline.ATP;
            f_objTickerPlantMCXSEDEBTTouchline.m_nATY = f_stInfoFeedMCXSEDEBTTouchline.ATY;
            f_objTickerPlantMCXSEDEBTTouchline.m_nTTQ = f_stInfoFeedMCXSEDEBTTouchline.TTQ;
            f_objTickerPlantMCXSEDEBTTouchline.m_nReserved4 = f_stInfoFeedMCXSEDEBTTouchline.Reserved4;
            // Today's open, high, low and close are filled here because the 52-week price
            // comparisons below read them back from the destination.
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nOpenPrice = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nOpenPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nHighPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nLowPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nClosePrice = f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nClosePrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nValue = f_stInfoFeedMCXSEDEBTTouchline.Value;
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.PQU, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btPQU, 0, 21);
            f_objTickerPlantMCXSEDEBTTouchline.m_nQL = f_stInfoFeedMCXSEDEBTTouchline.QL;
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.Reserved5, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btReserved5, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.Reserved6, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btReserved6, 0, 21);
            f_objTickerPlantMCXSEDEBTTouchline.m_nReserved7 = f_stInfoFeedMCXSEDEBTTouchline.Reserved7;
            f_objTickerPlantMCXSEDEBTTouchline.m_nTBQ = f_stInfoFeedMCXSEDEBTTouchline.TBQ;
            f_objTickerPlantMCXSEDEBTTouchline.m_nTSQ = f_stInfoFeedMCXSEDEBTTouchline.TSQ;
            f_objTickerPlantMCXSEDEBTTouchline.m_nNumberOfTrades = f_stInfoFeedMCXSEDEBTTouchline.NumberOfTrades;
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.InstrumentName, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btInstrumentName, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.Series, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btSeries, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.Reserved8, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btReserved8, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTTouchline.ISIN, 0, f_objTickerPlantMCXSEDEBTTouchline.m_btISIN, 0, 13);
            f_objTickerPlantMCXSEDEBTTouchline.m_nMatchingType = f_stInfoFeedMCXSEDEBTTouchline.MatchingType;
            // Merges today's high into the 52-week high. A stored value that is non-zero and below
            // a positive day high is replaced by the day high; otherwise the stored value is kept.
            // Stored 100 with day high 105 gives 105, stored 110 stays 110, stored 0 stays 0, and
            // a day high of 0 leaves the stored value.
            if (f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice > CConstants.C_MCXSE_ZERO)
            {
                if ((f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighPrice != CConstants.C_MCXSE_ZERO) &&
                    (f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice))
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighPrice;
            }
            // Mirrors the high rule for lows: a non-zero stored low above a positive day low is
            // replaced by it. Stored 95 with day low 92 gives 92, stored 90 stays 90, and stored 0
            // stays 0.
            if (f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice > CConstants.C_MCXSE_ZERO)
            {
                if ((f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowPrice != CConstants.C_MCXSE_ZERO) &&
                    (f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice))
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowPrice;
            }
            // The yield merges follow the same keep-or-replace rules but read
            // m_objInfoFeedMCXSEDEBTOHLCYield from the destination. This overload does not fill
            // that from the feed struct, so the comparison uses whatever yield OHLC the
            // destination already held.
            if (f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.HighYield > CConstants.C_MCXSE_ZERO)
            {
                if ((f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighYield != CConstants.C_MCXSE_ZERO) &&
                     (f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighYield < f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.HighYield))
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighYield = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.HighYield;
                }
                else
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighYield = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighYield;
                }
            }
            else
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighYield = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighYield;
            }
            // Low-yield merge: a non-zero stored value above a positive day low yield is replaced
            // by the day low yield; otherwise the stored value is kept.
            if (f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.LowYield > CConstants.C_MCXSE_ZERO)
            {
                if ((f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowYield != CConstants.C_MCXSE_ZERO) &&
                    (f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowYield > f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.LowYield))
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowYield = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.LowYield;
                }
                else
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowYield = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowYield;
                }
            }
            else
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowYield = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowYield;
            }
            // Previous high, low and open come from the additional object, while the previous
            // close comes from the feed's PCP field.
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevHighPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevHighPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevLowPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevLowPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevOpenPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevOpenPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevClosePrice = f_stInfoFeedMCXSEDEBTTouchline.PCP;
            // Copies exactly 50 indicator slots by index, so both the additional and destination
            // arrays need at least 50 entries.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }
            

            return CConstants.C_SUCCESS;
        }

        /// <summary>
        /// Rebuilds a touchline for the instrument named in an additional-info object. It first
        /// fills the destination from the cached snapshot, then overwrites the header, identifiers
        /// and historical figures from the additional object. The lookup's result is not checked,
        /// so for an uncached instrument the destination keeps whatever it held before, and the
        /// 52-week merges compare against that. Always returns C_SUCCESS.
        /// </summary>
        public Int16 ConvertStructToClassInfo(CTickerPlantMCXSEDEBTAdditional f_objMCXSEDEBTAdditionalInfo, CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
           
            //get the Touchline
            GetMCXSEDEBTTouchlineInfo(f_objMCXSEDEBTAdditionalInfo.m_nFTCode, f_objMCXSEDEBTAdditionalInfo.m_nUniqueInstrumentIdentifier, f_objTickerPlantMCXSEDEBTTouchline);
           
            // Header fields are overwritten from the additional object except the timestamp, which
            // keeps the cached snapshot's value; the message code is forced to 1 as in the struct
            // overload.
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objMCXSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objMCXSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objMCXSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            // Unlike the struct overload, this guard checks the source header's version array
            // before copying the length.
            if (f_objMCXSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion != null)
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objMCXSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            }
            f_objTickerPlantMCXSEDEBTTouchline.m_nFTCode = f_objMCXSEDEBTAdditionalInfo.m_nFTCode;
            f_objTickerPlantMCXSEDEBTTouchline.m_nUniqueInstrumentIdentifier = f_objMCXSEDEBTAdditionalInfo.m_nUniqueInstrumentIdentifier;
            // These comparisons use the cached day OHLC that the lookup above loaded into the
            // destination, so moving this block before that call would compare against stale
            // values. The rules match the struct overload: a stored 52-week high of 100 with a
            // cached day high of 105 gives 105.
            if (f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice > CConstants.C_MCXSE_ZERO)
            {
                if ((f_objMCXSEDEBTAdditionalInfo.m_nWeek52HighPrice != CConstants.C_MCXSE_ZERO) &&
                    (f_objMCXSEDEBTAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice))
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighPrice = f_objMCXSEDEBTAdditionalInfo.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighPrice = f_objMCXSEDEBTAdditionalInfo.m_nWeek52HighPrice;
            }
            if (f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice > CConstants.C_MCXSE_ZERO)
            {
                if ((f_objMCXSEDEBTAdditionalInfo.m_nWeek52LowPrice != CConstants.C_MCXSE_ZERO) &&
                    (f_objMCXSEDEBTAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice))
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowPrice = f_objMCXSEDEBTAdditionalInfo.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowPrice = f_objMCXSEDEBTAdditionalInfo.m_nWeek52LowPrice;
            }
            // The yield merges read the yield OHLC that came with the cached snapshot and apply
            // the same keep-or-replace rules as the price merges.
            if (f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.HighYield > CConstants.C_MCXSE_ZERO)
            {
                if ((f_objMCXSEDEBTAdditionalInfo.m_nWeek52HighYield != CConstants.C_MCXSE_ZERO) &&
                    (f_objMCXSEDEBTAdditionalInfo.m_nWeek52HighYield < f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.HighYield))
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighYield = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.HighYield;
                }
                else
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighYield = f_objMCXSEDEBTAdditionalInfo.m_nWeek52HighYield;
                }
            }
            else
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighYield = f_objMCXSEDEBTAdditionalInfo.m_nWeek52HighYield;
            }
            if (f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.LowYield > CConstants.C_MCXSE_ZERO)
            {
                if ((f_objMCXSEDEBTAdditionalInfo.m_nWeek52LowYield != CConstants.C_MCXSE_ZERO) &&
                    (f_objMCXSEDEBTAdditionalInfo.m_nWeek52LowYield > f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.LowYield))
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowYield = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTOHLCYield.LowYield;
                }
                else
                {
                    f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowYield = f_objMCXSEDEBTAdditionalInfo.m_nWeek52LowYield;
                }
            }
            else
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowYield = f_objMCXSEDEBTAdditionalInfo.m_nWeek52LowYield;
            }
            // From here on, every field is copied from the additional object without comparison.
            // This includes the previous close, which the struct overload takes from the feed
            // instead.
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevHighPrice = f_objMCXSEDEBTAdditionalInfo.m_nPrevHighPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevLowPrice = f_objMCXSEDEBTAdditionalInfo.m_nPrevLowPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevOpenPrice = f_objMCXSEDEBTAdditionalInfo.m_nPrevOpenPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevClosePrice = f_objMCXSEDEBTAdditionalInfo.m_nPrevClosePrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevHighYield = f_objMCXSEDEBTAdditionalInfo.m_nPrevHighYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevLowYield = f_objMCXSEDEBTAdditionalInfo.m_nPrevLowYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevOpenYield = f_objMCXSEDEBTAdditionalInfo.m_nPrevOpenYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevCloseYield = f_objMCXSEDEBTAdditionalInfo.m_nPrevCloseYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nWeekClosePrice = f_objMCXSEDEBTAdditionalInfo.m_nWeekClosePrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nWeekCloseYield = f_objMCXSEDEBTAdditionalInfo.m_nWeekCloseYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nWeekHighPrice = f_objMCXSEDEBTAdditionalInfo.m_nWeekHighPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nWeekHighYield = f_objMCXSEDEBTAdditionalInfo.m_nWeekHighYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nWeekLowPrice = f_objMCXSEDEBTAdditionalInfo.m_nWeekLowPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nWeekLowYield = f_objMCXSEDEBTAdditionalInfo.m_nWeekLowYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nMonthHighPrice = f_objMCXSEDEBTAdditionalInfo.m_nMonthHighPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nMonthHighYield = f_objMCXSEDEBTAdditionalInfo.m_nMonthHighYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nMonthLowPrice = f_objMCXSEDEBTAdditionalInfo.m_nMonthLowPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nMonthLowYield = f_objMCXSEDEBTAdditionalInfo.m_nMonthLowYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nPrevTotalTradeValue = f_objMCXSEDEBTAdditionalInfo.m_nPrevTotalTradeValue;
            f_objTickerPlantMCXSEDEBTTouchline.m_nWeekTotalTradeValue = f_objMCXSEDEBTAdditionalInfo.m_nWeekTotalTradeValue;
            f_objTickerPlantMCXSEDEBTTouchline.m_nLifeTimeHighPrice = f_objMCXSEDEBTAdditionalInfo.m_nLifeTimeHighPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nLifeTimeHighYield = f_objMCXSEDEBTAdditionalInfo.m_nLifeTimeHighYield;
            f_objTickerPlantMCXSEDEBTTouchline.m_nLifeTimeLowPrice = f_objMCXSEDEBTAdditionalInfo.m_nLifeTimeLowPrice;
            f_objTickerPlantMCXSEDEBTTouchline.m_nLifeTimeLowYield = f_objMCXSEDEBTAdditionalInfo.m_nLifeTimeLowYield;
            // Same 50-slot indicator copy as the struct overload, with the same length requirement
            // on both arrays.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objMCXSEDEBTAdditionalInfo.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objMCXSEDEBTAdditionalInfo.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }
            return CConstants.C_SUCCESS;
        }

        /// <summary>
        /// Removes the entry for the FT code and identifier, using the same fixed 34 and 5 as
        /// AddOrUpdateMCXSETouchline so the keys match.
        /// </summary>
        public Int16 DeleteMCXSEDEBTTouchlineInfo(int f_nFTCode, int f_nInstrumentuniqueIdentifier)
        {
            String strScripKey = "";
            if (CConstants.C_FAILURE == CreateKey(34, 5, f_nFTCode, f_nInstrumentuniqueIdentifier, ref strScripKey))
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " DeleteMCXSETouchlineInfo()", "CreateKey() Failed.", 17);
                return CConstants.C_FAILURE;
            }
            // Hashtable.Remove does nothing for a missing key, so this existence check is what
            // lets the method report C_FAILURE for an unknown instrument.
            if (CConstants.C_TRUE == IsKeyExist(strScripKey))
            {
                m_objMCXSEDEBTTouchlineInfoHashtable.Remove(strScripKey);
            }
            else
            {
                return CConstants.C_FAILURE;
            }
            return CConstants.C_SUCCESS;
        }
    }
}
