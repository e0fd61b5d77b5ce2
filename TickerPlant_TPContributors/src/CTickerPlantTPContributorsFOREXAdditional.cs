/*
 * Holds one message of previous-session, weekly, monthly, 52-week and lifetime price and volume
 * figures, plus a 41-byte composite symbol, as a CGeneralMessage subclass. Segment id and message
 * code are fixed constants, while instrument type is read from the embedded header. CopyFrom
 * overwrites this instance's values with those of another instance. The two byte arrays are filled
 * in place, so the copy never shares buffers with its source. The constructor allocates the header
 * and symbol buffer that CopyFrom writes into, so an instance must be constructed normally before
 * it is used as a copy target.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
	public class CTickerPlantTPContributorsFOREXAdditional : CGeneralMessage
	{
        /// <summary>
        /// Created in the constructor; CopyFrom assigns into this existing header object rather
        /// than replacing it.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btCompositeSymbol;
        /// <summary>
        /// The only price-related member stored as a double; the price fields below are all int.
        /// </summary>
        public double m_nPriceMultiplier;
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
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
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;

        public CTickerPlantTPContributorsFOREXAdditional()
		{
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Sized to match the 41 bytes CopyFrom moves. If a shorter array is assigned here or
            // on the source, Buffer.BlockCopy throws ArgumentException.
            m_btCompositeSymbol = new byte[41];
        }

        public override int GetSegmentId()
        {
            // Constant, not read from the header's m_nSegmentId, which CopyFrom copies but this
            // method ignores.
            return 17;
        }

        public override int GetInstrumentType()
        {
            // Returns 0 for a fresh instance unless the header's constructor sets it, because the
            // constructor here never assigns it.
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override int GetMsgCode()
        {
            // Constant, independent of the header's m_nMsgCode field.
            return 90014;
        }

        /// <summary>
        /// Passing null throws NullReferenceException at the first member access. Passing this same
        /// instance leaves every value unchanged.
        /// </summary>
        public void CopyFrom(CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 bytes into this header's existing version array. Both arrays must
            // hold at least 12 bytes, or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nFTCode = f_objTickerPlantTPContributorsFOREXAdditional.m_nFTCode;
            m_nPriceMultiplier = f_objTickerPlantTPContributorsFOREXAdditional.m_nPriceMultiplier;
            m_nPrevLTP = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevLTP;
            m_nPrevOpenPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevLowPrice;
            m_nPrevClosePrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevClosePrice;
            m_nPrevNoOfTrades = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevNoOfTrades;
            m_nPrevTotalTradedQty = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantTPContributorsFOREXAdditional.m_nLifeTimeLowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowMsgTimeStamp;
            // Fills the existing m_btCompositeSymbol array, keeping its reference. Any code
            // holding that array sees the new symbol bytes. Bytes past index 40 in either array
            // are never touched.
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXAdditional.m_btCompositeSymbol, 0, m_btCompositeSymbol, 0, 41);
        }
	}
}
