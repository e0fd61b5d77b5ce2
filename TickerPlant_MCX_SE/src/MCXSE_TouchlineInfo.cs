/*
 * Keeps the latest touchline data for one group of instruments in a Hashtable of detail objects
 * and maps raw feed structs into touchline objects. The two ConvertStructToClassInfo overloads
 * fill a CTickerPlantMCXSEIRDTouchline from a feed struct and a
 * CTickerPlantMCXSEIRDAdditionalInfo, merging in 52-week high/low and previous-day figures; they
 * never touch the table. AddOrUpdateMCXSEIRDTouchline stores such an object under a key built from
 * FTCode, GetMCXSEIRDTouchlineInfo and DeleteMCXSEIRDTouchlineInfo find the same entry and pass
 * the contract fields to its detail, and CleanUp visits every stored detail. CMCXSEEQTouchline
 * holds a single touchline object that callers write and read through CopyFrom.
 */
using System.Collections;
using TickerPlant_Common;
        
namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Owns the FTCode-keyed table of CMCXSEIRDTouchlineDetail entries; all lookups go through
    /// CreateKey so add, get and delete agree on key format.
    /// </summary>
    public class CMCXSEIRDTouchlineInfo
    {
        /// <summary>
        /// Maps string keys of the form "34|2|&lt;FTCode&gt;" to CMCXSEIRDTouchlineDetail; created
        /// once in the constructor, grown by AddOrUpdateMCXSEIRDTouchline and shrunk by
        /// DeleteMCXSEIRDTouchlineInfo when a detail empties.
        /// </summary>
        Hashtable m_objMCXSEIRDTouchlineInfoHashtable;

        #region "Public"
        public CMCXSEIRDTouchlineInfo()
        {
            m_objMCXSEIRDTouchlineInfoHashtable = new Hashtable();
        }

        /// <summary>
        /// Copies every field of the feed struct into the touchline object, then derives 52-week
        /// high/low from today's OHLC and the stored additional info, and finally copies
        /// previous-day figures from the additional info. It writes only to
        /// f_objTickerPlantMCXSEIRDTouchline and produces the type AddOrUpdateMCXSEIRDTouchline
        /// accepts.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEIRDTouchline f_stInfoFeedMCXSEIRDTouchline, CTickerPlantMCXSEIRDAdditionalInfo f_objTickerPlantMCXSEIRDAdditionalInfo, CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            #region "CTickerPlantMsgHeader"
            // Header fields are copied field by field from the feed header; the touchline's header
            // object must already exist or this throws NullReferenceException.
            f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgLength;
            // Message code is set to the constant 1 instead of being taken from the feed header,
            // in both overloads.
            f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgCategory;
            // Copies exactly 12 bytes; both MsgVersion arrays must be allocated and at least 12
            // bytes long or Buffer.BlockCopy throws.
            System.Buffer.BlockCopy(f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            #endregion

            #region "CTickerPlantMCXSEIRDOHLC"
                // These rates must be written before the 52-week merge below, because that merge
                // reads the high and low back from this touchline object rather than from the feed
                // struct.
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEOpenRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEOpenRate;
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate;
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate;
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSECloseRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSECloseRate;
            #endregion

            #region "CTickerPlantMCXSEIRDTouchline"
                // Scalar market fields are copied one-to-one with no range or sign checks, so zero
                // or negative feed values pass straight through.
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEValue = f_stInfoFeedMCXSEIRDTouchline.MCXSEValue;
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSETotalVolumeTraded = f_stInfoFeedMCXSEIRDTouchline.MCXSETotalVolumeTraded;
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEStrikePrice = f_stInfoFeedMCXSEIRDTouchline.MCXSEStrikePrice;
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEQuotationSize = f_stInfoFeedMCXSEIRDTouchline.MCXSEQuotationSize;
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEPreviousCloseRate = f_stInfoFeedMCXSEIRDTouchline.MCXSEPreviousCloseRate;
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEOpenInterest = f_stInfoFeedMCXSEIRDTouchline.MCXSEOpenInterest;
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSELastTradedVolume = f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedVolume;
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSELastTradedRate = f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedRate;
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEContractExpiry = f_stInfoFeedMCXSEIRDTouchline.MCXSEContractExpiry;
                f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEAverageTradedRate = f_stInfoFeedMCXSEIRDTouchline.MCXSEAverageTradedRate;
                f_objTickerPlantMCXSEIRDTouchline.m_nInstrumentIdentifier = f_stInfoFeedMCXSEIRDTouchline.InstrumentIdentifier;
                f_objTickerPlantMCXSEIRDTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXSEIRDTouchline.IdentifierOfTheUnderlying;
                f_objTickerPlantMCXSEIRDTouchline.m_nFTCode = f_stInfoFeedMCXSEIRDTouchline.FTCode;
                f_objTickerPlantMCXSEIRDTouchline.m_nTotalAskQty = f_stInfoFeedMCXSEIRDTouchline.TotalAskQty;
                f_objTickerPlantMCXSEIRDTouchline.m_nTotalBidQty = f_stInfoFeedMCXSEIRDTouchline.TotalBidQty;
                f_objTickerPlantMCXSEIRDTouchline.m_nNumberOfTrades = f_stInfoFeedMCXSEIRDTouchline.NumberOfTrades;
                // Five bid levels are copied index for index; both the feed array and the target
                // array need at least five entries or an IndexOutOfRangeException is thrown
                // part-way through.
                for (int nCounter = 0; nCounter < 5; nCounter++)
                {
                    f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[nCounter].m_nBestBidVolume = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[nCounter].BestBidVolume;
                    f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[nCounter].m_nBestBidRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[nCounter].BestBidRate;
                }
                // Ask side mirrors the bid loop above with the same five-level requirement.
                for (int nCounter = 0; nCounter < 5; nCounter++)
                {
                    f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[nCounter].m_nBestAskVolume = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[nCounter].BestAskVolume;
                    f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[nCounter].m_nBestAskRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[nCounter].BestAskRate;
                }

                // Fixed-width raw byte copies of 21, 21, 3 and 26 bytes; no trimming or text
                // decoding happens, so padding bytes in the feed are kept as-is.
                System.Buffer.BlockCopy(f_stInfoFeedMCXSEIRDTouchline.MCXSESymbol, 0, f_objTickerPlantMCXSEIRDTouchline.m_btMCXSESymbol, 0, 21);
                System.Buffer.BlockCopy(f_stInfoFeedMCXSEIRDTouchline.MCXSERateUnit, 0, f_objTickerPlantMCXSEIRDTouchline.m_btMCXSERateUnit, 0, 21);
                System.Buffer.BlockCopy(f_stInfoFeedMCXSEIRDTouchline.MCXSEOptionType, 0, f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEOptionType, 0, 3);
                System.Buffer.BlockCopy(f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedTime, 0, f_objTickerPlantMCXSEIRDTouchline.m_btMCXSELastTradedTime, 0, 26);
               
             #endregion

                // The 52-week high only moves up when today's high is positive and above the stored
                // high. Example: stored 500, today 520 gives 520; stored 500, today 480 keeps 500. A
                // stored value of 0 (no history) takes today's high.
                if (f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate > 0)
                {
                    // Comparisons are strict, so equal values keep the stored figure: stored 500,
                    // today 500 gives 500 either way. A zero or negative high rate skips this test
                    // and falls to the outer else, reusing the stored value.
                    if ((f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice == 0) || (f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice < (f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate)))
                        f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate;
                    else
                        f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice;
                }
                else
                    f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice;

                // The 52-week low only moves down when today's low is positive and below the stored
                // low. Example: stored 300, today 290 gives 290; stored 300, today 310 keeps 300. A
                // stored low of 0 (no history) takes today's low.
                if (f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate > 0)
                {
                    // Same strict test for the low: stored 300, today 300 keeps 300; a zero low
                    // rate falls to the outer else and keeps the stored low.
                    if ((f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice == 0) || (f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice > (f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate)))
                        f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate;
                    else
                        f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice;
                }
                else
                    f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice;

                // Previous-day figures come only from the additional info, not the feed, and
                // overwrite whatever the touchline already held.
                f_objTickerPlantMCXSEIRDTouchline.m_nPreviousOI = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevOpenInterest;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevHigh = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevHighPrice;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevLow = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevLowPrice;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevOpen = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevOpenPrice;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevValue = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevTotalTradeValue;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevVolume = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevTotalTradedQty;

            // No failure path exists here; exceptions from null arguments or short arrays
            // propagate instead of producing an error code.
            return (short)CErrorCodes.ERROR_SUCCESS;
        }

        /// <summary>
        /// Same mapping as the overload above, but gated by the flag.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEIRDTouchline f_stInfoFeedMCXSEIRDTouchline, CTickerPlantMCXSEIRDAdditionalInfo f_objTickerPlantMCXSEIRDAdditionalInfo, CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline, bool f_bNOMDFlag)
        {
            // When the flag is false nothing is written and the touchline keeps its previous
            // contents, yet the method still returns success, so the return value does not show
            // whether mapping happened.
            if (f_bNOMDFlag)
            {
                #region "CTickerPlantMsgHeader"
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgLength;
                // Unlike the first overload, this path does not copy MsgVersion, so m_btMsgVersion
                // keeps whatever bytes it held before.
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgCategory;
                #endregion
   
                #region "CTickerPlantMCXSEIRDOHLC"
                    f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEOpenRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEOpenRate;
                    f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate;
                    f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate;
                    f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSECloseRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSECloseRate;
                #endregion

                #region "CTickerPlantMCXSEIRDTouchline"
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEValue = f_stInfoFeedMCXSEIRDTouchline.MCXSEValue;
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSETotalVolumeTraded = f_stInfoFeedMCXSEIRDTouchline.MCXSETotalVolumeTraded;
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEStrikePrice = f_stInfoFeedMCXSEIRDTouchline.MCXSEStrikePrice;
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEQuotationSize = f_stInfoFeedMCXSEIRDTouchline.MCXSEQuotationSize;
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEPreviousCloseRate = f_stInfoFeedMCXSEIRDTouchline.MCXSEPreviousCloseRate;
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEOpenInterest = f_stInfoFeedMCXSEIRDTouchline.MCXSEOpenInterest;
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSELastTradedVolume = f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedVolume;
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSELastTradedRate = f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedRate;
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEContractExpiry = f_stInfoFeedMCXSEIRDTouchline.MCXSEContractExpiry;
                    f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEAverageTradedRate = f_stInfoFeedMCXSEIRDTouchline.MCXSEAverageTradedRate;
                    f_objTickerPlantMCXSEIRDTouchline.m_nInstrumentIdentifier = f_stInfoFeedMCXSEIRDTouchline.InstrumentIdentifier;
                    f_objTickerPlantMCXSEIRDTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXSEIRDTouchline.IdentifierOfTheUnderlying;
                    f_objTickerPlantMCXSEIRDTouchline.m_nFTCode = f_stInfoFeedMCXSEIRDTouchline.FTCode;
                    f_objTickerPlantMCXSEIRDTouchline.m_nTotalAskQty = f_stInfoFeedMCXSEIRDTouchline.TotalAskQty;
                    f_objTickerPlantMCXSEIRDTouchline.m_nTotalBidQty = f_stInfoFeedMCXSEIRDTouchline.TotalBidQty;
                    f_objTickerPlantMCXSEIRDTouchline.m_nNumberOfTrades = f_stInfoFeedMCXSEIRDTouchline.NumberOfTrades;
                    for (int nCounter = 0; nCounter < 5; nCounter++)
                    {
                        // Each stored bid level is copied from the matching level of the feed's bid book.
                        f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[nCounter].m_nBestBidVolume = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[nCounter].BestBidVolume;
                        f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[nCounter].m_nBestBidRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[nCounter].BestBidRate;
                    }
                    for (int nCounter = 0; nCounter < 5; nCounter++)
                    {
                        // As with bids, each stored ask level gets the matching level of the feed's ask book.
                        f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[nCounter].m_nBestAskVolume = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[nCounter].BestAskVolume;
                        f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[nCounter].m_nBestAskRate = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[nCounter].BestAskRate;
                    }

                    System.Buffer.BlockCopy(f_stInfoFeedMCXSEIRDTouchline.MCXSESymbol, 0, f_objTickerPlantMCXSEIRDTouchline.m_btMCXSESymbol, 0, 21);
                    System.Buffer.BlockCopy(f_stInfoFeedMCXSEIRDTouchline.MCXSERateUnit, 0, f_objTickerPlantMCXSEIRDTouchline.m_btMCXSERateUnit, 0, 21);
                    System.Buffer.BlockCopy(f_stInfoFeedMCXSEIRDTouchline.MCXSEOptionType, 0, f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEOptionType, 0, 3);
                    System.Buffer.BlockCopy(f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedTime, 0, f_objTickerPlantMCXSEIRDTouchline.m_btMCXSELastTradedTime, 0, 26);
                #endregion

                // Same 52-week high merge as in the first overload: a positive high replaces a
                // zero or smaller stored value, otherwise the stored value is kept.
                if (f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate > 0)
                {
                    if ((f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice == 0) || (f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice < (f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate)))
                        f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate;
                    else
                        f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice;
                }
                else
                    f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice;

                // Same 52-week low merge as in the first overload: a positive low replaces a zero
                // or larger stored value.
                if (f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate > 0)
                {
                    if ((f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice == 0) || (f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice > (f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate)))
                        f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate;
                    else
                        f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice;
                }
                else
                    f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice;

                // As in the first overload, previous-day figures are taken from the additional
                // info.
                f_objTickerPlantMCXSEIRDTouchline.m_nPreviousOI = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevOpenInterest;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevHigh = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevHighPrice;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevLow = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevLowPrice;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevOpen = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevOpenPrice;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevValue = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevTotalTradeValue;
                f_objTickerPlantMCXSEIRDTouchline.m_nPrevVolume = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevTotalTradedQty;
            }
            return (short)CErrorCodes.ERROR_SUCCESS;
        }

        /// <summary>
        /// Stores or refreshes one touchline under its FTCode key: an existing detail is updated in
        /// place, otherwise a new detail is filled first and then added, so this path never adds an
        /// empty detail.
        /// </summary>
        public short AddOrUpdateMCXSEIRDTouchline(CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            string strMCXSEIRDTouchlineKey = "";

            // The key uses the fixed numbers 34 and 2 plus m_nFTCode, so only FTCode distinguishes
            // entries; touchlines with FTCode 1234 all land in "34|2|1234" whatever their strike,
            // expiry or option type.
            if (CreateKey(34, 2, f_objTickerPlantMCXSEIRDTouchline.m_nFTCode, ref strMCXSEIRDTouchlineKey) == (int)CErrorCodes.ERROR_FAILURE)
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " AddOrUpdateMCXSEIRDTouchline()", "CreateKey() Failed.", (short)17);
                return (short)CErrorCodes.ERROR_FAILURE;
            }
            else
            {
                if (IsKeyExist(strMCXSEIRDTouchlineKey) == 1)
                {
                    // The Hashtable indexer returns object, hence the cast; this class only ever
                    // adds CMCXSEIRDTouchlineDetail values.
                    CMCXSEIRDTouchlineDetail objMCXSEIRDTouchlineDetail = (CMCXSEIRDTouchlineDetail)m_objMCXSEIRDTouchlineInfoHashtable[strMCXSEIRDTouchlineKey];
                    if (objMCXSEIRDTouchlineDetail != null)
                        objMCXSEIRDTouchlineDetail.UpdateMCXSEIRDScripDetail(f_objTickerPlantMCXSEIRDTouchline);
                }
                else
                {
                    CMCXSEIRDTouchlineDetail objMCXSEIRDTouchlineDetail = new CMCXSEIRDTouchlineDetail();
                    if (objMCXSEIRDTouchlineDetail != null)
                    {
                        objMCXSEIRDTouchlineDetail.UpdateMCXSEIRDScripDetail(f_objTickerPlantMCXSEIRDTouchline);
                        // Hashtable.Add throws ArgumentException on a duplicate key; the
                        // IsKeyExist check above prevents that as long as no other add for the
                        // same key runs in between.
                        m_objMCXSEIRDTouchlineInfoHashtable.Add(strMCXSEIRDTouchlineKey, objMCXSEIRDTouchlineDetail);
                    }
                }
            }      
            return (int)CErrorCodes.ERROR_SUCCESS;
        }
        #endregion

        #region "Private"
        /// <summary>
        /// Joins the three numbers with "|" into the by-ref string; for example (34, 2, 1234) gives
        /// "34|2|1234" and a negative FTCode such as -5 gives "34|2|-5". No input is validated.
        /// </summary>
        private short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,ref string f_strMCXSEIRDTouchlineKey)
        {
            f_strMCXSEIRDTouchlineKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode;
            return (int)CErrorCodes.ERROR_SUCCESS;
        }

        /// <summary>
        /// Reports presence as a short, 1 when the key is stored and 0 otherwise; callers compare
        /// against 1.
        /// </summary>
        private short IsKeyExist(string f_strKey)
        {
            if (m_objMCXSEIRDTouchlineInfoHashtable.ContainsKey(f_strKey) == false)
                return 0;
            else
                return 1;
        }
        #endregion
      
        #region "Broker"
        /// <summary>
        /// Finds the detail for the FTCode key and lets it fill the caller's touchline for the
        /// contract described by underlying, option type, expiry and strike. Fails when the key is
        /// absent or the detail reports failure; only the detail writes to the output object.
        /// </summary>
        public short GetMCXSEIRDTouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType, int f_nContractExpiry, int f_nStrikePrice, CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            //Create Key
            string strMCXSEIRDTouchlineKey = "";
            CMCXSEIRDTouchlineDetail objMCXSEIRDTouchlineDetail = new CMCXSEIRDTouchlineDetail(); ;

            // Built exactly as in AddOrUpdateMCXSEIRDTouchline so lookups hit the same entry; the
            // contract fields are not part of the key and are only passed on to the detail.
            if (CreateKey(34, 2, f_nFTCode,ref strMCXSEIRDTouchlineKey) == (int)CErrorCodes.ERROR_FAILURE)
            {
                return (short)CErrorCodes.ERROR_FAILURE;
            }
            else
            {
                // A missing key returns failure without writing a log entry.
                if (IsKeyExist(strMCXSEIRDTouchlineKey) == 1)
                {
                    objMCXSEIRDTouchlineDetail = (CMCXSEIRDTouchlineDetail)m_objMCXSEIRDTouchlineInfoHashtable[strMCXSEIRDTouchlineKey];
                    //To Get IRD Contract Details
                    if (objMCXSEIRDTouchlineDetail.GetMCXSEIRDTouchlineDetail(f_nFTCode,f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nContractExpiry, f_nStrikePrice, f_objTickerPlantMCXSEIRDTouchline) == (int)CErrorCodes.ERROR_FAILURE)
                        return (short)CErrorCodes.ERROR_FAILURE;
                }
                else
                    return (short)CErrorCodes.ERROR_FAILURE;
            }

            return (int)CErrorCodes.ERROR_SUCCESS;
        }
        #endregion

        #region "Ticker Plant"
        
        /// <summary>
        /// Asks the FTCode entry's detail to drop one contract, then removes the whole key once the
        /// detail reports a count of zero, so a later add for that FTCode starts from a fresh
        /// detail. A missing key returns failure.
        /// </summary>
        public short DeleteMCXSEIRDTouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType, int f_nContractExpiry, int f_nStrikePrice)
        {
            string strMCXSEIRDTouchlineKey = "";
            if (CreateKey(34, 2, f_nFTCode,ref strMCXSEIRDTouchlineKey) == (int)CErrorCodes.ERROR_FAILURE)
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", "DeleteMCXSEIRDTouchlineInfo()", "CreateKey() Failed.", (short)17);
                return (short)CErrorCodes.ERROR_FAILURE;
            }
            else
            {
                // If the detail's delete fails, the method returns before the count check, so the
                // key stays even if the detail is empty.
                if (IsKeyExist(strMCXSEIRDTouchlineKey) == 1)
                {
                    CMCXSEIRDTouchlineDetail objMCXSEIRDTouchlineDetail = (CMCXSEIRDTouchlineDetail)m_objMCXSEIRDTouchlineInfoHashtable[strMCXSEIRDTouchlineKey];

                    if (objMCXSEIRDTouchlineDetail != null)
                    {
                        //To Remove The Contract From The Touchline Detail
                        if (objMCXSEIRDTouchlineDetail.DeleteMCXSEIRDTouchlineDetail(f_nFTCode,f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nContractExpiry, f_nStrikePrice) == (int)CErrorCodes.ERROR_FAILURE)
                        {
                            return (short)CErrorCodes.ERROR_FAILURE;
                        }
                        // If There is No Touchline Stored Then We Remove The Key From IRDTouchlineHastable
                        if (objMCXSEIRDTouchlineDetail.GetHashCount() == 0)
                        {
                            // Example: a detail holding one contract is asked to delete it, its
                            // count becomes 0 and "34|2|<FTCode>" is removed; a later
                            // GetMCXSEIRDTouchlineInfo for that FTCode then fails at the
                            // missing-key branch.
                            m_objMCXSEIRDTouchlineInfoHashtable.Remove(strMCXSEIRDTouchlineKey);
                        }
                    }
                }
                else
                {
                    return (short)CErrorCodes.ERROR_FAILURE;
                }
            }

            return (short)CErrorCodes.ERROR_SUCCESS;
        }

        /// <summary>
        /// Calls CleanUp on each stored detail but neither removes keys nor clears the table, so
        /// entries stay findable afterwards. An add or delete on the table while this loop runs
        /// makes the enumerator throw InvalidOperationException.
        /// </summary>
        public short CleanUp()
        {
            CMCXSEIRDTouchlineDetail objMCXSEIRDTouchlineDetail;
            System.Collections.IDictionaryEnumerator objIDictionaryEnumerator;

            objIDictionaryEnumerator = m_objMCXSEIRDTouchlineInfoHashtable.GetEnumerator();

            // An empty table skips the loop and still returns success.
            while (objIDictionaryEnumerator.MoveNext())
            {
                objMCXSEIRDTouchlineDetail = (CMCXSEIRDTouchlineDetail)objIDictionaryEnumerator.Value;
                objMCXSEIRDTouchlineDetail.CleanUp();
            }
            return (int)CErrorCodes.ERROR_SUCCESS;
        }

        #endregion
    }

    /// <summary>
    /// Holds one CTickerPlantMCXSEEQTouchline created in the constructor and never replaced. Update
    /// calls CopyFrom on the stored instance with the caller's object and Get does the reverse, so
    /// the stored instance itself is never handed out.
    /// </summary>
    public class CMCXSEEQTouchline
    {
        /// <summary>
        /// Never null after construction, so Get may be called before any Update and then yields
        /// what CopyFrom produces from a freshly constructed object.
        /// </summary>
        private CTickerPlantMCXSEEQTouchline m_objTickerPlantMCXSEEQTouchline;

        public CMCXSEEQTouchline()
        {
            m_objTickerPlantMCXSEEQTouchline = new CTickerPlantMCXSEEQTouchline();
        }

        public void UpdateMCXSEEQTouchline(CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            m_objTickerPlantMCXSEEQTouchline.CopyFrom(f_objTickerPlantMCXSEEQTouchline);
        }

        /// <summary>
        /// Always returns success; a null argument throws NullReferenceException rather than
        /// returning an error code.
        /// </summary>
        public short GetMCXSEEQTouchline(CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            f_objTickerPlantMCXSEEQTouchline.CopyFrom(m_objTickerPlantMCXSEEQTouchline);
            return (int)(CErrorCodes.ERROR_SUCCESS);
        }
    }
}
