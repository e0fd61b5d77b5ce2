/*
 * Defines message objects for a debt-segment feed: a scrip-information record made of a message
 * header plus a detail block, and a touchline record that carries quotes, five-level buy and sell
 * depth, OHLC, reference prices, bond attributes and fifty indicator slots. The touchline
 * constructor allocates every nested object and fixed-size byte buffer up front, and the
 * scrip-info constructor creates its header and detail parts. Each CopyFrom then overwrites the
 * existing objects and buffers of the instance it is called on, field by field, from another
 * instance rather than swapping references. Callers must therefore construct the destination
 * before copying, and both sides must keep buffers at least as long as the byte counts CopyFrom
 * uses. The touchline type also reports constant segment, instrument-type and message-code values
 * through overrides of its base class.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Pairs a message header with a debt scrip detail block; both parts belong to this instance
    /// and are reused rather than replaced when CopyFrom runs.
    /// </summary>
    public class CTickerPlantNSEDEBTScripInfo
    {
        /// <summary>
        /// Created in the constructor and overwritten in place by CopyFrom, so any code holding
        /// this reference sees the latest copied header values.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Same ownership as the header: CopyFrom writes into this object's fields instead of
        /// pointing at the source's detail.
        /// </summary>
        public CTickerPlantNSEDEBTScripDetail m_objScripDetail;

        /// <summary>
        /// Allocating both parts here lets CopyFrom write straight into their fields without null
        /// checks.
        /// </summary>
        public CTickerPlantNSEDEBTScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objScripDetail = new CTickerPlantNSEDEBTScripDetail();
        }
        /// <summary>
        /// Copies every header and detail field from the given instance into this one. Scalars are
        /// assigned, while fields handled by Buffer.BlockCopy are written into this object's own
        /// arrays, so those copies keep no link to the source arrays. A null argument throws
        /// NullReferenceException at the first access; BlockCopy throws ArgumentException if either
        /// array is shorter than its count, for example a 10-byte symbol array against the 11 bytes
        /// requested here.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEDEBTScripInfo f_objTickerPlantNSEDEBTScripInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Exactly 12 bytes of the version are copied; the destination array must already exist
            // with at least that length, because BlockCopy never allocates or resizes it.
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            this.m_objScripDetail.m_nFTCode = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFTCode;
            this.m_objScripDetail.m_nToken = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nToken;
            // Instrument and symbol are copied as 7 and 11 bytes; if an array is longer than its
            // count, the bytes past it keep whatever the destination held before.
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btInstrument, 0, this.m_objScripDetail.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btSymbol, 0, this.m_objScripDetail.m_btSymbol, 0, 11);
            this.m_objScripDetail.m_nMaturityDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate;
            this.m_objScripDetail.m_nIssueDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssueDate;
            this.m_objScripDetail.m_nSettlementDay = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nSettlementDay;
            this.m_objScripDetail.m_btSecurityName = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btSecurityName;
            this.m_objScripDetail.m_nRegularLot = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRegularLot;
            this.m_objScripDetail.m_btMarketType = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btMarketType;
            this.m_objScripDetail.m_nTickSize = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nTickSize;
            this.m_objScripDetail.m_btDeleteFlag = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btDeleteFlag;
            this.m_objScripDetail.m_nCouponRate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCouponRate;
            this.m_objScripDetail.m_nIssueSize = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssueSize;
            // The byte counts in this method (7, 11, 26, 151, 101, 3, 21, 13) must stay in step
            // with the array sizes the detail type allocates; changing one without the other makes
            // BlockCopy throw or leaves stale trailing bytes.
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btISIN, 0, this.m_objScripDetail.m_btISIN, 0, 26);
            this.m_objScripDetail.m_nPriceMultipiler = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPriceMultipiler;
            this.m_objScripDetail.m_nCompanyFTCode = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCompanyFTCode;
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btPlatFormType, 0, this.m_objScripDetail.m_btPlatFormType, 0, 151);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, this.m_objScripDetail.m_btInstrumentDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssuerName, 0, this.m_objScripDetail.m_btIssuerName, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssuerDesc, 0, this.m_objScripDetail.m_btIssuerDesc, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, this.m_objScripDetail.m_btUniqueSymbol, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btOptionType, 0, this.m_objScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssueDescription, 0, this.m_objScripDetail.m_btIssueDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCouponType, 0, this.m_objScripDetail.m_btCouponType, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCouponFrequency, 0, this.m_objScripDetail.m_btCouponFrequency, 0, 13);
            // From here to the end, values such as face value, issue price, the interest-payment,
            // call and put dates and amounts, and the last-update time are copied by plain
            // assignment.
            this.m_objScripDetail.m_nFaceValue = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFaceValue;
            this.m_objScripDetail.m_nPaidUPValue = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPaidUPValue;
            this.m_objScripDetail.m_nIssuePrice = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssuePrice;
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCreditRatings, 0, this.m_objScripDetail.m_btCreditRatings, 0, 151);
            this.m_objScripDetail.m_nTotalNumberOfBond = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nTotalNumberOfBond;
            this.m_objScripDetail.m_nAllotmentDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nAllotmentDate;
            this.m_objScripDetail.m_nRedemptionDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRedemptionDate;
            this.m_objScripDetail.m_nRedemptionAmount = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRedemptionAmount;
            this.m_objScripDetail.m_nFirstIPDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFirstIPDate;
            this.m_objScripDetail.m_nLastIPDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLastIPDate;
            this.m_objScripDetail.m_nNextIPDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nNextIPDate;
            this.m_objScripDetail.m_nCallDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCallDate;
            this.m_objScripDetail.m_nCallAmount = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCallAmount;
            this.m_objScripDetail.m_nPutDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPutDate;
            this.m_objScripDetail.m_nPutAmount = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPutAmount;
            this.m_objScripDetail.m_nLockInUpToDate = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLockInUpToDate;
            this.m_objScripDetail.m_nLastUpdateDateandTime = f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLastUpdateDateandTime;
        }
    }

    /// <summary>
    /// Touchline snapshot for one debt instrument, kept as one flat object rather than split into
    /// header and detail like the scrip-info type; only the header, depth levels, OHLC and
    /// indicator slots are separate objects.
    /// </summary>
    public class CTickerPlantNSEDEBTTouchline : CGeneralMessage
    {
        /// <summary>
        /// Owned by this instance and updated in place by CopyFrom; the Get overrides below do not
        /// read it.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public Byte[] m_btInstrument;
        public Byte[] m_btSymbol;
        public int m_nMaturityDate;
        public int m_nIssueDate;
        public int m_nSettlementDay;
        public byte m_btMarketType;
        /// <summary>
        /// Five depth levels per side, indexed 0 to 4; the constructor fills every slot so CopyFrom
        /// can write through each entry.
        /// </summary>
        public CTickerPlantNSEDEBTBestBuy[] m_objTickerPlantNSEDEBTBestBuy;
        public CTickerPlantNSEDEBTBestSell[] m_objTickerPlantNSEDEBTBestSell;
        public int m_nLastTradedPrice;
        public int m_nTotalTradedQty;
        public byte m_btSecurityStatus;
        public CTickerPlantNSEDEBTOHLC m_objTickerPlantNSEDEBTOHLC;
        public int m_nAverageTradedPrice;
        public int m_nTotalBuyQty;
        public int m_nTotalSellQty;
        /// <summary>
        /// A double despite the m_n prefix, like face value and the previous and weekly trade
        /// values; CopyFrom assigns these directly.
        /// </summary>
        public double m_nTotalTurnover;
        public int m_nPreviousClosePrice;
        public byte[] m_btIssueName;
        public byte[] m_btIssueDesc;
        public int m_nLastIPDate;
        public int m_nNextIPDate;
        public int m_nPriceMultiplier;
        public byte[] m_btCouponFrequency;
        public byte[] m_btISIN;
        public double m_nFaceValue;
        public byte[] m_btCreditRatings;
        public byte[] m_btCompanyName;
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public double m_nPrevTotalTradeValue;
        public double m_nWeekTotalTradeValue;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public Byte[] m_btUniqueSymbol;

        /// <summary>
        /// Fifty indicator slots, each holding a type and its values; the count is hard-coded in
        /// both the constructor and CopyFrom.
        /// </summary>
        public CTickerPlantNSEDEBTIndicatorValues[] m_objTickerPlantIndicatorValues;

        public CTickerPlantNSEDEBTTouchline()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Every element is created here because a new array of a class type starts out all
            // null, and CopyFrom dereferences all five entries on each side.
            m_objTickerPlantNSEDEBTBestBuy = new CTickerPlantNSEDEBTBestBuy[5];
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantNSEDEBTBestBuy[i] = new CTickerPlantNSEDEBTBestBuy();
            }

            m_objTickerPlantNSEDEBTBestSell = new CTickerPlantNSEDEBTBestSell[5];
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantNSEDEBTBestSell[i] = new CTickerPlantNSEDEBTBestSell();
            }
            m_objTickerPlantNSEDEBTOHLC = new CTickerPlantNSEDEBTOHLC();
            // These lengths set the buffers CopyFrom fills: it copies exactly 11, 7, 7, 101, 101,
            // 13, 26, 151 and 51 bytes respectively, so a smaller array here makes BlockCopy
            // throw.
            m_btSymbol = new byte[11];
            m_btInstrument = new byte[7];
            m_btIssueName = new byte[7];
            m_btIssueDesc = new byte[101];
            m_btUniqueSymbol = new byte[101];
            m_btCouponFrequency = new byte[13];
            m_btISIN = new byte[26];
            m_btCreditRatings = new byte[151];
            m_btCompanyName = new byte[51];
            // Each of the fifty slots is instantiated so the copy loop never meets a null entry.
            m_objTickerPlantIndicatorValues = new CTickerPlantNSEDEBTIndicatorValues[50];
            for(int i=0;i<50;i++) {
                m_objTickerPlantIndicatorValues[i] = new CTickerPlantNSEDEBTIndicatorValues();
            }
        }
        /// <summary>
        /// Returns a fixed value without reading m_objTickerPlantMsgHeader, so it stays 4 even if
        /// the header's m_nSegmentId was copied from a message carrying another value.
        /// </summary>
        public override int GetSegmentId()
        {
            return 4;
        }
        /// <summary>
        /// Constant like GetSegmentId; the header's m_nInstrumentType is not consulted.
        /// </summary>
        public override int GetInstrumentType()
        {
            return 6;
        }
        /// <summary>
        /// Also constant and independent of the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Copies the whole touchline from the given instance into this one's existing objects and
        /// arrays. Nested header, depth, OHLC and indicator objects are updated in place, so
        /// another reference to this.m_objTickerPlantNSEDEBTOHLC, for instance, sees the new
        /// prices. Both instances need the layout this constructor builds; a null argument throws
        /// NullReferenceException at once.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            // Header fields are copied one by one, with the version going through BlockCopy for 12
            // bytes into the existing version array.
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;

            this.m_nFTCode = f_objTickerPlantNSEDEBTTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            this.m_nMaturityDate = f_objTickerPlantNSEDEBTTouchline.m_nMaturityDate;
            this.m_nIssueDate = f_objTickerPlantNSEDEBTTouchline.m_nIssueDate;
            this.m_nSettlementDay = f_objTickerPlantNSEDEBTTouchline.m_nSettlementDay;
            this.m_btMarketType = f_objTickerPlantNSEDEBTTouchline.m_btMarketType;
            // Depth is unrolled for indices 0 to 4; an array with fewer than five entries on
            // either side throws IndexOutOfRangeException, and entries past index 4 are never
            // copied.
            this.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderPrice;
            this.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderQty;
            this.m_objTickerPlantNSEDEBTBestBuy[1].m_nBestBuyOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[1].m_nBestBuyOrderPrice;
            this.m_objTickerPlantNSEDEBTBestBuy[1].m_nBestBuyOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[1].m_nBestBuyOrderQty;
            this.m_objTickerPlantNSEDEBTBestBuy[2].m_nBestBuyOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[2].m_nBestBuyOrderPrice;
            this.m_objTickerPlantNSEDEBTBestBuy[2].m_nBestBuyOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[2].m_nBestBuyOrderQty;
            this.m_objTickerPlantNSEDEBTBestBuy[3].m_nBestBuyOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[3].m_nBestBuyOrderPrice;
            this.m_objTickerPlantNSEDEBTBestBuy[3].m_nBestBuyOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[3].m_nBestBuyOrderQty;
            this.m_objTickerPlantNSEDEBTBestBuy[4].m_nBestBuyOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[4].m_nBestBuyOrderPrice;
            this.m_objTickerPlantNSEDEBTBestBuy[4].m_nBestBuyOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[4].m_nBestBuyOrderQty;

            // The sell side mirrors the buy side, level for level, with the same five-entry
            // requirement.
            this.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderPrice;
            this.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderQty;
            this.m_objTickerPlantNSEDEBTBestSell[1].m_nBestSellOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[1].m_nBestSellOrderPrice;
            this.m_objTickerPlantNSEDEBTBestSell[1].m_nBestSellOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[1].m_nBestSellOrderQty;
            this.m_objTickerPlantNSEDEBTBestSell[2].m_nBestSellOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[2].m_nBestSellOrderPrice;
            this.m_objTickerPlantNSEDEBTBestSell[2].m_nBestSellOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[2].m_nBestSellOrderQty;
            this.m_objTickerPlantNSEDEBTBestSell[3].m_nBestSellOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[3].m_nBestSellOrderPrice;
            this.m_objTickerPlantNSEDEBTBestSell[3].m_nBestSellOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[3].m_nBestSellOrderQty;
            this.m_objTickerPlantNSEDEBTBestSell[4].m_nBestSellOrderPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[4].m_nBestSellOrderPrice;
            this.m_objTickerPlantNSEDEBTBestSell[4].m_nBestSellOrderQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[4].m_nBestSellOrderQty;

            this.m_nLastTradedPrice = f_objTickerPlantNSEDEBTTouchline.m_nLastTradedPrice;
            this.m_nTotalTradedQty = f_objTickerPlantNSEDEBTTouchline.m_nTotalTradedQty;
            this.m_btSecurityStatus = f_objTickerPlantNSEDEBTTouchline.m_btSecurityStatus;
            // OHLC values go into this instance's own OHLC object, so the two touchlines never
            // share it.
            this.m_objTickerPlantNSEDEBTOHLC.m_nOpenPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nOpenPrice;
            this.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice;
            this.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice;
            this.m_objTickerPlantNSEDEBTOHLC.m_nClosePrice = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nClosePrice;
            this.m_nAverageTradedPrice = f_objTickerPlantNSEDEBTTouchline.m_nAverageTradedPrice;
            this.m_nTotalBuyQty = f_objTickerPlantNSEDEBTTouchline.m_nTotalBuyQty;
            this.m_nTotalSellQty = f_objTickerPlantNSEDEBTTouchline.m_nTotalSellQty;
            // Turnover is a double, so the assignment keeps its fractional part unchanged.
            this.m_nTotalTurnover = f_objTickerPlantNSEDEBTTouchline.m_nTotalTurnover;
            this.m_nPreviousClosePrice = f_objTickerPlantNSEDEBTTouchline.m_nPreviousClosePrice;
            // Only 7 bytes of issue name are copied, matching the 7-byte array from the
            // constructor, while issue description uses 101.
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btIssueName, 0, this.m_btIssueName, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btIssueDesc, 0, this.m_btIssueDesc, 0, 101);
            this.m_nLastIPDate = f_objTickerPlantNSEDEBTTouchline.m_nLastIPDate;
            this.m_nNextIPDate = f_objTickerPlantNSEDEBTTouchline.m_nNextIPDate;
            this.m_nPriceMultiplier = f_objTickerPlantNSEDEBTTouchline.m_nPriceMultiplier;
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btCouponFrequency, 0, this.m_btCouponFrequency, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btISIN, 0, this.m_btISIN, 0, 26);
            this.m_nFaceValue = f_objTickerPlantNSEDEBTTouchline.m_nFaceValue;
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btCreditRatings, 0, this.m_btCreditRatings, 0, 151);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btCompanyName, 0, this.m_btCompanyName, 0, 51);
            // Historical reference prices for the previous session, week, month, 52 weeks and
            // lifetime are plain int copies; nothing here checks a range or an order such as high
            // above low.
            this.m_nPrevLTP = f_objTickerPlantNSEDEBTTouchline.m_nPrevLTP;
            this.m_nPrevOpenPrice = f_objTickerPlantNSEDEBTTouchline.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantNSEDEBTTouchline.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantNSEDEBTTouchline.m_nPrevLowPrice;
            this.m_nPrevClosePrice = f_objTickerPlantNSEDEBTTouchline.m_nPrevClosePrice;
            this.m_nPrevTotalTradeValue = f_objTickerPlantNSEDEBTTouchline.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradeValue = f_objTickerPlantNSEDEBTTouchline.m_nWeekTotalTradeValue;
            this.m_nWeekClosePrice = f_objTickerPlantNSEDEBTTouchline.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantNSEDEBTTouchline.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantNSEDEBTTouchline.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantNSEDEBTTouchline.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantNSEDEBTTouchline.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantNSEDEBTTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantNSEDEBTTouchline.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantNSEDEBTTouchline.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantNSEDEBTTouchline.m_nLifeTimeLowPrice;
            // The unique symbol is copied as 101 bytes into the 101-byte buffer the constructor
            // allocates.
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btUniqueSymbol, 0, this.m_btUniqueSymbol, 0, 101);
            // Walks all fifty indicator slots by fixed count; both arrays must hold at least fifty
            // non-null entries, which the constructor provides.
            for(int i=0;i<50;i++) {
                this.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                this.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
            }
        }
    }

    /* Sub Structure */
    public class CTickerPlantNSEDEBTBestBuy
    {
        /// <summary>
        /// Price and quantity for one buy depth level; CopyFrom copies them as a pair for each
        /// index.
        /// </summary>
        public int m_nBestBuyOrderPrice;
        public int m_nBestBuyOrderQty;
    }
    /* Sub Structure */
    public class CTickerPlantNSEDEBTBestSell
    {
        /// <summary>
        /// Price and quantity for one sell depth level, copied pairwise by index like the buy side.
        /// </summary>
        public int m_nBestSellOrderPrice;
        public int m_nBestSellOrderQty;
    }

    /* Sub Structure */
    public class CTickerPlantNSEDEBTOHLC
    {
        /// <summary>
        /// Session open, high, low and close as ints; the touchline constructor creates one
        /// instance and CopyFrom overwrites its four fields in place.
        /// </summary>
        public int m_nOpenPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosePrice;
    }
}
