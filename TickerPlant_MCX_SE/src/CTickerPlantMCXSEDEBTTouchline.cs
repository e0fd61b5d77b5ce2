/*
 * Holds one touchline snapshot for a single instrument as public fields: a message header,
 * identifiers and fixed-length byte buffers, five buy and five sell depth levels, last-trade and
 * average figures, an OHLC block, previous-day, weekly, monthly, 52-week and lifetime price and
 * yield extremes, and 50 indicator slots. The constructor creates the header, the OHLC object, the
 * byte buffers, both depth arrays and the indicator array, and fills each slot. CopyFrom then
 * writes another instance's values into those existing objects instead of replacing them, so it
 * expects the target to have been built by this constructor. The three overrides return fixed
 * identifiers through the CGeneralMessage base and never read the header.
 */
using System;

namespace TickerPlant_MCX_SE
{
    public class CTickerPlantMCXSEDEBTTouchline : TickerPlant_Common.CGeneralMessage
    {
        /// <summary>
        /// Header values are copied member by member in CopyFrom, so this object keeps its own
        /// header instance for its whole life.
        /// </summary>
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //12
        public int m_nFTCode = 0;                                       //4
        public int m_nReserved1 = 0;                                    //4
        public int m_nUniqueInstrumentIdentifier = 0;                   //4
        /// <summary>
        /// CopyFrom copies exactly 13 bytes into this buffer, so both source and target must hold
        /// at least 13, or Buffer.BlockCopy throws ArgumentException.
        /// </summary>
        public byte[] m_btSymbol = new byte[13];                        //13
        public int m_nMaturityDate = 0;                                 //4
        public int m_nReserved2 = 0;                                    //4
        public byte[] m_btReserved3 = new byte[3];                      //3
        public double m_nDecimalLocator = 0;                            //1
        /// <summary>
        /// Both depth arrays hold five levels. CopyFrom indexes 0 to 4 on source and target, so an
        /// array with fewer entries raises IndexOutOfRangeException.
        /// </summary>
        public tagInfoFeedMCXSEDEBTBuy[] m_objInfoFeedMCXSEDEBTBuy;     //120 - buy = 5 * 24       
        public tagInfoFeedMCXSEDEBTSell[] m_objInfoFeedMCXSEDEBTSell;   //120 - sell = 5 * 24
        public int m_nLTP = 0;                                          //4
        public int m_nLTY = 0;                                          //4
        public int m_nLTQ = 0;                                          //4
        /// <summary>
        /// CopyFrom moves all 31 bytes, so the whole buffer is overwritten and no bytes from an
        /// earlier, longer value remain.
        /// </summary>
        public byte[] m_btLTT = new byte[31];                           //31
        public int m_nATP = 0;                                          //4
        public int m_nATY = 0;                                          //4
        public int m_nTTQ = 0;                                          //4
        public int m_nReserved4 = 0;                                    //4
        public tagInfoFeedMCXSEDEBTOHLC m_objTickerPlantMCXSEOHLC;      //16
        public tagInfoFeedMCXSEDEBTOHLCYield m_objInfoFeedMCXSEDEBTOHLCYield;    //16
        public double m_nValue = 0;                                     //4
        public byte[] m_btPQU = new byte[21];                           //21
        public double m_nQL = 0;                                        //4
        public byte[] m_btReserved5 = new byte[21];                     //21
        public byte[] m_btReserved6 = new byte[21];                     //21
        public double m_nTBQ = 0;                                       //4
        public double m_nTSQ = 0;                                       //4
        public int m_nNumberOfTrades = 0;                               //4
        public int m_nReserved7 = 0;                                    //4
        public byte[] m_btInstrumentName = new byte[11];                //11
        public byte[] m_btSeries = new byte[3];                         //3
        public byte[] m_btReserved8 = new byte[11];                     //11
        public int m_nMatchingType = 0;                                 //4
        public byte[] m_btISIN = new byte[13];                          //13
        public int m_nPCP = 0;                                          //4
        public int m_nPrevLTP = 0;                                      //4
        public int m_nPrevLTY = 0;                                      //4
        public int m_nPrevOpenPrice = 0;                                //4
        public int m_nPrevHighPrice = 0;                                //4
        public int m_nPrevLowPrice = 0;                                 //4
        public int m_nPrevClosePrice = 0;                               //4
        public int m_nPrevOpenYield = 0;                                //4
        public int m_nPrevHighYield = 0;                                //4
        public int m_nPrevLowYield = 0;                                 //4
        public int m_nPrevCloseYield = 0;                               //4
        public double m_nPrevTotalTradeValue = 0;                       //4
        public double m_nWeekTotalTradeValue = 0;                       //4
        public int m_nWeekClosePrice = 0;                               //4
        public int m_nWeekCloseYield = 0;                               //4
        public int m_nWeekHighPrice = 0;                                //4
        public int m_nWeekHighYield = 0;                                //4
        public int m_nWeekLowPrice = 0;                                 //4
        public int m_nWeekLowYield = 0;                                 //4
        public int m_nMonthHighPrice = 0;                               //4
        public int m_nMonthHighYield = 0;                               //4
        public int m_nMonthLowPrice = 0;                                //4
        public int m_nMonthLowYield = 0;                                //4
        public int m_nWeek52HighPrice = 0;                              //4
        public int m_nWeek52HighYield = 0;                              //4
        public int m_nWeek52LowPrice = 0;                               //4
        public int m_nWeek52LowYield = 0;                               //4
        public int m_nLifeTimeHighPrice = 0;                            //4
        public int m_nLifeTimeHighYield = 0;                            //4
        public int m_nLifeTimeLowPrice = 0;                             //4
        public int m_nLifeTimeLowYield = 0;                             //4
        /// <summary>
        /// Fifty entries, matched by the fixed 50-step loops in the constructor and CopyFrom.
        /// </summary>
        public CTickerPlantMCXSEDEBTIndicatorValues[] m_objTickerPlantIndicatorValues;  //50 indicators
        public byte[] m_btDescription = new byte[26];                   //26

