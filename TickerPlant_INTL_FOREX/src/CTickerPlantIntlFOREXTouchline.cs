/*
 * Carries one international forex touchline update: a message header, identifying codes, bid, ask,
 * last-traded and change figures, an OHLC block, source names, and 52-week and previous-day
 * values. As a CGeneralMessage it reports a fixed segment id and message code, plus the instrument
 * type taken from its header. The constructor creates the header, the OHLC object and four byte
 * buffers. CopyFrom then fills an existing instance from another one field by field, writing into
 * the destination's own buffers and sub-objects.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CTickerPlantIntlFOREXTouchline : CGeneralMessage
    {
        /// <summary>
        /// Created in the constructor; CopyFrom writes into this object rather than replacing it,
        /// so other holders of this reference see the copied values.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public int m_nContributorCode;
        public int m_nRegionCode;
        public int m_nCityCode;
        /// <summary>
        /// The only floating-point member; the rate and price fields around it are ints.
        /// </summary>
        public double m_nPriceMultiplier;
        public int m_nBidRate;				
        public int m_nAskRate;				
        public int m_nPercentNetChange;		
        public int m_nNetChange;				
        public int m_nLastTradedRate;		
        public int m_nLastTradedTime;		
        public int m_nPreviousCloseRate;		
        public CTickerPlantIntlFOREXOHLC m_objTickerPlantIntlFOREXOHLC;		/* Open, High, Low, & Close Rates		*/
        public byte[] m_btSourceName;	
        public byte[] m_btShortSourceName;		
        public int m_nWeek52Highprice;
        public int m_nWeek52Lowprice;
        public int m_nPrevHigh;			
        public int m_nPrevLow;			
        public int m_nPrevOpen;			
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;

        /// <summary>
        /// Returns the constant 12 and never reads m_objTickerPlantMsgHeader.m_nSegmentId, so the
        /// header's segment id does not change what this method returns.
        /// </summary>
        public override int GetSegmentId()
        {
            return 12;
        }
        /// <summary>
        /// Unlike the segment id, this comes from the header, so it reflects whatever CopyFrom or a
        /// caller last wrote there.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Always 1, the value of TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE, whatever the header's
        /// m_nMsgCode holds.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)CINTL_FOREXConstants.TerminalINTL_FOREXMsgTypes.TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE;
        }

        public CTickerPlantIntlFOREXTouchline()
        {
         
            /* Initializing data Members */
            m_objTickerPlantIntlFOREXOHLC = new CTickerPlantIntlFOREXOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Length is SYMBOL_LEN + 1, so 20 + 1 = 21 bytes, matching the 21 bytes CopyFrom
            // moves.
            m_btSymbol = new byte[(int)CINTL_FOREXConstants.INFOFEED_INTL_FOREX_SYMBOL_LEN + 1];
            // Sized from INFOFEED_INTL_FOREX_SYMBOL_LEN, which like the exchange-symbol length is
            // 20, giving 21 bytes.
            m_btExchangeSymbol = new byte[(int)CINTL_FOREXConstants.INFOFEED_INTL_FOREX_SYMBOL_LEN + 1];
            // 100 + 1 = 101 bytes here and 6 + 1 = 7 bytes below, the exact counts CopyFrom
            // copies.
            m_btSourceName = new byte[(int)CINTL_FOREXConstants.INFOFEED_INTL_SOURCE_NAME_LEN + 1];
            m_btShortSourceName = new byte[(int)CINTL_FOREXConstants.INFOFEED_INTL_SHORT_SOURCE_NAME_LEN + 1];
           
        }

        /// <summary>
        /// The source must be fully built, with a non-null header, OHLC object and buffers at least
        /// as long as the constructed ones. Otherwise a NullReferenceException, or an
        /// ArgumentException from Buffer.BlockCopy, is thrown partway and leaves this instance
        /// partly updated.
        /// </summary>
        public void CopyFrom(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 version bytes, so both headers' m_btMsgVersion arrays must hold at least
            // 12.
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            
            // Scalar fields are copied in alphabetical order, not declaration order; a field added
            // to the class and not added here keeps its old value after a copy.
            m_nAskRate = f_objTickerPlantIntlFOREXTouchline.m_nAskRate;
            m_nBidRate = f_objTickerPlantIntlFOREXTouchline.m_nBidRate;
            m_nCityCode = f_objTickerPlantIntlFOREXTouchline.m_nCityCode;
            m_nContributorCode = f_objTickerPlantIntlFOREXTouchline.m_nContributorCode;
            m_nFTCode = f_objTickerPlantIntlFOREXTouchline.m_nFTCode;
            m_nLastTradedRate = f_objTickerPlantIntlFOREXTouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objTickerPlantIntlFOREXTouchline.m_nLastTradedTime;
            m_nNetChange = f_objTickerPlantIntlFOREXTouchline.m_nNetChange;
            m_nPercentNetChange = f_objTickerPlantIntlFOREXTouchline.m_nPercentNetChange;
            m_nPreviousCloseRate = f_objTickerPlantIntlFOREXTouchline.m_nPreviousCloseRate;
            m_nPriceMultiplier = f_objTickerPlantIntlFOREXTouchline.m_nPriceMultiplier;
            m_nRegionCode = f_objTickerPlantIntlFOREXTouchline.m_nRegionCode;
            // Each copy moves 21 bytes, the full constructed length of the symbol buffers.
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
 
            // Values go into this instance's own OHLC object, so the two instances never share
            // one.
            m_objTickerPlantIntlFOREXOHLC.m_nCloseRate = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate;
            m_objTickerPlantIntlFOREXOHLC.m_nHighRate = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate;
            m_objTickerPlantIntlFOREXOHLC.m_nLowRate = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate;
            m_objTickerPlantIntlFOREXOHLC.m_nOpenRate = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nOpenRate;
            // 101 and 7 bytes, the whole constructed length of each source-name buffer.
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_btSourceName, 0, m_btSourceName, 0, 101);
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_btShortSourceName, 0, m_btShortSourceName, 0, 7);
            m_nWeek52Highprice = f_objTickerPlantIntlFOREXTouchline.m_nWeek52Highprice;
            m_nWeek52Lowprice = f_objTickerPlantIntlFOREXTouchline.m_nWeek52Lowprice;
            m_nPrevHigh = f_objTickerPlantIntlFOREXTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantIntlFOREXTouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantIntlFOREXTouchline.m_nPrevOpen;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantIntlFOREXTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantIntlFOREXTouchline.m_nWeek52LowMsgTimeStamp;
        }
       
       
       
    }
  
}
