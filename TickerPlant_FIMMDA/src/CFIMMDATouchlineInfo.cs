/*
 * Handles FIMMDA touchline messages in two steps. First, ConvertStructToClassInfo copies a feed
 * structure field by field into a CTickerPlantFIMMDATouchline. Then AddOrUpdateFIMMDATouchlineInfo
 * stores that object in one of two stores, chosen by the instrument type in its header. One
 * CFIMMDACorporateBondsTouchlineInfo and one CFIMMDABenchmarkIndexTouchlineInfo are created in the
 * constructor and used for the object's whole life. The get and delete methods forward the FT code
 * and symbol to the matching store and pass its -1 through, and CleanUp empties both stores.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_FIMMDA
{
    public class CFIMMDATouchlineInfo
    {
        /// <summary>
        /// Only a header instrument type equal to this value goes to the corporate bonds store;
        /// every other value goes to the benchmark store.
        /// </summary>
        private const int INSTRUMENT_TYPE_CORPORATE_BONDS = 1;
        /// <summary>
        /// Written into every converted header in place of any message code the feed header
        /// carries.
        /// </summary>
        private const int MSG_CODE_FIMMDA_TOUCHLINE = 5;

        ///<summary>
        /// CFIMMDACorporateBondsTouchlineInfo Class Related
        ///</summary>
        private CFIMMDACorporateBondsTouchlineInfo m_objFIMMDACorporateBondsTouchlineInfo;

        /// <summary>
        /// CFIMMDABenchmarkIndexTouchlineInfo Class Related
        /// </summary>
        private CFIMMDABenchmarkIndexTouchlineInfo m_objFIMMDABenchmarkIndexTouchlineInfo;

        public CFIMMDATouchlineInfo()
        {
            // Both stores exist from construction, so the null checks in CleanUp pass for any
            // object built through this constructor.
            m_objFIMMDACorporateBondsTouchlineInfo = new CFIMMDACorporateBondsTouchlineInfo();            
            m_objFIMMDABenchmarkIndexTouchlineInfo = new CFIMMDABenchmarkIndexTouchlineInfo();            
        }

        #region Convert Structure To Class
        /// <summary>
        /// Fills the header instrument type, FT code and symbol that AddOrUpdateFIMMDATouchlineInfo
        /// and the stores read, so a touchline needs these set before it is stored. The destination
        /// object and its byte arrays are supplied by the caller and overwritten in place.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedFIMMDATouchline f_stInfoFeedFIMMDATouchline, CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            //Copy the contents of the Header grom FIMMDA to Ticker Plant
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedFIMMDATouchline.InfoFeedMsgHeader.SegmentId;
            // This value later decides routing: 1 goes to corporate bonds, anything else goes to
            // benchmark indices.
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedFIMMDATouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedFIMMDATouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the fixed constant rather than copied from the feed
            // header.
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader.m_nMsgCode = MSG_CODE_FIMMDA_TOUCHLINE;
            // The header timestamp is taken from the record's LastUpdateTime, the same value
            // copied into m_nLastUpdateTime below.
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedFIMMDATouchline.LastUpdateTime;
            // Copies exactly 12 bytes. Buffer.BlockCopy throws ArgumentException if either array
            // is shorter and ArgumentNullException if either is null, so both arrays must exist
            // and be at least that long.
            Buffer.BlockCopy(f_stInfoFeedFIMMDATouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedFIMMDATouchline.InfoFeedMsgHeader.MsgLength;

            //Copy the contents of the InfoFeedFIMMDAOHLC structure from FIMMDA to Ticker Plant
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nCloseRate = f_stInfoFeedFIMMDATouchline.InfoFeedFIMMDAOHLC.CloseRate;
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nHighRate = f_stInfoFeedFIMMDATouchline.InfoFeedFIMMDAOHLC.HighRate;
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nLowRate = f_stInfoFeedFIMMDATouchline.InfoFeedFIMMDAOHLC.LowRate;
            f_objTickerPlantFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nOpenRate = f_stInfoFeedFIMMDATouchline.InfoFeedFIMMDAOHLC.OpenRate;

            //Copy the contents from the FIMMDA to Ticker Plant member wise
            f_objTickerPlantFIMMDATouchline.m_nAskPrice = f_stInfoFeedFIMMDATouchline.AskPrice;
            f_objTickerPlantFIMMDATouchline.m_nBidPrice = f_stInfoFeedFIMMDATouchline.BidPrice;
            f_objTickerPlantFIMMDATouchline.m_nCouponRate = f_stInfoFeedFIMMDATouchline.CouponRate;
            // The FT code becomes part of every store key, at both levels.
            f_objTickerPlantFIMMDATouchline.m_nFTCode = f_stInfoFeedFIMMDATouchline.FTCode;
            f_objTickerPlantFIMMDATouchline.m_nLastTradedPrice = f_stInfoFeedFIMMDATouchline.LastTradedPrice;
            f_objTickerPlantFIMMDATouchline.m_nLastTradedYield = f_stInfoFeedFIMMDATouchline.LastTradedYield;
            f_objTickerPlantFIMMDATouchline.m_nLastUpdateTime = f_stInfoFeedFIMMDATouchline.LastUpdateTime;
            f_objTickerPlantFIMMDATouchline.m_nMaturityDate = f_stInfoFeedFIMMDATouchline.MaturityDate;
            f_objTickerPlantFIMMDATouchline.m_nNetChange = f_stInfoFeedFIMMDATouchline.NetChange;
            f_objTickerPlantFIMMDATouchline.m_nPercentNetChange = f_stInfoFeedFIMMDATouchline.PercentNetChange;
            f_objTickerPlantFIMMDATouchline.m_nPreviousClosePrice = f_stInfoFeedFIMMDATouchline.PreviousClosePrice;
            f_objTickerPlantFIMMDATouchline.m_nPreviousCloseYield = f_stInfoFeedFIMMDATouchline.PreviousCloseYield;
            f_objTickerPlantFIMMDATouchline.m_nPriceMultiplier = f_stInfoFeedFIMMDATouchline.PriceMultiplier;
            f_objTickerPlantFIMMDATouchline.m_nResidualDaysToMaturity = f_stInfoFeedFIMMDATouchline.ResidualDaysToMaturity;
            f_objTickerPlantFIMMDATouchline.m_nWeightedAvgPrice = f_stInfoFeedFIMMDATouchline.WeightedAvgPrice;
            f_objTickerPlantFIMMDATouchline.m_nWeightedAvgYield = f_stInfoFeedFIMMDATouchline.WeightedAvgYield;
            f_objTickerPlantFIMMDATouchline.m_nNoOfTrades = f_stInfoFeedFIMMDATouchline.NoOfTrades;
            f_objTickerPlantFIMMDATouchline.m_nTradeValue = f_stInfoFeedFIMMDATouchline.TradeValue;
            f_objTickerPlantFIMMDATouchline.m_nSpreadOverGsec = f_stInfoFeedFIMMDATouchline.SpreadOverGsec;
            f_objTickerPlantFIMMDATouchline.m_nGSecBaseYield = f_stInfoFeedFIMMDATouchline.GSecBaseYield;

            //Copy the contents of the byte array members as is
            Buffer.BlockCopy(f_stInfoFeedFIMMDATouchline.IndexName, 0, f_objTickerPlantFIMMDATouchline.m_btIndexName, 0, 11);
            // The symbol bytes are copied in full, including any trailing nulls; the benchmark
            // detail key passes them through RemoveTrailingNullChar.
            Buffer.BlockCopy(f_stInfoFeedFIMMDATouchline.Symbol, 0, f_objTickerPlantFIMMDATouchline.m_btSymbol, 0, 26);
            // Each field has a fixed byte count, and both the source and destination array must be
            // at least that long, or BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedFIMMDATouchline.SymbolDescription, 0, f_objTickerPlantFIMMDATouchline.m_btSymbolDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedFIMMDATouchline.Tenor, 0, f_objTickerPlantFIMMDATouchline.m_btTenor, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedFIMMDATouchline.Remarks, 0, f_objTickerPlantFIMMDATouchline.m_btRemarks, 0, 151);
            Buffer.BlockCopy(f_stInfoFeedFIMMDATouchline.ISIN, 0, f_objTickerPlantFIMMDATouchline.m_btISIN, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedFIMMDATouchline.Ratings, 0, f_objTickerPlantFIMMDATouchline.m_btRatings, 0, 21);

            // Returns 0 whenever it completes; a failed copy shows up as an exception, not as -1.
            return 0;
        }

        #endregion


        #region Corporate Bonds Index Related

        public short GetFIMMDACorporateBondsTouchlineRecord(int f_nFTCode, byte[] f_btSymbol, CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            // The symbol is passed through unchanged; the corporate bonds store locates its entry
            // by FT code first.
            if (-1 == m_objFIMMDACorporateBondsTouchlineInfo.GetFIMMDACorporateBondsTouchlineInfo(f_nFTCode, f_btSymbol, f_objTickerPlantFIMMDATouchline))
                return -1;            
            return 0;
        }

        #endregion Corporate Bonds Index Related

        #region Benchmark Index Related

        public short GetFIMMDABenchmarkIndexTouchlineRecord(int f_nFTCode, byte[] f_btSymbol, CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            // Returns -1 when the benchmark store knows neither the FT code nor, under it, the
            // symbol; otherwise the record has been copied into f_objTickerPlantFIMMDATouchline
            // and 0 is returned.
            if (-1 == m_objFIMMDABenchmarkIndexTouchlineInfo.GetFIMMDABenchmarkIndexTouchlineInfo(f_nFTCode, f_btSymbol, f_objTickerPlantFIMMDATouchline))
                return -1;
            return 0;
        }

        #endregion  Benchmark Index Related

        ///<summary>
        ///This function Deletes the FIMMDA SECONDARY application Touchline records
        ///which arrived from FIMMDA
        ///</summary>
        public short DeleteFIMMACorporateBondsTouchlineRecord(int f_nFTCode, byte[] f_btSymbol)
        {
            // The corporate bonds store drops its FT code entry once the detail's count reaches
            // zero; -1 from any level is passed through.
            if (-1 == m_objFIMMDACorporateBondsTouchlineInfo.DeleteFIMMDACorporateBondsTouchlineInfo(f_nFTCode, f_btSymbol))            
                return -1;
            return 0;
        }   

        ///<summary>
        ///This function Deletes the FIMMDA SECONDARY application Touchline records
        ///which arrived from FIMMDA
        ///</summary>
        public short DeleteFIMMABenchmarkIndexTouchlineRecord(int f_nFTCode, byte[] f_btSymbol)
        {
            // Deleting the last symbol under an FT code also removes that FT code from the
            // benchmark store.
            if (-1 == m_objFIMMDABenchmarkIndexTouchlineInfo.DeleteFIMMDABenchmarkIndexTouchlineInfo(f_nFTCode, f_btSymbol))
                return -1;
            return 0;
        }  
        
        /// <summary>
        /// Adds or updates the FIMMDA Touchline Info
        /// </summary>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        public short AddOrUpdateFIMMDATouchlineInfo(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            // Example: header type 1 is stored under "26|1|FTCode" in the corporate bonds store.
            // Type 2, or any other value such as 3, goes to the benchmark store, whose keys still
            // use 26 and 2 from its own constants.
            if (INSTRUMENT_TYPE_CORPORATE_BONDS == f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                // The failure is logged at each level it passes through, so one failed update
                // produces more than one log entry.
                if (-1 == m_objFIMMDACorporateBondsTouchlineInfo.UpdateFIMMDACorporateBondsTouchlineInfo(f_objTickerPlantFIMMDATouchline))
                {
                    CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", "AddOrUpdateFIMMDATouchlineInfo()", "UpdateFIMMDACorporateBondsTouchlineInfo() Failed.", (short)CErrorLog.eSeverity.eERROR);
                    return -1;
                }
            }

            else //for Benchmark Indices
            {
                if (-1 == m_objFIMMDABenchmarkIndexTouchlineInfo.UpdateFIMMDABenchmarkIndexTouchlineInfo(f_objTickerPlantFIMMDATouchline))
                {
                    CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", "AddOrUpdateFIMMDATouchlineInfo()", "UpdateFIMMDABenchmarkIndexTouchlineInfo() Failed.", (short)CErrorLog.eSeverity.eERROR);
                    return -1;
                }
            }
            return 0;
        }

        ///<summary>
        ///Clean Up function
        ///</summary>        
        public void CleanUp()
        {
            // Both stores are emptied but the objects themselves are kept, so this instance can be
            // filled again afterwards.
            if (m_objFIMMDACorporateBondsTouchlineInfo != null)
                m_objFIMMDACorporateBondsTouchlineInfo.CleanUpFIMMDACorporateBonds();
            if (m_objFIMMDABenchmarkIndexTouchlineInfo != null)
                m_objFIMMDABenchmarkIndexTouchlineInfo.CleanUpFIMMDABenchmarkIndex();            
        }

    }
}