        /// <summary>
        /// The field initializers already create the byte buffers, and this body assigns new ones
        /// of the same lengths. After construction each buffer therefore has exactly the length
        /// that CopyFrom's BlockCopy counts expect.
        /// </summary>
        public CTickerPlantMCXSEDEBTTouchline()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantMCXSEOHLC = new tagInfoFeedMCXSEDEBTOHLC();
            m_btSymbol = new byte[13];
            m_btSeries = new byte[3];
            m_btReserved3 = new byte[3];
            // Every depth slot gets its own new instance before use, so CopyFrom can assign the
            // members of each level without finding an empty slot.
            m_objInfoFeedMCXSEDEBTSell = new tagInfoFeedMCXSEDEBTSell[5];

            for (int nLoopVar = 0; nLoopVar < 5; nLoopVar++)
            {
                m_objInfoFeedMCXSEDEBTSell[nLoopVar] = new tagInfoFeedMCXSEDEBTSell();
            }

            m_objInfoFeedMCXSEDEBTBuy = new tagInfoFeedMCXSEDEBTBuy[5];

            for (int nLoopVar = 0; nLoopVar < 5; nLoopVar++)
            {
                m_objInfoFeedMCXSEDEBTBuy[nLoopVar] = new tagInfoFeedMCXSEDEBTBuy();
            }

            m_btLTT = new byte[31];
            m_btPQU = new byte[21];
            m_btInstrumentName = new byte[11];
            m_btISIN = new byte[13];
            m_btReserved5 = new byte[21];
            m_btReserved6 = new byte[21];
            m_btReserved8 = new byte[11];
            m_btDescription = new byte[26];
            m_objTickerPlantIndicatorValues = new CTickerPlantMCXSEDEBTIndicatorValues[50];

            // Each of the 50 indicator slots is created here for the same reason: CopyFrom writes
            // into slots 0 to 49 and does not create them.
            for (int nLoopVar = 0; nLoopVar < 50; nLoopVar++)
            {
                m_objTickerPlantIndicatorValues[nLoopVar] = new CTickerPlantMCXSEDEBTIndicatorValues();
            }
        }

        /// <summary>
        /// Always 34, whatever m_nSegmentId in the header holds. Callers that use the override and
        /// callers that read the header can see different values.
        /// </summary>
        public override int GetSegmentId()
        {
            return 34;
        }

        /// <summary>
        /// Constant 5, independent of the header's m_nInstrumentType.
        /// </summary>
        public override int GetInstrumentType()
        {
            return 5;
        }

