/*
 * Keeps one touchline detail object per FT code in a hashtable and converts incoming feed
 * structures into touchline class objects. ConvertStructToClassInfo fills a
 * CTickerPlantMCXSETouchline from a tagInfoFeedMCXSETouchline. A CTickerPlantMCXSEAdditional
 * supplies the stored 52-week, previous-day and indicator values. The four-argument overload does
 * the same work only when its flag is set, and it copies just the first bid and ask level.
 * AddOrUpdateMCXSETouchline, GetMCXSETouchlineInfo and DeleteMCXSETouchlineInfo all build the same
 * segment, instrument type and FT code key through CreateKey, and check it through IsKeyExist
 * before touching the hashtable. The stored detail objects are the shared state: Add creates or
 * updates them, Get and Delete hand the finer contract fields on to them, and Delete drops a key
 * once its detail is empty.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Declaration of class CMCXSEFAOTouchlineInfo.
    /// </summary>
    public class CMCXSEFAOTouchlineInfo
    {
        /****************************************************/
        //Purpose		:Constructor of class CMCXSEFAOTouchlineInfo 
        /****************************************************/
        /****************************************************/
        //Revision 1 	:Created
        //Date          :16-JUNE-2009
        /****************************************************/
        //Arguments 	:None
        //Returns 		:None
        //Side Effect 	:None
        /****************************************************/
        //No change     :Constructor method
        /****************************************************/

        #region Private Variables
        private Hashtable m_objMCXSEFAOTouchlineInfoHashtable = new Hashtable();
        #endregion

        #region Conversion Methods
        /****************************************************/
        //Purpose       :Converts received IPC Structure of touchline info 
        //                intto TickerPlant Class object.
        /****************************************************/
        /****************************************************/
        //Revision 1:   :Created
        //Date			:16-JUNE-2009
        /****************************************************/
        //Arguments		:f_stInfoFeedMCXTouchline - Reference to the IPC Structure object of type tagInfoFeedMCXSETouchline.
        //                f_objTickerPlantMCXTouchline - Reference to Class object of type CTickerPlantMCXSETouchline.
        //Returns		:short
        //Side Effect	:None
        /****************************************************/
        //No change:    :Function Defination
        /****************************************************/
        public short ConvertStructToClassInfo(tagInfoFeedMCXSETouchline f_stInfoFeedMCXSETouchline,
                                                                CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional,
                                            CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
        {
            /***************  Start Of FFeedMsgHeader  ***************/
            f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
                Convert.ToInt32(f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.SegmentId);

            // Fills the touchline from the feed structure, then derives the 52-week high and low
            // and copies previous-day and indicator values from the additional object. Nothing
            // here allocates, so the destination must already hold its header, OHLC object, best
            // bid and ask arrays of at least five entries, an indicator array of at least fifty
            // and byte buffers large enough for each BlockCopy. The one return gives SUCCESS
            // whenever the method completes without throwing.
            f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
                                                                        f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.InstrumentType;
            // Instrument type, timestamp, length and category are copied straight from the feed
            // header. Only the segment ID, just above, passes through Convert.ToInt32 before it is
            // stored in the int field.
            f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
                                                        f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgTimeStamp;

            f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
                                                        f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgLength;

            // The message code is not taken from the feed header. It is always set to
            // TICKER_PLANT_TOUCHLINE, so the object carries the touchline code whatever code the
            // feed header held.
            f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
                                                        (short)enumMsgCode.TICKER_PLANT_TOUCHLINE;
            f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory =
                                                        f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgCategory;

            // MsgVersion is the only source buffer that is checked for null. When it is null, the
            // destination version bytes keep whatever they held from an earlier use of the object.
            // When it is present, both arrays must hold at least 12 bytes or Buffer.BlockCopy
            // throws.
            if (f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgVersion != null)
                Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgVersion, 0,
                             f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);


            /***************  End Of IFeedMsgHeader  ***************/


            /***************  Start Of Variables of infoFeedMCXTouchline IPC  ***************/
            f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate =
                                    f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEOpenRate;

            // The low and high must be copied before the 52-week block further down, because that
            // block reads them back from this touchline object rather than from the feed
            // structure.
            f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate =
                                    f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate;

            f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate =
                                    f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate;

            f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate =
                                    f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSECloseRate;


            // The scalar fields below are copied one to one, with no scaling, rounding or range
            // checks, so each value keeps whatever units the feed used.
            f_objTickerPlantMCXSETouchline.m_nMCXSEValue =
                                     f_stInfoFeedMCXSETouchline.MCXSEValue;

            f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded =
                                         f_stInfoFeedMCXSETouchline.MCXSETotalVolumeTraded;

            // Strike price, contract expiry and option type are copied here but are not part of
            // this class's hashtable key. GetMCXSETouchlineInfo and DeleteMCXSETouchlineInfo pass
            // them separately to the detail object.
            f_objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice =
                                          f_stInfoFeedMCXSETouchline.MCXSEStrikePrice;

            f_objTickerPlantMCXSETouchline.m_nMCXSEQuotationSize =
                                            f_stInfoFeedMCXSETouchline.MCXSEQuotationSize;

            f_objTickerPlantMCXSETouchline.m_nMCXSEPreviousCloseRate =
                                             f_stInfoFeedMCXSETouchline.MCXSEPreviousCloseRate;

            f_objTickerPlantMCXSETouchline.m_nMCXSEOpenInterest =
                                             f_stInfoFeedMCXSETouchline.MCXSEOpenInterest;

            f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedVolume =
                                           f_stInfoFeedMCXSETouchline.MCXSELastTradedVolume;

            f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedRate =
                                         f_stInfoFeedMCXSETouchline.MCXSELastTradedRate;

            f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry =
                                         f_stInfoFeedMCXSETouchline.MCXSEContractExpiry;

            f_objTickerPlantMCXSETouchline.m_nMCXSEAverageTradedRate =
                                         f_stInfoFeedMCXSETouchline.MCXSEAverageTradedRate;


            f_objTickerPlantMCXSETouchline.m_nInstrumentIdentifier =
                                              f_stInfoFeedMCXSETouchline.InstrumentIdentifier;

            f_objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying =
                                                f_stInfoFeedMCXSETouchline.IdentifierOfTheUnderlying;

            // The FT code copied here is the only per-object value that AddOrUpdateMCXSETouchline
            // puts into the hashtable key, so it must be filled before the object is stored.
            f_objTickerPlantMCXSETouchline.m_nFTCode =
                                            f_stInfoFeedMCXSETouchline.FTCode;

            f_objTickerPlantMCXSETouchline.m_nTotalAskQty =
                                            f_stInfoFeedMCXSETouchline.TotalAskQty;

            f_objTickerPlantMCXSETouchline.m_nTotalBidQty =
                                            f_stInfoFeedMCXSETouchline.TotalBidQty;

            f_objTickerPlantMCXSETouchline.m_nNumberOfTrades =
                                            f_stInfoFeedMCXSETouchline.NumberOfTrades;


            // Five depth levels are copied for bids, so the feed's InfoFeedMCXSEBestBid array and
            // the destination array must each have at least five entries. Otherwise the loop
            // throws IndexOutOfRangeException partway through, after the earlier levels have
            // already been written.
            for (int nctr = 0; nctr < 5; nctr++)
            {
                f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[nctr].m_nBestBidVolume =
                                                    f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[nctr].BestBidVolume;

                f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[nctr].m_nBestBidRate =
                                                    f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[nctr].BestBidRate;
            }

            // The ask side follows the bid loop with the same five-level bound, copying volume and
            // rate for each level.
            for (int nLoopCtr = 0; nLoopCtr < 5; nLoopCtr++)
            {
                f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[nLoopCtr].m_nBestAskVolume =
                                            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[nLoopCtr].BestAskVolume;

                f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[nLoopCtr].m_nBestAskRate =
                                            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[nLoopCtr].BestAskRate;
            }


            // The fixed byte fields are copied by length: 21 bytes of symbol, 21 of rate unit, 3
            // of option type and 26 of last traded time. Unlike MsgVersion, these sources are not
            // checked for null, so a null or shorter array makes BlockCopy throw after all the
            // earlier fields have been set.
            Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.MCXSESymbol, 0, f_objTickerPlantMCXSETouchline.m_btMCXSESymbol,
                             0, 21);

            Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.MCXSERateUnit, 0, f_objTickerPlantMCXSETouchline.m_btMCXSERateUnit,
                             0, 21);

            Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.MCXSEOptionType, 0, f_objTickerPlantMCXSETouchline.m_btMCXSEOptionType,
                             0, 3);

            Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.MCXSELastTradedTime, 0, f_objTickerPlantMCXSETouchline.m_btMCXSELastTradedTime,
                             0, 26);

            // The 52-week high moves up only when today's high is positive and beats the stored
            // high. For example, a stored 1500 with today's high 1520 gives 1520. A stored 0 is
            // treated as no stored value, so today's high 1520 is taken. A high of 0 or less never
            // replaces the stored one.
            if (f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate > 0)
            {
                // Both tests compare against the stored value in the additional object, and
                // nothing in this method writes to that object. A new high therefore lands only on
                // the touchline, and it carries over to a later call only if some caller copies it
                // back.
                if (f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice == 0 || 
                    f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate)
                {
                    f_objTickerPlantMCXSETouchline.m_nWeek52Highprice = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
                }
                else
                {
                    f_objTickerPlantMCXSETouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                // With no positive high for the day, the stored 52-week high passes through
                // unchanged, even when the stored value is 0.
                f_objTickerPlantMCXSETouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice;
            }
            
            // This mirrors the high: the 52-week low moves down only when today's low is positive
            // and under the stored low. For example, a stored 900 with today's low 880 gives 880.
            // A stored 0 takes today's low, and a low of 0 or less is never taken as a new low.
            if (f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate > 0)
            {
                // Worked case for the zero test: a stored low of 0 with today's low of 880 gives
                // 880. Without the zero test, 0 > 880 is false, and the empty stored value would
                // remain as the low forever.
                if (f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice == 0 || 
                    f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate)
                {
                    f_objTickerPlantMCXSETouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
                }
                else
                {
                    f_objTickerPlantMCXSETouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                // When today's low is 0 or negative, the stored low is passed through as it is.
                f_objTickerPlantMCXSETouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice;
            }
            

            // The previous-day, previous-to-previous-day and indicator settings come straight from
            // the additional object, not from the feed. They reflect whatever that object held
            // when this method was called.
            f_objTickerPlantMCXSETouchline.m_nPreviousOI = f_objTickerPlantMCXSEAdditional.m_nPrevOpenInterest;
            f_objTickerPlantMCXSETouchline.m_nPrevHigh = f_objTickerPlantMCXSEAdditional.m_nPrevHighPrice;
            f_objTickerPlantMCXSETouchline.m_nPrevOpen = f_objTickerPlantMCXSEAdditional.m_nPrevOpenPrice;
            f_objTickerPlantMCXSETouchline.m_nPrevValue = f_objTickerPlantMCXSEAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantMCXSETouchline.m_nPrevVolume = f_objTickerPlantMCXSEAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantMCXSETouchline.m_nPrevLow = f_objTickerPlantMCXSEAdditional.m_nPrevLowPrice;
            f_objTickerPlantMCXSETouchline.m_nPrevATP = f_objTickerPlantMCXSEAdditional.m_nPrevATP;
            f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEAdditional.m_nPreviousToPreviousDayClose;
            f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSEAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantMCXSETouchline.m_nIndicatorType = f_objTickerPlantMCXSEAdditional.m_nIndicatorType;
            f_objTickerPlantMCXSETouchline.m_nFrequency = f_objTickerPlantMCXSEAdditional.m_nFrequency;
            f_objTickerPlantMCXSETouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXSEAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantMCXSETouchline.m_nNoOfRecords = f_objTickerPlantMCXSEAdditional.m_nNoOfRecords;

            // All fifty indicator slots are copied whatever m_nNoOfRecords says, so both indicator
            // arrays need at least fifty elements. Slots past the record count are copied as they
            // stand.
            for (int nctr = 0; nctr < 50; nctr++)
            {
                f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[nctr].m_nIndicatorValues = f_objTickerPlantMCXSEAdditional.m_objTickerPlantIndicatorValues[nctr].m_nIndicatorValues;
                f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[nctr].m_nIndicatorType = f_objTickerPlantMCXSEAdditional.m_objTickerPlantIndicatorValues[nctr].m_nIndicatorType;
            }
            /***************  End Of Variables of infoFeedMCXTouchline IPC  ***************/

            return (short)enumRetCode.SUCCESS;
        }

        // NOMD Based Struct TO Class Conversion 

        public short ConvertStructToClassInfo(tagInfoFeedMCXSETouchline f_stInfoFeedMCXSETouchline,
                                                                CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional,
                                            CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline,
                                            Boolean f_bNOMDFlag)
        {
            // When f_bNOMDFlag is false, nothing is written to the touchline, and the method still
            // returns SUCCESS, so the return value is the same whether or not any conversion took
            // place. When it is true, the steps follow the three-argument overload, except that
            // only depth level 0 of bids and asks is copied.
            if (f_bNOMDFlag)
            {
                /***************  Start Of FFeedMsgHeader  ***************/
                f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
                    Convert.ToInt32(f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.SegmentId);

                f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
                                                                            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
                                                            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgTimeStamp;

                f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
                                                            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgLength;

                // As in the other overload, the message code is fixed to TICKER_PLANT_TOUCHLINE
                // rather than copied from the feed header.
                f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
                                                            (short)enumMsgCode.TICKER_PLANT_TOUCHLINE;
                f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory =
                                                            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgCategory;

                // This uses the same null guard and 12-byte length as the three-argument overload.
                // A null version leaves the earlier version bytes in place.
                if (f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgVersion != null)
                    Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgVersion, 0,
                                 f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);


                /***************  End Of IFeedMsgHeader  ***************/


                /***************  Start Of Variables of infoFeedMCXTouchline IPC  ***************/
                f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate =
                            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEOpenRate;

                // The low and high must be set here, before the 52-week block below reads them
                // back from the touchline object.
                f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate =
                                        f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate;

                f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate =
                                        f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate;

                f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate =
                                        f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSECloseRate;


                f_objTickerPlantMCXSETouchline.m_nMCXSEValue =
                             f_stInfoFeedMCXSETouchline.MCXSEValue;

                f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded =
                                 f_stInfoFeedMCXSETouchline.MCXSETotalVolumeTraded;

                f_objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice =
                              f_stInfoFeedMCXSETouchline.MCXSEStrikePrice;

                f_objTickerPlantMCXSETouchline.m_nMCXSEQuotationSize =
                                f_stInfoFeedMCXSETouchline.MCXSEQuotationSize;

                f_objTickerPlantMCXSETouchline.m_nMCXSEPreviousCloseRate =
                                 f_stInfoFeedMCXSETouchline.MCXSEPreviousCloseRate;

                f_objTickerPlantMCXSETouchline.m_nMCXSEOpenInterest =
                                 f_stInfoFeedMCXSETouchline.MCXSEOpenInterest;

                f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedVolume =
                               f_stInfoFeedMCXSETouchline.MCXSELastTradedVolume;

                f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedRate =
                             f_stInfoFeedMCXSETouchline.MCXSELastTradedRate;

                f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry =
                             f_stInfoFeedMCXSETouchline.MCXSEContractExpiry;

                f_objTickerPlantMCXSETouchline.m_nMCXSEAverageTradedRate =
                             f_stInfoFeedMCXSETouchline.MCXSEAverageTradedRate;


                f_objTickerPlantMCXSETouchline.m_nInstrumentIdentifier =
                                  f_stInfoFeedMCXSETouchline.InstrumentIdentifier;

                f_objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying =
                                    f_stInfoFeedMCXSETouchline.IdentifierOfTheUnderlying;

                f_objTickerPlantMCXSETouchline.m_nFTCode =
                                f_stInfoFeedMCXSETouchline.FTCode;

                // Total ask and bid quantities and the trade count are still copied in full, even
                // though the depth copied below is cut to one level.
                f_objTickerPlantMCXSETouchline.m_nTotalAskQty =f_stInfoFeedMCXSETouchline.TotalAskQty;

                f_objTickerPlantMCXSETouchline.m_nTotalBidQty =f_stInfoFeedMCXSETouchline.TotalBidQty;

                f_objTickerPlantMCXSETouchline.m_nNumberOfTrades = f_stInfoFeedMCXSETouchline.NumberOfTrades;

                          // Only level 0 of the bid side is copied. Levels 1 to 4 of the
                          // destination keep whatever values they had before, for example from an
                          // earlier call to the three-argument overload on the same object.
                          f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidVolume = f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[0].BestBidVolume;

                        f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate = f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[0].BestBidRate;
                   
                   
                    // The ask side likewise copies only level 0, so the feed's ask array needs
                    // just one element here, against five in the other overload.
                    f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskVolume = f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[0].BestAskVolume;

                    f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate = f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[0].BestAskRate;
                
                

                // The fixed lengths are the same as in the other overload, 21, 21, 3 and 26 bytes,
                // and these sources have no null checks.
                Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.MCXSESymbol, 0, f_objTickerPlantMCXSETouchline.m_btMCXSESymbol,
                                 0, 21);

                Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.MCXSERateUnit, 0, f_objTickerPlantMCXSETouchline.m_btMCXSERateUnit,
                                 0, 21);

                Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.MCXSEOptionType, 0, f_objTickerPlantMCXSETouchline.m_btMCXSEOptionType,
                                 0, 3);

                Buffer.BlockCopy(f_stInfoFeedMCXSETouchline.MCXSELastTradedTime, 0, f_objTickerPlantMCXSETouchline.m_btMCXSELastTradedTime,
                                 0, 26);

                // The 52-week high and low follow the same rule as in the three-argument overload:
                // a positive day value replaces a stored 0 or a worse stored value, and otherwise
                // the stored value passes through. For example, a stored high of 1500 with a day
                // high of 1480 keeps 1500.
                if (f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate > 0)
                {
                    if (f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice == 0 ||
                        f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate)
                    {
                        f_objTickerPlantMCXSETouchline.m_nWeek52Highprice = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
                    }
                    else
                    {
                        f_objTickerPlantMCXSETouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice;
                    }
                }
                else
                {
                    f_objTickerPlantMCXSETouchline.m_nWeek52Highprice = f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice;
                }

                // For example, a stored low of 900 with a day low of 0 keeps 900, because the
                // outer test needs a positive low before any comparison is made.
                if (f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate > 0)
                {
                    if (f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice == 0 ||
                        f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate)
                    {
                        f_objTickerPlantMCXSETouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
                    }
                    else
                    {
                        f_objTickerPlantMCXSETouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice;
                    }
                }
                else
                {
                    f_objTickerPlantMCXSETouchline.m_nWeek52Lowprice = f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice;
                }


                // The previous-day fields are assigned in a different order from the other
                // overload, but each target gets the same source field, so the result is the same.
                f_objTickerPlantMCXSETouchline.m_nPreviousOI = f_objTickerPlantMCXSEAdditional.m_nPrevOpenInterest;
                f_objTickerPlantMCXSETouchline.m_nPrevHigh = f_objTickerPlantMCXSEAdditional.m_nPrevHighPrice;
                f_objTickerPlantMCXSETouchline.m_nPrevLow = f_objTickerPlantMCXSEAdditional.m_nPrevLowPrice;
                f_objTickerPlantMCXSETouchline.m_nPrevOpen = f_objTickerPlantMCXSEAdditional.m_nPrevOpenPrice;
                f_objTickerPlantMCXSETouchline.m_nPrevValue = f_objTickerPlantMCXSEAdditional.m_nPrevTotalTradeValue;
                f_objTickerPlantMCXSETouchline.m_nPrevVolume = f_objTickerPlantMCXSEAdditional.m_nPrevTotalTradedQty;
                f_objTickerPlantMCXSETouchline.m_nPrevATP = f_objTickerPlantMCXSEAdditional.m_nPrevATP;
                f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEAdditional.m_nPreviousToPreviousDayClose;
                f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSEAdditional.m_nPreviousToPreviousDayOI;
                f_objTickerPlantMCXSETouchline.m_nIndicatorType = f_objTickerPlantMCXSEAdditional.m_nIndicatorType;
                f_objTickerPlantMCXSETouchline.m_nFrequency = f_objTickerPlantMCXSEAdditional.m_nFrequency;
                f_objTickerPlantMCXSETouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXSEAdditional.m_nReferenceTimeStamp;
                f_objTickerPlantMCXSETouchline.m_nNoOfRecords = f_objTickerPlantMCXSEAdditional.m_nNoOfRecords;

                // All fifty indicator entries are copied, so both indicator arrays need at least
                // fifty elements here as well.
                for (int nctr = 0; nctr < 50; nctr++)
                {
                    f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[nctr].m_nIndicatorValues = f_objTickerPlantMCXSEAdditional.m_objTickerPlantIndicatorValues[nctr].m_nIndicatorValues;
                    f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[nctr].m_nIndicatorType = f_objTickerPlantMCXSEAdditional.m_objTickerPlantIndicatorValues[nctr].m_nIndicatorType;
                }
            }
            /***************  End Of Variables of infoFeedMCXTouchline IPC  ***************/

            return (short)enumRetCode.SUCCESS;
        }
        #endregion

        #region Method of AddOrUpdateMCXSETouchline
        /****************************************************/
        //Purpose	:Add or Update MCXSE Touchline details in Hashtable
        /****************************************************/
        /****************************************************/
        //Revision 1    :Created
        //Date				:16-JUNE-2009
        /****************************************************/
        //Arguments	:f_objTickerPlantMCXSETouchline - Reference to Class object of type CTickerPlantMCXSETouchline.
        //Returns		:short
        //Side Effect	:None
        /*****************************************************/
        //No change   :Function Defination
        /*****************************************************/

        public short AddOrUpdateMCXSETouchline(CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
        {
            // Stores or refreshes the touchline under a key built from the fixed MCXSEFAO segment,
            // the fixed FUTINDEX instrument type and the object's m_nFTCode. Every touchline with
            // the same FT code therefore maps to one detail object, whatever its option type,
            // expiry or strike.
            string strMCXTouchlineKey = "";

            if (-1 == CreateKey((int)enumSegmentId.MCXSEFAO, (int)enumInstrumentTypes.FUTINDEX, f_objTickerPlantMCXSETouchline.m_nFTCode, ref strMCXTouchlineKey))
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " AddOrUpdateMCXSETouchline()",
                                    "CreateKey() Failed.", (short)enumLogType.CRITICAL);

                return (short)enumRetCode.FAILURE;
            }

            CMCXSEFAOTouchlineDetail objMCXTouchlineDetail;

            // IsKeyExist returns 1 only when the key is present, and any other value sends control
            // to the branch that creates a new detail.
            if (1 == IsKeyExist(strMCXTouchlineKey))
            {
                // An existing detail is updated in place and not added again, so the hashtable
                // entry and the object it refers to stay the same across updates.
                objMCXTouchlineDetail = (CMCXSEFAOTouchlineDetail)m_objMCXSEFAOTouchlineInfoHashtable[strMCXTouchlineKey];
                if (objMCXTouchlineDetail != null)
                {
                    objMCXTouchlineDetail.UpdateMCXSEScripDetail(f_objTickerPlantMCXSETouchline);
                }
            }
            else
            {
                // A new detail is filled before it is added, so the key never maps to an empty
                // detail. Hashtable.Add throws on a duplicate key, which the IsKeyExist check just
                // above avoids.
                objMCXTouchlineDetail = new CMCXSEFAOTouchlineDetail();

                if (objMCXTouchlineDetail != null)
                {
                    objMCXTouchlineDetail.UpdateMCXSEScripDetail(f_objTickerPlantMCXSETouchline);
                    m_objMCXSEFAOTouchlineInfoHashtable.Add(strMCXTouchlineKey, objMCXTouchlineDetail);
                }
            }
            // SUCCESS is returned on both the update path and the add path.
            return (short)enumRetCode.SUCCESS;
        }
        #endregion

        #region Helper Method

        /****************************************************/
        //Purpose	: Create Key 
        /****************************************************/
        /****************************************************/
        //Revision 1    :Created
        //Date			:16-JUNE-2009			
        /****************************************************/
        //Arguments	    :f_nSegmentId - refernce to int having Segment Id.
        //                       f_nInstrumentType - refernce to int having Instrument Type.
        //                      f_nFTCode - refernce to int having FTCode.
        //                       f_strMCXSEFAOTouchlineKey - reference to String receiving Unique Key per Instrument.
        //Returns		:short
        //Side Effect	:None
        /****************************************************/
        //No change   :Function Defination
        /****************************************************/
        private short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXSEFAOTouchlineKey)
        {
            // Joins the three integers with '|' characters, so FT code 1024 gives a key ending in
            // '|1024'. The separator keeps different splits apart: segment 1 with type 23 gives
            // '1|23|...' while segment 12 with type 3 gives '12|3|...', which plain concatenation
            // would merge into the same digits.
            f_strMCXSEFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            // The key is handed back through the ref parameter, and the return value is SUCCESS on
            // every call.
            return (short)enumRetCode.SUCCESS;
        }

        /****************************************************/
        //Purpose	: Check Key exists or not in hashtable 
        /****************************************************/
        /****************************************************/
        //Revision 1    :Created
        //Date			:16-JUNE-2009				
        /****************************************************/
        //Arguments	:f_strKey - reference to const String having Unique Key per Instrument.
        //Returns		:short
        //Side Effect	:None
        /****************************************************/
        //No change   :Function Defination
        /****************************************************/
        private short IsKeyExist(String f_strKey)
        {
            // ContainsKey matches the exact string, so keys that CreateKey builds from the same
            // three integers always find the same entry.
            if (m_objMCXSEFAOTouchlineInfoHashtable.ContainsKey(f_strKey))
            {
                // Returns 1 for a present key and enumRetCode.SUCCESS otherwise. Callers test only
                // for 1, so they do not depend on the numeric value of SUCCESS.
                return 1;
            }

            return (short)enumRetCode.SUCCESS;
        }
        #endregion

        #region Methods of GetMCXSETouchlineInfo
        /****************************************************/
        //Purpose     :Gets Mcxsefao Touchline Details.
        /****************************************************/
        /****************************************************/
        //Revision 1  :Created
        //Date        :16-JUNE-2009				
        /****************************************************/
        //Arguments   :f_nFTCode - reference to const int having FTCode .
        //              f_nUnderlyingUniqueIdentifier - reference to const int having UnderlyingUniqueIdentifier .
        //              f_btOptionType - reference to const  byte array having Option Type for Mcxsefao data .
        //              f_nContractExpiry - reference to const  int having Contract Expiry for Mcxsefao data .
        //              f_nStrikePrice - refernce to const int having Strike Price for Mcxsefao data . 
        //              f_objTickerPlantMCXTouchline - Reference to Class object of type CTickerPlantMCXSETouchline.
        //Side Effects : None
        //Returns      : short
        /****************************************************/

        public short GetMCXSETouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier,
                                        byte[] f_btOptionType, int f_nContractExpiry,
                                            int f_nStrikePrice, CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
        {
            // Finds the detail object for f_nFTCode and asks it to fill
            // f_objTickerPlantMCXSETouchline. The underlying identifier, option type, expiry and
            // strike are not part of the outer key, so they are passed on for the detail object to
            // pick the contract. FAILURE is returned when no entry exists for the FT code or when
            // the detail call returns -1.
            String strMCXTouchlineKey = "";
            CMCXSEFAOTouchlineDetail objMCXTouchlineDetail = new CMCXSEFAOTouchlineDetail();

            if (-1 == CreateKey((int)enumSegmentId.MCXSEFAO, (int)enumInstrumentTypes.FUTINDEX, f_nFTCode, ref strMCXTouchlineKey))
                return (short)enumRetCode.FAILURE;

            // A missing key counts as a failure rather than an empty result. A lookup before the
            // first AddOrUpdateMCXSETouchline for that FT code returns FAILURE and leaves the
            // output object untouched.
            if (1 == IsKeyExist(strMCXTouchlineKey))
            {
                objMCXTouchlineDetail = (CMCXSEFAOTouchlineDetail)m_objMCXSEFAOTouchlineInfoHashtable[strMCXTouchlineKey];

                // Only a -1 from the detail object is treated as failure, and any other return
                // counts as success.
                if (-1 == objMCXTouchlineDetail.GetMCXSETouchlineDetail(f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                                    f_btOptionType, f_nContractExpiry,
                                                                    f_nStrikePrice, f_objTickerPlantMCXSETouchline))
                {
                    return (short)enumRetCode.FAILURE;
                }
            }
            else
                return (short)enumRetCode.FAILURE;

            return (short)enumRetCode.SUCCESS;
        }
        #endregion

        #region Methods of DeleteMCXSETouchlineInfo
        /****************************************************/
        //Purpose     :Deletes Mcxsefao Touchline Details.
        /****************************************************/
        /****************************************************/
        //Revision 1  :Created
        //Date        :16-JUNE-2009				
        /****************************************************/
        //Arguments   :f_nFTCode - reference to const int having FTCode .
        //              f_nUnderlyingUniqueIdentifier - reference to const int having UnderlyingUniqueIdentifier .
        //              f_btOptionType - reference to const  byte array having Option Type for Mcxsefao data .
        //              f_nContractExpiry - reference to const  int having Contract Expiry for Mcxsefao data .
        //              f_nStrikePrice - refernce to const int having Strike Price for Mcxsefao data . 
        //Side Effects : None
        //Returns      : short
        /****************************************************/

        public short DeleteMCXSETouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier,
                                    byte[] f_btOptionType, int f_nContractExpiry,
                                    int f_nStrikePrice)
        {
            // Removes one contract from the detail object for f_nFTCode, then drops the whole
            // hashtable entry once that detail reports no remaining items. After that, the next
            // AddOrUpdateMCXSETouchline for the FT code starts a fresh detail object.
            String strMCXTouchlineKey = "";

            if (-1 == CreateKey((int)enumSegmentId.MCXSEFAO, (int)enumInstrumentTypes.FUTINDEX, f_nFTCode, ref strMCXTouchlineKey))
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", "DeleteMCXFAOTouchlineInfo()",
                                    "CreateKey() Failed.", (short)enumLogType.CRITICAL);

                return (short)enumRetCode.FAILURE;
            }

            // An unknown FT code returns FAILURE without writing a log entry.
            if (1 == IsKeyExist(strMCXTouchlineKey))
            {
                CMCXSEFAOTouchlineDetail objMCXTouchlineDetail = (CMCXSEFAOTouchlineDetail)m_objMCXSEFAOTouchlineInfoHashtable[strMCXTouchlineKey];
                // If the stored value is null, the method falls through to SUCCESS without
                // deleting anything.
                if (objMCXTouchlineDetail != null)
                {
                    // A -1 from the detail delete returns FAILURE before the count check, so the
                    // entry stays in the hashtable in that case.
                    if (-1 == objMCXTouchlineDetail.DeleteMCXSETouchlineDetail(f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                                                f_btOptionType, f_nContractExpiry,
                                                                                f_nStrikePrice))
                    {
                        return (short)enumRetCode.FAILURE;
                    }

                    // When GetHashCount reports 0 after the delete, the FT code key is removed. A
                    // later GetMCXSETouchlineInfo for that code then returns FAILURE until the
                    // code is added again.
                    if (objMCXTouchlineDetail.GetHashCount() == 0)
                    {
                        m_objMCXSEFAOTouchlineInfoHashtable.Remove(strMCXTouchlineKey);
                    }
                }
            }
            else
                return (short)enumRetCode.FAILURE;


            return (short)enumRetCode.SUCCESS;
        }
        #endregion

        #region Method of CleanUp
        /****************************************************/
        //Purpose                   :Clean Up routine.
        /****************************************************/
        /****************************************************/
        //Revision 1                :Created
        //Date						:16-JUNE-2009				
        /****************************************************/
        //Arguments	                :None
        //Side Effects              :None
        //Returns                   :short
        /****************************************************/
        public short CleanUp()
        {
            // Calls CleanUp on every stored detail object, while the outer hashtable keeps its
            // keys and values, so later lookups still find the same entries. The cast of each
            // value holds because AddOrUpdateMCXSETouchline is the only method here that adds to
            // the private hashtable, and it adds only CMCXSEFAOTouchlineDetail objects.
            CMCXSEFAOTouchlineDetail objMCXTouchlineDetail;

            foreach (DictionaryEntry Item in (Hashtable)m_objMCXSEFAOTouchlineInfoHashtable)
            {
                objMCXTouchlineDetail = (CMCXSEFAOTouchlineDetail)Item.Value;
                objMCXTouchlineDetail.CleanUp();
            }

            // SUCCESS is returned after the loop, including when the hashtable is empty and no
            // detail is visited.
            return (short)enumRetCode.SUCCESS;
        }
        #endregion

    }
}
