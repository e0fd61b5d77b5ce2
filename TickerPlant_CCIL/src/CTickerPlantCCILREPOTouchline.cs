/*
 * Models the REPO touchline: an FT code, a 5-byte symbol, a price multiplier, open/high/low/close
 * yields in a nested CTickerPlantCCILREPOOHLC, current and previous-day yields, impact costs,
 * volumes and the last trade time. As a CGeneralMessage it reports a fixed segment ID and message
 * code, with the instrument type read from its header. The constructor builds the header, the OHLC
 * object and the symbol buffer that CopyFrom later writes into.
 */
using System;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// Holds only doubles, so it needs no allocation and its constructor leaves every rate at zero.
    /// </summary>
    public class CTickerPlantCCILREPOOHLC
    {
        public Double m_nOpenYieldRate;
        public Double m_nHighYieldRate;
        public Double m_nLowYieldRate;
        public Double m_nCloseYieldRatep;

        public CTickerPlantCCILREPOOHLC()
        {
        }
    }

    public class CTickerPlantCCILREPOTouchline : TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //Bytes: 0-15

        public Int32 m_nFTCode; //Bytes: 16-19
        public Byte[] m_btCCILSymbol;//Bytes 20-24 5 Bytes
        public Double m_nPriceMultiplier;//Bytes 25-28 4 BYtes

        public CTickerPlantCCILREPOOHLC m_objTickerPlantCCILREPOOHLC;

        public Double m_nLastYieldRate;
        public Double m_nWeightAverageYieldRate;
        public Double m_nPreviousDayWeightAverageYieldRate;
        public Double m_nNetChange;
        public Double m_nLandingImpactCost;
        public Double m_nBorrowingImpactCost;
        public Double m_nVolume;
        public Double m_nPreviousDayVolume;
        public Double m_nPreviousDayCloseYieldRate;
        public Int32 m_nLastTradeTimeStamp;

        /// <summary>
        /// Returns 24 without reading the header's m_nSegmentId, the same constant the CBLO
        /// touchline returns.
        /// </summary>
        public override int GetSegmentId()
        {
            return 24;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Code 13 separates this message from the CBLO touchline's 10 when both are handled as
        /// CGeneralMessage.
        /// </summary>
        public override int GetMsgCode()
        {
            return 13;
        }

        public CTickerPlantCCILREPOTouchline()
        {
            m_objTickerPlantCCILREPOOHLC = new CTickerPlantCCILREPOOHLC();
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btCCILSymbol = new byte[5];
        }

        /// <summary>
        /// Copies every field this class declares into the existing header, OHLC object and symbol
        /// buffer, so no reference to the source is kept afterward.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp; //Log time (LTT)
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;

            m_objTickerPlantCCILREPOOHLC.m_nCloseYieldRatep = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nCloseYieldRatep;
            m_objTickerPlantCCILREPOOHLC.m_nHighYieldRate = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nHighYieldRate;
            m_objTickerPlantCCILREPOOHLC.m_nLowYieldRate = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nLowYieldRate;
            m_objTickerPlantCCILREPOOHLC.m_nOpenYieldRate = f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nOpenYieldRate;

            m_nBorrowingImpactCost = f_objTickerPlantCCILREPOTouchline.m_nBorrowingImpactCost;
            m_nFTCode = f_objTickerPlantCCILREPOTouchline.m_nFTCode;
            m_nLandingImpactCost = f_objTickerPlantCCILREPOTouchline.m_nLandingImpactCost;
            m_nLastTradeTimeStamp = f_objTickerPlantCCILREPOTouchline.m_nLastTradeTimeStamp;
            m_nLastYieldRate = f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate;
            m_nNetChange = f_objTickerPlantCCILREPOTouchline.m_nNetChange;
            m_nPreviousDayCloseYieldRate = f_objTickerPlantCCILREPOTouchline.m_nPreviousDayCloseYieldRate;
            m_nPreviousDayVolume = f_objTickerPlantCCILREPOTouchline.m_nPreviousDayVolume;
            m_nPreviousDayWeightAverageYieldRate = f_objTickerPlantCCILREPOTouchline.m_nPreviousDayWeightAverageYieldRate;
            m_nPriceMultiplier = f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier;
            m_nVolume = f_objTickerPlantCCILREPOTouchline.m_nVolume;
            m_nWeightAverageYieldRate = f_objTickerPlantCCILREPOTouchline.m_nWeightAverageYieldRate;

            // The version bytes are copied after all scalar fields here. If either version array
            // is shorter than 12 bytes, the exception leaves every number already updated but the
            // version and symbol unchanged.
            Buffer.BlockCopy(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Copies exactly 5 bytes, matching the length the constructor gives m_btCCILSymbol.
            Buffer.BlockCopy(f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol, 0, m_btCCILSymbol, 0, 5);

        }
    }
}
