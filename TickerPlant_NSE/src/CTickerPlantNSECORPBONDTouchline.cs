using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Touchline of one NSE corporate bond as the windows use it. It reports segment 4,
    /// instrument type 5 and message code 1, the key CNSECORPBONDTouchlineDetail stores it under.
    /// </summary>
    public class CTickerPlantNSECORPBONDTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public int m_nWeightedAveragePrice;
        public int m_nWeightedAverageYield;
        public int m_nNoOfTrades;
        public double m_nTotalTradeValue;
        public int m_nLastTradePrice;
        public int m_nLastTradeYield;
        public int m_nPreviousCloseTradePrice;
        public int m_nPreviousCloseTradeYield;
        public int m_nFIMMaturityDate;
        public double m_nPriceMultiplier;
        public int m_nLastTradeTimeStamp;
        public CTickerPlantNSECORPBONDOHLC m_objTickerPlantNSECORPBONDOHLC;
        public byte m_btMessageCode;
        public byte[] m_btFIMSymbol;
        public byte[] m_btISIN;
        public byte[] m_btDescriptor;
        // The FIM symbol description of the bond's scrip, which the main program copies in from
        // the scrip master (CTickerPlantNSECORPBONDScripDetail, same width) and the UI shows.
        public byte[] m_btFIMSymbolDescription;

        public CTickerPlantNSECORPBONDTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantNSECORPBONDOHLC = new CTickerPlantNSECORPBONDOHLC();
            // The same widths as CTickerPlantNSECORPBONDScripDetail: field width plus one byte.
            m_btFIMSymbol = new byte[30 + 1];
            m_btISIN = new byte[25 + 1];
            m_btDescriptor = new byte[150 + 1];
            m_btFIMSymbolDescription = new byte[100 + 1];
        }

        public override int GetSegmentId() { return 4; }
        public override int GetInstrumentType() { return 5; }
        public override int GetMsgCode() { return 1; }

        /// <summary>
        /// Copies every field of the given touchline into this object's own header, OHLC and
        /// buffers, so no reference is shared with the source afterwards.
        /// </summary>
        public void CopyFrom(CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantMsgHeader);

            this.m_nFTCode = f_objTickerPlantNSECORPBONDTouchline.m_nFTCode;
            this.m_nWeightedAveragePrice = f_objTickerPlantNSECORPBONDTouchline.m_nWeightedAveragePrice;
            this.m_nWeightedAverageYield = f_objTickerPlantNSECORPBONDTouchline.m_nWeightedAverageYield;
            this.m_nNoOfTrades = f_objTickerPlantNSECORPBONDTouchline.m_nNoOfTrades;
            this.m_nTotalTradeValue = f_objTickerPlantNSECORPBONDTouchline.m_nTotalTradeValue;
            this.m_nLastTradePrice = f_objTickerPlantNSECORPBONDTouchline.m_nLastTradePrice;
            this.m_nLastTradeYield = f_objTickerPlantNSECORPBONDTouchline.m_nLastTradeYield;
            this.m_nPreviousCloseTradePrice = f_objTickerPlantNSECORPBONDTouchline.m_nPreviousCloseTradePrice;
            this.m_nPreviousCloseTradeYield = f_objTickerPlantNSECORPBONDTouchline.m_nPreviousCloseTradeYield;
            this.m_nFIMMaturityDate = f_objTickerPlantNSECORPBONDTouchline.m_nFIMMaturityDate;
            this.m_nPriceMultiplier = f_objTickerPlantNSECORPBONDTouchline.m_nPriceMultiplier;
            this.m_nLastTradeTimeStamp = f_objTickerPlantNSECORPBONDTouchline.m_nLastTradeTimeStamp;
            this.m_objTickerPlantNSECORPBONDOHLC.m_nOpen = f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nOpen;
            this.m_objTickerPlantNSECORPBONDOHLC.m_nHigh = f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nHigh;
            this.m_objTickerPlantNSECORPBONDOHLC.m_nLow = f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nLow;
            this.m_objTickerPlantNSECORPBONDOHLC.m_nClose = f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nClose;
            this.m_btMessageCode = f_objTickerPlantNSECORPBONDTouchline.m_btMessageCode;
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDTouchline.m_btFIMSymbol, 0, this.m_btFIMSymbol, 0, 31);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDTouchline.m_btISIN, 0, this.m_btISIN, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDTouchline.m_btDescriptor, 0, this.m_btDescriptor, 0, 151);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDTouchline.m_btFIMSymbolDescription, 0, this.m_btFIMSymbolDescription, 0, 101);
        }
    }
}
