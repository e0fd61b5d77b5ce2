/*
 * Represents an international FOREX additional-information message for one symbol, carrying
 * previous, weekly, monthly, 52-week and lifetime price and volume figures. As a CGeneralMessage
 * it returns segment 12 and message code 90015 as constants, and takes the instrument type from
 * its header. The constructor creates the header and the two 21-byte symbol buffers so CopyFrom
 * can overwrite them in place. CopyFrom gives the target its own values and buffers, sharing
 * nothing with the source.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CTickerPlantIntlFOREXAddditional : CGeneralMessage
    {
        #region Member_variable

        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSymbol;

        public byte[] m_btExchangeSymbol;

        /// <summary>
        /// Trade values and this multiplier are doubles; prices, quantities, trade counts and
        /// timestamps are integers.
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

        #endregion
        #region Properties_Methods

        /// <summary>
        /// Fixed at 12, the same value the touchline message returns; the header's own segment id
        /// is not read here.
        /// </summary>
        public override int GetSegmentId()
        {
            return 12; //INFOFEED_SEG_TYPE_FOREX
        }

        /// <summary>
        /// Read from the header on each call, so it reflects the last value written there.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Fixed at 90015 whatever the header's m_nMsgCode holds.
        /// </summary>
        public override int GetMsgCode()
        {
            return 90015;
        }

        #endregion

        /// <summary>
        /// Constructor Which will Construct the Object
        /// </summary>
        public CTickerPlantIntlFOREXAddditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

            // Both symbol buffers are 21 bytes, the count CopyFrom copies; a source with shorter
            // buffers makes CopyFrom throw ArgumentException.
            m_btSymbol = new byte[21];

            m_btExchangeSymbol = new byte[21];
        }     
        
        /// <summary>
        /// CopyFrom function will copy the content of the specified object to the 
        /// invoking object
        /// </summary>
        /// <param name="f_objTickerPlantIntlFOREXAddditional">Object to be copied from</param>
        public void CopyFrom(CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional)
        {
            // The header is copied field by field rather than through its CopyFrom: instrument
            // type, category, code, length, timestamp, segment id and the first 12 bytes of the
            // version buffer. A null argument throws NullReferenceException here before anything
            // is changed.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Every scalar field declared in this class is copied in the lines that follow,
            // twenty-three in all, so a new field needs a line added here.
            m_nFTCode = f_objTickerPlantIntlFOREXAddditional.m_nFTCode;

            m_nPriceMultiplier = f_objTickerPlantIntlFOREXAddditional.m_nPriceMultiplier;

            m_nPrevLTP = f_objTickerPlantIntlFOREXAddditional.m_nPrevLTP;

            m_nPrevOpenPrice = f_objTickerPlantIntlFOREXAddditional.m_nPrevOpenPrice;

            m_nPrevHighPrice = f_objTickerPlantIntlFOREXAddditional.m_nPrevHighPrice;

            m_nPrevLowPrice = f_objTickerPlantIntlFOREXAddditional.m_nPrevLowPrice;

            m_nPrevClosePrice = f_objTickerPlantIntlFOREXAddditional.m_nPrevClosePrice;

            m_nPrevNoOfTrades = f_objTickerPlantIntlFOREXAddditional.m_nPrevNoOfTrades;

            m_nPrevTotalTradedQty = f_objTickerPlantIntlFOREXAddditional.m_nPrevTotalTradedQty;

            m_nPrevTotalTradeValue = f_objTickerPlantIntlFOREXAddditional.m_nPrevTotalTradeValue;

            m_nWeekTotalTradedQty = f_objTickerPlantIntlFOREXAddditional.m_nWeekTotalTradedQty;

            m_nWeekTotalTradeValue = f_objTickerPlantIntlFOREXAddditional.m_nWeekTotalTradeValue;

            m_nWeekClosePrice = f_objTickerPlantIntlFOREXAddditional.m_nWeekClosePrice;

            m_nWeekHighPrice = f_objTickerPlantIntlFOREXAddditional.m_nWeekHighPrice;

            m_nWeekLowPrice = f_objTickerPlantIntlFOREXAddditional.m_nWeekLowPrice;

            m_nMonthHighPrice = f_objTickerPlantIntlFOREXAddditional.m_nMonthHighPrice;

            m_nMonthLowPrice = f_objTickerPlantIntlFOREXAddditional.m_nMonthLowPrice;

            m_nWeek52HighPrice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice;

            m_nWeek52LowPrice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice;

            m_nLifeTimeHighPrice = f_objTickerPlantIntlFOREXAddditional.m_nLifeTimeHighPrice;

            m_nLifeTimeLowPrice = f_objTickerPlantIntlFOREXAddditional.m_nLifeTimeLowPrice;

            m_nWeek52HighMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighMsgTimeStamp;

            m_nWeek52LowMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowMsgTimeStamp;

            // The symbol buffers are copied last, after all scalars, so if a source buffer is too
            // short the exception comes after the scalars have already been overwritten.
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXAddditional.m_btSymbol, 0, m_btSymbol, 0, 21);

            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXAddditional.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
        }
    }
}
