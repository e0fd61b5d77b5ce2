/*
 * Holds one CALL touchline tick as a message built on the common message base: header, code,
 * 5-byte symbol, an OHLC block of yield rates, and last, average, volume and impact-cost figures.
 * The three overrides report the message's identity: segment 24 and message code 15 are constants,
 * while the instrument type is read from the header. CopyFrom refreshes an existing object from
 * another in place, reusing this object's own header, OHLC block and symbol buffer.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCALLTouchline: TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btCCILSymbol;
        public double m_nPriceMultiplier;
        public CTickerPlantCCILCALLOHLC m_objTickerPlantCCILCALLOHLC;
        public Double m_nLastYieldRate;
        public double m_nWeightAverageYieldRate;
        public double m_nPreviousDayWeightAverageYieldRate;
        public double m_nNetChange;
        public double m_nLandingImpactCost;
        public double m_nBorrowingImpactCost;
        public double m_nVolume;
        public double m_nPreviousDayVolume;
        public double m_nPreviousDayCloseYieldRate;
        public Int32 m_nLastTradeTimeStamp;

        /// <summary>
        /// Returns 24 whatever the header's m_nSegmentId holds, so a different header value does
        /// not change what this method reports.
        /// </summary>
        public override int GetSegmentId()
        {
            return 24;
        }

        /// <summary>
        /// Unlike the other two overrides, this result depends on the header and changes as soon as
        /// m_nInstrumentType is set.
        /// </summary>
        public override int GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Fixed at 15 for this type; the header's m_nMsgCode is copied by CopyFrom but not
        /// consulted here.
        /// </summary>
        public override int GetMsgCode()
        {
            return 15;
        }

        /// <summary>
        /// The header, symbol buffer and OHLC block are created here so CopyFrom and any reader can
        /// write into them without null checks; all numeric fields start at 0.
        /// </summary>
        public CTickerPlantCCILCALLTouchline()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btCCILSymbol = new byte[5];
            m_objTickerPlantCCILCALLOHLC = new TickerPlant_CCIL.CTickerPlantCCILCALLOHLC();
        }

        /// <summary>
        /// Copies every field of the source into this instance's existing objects; the argument and
        /// its nested objects and arrays must be non-null, and a failure partway leaves the fields
        /// copied before it already changed.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;

            // OHLC values are copied one by one instead of reassigning the reference, so the two
            // touchlines do not end up sharing one OHLC object.
            this.m_objTickerPlantCCILCALLOHLC.m_nHighYieldRate = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nHighYieldRate;
            this.m_objTickerPlantCCILCALLOHLC.m_nLowYieldRate = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nLowYieldRate;
            this.m_objTickerPlantCCILCALLOHLC.m_nOpenYieldRate = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nOpenYieldRate;
            this.m_objTickerPlantCCILCALLOHLC.m_nCloseYieldRate = f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nCloseYieldRate;


            this.m_nBorrowingImpactCost = f_objTickerPlantCCILCALLTouchline.m_nBorrowingImpactCost;
            this.m_nFTCode = f_objTickerPlantCCILCALLTouchline.m_nFTCode;
            this.m_nLandingImpactCost = f_objTickerPlantCCILCALLTouchline.m_nLandingImpactCost;
            this.m_nLastTradeTimeStamp = f_objTickerPlantCCILCALLTouchline.m_nLastTradeTimeStamp;
            this.m_nLastYieldRate = f_objTickerPlantCCILCALLTouchline.m_nLastYieldRate;
            this.m_nNetChange = f_objTickerPlantCCILCALLTouchline.m_nNetChange;
            this.m_nPreviousDayCloseYieldRate = f_objTickerPlantCCILCALLTouchline.m_nPreviousDayCloseYieldRate;
            this.m_nPreviousDayVolume = f_objTickerPlantCCILCALLTouchline.m_nPreviousDayVolume;
            this.m_nPreviousDayWeightAverageYieldRate = f_objTickerPlantCCILCALLTouchline.m_nPreviousDayWeightAverageYieldRate;
            this.m_nPriceMultiplier = f_objTickerPlantCCILCALLTouchline.m_nPriceMultiplier;
            this.m_nVolume = f_objTickerPlantCCILCALLTouchline.m_nVolume;
            this.m_nWeightAverageYieldRate = f_objTickerPlantCCILCALLTouchline.m_nWeightAverageYieldRate;
            // The version bytes are copied as a fixed 12-byte block; both header buffers must hold
            // at least 12 bytes or BlockCopy throws ArgumentException after all numeric fields
            // have already been replaced.
            Buffer.BlockCopy(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // 5 bytes matches the symbol buffer allocated in the constructor; a shorter source
            // array makes BlockCopy throw.
            Buffer.BlockCopy(f_objTickerPlantCCILCALLTouchline.m_btCCILSymbol, 0, this.m_btCCILSymbol, 0, 5);
            return;
        }
    }
}
