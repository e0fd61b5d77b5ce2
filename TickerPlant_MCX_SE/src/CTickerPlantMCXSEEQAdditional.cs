/*
 * Holds one Additional record for the MCX_SE Capital market: identity fields, previous-day, week,
 * month, 52-week and lifetime figures, fields such as m_nEPSTTM and m_nBookValue, circuit limits
 * and a 50-entry indicator table. The constructor allocates the header, the 16-byte and 3-byte
 * buffers and all indicator entries. CopyFrom refills an existing instance from another by writing
 * into those same objects. The Get methods return constants, with instrument type 3 against 4 in
 * the futures and options Additional class. The class declares no base type, so these are not
 * overrides.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// This class defines Additional message structure for MCX_SE Capital market
    /// </summary>
    public class CTickerPlantMCXSEEQAdditional
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public Int16 m_nMarketType;
        public int m_nUniqueIdentifier;
        /// <summary>
        /// 16 bytes here, against 13 for the symbol in the futures and options classes; CopyFrom
        /// copies exactly 16.
        /// </summary>
        public byte[] m_btSymbol;
        public byte[] m_btSeries;
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPreviousToPreviousDayClose;
        public int m_nPrevATP;
        public int m_nPrevWAP;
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
        public int m_nEPSTTM;
        public Double m_nNoOfShare;
        public int m_nBookValue;
        public Double m_nNetSalesTTM;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public Double m_nDecimalLocator;
        public int m_nLowerCircuitLimit;
        public int m_nUpperCircuitLimit;
        public Int16 m_nIndicatorType;
        public int m_nFrequency;
        public int m_nReferenceTimeStamp;
        public int m_nNoOfRecords;
        /// <summary>
        /// The constructor creates all 50 entries, so CopyFrom can assign into each entry's fields
        /// without a null check.
        /// </summary>
        public CTickerPlantMCXSEEQIndicatorValues[] m_objTickerPlantIndicatorValues;
        public CTickerPlantMCXSEEQAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new byte[16];
            m_btSeries = new byte[3];
            m_objTickerPlantIndicatorValues = new CTickerPlantMCXSEEQIndicatorValues[50];
            for ( int nLopIndex = 0; nLopIndex < 50; nLopIndex++ )
            {
                m_objTickerPlantIndicatorValues[ nLopIndex ] = new CTickerPlantMCXSEEQIndicatorValues();
            }
        }
        public Int32 GetSegmentId()
        {
            return 34;
        }
        public Int32 GetInstrumentType()
        {
            // Returns 3 whatever the header's m_nInstrumentType holds; that header field contains
            // only what CopyFrom or a caller put there.
            return 3;
        }
        public Int32 GetMsgCode()
        {
            return 1;
        }
        /// <summary>
        /// Copies the source into this instance in place: scalars are assigned, and the version,
        /// symbol and series bytes are moved with Buffer.BlockCopy into arrays this instance
        /// already owns, so no array is shared afterwards. The source's arrays must be at least 12,
        /// 16 and 3 bytes long. Otherwise Buffer.BlockCopy throws after the fields before it are
        /// already overwritten.
        /// </summary>
        public void CopyFrom( CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional )
        {
            m_objTickerPlantMsgHeader.m_nSegmentId                          = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType                     = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode                            = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory                        = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp                       = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // 12 bytes of header version are copied, so both header buffers must hold at least
            // that many.
            Buffer.BlockCopy( f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion,         0, m_objTickerPlantMsgHeader.m_btMsgVersion,        0, 12 );
            m_objTickerPlantMsgHeader.m_nMsgLength                          = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_nFTCode = f_objTickerPlantMCXSEEQAdditional.m_nFTCode;
            m_nMarketType = f_objTickerPlantMCXSEEQAdditional.m_nMarketType;
            m_nUniqueIdentifier = f_objTickerPlantMCXSEEQAdditional.m_nUniqueIdentifier;
            Buffer.BlockCopy( f_objTickerPlantMCXSEEQAdditional.m_btSymbol,                 0, m_btSymbol,                 0, 16);
            Buffer.BlockCopy( f_objTickerPlantMCXSEEQAdditional.m_btSeries,                 0, m_btSeries,	               0, 3);
            // Capital market records carry m_nPrevLTP, where the futures and options Additional
            // class carries open interest fields instead.
            m_nPrevLTP	  = f_objTickerPlantMCXSEEQAdditional.m_nPrevLTP;
            m_nPrevOpenPrice = f_objTickerPlantMCXSEEQAdditional.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantMCXSEEQAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice =f_objTickerPlantMCXSEEQAdditional.m_nPrevLowPrice;
            m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEEQAdditional.m_nPreviousToPreviousDayClose;
            m_nPrevATP = f_objTickerPlantMCXSEEQAdditional.m_nPrevATP;
            m_nPrevWAP = f_objTickerPlantMCXSEEQAdditional.m_nPrevWAP;
            m_nPrevNoOfTrades = f_objTickerPlantMCXSEEQAdditional.m_nPrevNoOfTrades;
            m_nPrevTotalTradedQty = f_objTickerPlantMCXSEEQAdditional.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantMCXSEEQAdditional.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objTickerPlantMCXSEEQAdditional.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantMCXSEEQAdditional.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantMCXSEEQAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantMCXSEEQAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantMCXSEEQAdditional.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeLowPrice;
            m_nEPSTTM = f_objTickerPlantMCXSEEQAdditional.m_nEPSTTM;
            // A Double, as in the futures and options Additional class; it is copied as is, and no
            // price is changed by it here.
            m_nDecimalLocator = f_objTickerPlantMCXSEEQAdditional.m_nDecimalLocator;
            m_nIndicatorType = f_objTickerPlantMCXSEEQAdditional.m_nIndicatorType;
            m_nFrequency = f_objTickerPlantMCXSEEQAdditional.m_nFrequency;
            m_nReferenceTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nReferenceTimeStamp;
            m_nNoOfRecords = f_objTickerPlantMCXSEEQAdditional.m_nNoOfRecords;
            // Copies all 50 slots whatever m_nNoOfRecords holds, field by field into this
            // instance's own entry objects; a null entry in either array throws
            // NullReferenceException.
            for( int nIndex = 0 ; nIndex < 50 ; nIndex++ )
            {
                m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorType = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorValues = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorValues;
            }
        }
    }
}
