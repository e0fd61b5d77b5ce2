/*
 * Turns FBIL touchline records from their marshalled wire form into CTickerPlantFBILTouchline
 * objects. Storing, looking up and removing those objects is passed to a
 * CFBILBenchmarkIndexTouchlineInfo store that each instance creates in its constructor and keeps
 * for its lifetime. The object that ConvertStructToClassInfo fills is the same type that
 * AddOrUpdateFBILTouchlineInfo stores, and later reads and deletes reach that store by FT code and
 * symbol bytes. The short-returning methods report 0 for success and -1 for failure.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_FBIL
{
    /// <summary>
    /// Entry point that converts FBIL feed records and hands them to the benchmark index store.
    /// </summary>
    public class CFBILTouchlineInfo
    {
        /// <summary>
        /// The single store behind every lookup, update and delete; it is created once, so all
        /// calls on one instance see the same records.
        /// </summary>
        private CFBILBenchmarkIndexTouchlineInfo m_objFBILBenchmarkIndexTouchlineInfo;

        public CFBILTouchlineInfo()
        {
            m_objFBILBenchmarkIndexTouchlineInfo = new CFBILBenchmarkIndexTouchlineInfo();
        }

        /// <summary>
        /// Copies the wire struct into the caller's object; the message code is the terminal
        /// touchline code, and the header timestamp is the record's LastUpdateTime.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedFBILTouchline f_stInfoFeedFBILTouchline, CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
            // Any exception while copying is logged and becomes -1, for example a null wire array
            // or a destination shorter than the copy length, either of which makes
            // Buffer.BlockCopy throw; fields copied before the throw stay written in the caller's
            // object.
            try
            {
                f_objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedFBILTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedFBILTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedFBILTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CFBILConstants.TerminalFBILMsgCode.TERMINAL_FBIL_TOUCHLINE_MSG_CODE;
                f_objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedFBILTouchline.LastUpdateTime;
                // Copies exactly 12 bytes of the header version, so both the wire array and
                // m_btMsgVersion must hold at least 12 bytes.
                Buffer.BlockCopy(f_stInfoFeedFBILTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedFBILTouchline.InfoFeedMsgHeader.MsgLength;

                // The open, high, low and close rates come from the nested OHLC struct, which sits
                // inline in the wire record.
                f_objTickerPlantFBILTouchline.m_objTickerPlantFBILOHLC.m_nCloseRate = f_stInfoFeedFBILTouchline.InfoFeedFBILOHLC.CloseRate;
                f_objTickerPlantFBILTouchline.m_objTickerPlantFBILOHLC.m_nHighRate = f_stInfoFeedFBILTouchline.InfoFeedFBILOHLC.HighRate;
                f_objTickerPlantFBILTouchline.m_objTickerPlantFBILOHLC.m_nLowRate = f_stInfoFeedFBILTouchline.InfoFeedFBILOHLC.LowRate;
                f_objTickerPlantFBILTouchline.m_objTickerPlantFBILOHLC.m_nOpenRate = f_stInfoFeedFBILTouchline.InfoFeedFBILOHLC.OpenRate;

                // Scalar fields are plain assignments with no scaling: prices and yields keep the
                // integer form the feed sent, and PriceMultiplier is copied alongside them.
                f_objTickerPlantFBILTouchline.m_nAskPrice = f_stInfoFeedFBILTouchline.AskPrice;
                f_objTickerPlantFBILTouchline.m_nBidPrice = f_stInfoFeedFBILTouchline.BidPrice;
                f_objTickerPlantFBILTouchline.m_nCouponRate = f_stInfoFeedFBILTouchline.CouponRate;
                f_objTickerPlantFBILTouchline.m_nFTCode = f_stInfoFeedFBILTouchline.FTCode;
                f_objTickerPlantFBILTouchline.m_nLastTradedPrice = f_stInfoFeedFBILTouchline.LastTradedPrice;
                f_objTickerPlantFBILTouchline.m_nLastTradedYield = f_stInfoFeedFBILTouchline.LastTradedYield;
                f_objTickerPlantFBILTouchline.m_nLastUpdateTime = f_stInfoFeedFBILTouchline.LastUpdateTime;
                f_objTickerPlantFBILTouchline.m_nMaturityDate = f_stInfoFeedFBILTouchline.MaturityDate;
                f_objTickerPlantFBILTouchline.m_nNetChange = f_stInfoFeedFBILTouchline.NetChange;
                f_objTickerPlantFBILTouchline.m_nPercentNetChange = f_stInfoFeedFBILTouchline.PercentNetChange;
                f_objTickerPlantFBILTouchline.m_nPreviousClosePrice = f_stInfoFeedFBILTouchline.PreviousClosePrice;
                f_objTickerPlantFBILTouchline.m_nPreviousCloseYield = f_stInfoFeedFBILTouchline.PreviousCloseYield;
                f_objTickerPlantFBILTouchline.m_nPriceMultiplier = f_stInfoFeedFBILTouchline.PriceMultiplier;
                f_objTickerPlantFBILTouchline.m_nResidualDaysToMaturity = f_stInfoFeedFBILTouchline.ResidualDaysToMaturity;
                f_objTickerPlantFBILTouchline.m_nWeightedAvgPrice = f_stInfoFeedFBILTouchline.WeightedAvgPrice;
                f_objTickerPlantFBILTouchline.m_nWeightedAvgYield = f_stInfoFeedFBILTouchline.WeightedAvgYield;
                f_objTickerPlantFBILTouchline.m_nNoOfTrades = f_stInfoFeedFBILTouchline.NoOfTrades;
                f_objTickerPlantFBILTouchline.m_nTradeValue = f_stInfoFeedFBILTouchline.TradeValue;
                f_objTickerPlantFBILTouchline.m_nSpreadOverGsec = f_stInfoFeedFBILTouchline.SpreadOverGsec;
                f_objTickerPlantFBILTouchline.m_nGSecBaseYield = f_stInfoFeedFBILTouchline.GSecBaseYield;

                // Each byte copy uses its CFBILConstants length plus one: Symbol is 25 + 1 = 26
                // and Remarks is 150 + 1 = 151, matching the SizeConst of the wire struct, and
                // each destination array must be at least that long.
                Buffer.BlockCopy(f_stInfoFeedFBILTouchline.IndexName, 0, f_objTickerPlantFBILTouchline.m_btIndexName, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedFBILTouchline.Symbol, 0, f_objTickerPlantFBILTouchline.m_btSymbol, 0, 26);
                Buffer.BlockCopy(f_stInfoFeedFBILTouchline.SymbolDescription, 0, f_objTickerPlantFBILTouchline.m_btSymbolDescription, 0, 101);
                Buffer.BlockCopy(f_stInfoFeedFBILTouchline.Tenor, 0, f_objTickerPlantFBILTouchline.m_btTenor, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedFBILTouchline.Remarks, 0, f_objTickerPlantFBILTouchline.m_btRemarks, 0, 151);
                Buffer.BlockCopy(f_stInfoFeedFBILTouchline.ISIN, 0, f_objTickerPlantFBILTouchline.m_btISIN, 0, 51);
                Buffer.BlockCopy(f_stInfoFeedFBILTouchline.Ratings, 0, f_objTickerPlantFBILTouchline.m_btRatings, 0, 21);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(CFBILConstants.TERMINAL_FILE_NAME_FBIL_TOUCHLINEINFO, " ConvertStructToClassInfo()", ex.Message, (short)55);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 when the FT code or its symbol is not stored.
        /// </summary>
        public short GetFBILBenchmarkIndexTouchlineRecord(int f_nFTCode, byte[] f_btSymbol, CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
            // The store fills the caller's object in place, and any result from it other than -1
            // counts as success.
            if (-1 == m_objFBILBenchmarkIndexTouchlineInfo.GetFBILBenchmarkIndexTouchlineInfo(f_nFTCode, f_btSymbol, f_objTickerPlantFBILTouchline))
                return -1;
            return 0;
        }

        /// <summary>
        /// Removes the stored touchline; the name is the one CFBILDataInfo calls.
        /// </summary>
        public short DeleteFIMMABenchmarkIndexTouchlineRecord(int f_nFTCode, byte[] f_btSymbol)
        {
            // Removal is keyed by FT code and the raw symbol bytes, the same pair that lookup
            // uses.
            if (-1 == m_objFBILBenchmarkIndexTouchlineInfo.DeleteFBILBenchmarkIndexTouchlineInfo(f_nFTCode, f_btSymbol))
                return -1;
            return 0;
        }

        public short AddOrUpdateFBILTouchlineInfo(CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
            // Unlike lookups and deletes, a failed update is also written to the error log under
            // flag 55 before -1 is returned.
            if (-1 == m_objFBILBenchmarkIndexTouchlineInfo.UpdateFBILBenchmarkIndexTouchlineInfo(f_objTickerPlantFBILTouchline))
            {
                CErrorLog.WriteLog(CFBILConstants.TERMINAL_FILE_NAME_FBIL_TOUCHLINEINFO, "AddOrUpdateFBILTouchlineInfo()", "UpdateFBILBenchmarkIndexTouchlineInfo() Failed.", (short)55);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Hands clearing to the store; the field itself is not reset, so later calls still reach
        /// the same store object.
        /// </summary>
        public void CleanUp()
        {
            if (m_objFBILBenchmarkIndexTouchlineInfo != null)
                m_objFBILBenchmarkIndexTouchlineInfo.CleanUpFBILBenchmarkIndex();
        }
    }
}