        /// <summary>
        /// Constant 1, independent of the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Copies values rather than references. No array or nested object of the source is stored
        /// here, so later changes to the source's buffers do not show through this instance. A null
        /// argument throws NullReferenceException on the first header read. A source buffer shorter
        /// than the copy count makes BlockCopy throw ArgumentException partway through, leaving the
        /// earlier fields already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSETouchline)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // Twelve bytes of version data, so both header buffers must hold at least 12.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The OHLC values go into this instance's own OHLC object, which the constructor
            // created, so the two snapshots do not share one block.
            m_objTickerPlantMCXSEOHLC.m_nOpenPrice = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nOpenPrice;
            m_objTickerPlantMCXSEOHLC.m_nLowPrice = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice;
            m_objTickerPlantMCXSEOHLC.m_nHighPrice = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice;
            m_objTickerPlantMCXSEOHLC.m_nClosePrice = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nClosePrice;

            m_nFTCode = f_objTickerPlantMCXSETouchline.m_nFTCode;
            m_nUniqueInstrumentIdentifier = f_objTickerPlantMCXSETouchline.m_nUniqueInstrumentIdentifier;
            // Each BlockCopy count equals the length the constructor gives that buffer (13 for
            // symbol, 3 for series and the 3-byte reserved field). The full buffer is replaced,
            // trailing bytes included.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btSymbol, 0, m_btSymbol, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btSeries, 0, m_btSeries, 0, 3);
            m_nMaturityDate = f_objTickerPlantMCXSETouchline.m_nMaturityDate;
            m_nReserved1 = f_objTickerPlantMCXSETouchline.m_nReserved1;
            m_nReserved2 = f_objTickerPlantMCXSETouchline.m_nReserved2;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btReserved3, 0, m_btReserved3, 0, 3);
            m_nDecimalLocator = f_objTickerPlantMCXSETouchline.m_nDecimalLocator;

            // Level i of the source goes to level i here, so depth order is preserved. For
            // example, a source buy level 2 with quantity 500 lands in this buy level 2 with
            // quantity 500. Quantity, price and yield of a level are copied together.
            for (int nLoopVar = 0; nLoopVar < 5; nLoopVar++)
            {
                m_objInfoFeedMCXSEDEBTBuy[nLoopVar].m_nBuyQty = f_objTickerPlantMCXSETouchline.m_objInfoFeedMCXSEDEBTBuy[nLoopVar].m_nBuyQty;
                m_objInfoFeedMCXSEDEBTBuy[nLoopVar].m_nBuyPrice = f_objTickerPlantMCXSETouchline.m_objInfoFeedMCXSEDEBTBuy[nLoopVar].m_nBuyPrice;
                m_objInfoFeedMCXSEDEBTBuy[nLoopVar].m_nBuyYield = f_objTickerPlantMCXSETouchline.m_objInfoFeedMCXSEDEBTBuy[nLoopVar].m_nBuyYield;
            }

            // The sell side is copied the same way, level for level, independently of the buy
            // side.
            for (int nLoopVar = 0; nLoopVar < 5; nLoopVar++)
            {
                m_objInfoFeedMCXSEDEBTSell[nLoopVar].m_nSellQty = f_objTickerPlantMCXSETouchline.m_objInfoFeedMCXSEDEBTSell[nLoopVar].m_nSellQty;
                m_objInfoFeedMCXSEDEBTSell[nLoopVar].m_nSellPrice = f_objTickerPlantMCXSETouchline.m_objInfoFeedMCXSEDEBTSell[nLoopVar].m_nSellPrice;
                m_objInfoFeedMCXSEDEBTSell[nLoopVar].m_nSellYield = f_objTickerPlantMCXSETouchline.m_objInfoFeedMCXSEDEBTSell[nLoopVar].m_nSellYield;
            }

            m_nLTP = f_objTickerPlantMCXSETouchline.m_nLTP;
            m_nLTY = f_objTickerPlantMCXSETouchline.m_nLTY;
            m_nLTQ = f_objTickerPlantMCXSETouchline.m_nLTQ;
            // All 31 bytes of the last-trade text buffer are copied.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btLTT, 0, m_btLTT, 0, 31);
            m_nATP = f_objTickerPlantMCXSETouchline.m_nATP;
            m_nATY = f_objTickerPlantMCXSETouchline.m_nATY;
            m_nTTQ = f_objTickerPlantMCXSETouchline.m_nTTQ;
            m_nReserved4 = f_objTickerPlantMCXSETouchline.m_nReserved4;

            // Double fields are assigned directly, so their values carry over unchanged.
            m_nValue = f_objTickerPlantMCXSETouchline.m_nValue;
            // The 21-byte buffers copied here each match the 21-byte allocation in the
            // constructor.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btPQU, 0, m_btPQU, 0, 21);
            m_nQL = f_objTickerPlantMCXSETouchline.m_nQL;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btReserved5, 0, m_btReserved5, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btReserved6, 0, m_btReserved6, 0, 21);
            m_nPCP = f_objTickerPlantMCXSETouchline.m_nPCP;
            m_nTBQ = f_objTickerPlantMCXSETouchline.m_nTBQ;
            m_nTSQ = f_objTickerPlantMCXSETouchline.m_nTSQ;
            m_nNumberOfTrades = f_objTickerPlantMCXSETouchline.m_nNumberOfTrades;
            m_nReserved7 = f_objTickerPlantMCXSETouchline.m_nReserved7;

            // Instrument name (11), the 11-byte reserved field, ISIN (13) and description (26) are
            // copied at their full allocated lengths.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 11);
            Buffer.BlockCopy(@f_objTickerPlantMCXSETouchline.m_btReserved8, 0, m_btReserved8, 0, 11);
            m_nMatchingType = f_objTickerPlantMCXSETouchline.m_nMatchingType;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btISIN, 0, m_btISIN, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btDescription, 0, m_btDescription, 0, 26);

            // The period statistics are plain int assignments. Their order does not matter,
            // because no assignment reads a field that another one writes.
            m_nWeek52HighPrice = f_objTickerPlantMCXSETouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantMCXSETouchline.m_nWeek52LowPrice;
            m_nWeek52HighYield = f_objTickerPlantMCXSETouchline.m_nWeek52HighYield;
            m_nWeek52LowYield = f_objTickerPlantMCXSETouchline.m_nWeek52LowYield;

            m_nMonthHighPrice = f_objTickerPlantMCXSETouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantMCXSETouchline.m_nMonthLowPrice;
            m_nMonthHighYield = f_objTickerPlantMCXSETouchline.m_nMonthHighYield;
            m_nMonthLowYield = f_objTickerPlantMCXSETouchline.m_nMonthLowYield;

            m_nWeekHighPrice = f_objTickerPlantMCXSETouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantMCXSETouchline.m_nWeekLowPrice;
            m_nWeekHighYield = f_objTickerPlantMCXSETouchline.m_nWeekHighYield;
            m_nWeekLowYield = f_objTickerPlantMCXSETouchline.m_nWeekLowYield;
            m_nWeekClosePrice = f_objTickerPlantMCXSETouchline.m_nWeekClosePrice;
            m_nWeekCloseYield = f_objTickerPlantMCXSETouchline.m_nWeekCloseYield;

            m_nLifeTimeHighPrice = f_objTickerPlantMCXSETouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeHighYield = f_objTickerPlantMCXSETouchline.m_nLifeTimeHighYield;
            m_nLifeTimeLowPrice = f_objTickerPlantMCXSETouchline.m_nLifeTimeLowPrice;
            m_nLifeTimeLowYield = f_objTickerPlantMCXSETouchline.m_nLifeTimeLowYield;
            m_nPrevHighPrice = f_objTickerPlantMCXSETouchline.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantMCXSETouchline.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objTickerPlantMCXSETouchline.m_nPrevOpenPrice;
            m_nPrevClosePrice = f_objTickerPlantMCXSETouchline.m_nPrevClosePrice;
            m_nPrevOpenYield = f_objTickerPlantMCXSETouchline.m_nPrevOpenYield;
            m_nPrevHighYield = f_objTickerPlantMCXSETouchline.m_nPrevHighYield;
            m_nPrevLowYield = f_objTickerPlantMCXSETouchline.m_nPrevLowYield;
            m_nPrevCloseYield = f_objTickerPlantMCXSETouchline.m_nPrevCloseYield;
            m_nPrevLTP = f_objTickerPlantMCXSETouchline.m_nPrevLTP;
            m_nPrevLTY = f_objTickerPlantMCXSETouchline.m_nPrevLTY;
            m_nPrevTotalTradeValue = f_objTickerPlantMCXSETouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradeValue = f_objTickerPlantMCXSETouchline.m_nWeekTotalTradeValue;

            // Type and value of each indicator slot are copied as a pair at the same index, so a
            // value stays with its type.
            for (int nLoopVar = 0; nLoopVar < 50; nLoopVar++)
            {
                m_objTickerPlantIndicatorValues[nLoopVar].m_nIndicatorType = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[nLoopVar].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[nLoopVar].m_nIndicatorValues = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[nLoopVar].m_nIndicatorValues;
            }
        }
    }
}
