/*
 * Holds one equity market-picture message as a header plus a detail record, and merges each newer
 * message into this held copy through CopyFrom. Most values are simply overwritten from the
 * incoming message. Buy and sell volumes are instead derived from the previous and new traded
 * volume when the message leaves them at zero, and many reference fields keep their last nonzero
 * value. The merge also writes into its argument, so after the call both objects carry the merged
 * state for those fields. A static flag shared by every instance decides whether the quarterly
 * result and shareholding fields are merged or zeroed.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_BSE
{
    /// <summary>
    /// This class is getter setter class of Bse eq market picture message.
    /// </summary>
    public class CTickerPlantBSEEQMarketPictureInfo : CGeneralMessage
    {
        /// <summary>
        /// Static, so one setting applies to every instance at once. CopyFrom reads it on each
        /// call, so changing it between calls switches later merges between keeping the quarterly
        /// result and shareholding fields and zeroing them in the held copy. It starts false, so
        /// the zeroing branch runs until some code sets it to true.
        /// </summary>
        public static bool m_b32ColumnBSEPrivilege = false;

        /// <summary>
        /// Header of the held message. CopyFrom writes into this object field by field and never
        /// replaces it, so it must stay non-null and its m_btMsgVersion array must hold at least 12
        /// bytes.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        /// <summary>
        /// Detail record of the held message, and the target of nearly all of CopyFrom. CopyFrom
        /// fills its parts in place, so they must all exist before it runs: the OHLC object, the
        /// best buy/sell array with at least 5 entries, the indicator array with at least 50
        /// entries, and the byte arrays.
        /// </summary>
        public CTickerPlantBSEEQMarketPictureDetail m_objTickerPlantBSEEQMarketPictureDetail = null;

        //Constructor
        public CTickerPlantBSEEQMarketPictureInfo()
        {
            // Creates both parts so CopyFrom has objects to write into. CopyFrom only fills them
            // in place and never swaps them, so these instances live as long as this object, and
            // any reference taken to them sees every later merge.
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_objTickerPlantBSEEQMarketPictureDetail = new CTickerPlantBSEEQMarketPictureDetail();

        }

        /// <summary>
        /// Returns a fixed value and never reads m_objTickerPlantMsgHeader.m_nSegmentId, so the
        /// segment id that CopyFrom copies into the header has no effect on what this reports.
        /// </summary>
        public override int GetSegmentId()
        {
            return 3;
        }

        /// <summary>
        /// Also a fixed value, independent of the m_nInstrumentType held in the header.
        /// </summary>
        public override int GetInstrumentType()
        {
            return 1;
        }

        /// <summary>
        /// Fixed value as well, independent of the header's m_nMsgCode. All three overrides report
        /// the same codes for every instance of this class, whatever message was merged last.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Merges the incoming message into this held copy. The argument, its header and its detail
        /// must be non-null, or the first dereference below throws NullReferenceException. The
        /// argument is also written to: derived buy/sell volumes, the zeroed volumes for the -1
        /// marker, and held values for fields the message left zero or null are all copied back
        /// into it. A caller that forwards the argument after this call therefore forwards the
        /// merged state.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
        {
            // Header scalars are overwritten unconditionally, so a zero in the incoming header
            // replaces any value held before.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 bytes into the existing version array instead of assigning the
            // reference, so the two objects never share that array. Buffer.BlockCopy throws
            // ArgumentNullException if either array is null and ArgumentException if either is
            // shorter than 12 bytes. Held bytes past the twelfth stay as they were.
            System.Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The detail fields start here. Plain scalars like this one are overwritten even when
            // the incoming value is zero, unlike the keep-last-nonzero fields further down.
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode;
            // Fixed 13-byte copy into the held array, so both arrays need at least 13 bytes.
            // Incoming bytes past the thirteenth are ignored.
            System.Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0, this.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0, 13);
            // Fixed 3-byte copy under the same length rule.
            System.Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0, this.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0, 3);
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode;

            // The OHLC values are copied member by member into the held OHLC object, so both
            // detail records need non-null OHLC objects. The close rate copied here comes from the
            // same incoming object whose close the buy/sell split below compares with level 0 of
            // the best buy array.
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;

            // Trade counters, limits and averages are overwritten unconditionally, zero included.
            // Traded volume is not among them; it is set only after the buy/sell split, which
            // needs the previous value.
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfTrades = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfTrades;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedValue;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeRate;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalBuyQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalBuyQty;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalSellQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalSellQty;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_btTradeValueFlag = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTradeValueFlag;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_btTrend = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTrend;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLowerCircuitLimit = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLowerCircuitLimit;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nUpperCircuitLimit = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nUpperCircuitLimit;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousATP = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousATP;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousToPreviousDayClose = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousToPreviousDayClose;

            // Copies five depth levels member by member, so both arrays need at least five
            // non-null entries, and entries past index 4 are left untouched. Level 0 is the buy
            // rate the volume split below compares the close rate against.
            for (int i = 0; i < 5; i++)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyQty;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellQty;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyRate;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellRate;
            }
            // Previous-session, 52-week and lifetime values are overwritten unconditionally, so
            // here a zero from the incoming message does replace a held value.
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevHigh = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevHigh;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevLow = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevLow;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevOpen = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevOpen;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevVolume = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevVolume;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSTTM = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSTTM;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevImpVolatility = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevImpVolatility;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevBeta = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevBeta;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDelta = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDelta;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDeliverableQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDeliverableQty;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighPrice;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowPrice;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighMsgTimeStamp;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowMsgTimeStamp;

            // Copied before the volume logic because every test below reads this object's
            // m_nHolidayCheckForBuySell. After this line that field holds the incoming value, so
            // the incoming message's marker chooses the branch.
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell;

            // Split branch. It runs when the incoming message carries a nonzero traded volume,
            // zero buy and zero sell volume, and a marker other than -1. In that case the volumes
            // are derived from the held state rather than taken from the message. Example:
            // incoming buy 0, sell 0, traded 1300 with marker 0 enters here; incoming buy 200,
            // sell 0 does not, and falls to the next branch.
            if ((f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume == 0) && (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume == 0)
                && (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume != 0) && (this.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell != -1))
            {
                // This object's m_nTradedVolume still holds the previous message's value, because
                // the new traded volume is assigned only after this whole block. If that previous
                // value is zero, nothing is derived, and the held buy and sell volumes are copied
                // back into the argument as they stand.
                if (this.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume != 0)
                {
                    // Both sides of this comparison come from the incoming message. When its close
                    // rate equals its best buy rate at index 0, the new volume goes to the sell
                    // side; otherwise it goes to the buy side. Example: close 1005 with best buy
                    // 1005 picks sell, while close 1010 with best buy 1005 picks buy.
                    if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate == f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyRate)
                    {
                        // Adds the traded-volume delta to sell. Example: held buy 600, sell 400,
                        // previous traded 1000 and incoming traded 1300 give sell = 400 + 300 =
                        // 700.
                        this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume + (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume - this.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume);
                        // Any gap still left between the incoming traded volume and buy + sell is
                        // given to sell as well, so that buy + sell equals the incoming traded
                        // volume. Continuing the example: 1300 - (600 + 700) = 0, so sell stays
                        // 700. Had the held sell been 300, it would become 600 after the delta and
                        // then 700 after a correction of 100. Together with the line above, the
                        // net effect is sell = incoming traded volume - held buy.
                        int nSellVolumeIncrement = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume - (this.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume + this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume);
                        // The increment is negative when the held buy + sell already exceeded the
                        // previous traded volume, and sell is then lowered. Example: held buy 600,
                        // sell 500, previous 1000, incoming 1300 give sell 800, then an increment
                        // of -100, leaving sell 700.
                        this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume += nSellVolumeIncrement;                        
                    }
                    else
                    {
                        // Mirror of the sell case, with the buy side absorbing the delta. Example:
                        // held buy 600, sell 400, previous traded 1000, incoming traded 1100,
                        // close 1010 and best buy 1005 give buy = 600 + 100 = 700.
                        this.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume + (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume - this.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume);
                        // Corrects buy so that buy + sell equals the incoming traded volume; here
                        // 1100 - (700 + 400) = 0. Any mismatch left from earlier messages moves
                        // onto buy and can lower it, so the net result is buy = incoming traded
                        // volume - held sell.
                        int nBuyVolumeIncrement = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume - (this.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume + this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume);
                        this.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume += nBuyVolumeIncrement;
                    }
                }
                // Writes the derived volumes into the argument, or the held ones unchanged when
                // the previous traded volume was zero. The incoming object no longer carries the
                // zeros it arrived with.
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume;
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume;
            }
            else 
                if (this.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell != -1)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume;
            }
            else if (this.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell == -1)
            {
                // The -1 marker clears the buy and sell volumes in both objects, overriding
                // whatever the incoming message carried. The marker was copied from the argument
                // before the volume logic, so the held object also keeps -1 until a later message
                // brings another value.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume = 0;
                // Writes the -1 marker and the zero volumes into the argument, so it matches the
                // held object for these three fields.
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell = -1;
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume = 0;
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume = 0;
            }

            // Only now is the held traded volume replaced, after the split above has read the
            // previous value. The split's nonzero-previous-volume check depends on this order:
            // moved earlier, that check would test the incoming volume instead. The split branch
            // already requires the incoming volume to be nonzero, so the first message after a
            // zero held volume would then also be split.
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume;

            // Fundamentals, 52-week timestamps, lot size and face value are overwritten
            // unconditionally, zero included.
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesTTM = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesTTM;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfShare = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfShare;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nBookValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBookValue;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nMarketLot = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMarketLot;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nFaceValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFaceValue;
            // 21-byte in-place copy; both arrays need at least 21 bytes, or BlockCopy throws
            // before any later field is merged.
            System.Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btISIN, 0, this.m_objTickerPlantBSEEQMarketPictureDetail.m_btISIN, 0, 21);
            // 101-byte in-place copy under the same rule. An exception here leaves the fields
            // above already merged and the ones below untouched.
            System.Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0, this.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0, 101);
            // Indicator header fields are overwritten unconditionally. m_nNoOfRecords is copied,
            // but it does not bound the loop below.
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nIndicatorType = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nIndicatorType;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nFrequency = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFrequency;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfRecords = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfRecords;
            this.m_objTickerPlantBSEEQMarketPictureDetail.m_nReferenceTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nReferenceTimeStamp;

            // Copies all 50 indicator slots whatever record count the message states, so both
            // arrays need at least 50 non-null entries. Held slots are overwritten by whatever the
            // incoming array holds in the same positions.
            for (int i = 0; i < 50; i++)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorType = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorType;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorValues;
            }
            //For DIV_EXDATE & DIV_RECORDDATE & DIV_DECLAREDDATE
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivExDate != 0)
            {
                // From here on many fields follow a keep-last-nonzero rule. A nonzero incoming
                // value replaces the held one, while a zero incoming value counts as absent and
                // the held value is kept. Example: held 20 with incoming 0 leaves 20; held 20 with
                // incoming 25 gives 25. A zero therefore never overwrites a nonzero held value
                // through this path.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivExDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivExDate;
            }
            else
            {
                // Back-fills the held value into the argument. After either branch both objects
                // hold the same value, so a caller that passes the argument on sends the full
                // picture rather than the zero it received.
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivExDate = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivExDate;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivRecordDate != 0)
            {
                // Record date follows the same rule independently of the ex-date, so one message
                // may update one of them while the other is back-filled.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivRecordDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivRecordDate;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivRecordDate = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivRecordDate;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivDeclaredDate != 0)
            {
                // Declared date follows the same rule. The three dividend dates are each checked
                // alone, so the held set can combine values from different messages.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivDeclaredDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivDeclaredDate;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivDeclaredDate = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivDeclaredDate;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastFYDPS != 0)
            {
                // The per-share amount uses zero as absent too, so a message that truly reports
                // zero cannot clear a held nonzero amount.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastFYDPS = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastFYDPS;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastFYDPS = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastFYDPS;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastDPS != 0)
            {
                // m_nLastDPS is merged separately from m_nLastFYDPS, so either can be refreshed by
                // a message that leaves the other at zero.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastDPS = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastDPS;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastDPS = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastDPS;
            }

            // For this byte array the absent case is a null reference, not zero. An all-zero array
            // counts as present and is copied over the held bytes.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btNextCorpType != null)
            {
                // Copies 26 bytes into the held array, which must already exist with at least 26
                // bytes. A shorter incoming array makes BlockCopy throw.
                System.Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btNextCorpType, 0, this.m_objTickerPlantBSEEQMarketPictureDetail.m_btNextCorpType, 0, 26);
            }
            else
            {
                // Gives the argument a new 26-byte array filled from the held one, so the two
                // objects do not share the array afterwards.
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btNextCorpType = new byte[26];
                System.Buffer.BlockCopy(this.m_objTickerPlantBSEEQMarketPictureDetail.m_btNextCorpType, 0, f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btNextCorpType, 0, 26);
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNextCorpDate != 0)
            {
                // The next-corp date uses the zero-means-absent rule, even though its type field
                // above uses null as absent.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNextCorpDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNextCorpDate;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNextCorpDate = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNextCorpDate;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate != 0)
            {
                // Pay date follows the same zero-means-absent rule as the other dividend dates.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkOpenPrice != 0)
            {
                // The calendar-week open, high, low and close are each merged on their own. A
                // message carrying only a nonzero close leaves the held open, high and low in
                // place and back-fills them into the argument.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkOpenPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkOpenPrice;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkOpenPrice = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkOpenPrice;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice != 0)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice != 0)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkClosePrice != 0)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkClosePrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkClosePrice;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkClosePrice = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkClosePrice;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthOpenPrice != 0)
            {
                // Monthly prices follow the same per-field rule as the weekly ones. They are not
                // checked against each other or against the daily prices.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthOpenPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthOpenPrice;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthOpenPrice = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthOpenPrice;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthClosePrice != 0)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthClosePrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthClosePrice;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthClosePrice = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthClosePrice;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice != 0)
            {
                // The monthly high is not compared with the held or incoming low; each of the two
                // simply keeps its last nonzero value.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice != 0)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf19Days != 0)
            {
                // The four m_nSumOf fields are merged the same way. A held sum is carried across
                // messages until a nonzero one arrives for that field.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf19Days = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf19Days;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf19Days = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf19Days;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf49Days != 0)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf49Days = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf49Days;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf49Days = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf49Days;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf99Days != 0)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf99Days = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf99Days;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf99Days = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf99Days;
            }

            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf199Days != 0)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf199Days = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf199Days;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf199Days = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf199Days;
            }
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate != 0)
            {
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate;
            }
            else
            {
                f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate;
            }

            // Reads the static flag at call time. When it is set, the quarterly and shareholding
            // fields follow the keep-last-nonzero rule in both directions. When it is clear, the
            // held values are zeroed and the argument's values are left alone.
            if (m_b32ColumnBSEPrivilege)
            {
                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ1 != 0)
                {
                    // Net profit for each of the four quarters is merged field by field. A message
                    // may carry Q1 only, and Q2 to Q4 are then back-filled into it from the held
                    // copy.
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ1;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ1 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ1;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ2 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ2;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ2 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ2;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ3 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ3;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ3 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ3;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ4 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ4;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ4 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ4;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ1 != 0)
                {
                    // The m_nPerGPM quarters follow the same per-slot rule. Each slot only takes a
                    // nonzero value for that same slot; nothing is shifted between quarters.
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ1;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ1 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ1;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ2 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ2;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ2 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ2;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ3 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ3;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ3 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ3;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ4 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ4;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ4 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ4;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ1 != 0)
                {
                    // The m_nPerNPM quarters follow the same per-slot rule as the gross margin
                    // fields above.
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ1;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ1 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ1;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ2 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ2;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ2 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ2;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ3 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ3;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ3 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ3;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ4 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ4;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ4 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ4;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ1 != 0)
                {
                    // Net sales per quarter follow the same rule. The quarters are not reordered,
                    // so each held slot changes only when the message brings a nonzero value for
                    // exactly that slot.
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ1;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ1 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ1;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ2 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ2;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ2 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ2;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ3 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ3;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ3 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ3;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ4 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ4;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ4 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ4;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ1 != 0)
                {
                    // EPS per quarter follows the same rule. An actual zero can only be held here
                    // before any nonzero value has arrived, or after the flag-clear branch has
                    // reset the field.
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ1;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ1 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ1;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ2 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ2;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ2 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ2;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ3 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ3;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ3 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ3;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ4 != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ4;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ4 = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ4;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPPromoter != 0)
                {
                    // The shareholding percentage fields are merged one at a time and are not
                    // checked against each other. The held set can therefore mix percentages taken
                    // from different messages.
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPPromoter = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPPromoter;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPPromoter = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPPromoter;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInstitutions != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInstitutions = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInstitutions;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInstitutions = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInstitutions;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPMF != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPMF = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPMF;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPMF = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPMF;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInsurance != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInsurance = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInsurance;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInsurance = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInsurance;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPGOI != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPGOI = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPGOI;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPGOI = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPGOI;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFII != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFII = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFII;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFII = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFII;
                }

                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPIndividual != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPIndividual = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPIndividual;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPIndividual = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPIndividual;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCorporates != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCorporates = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCorporates;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCorporates = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCorporates;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPNRIOCB != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPNRIOCB = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPNRIOCB;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPNRIOCB = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPNRIOCB;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFDI != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFDI = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFDI;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFDI = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFDI;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCustodians != 0)
                {
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCustodians = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCustodians;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCustodians = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCustodians;
                }


                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPOther != 0)
                {
                    // Last field merged under the flag. CopyFrom returns nothing, so callers read
                    // the result from this object and, for every field written back above, from
                    // the argument as well.
                    this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPOther = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPOther;
                }
                else
                {
                    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPOther = this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPOther;
                }

            }
            else
            {
                // Clearing branch: the held quarterly and shareholding fields are set to zero
                // while the argument is not touched. Unlike the flag-set branch, the two objects
                // can differ here. Values held before the flag was cleared are lost, so if the
                // flag is set again later, these fields refill only from nonzero incoming values.
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ1 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ2 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ3 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ4 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ1 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ2 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ3 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ4 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ1 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ2 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ3 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ4 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ1 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ2 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ3 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ4 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ1 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ2 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ3 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ4 = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPPromoter = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInstitutions = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPMF = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInsurance = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPGOI = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFII = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPIndividual = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCorporates = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPNRIOCB = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFDI = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCustodians = 0;
                this.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPOther = 0;

            }

        }

    }
}
