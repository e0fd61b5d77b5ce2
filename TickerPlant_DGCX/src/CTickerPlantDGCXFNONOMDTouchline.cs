/*
 * Holds one FAO touchline message for a DGCX contract: contract identifiers, best buy and best
 * sell, last trade, averages, totals, open interest, OHLC rates and previous close. It reports a
 * fixed segment id and message code to common code, with the instrument type taken from its
 * header. The constructor creates the header, the three nested objects and every byte array.
 * CopyFrom fills all of them in place, so it needs a constructed target and arrays at least as
 * long as its copy counts.
 */
using System;

namespace TickerPlant_DGCX
{
    public class CTickerPlantDGCXFNONOMDTouchline : TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Int32 m_nOrderBookId;
        public byte[] m_btUniqueIdentifier;
        public byte[] m_btUnderlyingUniqueIdentifier;
        public byte[] m_btSymbol;
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public byte[] m_btOptionType;
        public Int16 m_nPriceMultiplier;
        public Int16 m_nStrikePriceMultiplier;
        /// <summary>
        /// Created by the constructor; CopyFrom copies price, quantity and order count into these
        /// instances rather than replacing them, so references held to them stay valid.
        /// </summary>
        public CTickerPlantDGCXFNOBestBuy m_objTickerPlantDGCXBestBuy;
        public CTickerPlantDGCXFNOBestSell m_objTickerPlantDGCXBestSell;
        public Int32 m_nLTP;
        public Int32 m_nLTQ;
        /// <summary>
        /// 21 bytes, copied in full by CopyFrom.
        /// </summary>
        public byte[] m_btLTT;
        public Int32 m_nATP;
        public Int32 m_nTTQ;
        public Int32 m_nOI;
        /// <summary>
        /// Created by the constructor and refilled in place by CopyFrom with the open, high, low
        /// and close rates.
        /// </summary>
        public CTickerPlantDGCXOHLC m_objTickerPlantDGCXOHLC;
        /// <summary>
        /// The only floating-point field here; the prices and quantities are Int32.
        /// </summary>
        public double m_nValue;
        public Int32 m_nPCP;
        public Int16 m_nAdditionalPriceMultiplier;
		
		/// <summary>
		/// Always NGDX, independent of the header's own m_nSegmentId.
		/// </summary>
		public override int GetSegmentId()
        {
            return (Int32)TickerPlant_Common.Constants.enSegmentId.NGDX;
        }
		
		/// <summary>
		/// Follows the header, so it changes whenever the header's instrument type is rewritten,
		/// for example by CopyFrom.
		/// </summary>
		public override int GetInstrumentType()
		{
			return m_objTickerPlantMsgHeader.m_nInstrumentType;
		}
		
		public override int GetMsgCode()
		{
			return (Int32)TickerPlant_Common.Constants.enMsgCode.FAOTouchline;
		}

        public CTickerPlantDGCXFNONOMDTouchline()
        {
            // Every reference CopyFrom writes through is created here; skipping one makes CopyFrom
            // throw NullReferenceException.
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantDGCXOHLC = new CTickerPlantDGCXOHLC();
            // Array sizes 65, 65, 33, 3 and 21 must match the counts CopyFrom passes to
            // Buffer.BlockCopy.
            m_btUniqueIdentifier = new byte[65];
            m_btUnderlyingUniqueIdentifier = new byte[65];
            m_btSymbol = new byte[33];
            m_btOptionType = new byte[3];
            m_btLTT = new byte[21];
            m_objTickerPlantDGCXBestBuy = new CTickerPlantDGCXFNOBestBuy();
            m_objTickerPlantDGCXBestSell = new CTickerPlantDGCXFNOBestSell();
        }
        

        /// <summary>
        /// Copies every field of the given touchline into this one, including the nested best buy,
        /// best sell and OHLC values. It writes into this object's own header, arrays and nested
        /// instances, so source and target do not share those objects afterwards. A null source
        /// throws NullReferenceException; a source array shorter than its count makes
        /// Buffer.BlockCopy throw ArgumentException.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXFNONOMDTouchline f_objTickerPlantDGCXFNONOMDTouchline)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Both headers' m_btMsgVersion arrays need at least 12 bytes for this copy.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNONOMDTouchline.m_btUniqueIdentifier, 0, this.m_btUniqueIdentifier, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNONOMDTouchline.m_btUnderlyingUniqueIdentifier, 0, this.m_btUnderlyingUniqueIdentifier, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNONOMDTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 33);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNONOMDTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNONOMDTouchline.m_btLTT, 0, this.m_btLTT, 0, 21);
            this.m_nFTCode = f_objTickerPlantDGCXFNONOMDTouchline.m_nFTCode;
            this.m_nOrderBookId = f_objTickerPlantDGCXFNONOMDTouchline.m_nOrderBookId;
            this.m_nExpiryDate = f_objTickerPlantDGCXFNONOMDTouchline.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantDGCXFNONOMDTouchline.m_nStrikePrice;
            this.m_nPriceMultiplier = f_objTickerPlantDGCXFNONOMDTouchline.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantDGCXFNONOMDTouchline.m_nStrikePriceMultiplier;
            this.m_nLTP = f_objTickerPlantDGCXFNONOMDTouchline.m_nLTP;
            this.m_nLTQ = f_objTickerPlantDGCXFNONOMDTouchline.m_nLTQ;
            this.m_nATP = f_objTickerPlantDGCXFNONOMDTouchline.m_nATP;
            this.m_nTTQ = f_objTickerPlantDGCXFNONOMDTouchline.m_nTTQ;
            this.m_nOI = f_objTickerPlantDGCXFNONOMDTouchline.m_nOI;
            this.m_nValue = f_objTickerPlantDGCXFNONOMDTouchline.m_nValue;
            this.m_nPCP = f_objTickerPlantDGCXFNONOMDTouchline.m_nPCP;
            // Nested values are copied member by member because the target keeps its own instances
            // from the constructor.
            this.m_objTickerPlantDGCXBestBuy.m_nBuyPrice = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXBestBuy.m_nBuyPrice;
            this.m_objTickerPlantDGCXBestBuy.m_nBuyQty = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXBestBuy.m_nBuyQty;
            this.m_objTickerPlantDGCXBestBuy.m_nNoOfOrder = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXBestBuy.m_nNoOfOrder;
            this.m_objTickerPlantDGCXBestSell.m_nSellPrice = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXBestSell.m_nSellPrice;
            this.m_objTickerPlantDGCXBestSell.m_nSellQty = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXBestSell.m_nSellQty;
            this.m_objTickerPlantDGCXBestSell.m_nNoOfOrder = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXBestSell.m_nNoOfOrder;
            this.m_objTickerPlantDGCXOHLC.m_nOpenRate = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;
            this.m_objTickerPlantDGCXOHLC.m_nHighRate = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            this.m_objTickerPlantDGCXOHLC.m_nLowRate = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            this.m_objTickerPlantDGCXOHLC.m_nCloseRate = f_objTickerPlantDGCXFNONOMDTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            // Handled like the other scalar fields, separately from m_nPriceMultiplier and
            // m_nStrikePriceMultiplier.
            this.m_nAdditionalPriceMultiplier = f_objTickerPlantDGCXFNONOMDTouchline.m_nAdditionalPriceMultiplier;
        }
    }
}
