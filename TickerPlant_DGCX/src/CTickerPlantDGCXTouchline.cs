/*
 * Holds DGCX ticker-plant messages as mutable objects: a full touchline with five buy/sell levels
 * and reference and history data, a message carrying only identification and historical
 * statistics, and a touchline with a single buy/sell level. Each message class derives from
 * CGeneralMessage and reports the DGCX segment, the instrument type read from its own header, and
 * a fixed message code. Constructors allocate every fixed-width byte array and nested object up
 * front. CopyFrom then overwrites these in place with Buffer.BlockCopy and field assignments, so
 * the destination never shares arrays or nested objects with the source. Two small classes at the
 * end hold a single best-buy or best-sell level with an order count.
 */
using System;

using System.Data.Common;
using System.Net.Sockets;
using System.Runtime.InteropServices;

using TickerPlant_Common;

namespace TickerPlant_DGCX
{
    /// <summary>
    /// Full touchline for one DGCX contract. The fields cover identification, five depth levels,
    /// the current session's trade figures, OHLC, and previous-day, week, month, 52-week and
    /// lifetime statistics. The instance must be built by the constructor before CopyFrom is
    /// called, because CopyFrom writes into the arrays and objects that the constructor creates.
    /// </summary>
    public class CTickerPlantDGCXTouchline : CGeneralMessage
    {
        /// <summary>
        /// GetInstrumentType reads m_nInstrumentType from this header. CopyFrom fills it through
        /// the header's own CopyFrom rather than field by field as the other two message classes
        /// do.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Raw bytes, not a string. The constructor allocates exactly 11 bytes and CopyFrom copies
        /// all 11, so a source array shorter than 11 makes Buffer.BlockCopy throw.
        /// </summary>
        public byte[] m_btSymbol;//char(11)
        public byte[] m_btOptionType;//char(3);
        /// <summary>
        /// The constructor allocates 21 bytes and CopyFrom copies all 21 verbatim, with no parsing
        /// into a date or time.
        /// </summary>
        public byte[] m_btLTT;//char(21) 

        public byte[] m_btPQU;//Packet queue time 
        public byte[] m_btUnderlyingContract;//char(21)
      
        public byte[] m_btInstrumentName;//char(7)
        public byte[] m_btSeries;//char(3)

        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nExpiryDate;

        public int m_nStrikePrice;
        /// <summary>
        /// Declared as short, so its range is -32768 to 32767. It is copied as is and is never
        /// applied to any price in this class.
        /// </summary>
        public short m_nPriceMultiplier;
        /// <summary>
        /// Exactly five levels. The constructor creates every element, and CopyFrom copies indices
        /// 0 to 4 field by field, so both source and destination need at least five non-null
        /// entries.
        /// </summary>
        public CTickerPlantDGCXBestBuySell[] m_objTickerPlantDGCXBestBuySell;
        /// <summary>
        /// A long holds the full unsigned 32-bit range. For example, 3,000,000,000 stays positive
        /// here, but the same value would wrap to -1,294,967,296 in an int.
        /// </summary>
        public long m_nTotalBidQty;//intel endian change uint32 to long

        public long m_nTotalAskQty;//intel endian change uint to long       
        public int m_nNumberOfTrades;
        public int m_nLTP;
        public int m_nLTQ;

        public int m_nATP;
        public int m_nTTQ;
        public int m_nOI;
        /// <summary>
        /// CopyFrom copies its open, high, low and close rates one by one into this instance's own
        /// object, so the two touchlines never share one OHLC object.
        /// </summary>
        public CTickerPlantDGCXOHLC m_objTickerPlantDGCXOHLC;

        public long m_nValue;//intel endian change uint to long 
        /// <summary>
        /// Declared long here but int in CTickerPlantDGCXFAONOMDTouchline. Each CopyFrom copies
        /// only between instances of its own class, so the widths never meet in the code shown.
        /// </summary>
        public long m_nQL;
        public int m_nPCP;
        public int m_nUnderlyingExpiryDate;

        public int m_nIsSpreadToken;
        /// <summary>
        /// The previous-session fields from here down to the lifetime low have the same names as
        /// those in CTickerPlantDGCXFAOAdditional. No method in these classes copies between the
        /// two types.
        /// </summary>
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;

        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;

        public int m_nPrevSettlementPrice;
        public int m_nPrevOpenInterest;


        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        /// <summary>
        /// Stored as long for the same reason as m_nTotalBidQty. Values above 2,147,483,647 keep
        /// their sign.
        /// </summary>
        public long m_nPrevTotalTradeValue;

        public int m_nWeekTotalTradedQty;
        public long m_nWeekTotalTradeValue;


        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;

        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;

        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;

        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        
        /// <summary>
        /// Allocated in the constructor and filled by CopyFrom.
        /// </summary>
        public byte[] m_btCommodityGroup;//char(27)
        /// <summary>
        /// Copied as a plain int. No value of it is checked or interpreted in this class.
        /// </summary>
        public int m_nContractType;
      
        public byte[] m_btDescription;//char(101)
        public byte[] m_btUnderlyingGroup;//char(27)
      
        public byte[] m_btDisplaySymbol;//char(31)
      
        /// <summary>
        /// A separate field from m_nInstrumentIdentifier. CopyFrom copies each one independently
        /// and nothing here links their values.
        /// </summary>
        public int m_nInstrumentId;
        /// <summary>
        /// A short copied as is. No price field in this class is scaled by it.
        /// </summary>
        public short m_nTPPrecision;
        public int m_nMarketLot;


        /// <summary>
        /// Always returns the DGCX segment, whatever the header's m_nSegmentId holds, so the result
        /// does not depend on any copied data.
        /// </summary>
        public override int GetSegmentId()
        {
            return (int)ENMPSegment.DGCX;
        }
        /// <summary>
        /// Returns the header's value. It reflects only whatever has been written into
        /// m_objTickerPlantMsgHeader, for example by CopyFrom.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        /// <summary>
        /// Returns TOUCHLINE, the same code as CTickerPlantDGCXFAOAdditional, so the code alone
        /// does not tell these two types apart.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)ENMPMsgCode.TOUCHLINE;
        }

        /// <summary>
        /// Allocates every byte array at its fixed width, the header, the OHLC object and all five
        /// level objects. After this, CopyFrom can fill the instance without creating any new
        /// objects of its own.
        /// </summary>
        public CTickerPlantDGCXTouchline()
        {
            m_objTickerPlantDGCXOHLC = new CTickerPlantDGCXOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

            // At this point the array holds five null references. The loop below fills each slot,
            // and without it CopyFrom would throw a NullReferenceException on the first level.
            m_objTickerPlantDGCXBestBuySell = new CTickerPlantDGCXBestBuySell[5];
            
            m_btOptionType=new byte[3];
            m_btSymbol=new byte[11];
            m_btLTT = new byte[21];
            m_btPQU = new byte[21];
            m_btUnderlyingContract=new byte[21];
            m_btInstrumentName=new byte[7];
             m_btSeries=new byte[3];
            m_btCommodityGroup=new byte[27];
            for (int i=0;i<5;i++)
            {
                m_objTickerPlantDGCXBestBuySell[i]=new CTickerPlantDGCXBestBuySell ();
            }
            m_btDescription=new byte[101];
            m_btUnderlyingGroup=new byte[27];
            m_btDisplaySymbol=new byte[31] ;
        }

        /// <summary>
        /// Copies every field of the source into this instance, in place. Scalars are assigned,
        /// byte arrays are copied with Buffer.BlockCopy at fixed lengths, and nested objects are
        /// copied member by member. A null source throws a NullReferenceException on the first
        /// line. Source arrays shorter than the copy lengths make Buffer.BlockCopy throw an
        /// ArgumentException, leaving the destination partly updated.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
        {
            // Hands the header to its own CopyFrom, so what is copied there depends on that
            // method.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantDGCXTouchline.m_objTickerPlantMsgHeader);
            // The four rates are copied individually instead of assigning the source's OHLC
            // reference, which keeps the two instances independent.
            m_objTickerPlantDGCXOHLC.m_nCloseRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            m_objTickerPlantDGCXOHLC.m_nHighRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            m_objTickerPlantDGCXOHLC.m_nLowRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            m_objTickerPlantDGCXOHLC.m_nOpenRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;
            m_nFTCode = f_objTickerPlantDGCXTouchline.m_nFTCode;
            m_nInstrumentIdentifier = f_objTickerPlantDGCXTouchline.m_nInstrumentIdentifier;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantDGCXTouchline.m_nIdentifierOfTheUnderlying;
            m_nExpiryDate = f_objTickerPlantDGCXTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantDGCXTouchline.m_nStrikePrice;
            m_nPriceMultiplier = f_objTickerPlantDGCXTouchline.m_nPriceMultiplier;
            m_nTotalBidQty = f_objTickerPlantDGCXTouchline.m_nTotalBidQty;
            m_nTotalAskQty = f_objTickerPlantDGCXTouchline.m_nTotalAskQty;
            m_nNumberOfTrades = f_objTickerPlantDGCXTouchline.m_nNumberOfTrades;
            m_nLTP = f_objTickerPlantDGCXTouchline.m_nLTP;
            m_nLTQ = f_objTickerPlantDGCXTouchline.m_nLTQ;
            m_nATP = f_objTickerPlantDGCXTouchline.m_nATP;
            m_nTTQ = f_objTickerPlantDGCXTouchline.m_nTTQ;
            m_nOI = f_objTickerPlantDGCXTouchline.m_nOI;


            m_nValue = f_objTickerPlantDGCXTouchline.m_nValue;//intel endian change uint to long 
            m_nQL = f_objTickerPlantDGCXTouchline.m_nQL;
            m_nPCP = f_objTickerPlantDGCXTouchline.m_nPCP;
            m_nUnderlyingExpiryDate = f_objTickerPlantDGCXTouchline.m_nUnderlyingExpiryDate;
            m_nIsSpreadToken = f_objTickerPlantDGCXTouchline.m_nIsSpreadToken;



            // These byte arrays are copied, together with m_nTPPrecision and m_nMarketLot.
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btLTT, 0, m_btLTT, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btPQU, 0, m_btPQU, 0, 6);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btUnderlyingContract, 0, m_btUnderlyingContract, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btCommodityGroup, 0, m_btCommodityGroup, 0, 27);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btDescription, 0, m_btDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btUnderlyingGroup, 0, m_btUnderlyingGroup, 0, 27);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, 31);
            m_nTPPrecision = f_objTickerPlantDGCXTouchline.m_nTPPrecision;
            m_nMarketLot = f_objTickerPlantDGCXTouchline.m_nMarketLot;
           
            // The fixed bound of five matches the constructor's allocation. If a caller replaces
            // either array with a shorter one, this loop throws an IndexOutOfRangeException.
            for (int i=0;i<5;i++)
            {
                m_objTickerPlantDGCXBestBuySell[i].m_nBuyQty=f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuySell [i].m_nBuyQty;
                m_objTickerPlantDGCXBestBuySell[i].m_nBuyPrice = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuySell[i].m_nBuyPrice;
                m_objTickerPlantDGCXBestBuySell[i].m_nSellQty = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuySell[i].m_nSellQty;
                m_objTickerPlantDGCXBestBuySell[i].m_nSellPrice = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuySell[i].m_nSellPrice;
            }

            // Previous-session, weekly, monthly, 52-week and lifetime figures follow, each copied
            // as a plain assignment.
            m_nPrevLTP = f_objTickerPlantDGCXTouchline.m_nPrevLTP;
            m_nPrevOpenPrice = f_objTickerPlantDGCXTouchline.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantDGCXTouchline.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantDGCXTouchline.m_nPrevLowPrice;
            m_nPrevClosePrice = f_objTickerPlantDGCXTouchline.m_nPrevClosePrice;
            m_nPrevATP = f_objTickerPlantDGCXTouchline.m_nPrevATP;
            m_nPrevWAP = f_objTickerPlantDGCXTouchline.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantDGCXTouchline.m_nPrevSettlementPrice;    
            m_nPrevOpenInterest = f_objTickerPlantDGCXTouchline.m_nPrevOpenInterest;
            m_nPrevNoOfTrades = f_objTickerPlantDGCXTouchline.m_nPrevNoOfTrades;
            m_nPrevTotalTradedQty = f_objTickerPlantDGCXTouchline.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantDGCXTouchline.m_nPrevTotalTradeValue;

            m_nWeekTotalTradedQty = f_objTickerPlantDGCXTouchline.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantDGCXTouchline.m_nWeekTotalTradeValue;

            m_nWeekClosePrice = f_objTickerPlantDGCXTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantDGCXTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantDGCXTouchline.m_nWeekLowPrice;

            m_nMonthHighPrice = f_objTickerPlantDGCXTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantDGCXTouchline.m_nMonthLowPrice;

            m_nWeek52HighPrice = f_objTickerPlantDGCXTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantDGCXTouchline.m_nWeek52LowPrice;

            m_nLifeTimeHighPrice = f_objTickerPlantDGCXTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantDGCXTouchline.m_nLifeTimeLowPrice;

            // These two identifiers are copied after the statistics. The order does not matter,
            // because each assignment is independent of the others.
            m_nContractType = f_objTickerPlantDGCXTouchline.m_nContractType;
            m_nInstrumentId = f_objTickerPlantDGCXTouchline.m_nInstrumentId;

            m_nWeek52HighPrice = f_objTickerPlantDGCXTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantDGCXTouchline.m_nWeek52LowPrice;
            m_nPrevOpenInterest = f_objTickerPlantDGCXTouchline.m_nPrevOpenInterest;
            m_nPrevHighPrice = f_objTickerPlantDGCXTouchline.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantDGCXTouchline.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objTickerPlantDGCXTouchline.m_nPrevOpenPrice;
            m_nPrevTotalTradedQty = f_objTickerPlantDGCXTouchline.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantDGCXTouchline.m_nPrevTotalTradeValue;
        }
    }

    /// <summary>
    /// Identification plus historical statistics, without live quotes, depth or OHLC. It reports
    /// the same TOUCHLINE message code as the full touchline.
    /// </summary>
    public class CTickerPlantDGCXFAOAdditional : CGeneralMessage
    {

        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// MarshalAs fixes the array at 11 single-byte elements only when the type is marshalled to
        /// or from unmanaged memory. Ordinary managed code such as CopyFrom ignores the attribute.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] m_btSymbol;	//char(11)
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;	//int-intel
        public int m_nExpiryDate;
        public int m_nStrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] m_btOptionType;	//char(3)
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevOpenInterest;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        /// <summary>
        /// A long keeps unsigned 32-bit totals positive. For example, 4,000,000,000 fits here, but
        /// it exceeds the int maximum of 2,147,483,647.
        /// </summary>
        public long m_nPrevTotalTradeValue;	//intel-uint32 to long
        public int m_nWeekTotalTradedQty;
        public long m_nWeekTotalTradeValue;	//intel-uint32 to long
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;

        /// <summary>
        /// Creates only the header and the two byte arrays. Every int and long field starts at 0
        /// until CopyFrom or other code sets it.
        /// </summary>
        public CTickerPlantDGCXFAOAdditional()
        {
           m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
           m_btOptionType = new byte[3];
           m_btSymbol=new byte[16];
        }

        public override int GetSegmentId()
        {
            return (int)ENMPSegment.DGCX;
        }
        /// <summary>
        /// Reads m_nInstrumentType from the header, so the header must be populated before this
        /// value means anything.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        /// <summary>
        /// Shares TOUCHLINE with CTickerPlantDGCXTouchline, so any code telling the two apart must
        /// check the runtime type instead of this code.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)ENMPMsgCode.TOUCHLINE;
        }

        /// <summary>
        /// Copies the header field by field (six scalars plus 12 bytes of m_btMsgVersion), then the
        /// identification fields, then the historical block. A null source throws on the first
        /// line.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXFAOAdditional f_objTickerPlantDGCXFAOAdditional)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantDGCXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantDGCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantDGCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantDGCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantDGCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantDGCXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Both the source's and the destination's m_btMsgVersion must hold at least 12 bytes,
            // or Buffer.BlockCopy throws an ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantDGCXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_nFTCode = f_objTickerPlantDGCXFAOAdditional.m_nFTCode;
            // Copies 11 bytes, the width given in the MarshalAs attribute on m_btSymbol.
            Buffer.BlockCopy(f_objTickerPlantDGCXFAOAdditional.m_btSymbol, 0, m_btSymbol, 0, 11);

            m_nInstrumentIdentifier = f_objTickerPlantDGCXFAOAdditional.m_nInstrumentIdentifier;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantDGCXFAOAdditional.m_nIdentifierOfTheUnderlying;
            m_nExpiryDate = f_objTickerPlantDGCXFAOAdditional.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantDGCXFAOAdditional.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantDGCXFAOAdditional.m_btOptionType, 0, m_btOptionType, 0, 3);

            // The statistics are copied in declaration order as plain assignments. Adding a field
            // to the class needs a matching line here, or that field keeps its old value.
            m_nPrevLTP = f_objTickerPlantDGCXFAOAdditional.m_nPrevLTP;
            m_nPrevOpenPrice = f_objTickerPlantDGCXFAOAdditional.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantDGCXFAOAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantDGCXFAOAdditional.m_nPrevLowPrice;
            m_nPrevClosePrice = f_objTickerPlantDGCXFAOAdditional.m_nPrevClosePrice;
            m_nPrevATP = f_objTickerPlantDGCXFAOAdditional.m_nPrevATP;
            m_nPrevWAP = f_objTickerPlantDGCXFAOAdditional.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantDGCXFAOAdditional.m_nPrevSettlementPrice;
            m_nPrevOpenInterest = f_objTickerPlantDGCXFAOAdditional.m_nPrevOpenInterest;
            m_nPrevNoOfTrades = f_objTickerPlantDGCXFAOAdditional.m_nPrevNoOfTrades;
            m_nPrevTotalTradedQty = f_objTickerPlantDGCXFAOAdditional.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantDGCXFAOAdditional.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objTickerPlantDGCXFAOAdditional.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantDGCXFAOAdditional.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantDGCXFAOAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantDGCXFAOAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantDGCXFAOAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantDGCXFAOAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantDGCXFAOAdditional.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantDGCXFAOAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantDGCXFAOAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantDGCXFAOAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantDGCXFAOAdditional.m_nLifeTimeLowPrice;
        }
    }

    /// <summary>
    /// A touchline with a single buy/sell level rather than five, and without the history and
    /// reference fields of CTickerPlantDGCXTouchline. It reports UPDATE_NOT_TRADED_YET as its
    /// message code.
    /// </summary>
    public class CTickerPlantDGCXFAONOMDTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;

        public byte[] m_btSymbol;//char(11)

        public int m_nExpiryDate;
        public int m_nStrikePrice;

        public byte[] m_btOptionType;//char(3)

        public short m_nPriceMultiplier;
        /// <summary>
        /// A single level object, not an array. The constructor creates it, and CopyFrom copies its
        /// four members individually.
        /// </summary>
        public CTickerPlantDGCXBestBuySell m_objTickerPlantDGCXBestBuySell;

        public int m_nLTP;
        public int m_nLTQ;

        public byte[] m_btLTT;//char(21) as is

        public int m_nATP;
        public int m_nTTQ;
        public int m_nOI;
        public CTickerPlantDGCXOHLC m_objTickerPlantDGCXOHLC;

        /// <summary>
        /// A long holds the full unsigned 32-bit range. For example, 3,000,000,000 stays positive
        /// here, but an int would wrap it to a negative value.
        /// </summary>
        public long m_nValue;//intel endian change uint to long 

        /// <summary>
        /// 21 bytes, allocated in the constructor and copied in full by CopyFrom.
        /// </summary>
        public byte[] m_btPQU;//char(21) as is

        /// <summary>
        /// An int here, unlike the long of the same name in CTickerPlantDGCXTouchline.
        /// </summary>
        public int m_nQL;
        public int m_nPCP;

        public byte[] m_btUnderlyingContract;//char(21) as is

        public int m_nUnderlyingExpiryDate;
        public int m_nIsSpreadToken;

        public byte[] m_btInstrumentName;//char(7) as is
        public byte[] m_btSeries;//char(3)

        public int m_nContractType;
      
        public byte[] m_btDescription;//char(101) as is

        public override int GetSegmentId()
        {
            return (int)ENMPSegment.DGCX;
        }
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        public override int GetMsgCode()
        {
            // The code differs from the two classes above, so a CGeneralMessage holding this type
            // can be recognised by GetMsgCode alone.
            return (int)ENMPMsgCode.UPDATE_NOT_TRADED_YET;
        }

        /// <summary>
        /// Creates the header, the OHLC object, the single level and every byte array, so CopyFrom
        /// can write into all of them.
        /// </summary>
        public CTickerPlantDGCXFAONOMDTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantDGCXOHLC = new CTickerPlantDGCXOHLC();
           
            m_btSymbol=new byte[11];
            m_btOptionType=new byte[3];
            m_btLTT=new byte[21];
            m_btPQU=new byte[21];
            m_btUnderlyingContract=new byte[21];
            m_btInstrumentName=new byte[7];
            m_btSeries=new byte[3];
            m_objTickerPlantDGCXBestBuySell=new CTickerPlantDGCXBestBuySell ();
            // m_btDescription is allocated here and CopyFrom copies it, along with m_nContractType.
            m_btDescription = new byte[101];
        }

        /// <summary>
        /// Copies the whole message in place: header members one by one, the byte arrays at their
        /// full allocated widths, then scalars, OHLC and the single level. A null source, or a
        /// source array shorter than its copy length, throws partway through and leaves the
        /// destination partly updated.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXFAONOMDTouchline f_objTickerPlantDGCXFAONOMDTouchline)
        {
           #region CopyFrom
            // The header is copied member by member, as in CTickerPlantDGCXFAOAdditional,
            // including 12 bytes of m_btMsgVersion, which both arrays must hold.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // Each array is copied at the exact length the constructor allocates. For example,
            // m_btDescription copies all 101 bytes, and the order of these copies does not matter.
            Buffer.BlockCopy(f_objTickerPlantDGCXFAONOMDTouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantDGCXFAONOMDTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantDGCXFAONOMDTouchline.m_btLTT, 0, m_btLTT, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantDGCXFAONOMDTouchline.m_btPQU, 0, m_btPQU, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantDGCXFAONOMDTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantDGCXFAONOMDTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantDGCXFAONOMDTouchline.m_btUnderlyingContract, 0, m_btUnderlyingContract, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantDGCXFAONOMDTouchline.m_btDescription, 0, m_btDescription, 0, 101);
            m_nContractType = f_objTickerPlantDGCXFAONOMDTouchline.m_nContractType;

            // The scalars are listed alphabetically rather than in declaration order. Every field
            // of the class is still assigned once.
            m_nATP = f_objTickerPlantDGCXFAONOMDTouchline.m_nATP;
            m_nExpiryDate = f_objTickerPlantDGCXFAONOMDTouchline.m_nExpiryDate;
            m_nFTCode = f_objTickerPlantDGCXFAONOMDTouchline.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantDGCXFAONOMDTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantDGCXFAONOMDTouchline.m_nInstrumentIdentifier;
            m_nIsSpreadToken = f_objTickerPlantDGCXFAONOMDTouchline.m_nIsSpreadToken;
            m_nLTP = f_objTickerPlantDGCXFAONOMDTouchline.m_nLTP;
            m_nLTQ = f_objTickerPlantDGCXFAONOMDTouchline.m_nLTQ;
            m_nOI = f_objTickerPlantDGCXFAONOMDTouchline.m_nOI;
            m_nPCP = f_objTickerPlantDGCXFAONOMDTouchline.m_nPCP;
            m_nPriceMultiplier = f_objTickerPlantDGCXFAONOMDTouchline.m_nPriceMultiplier;
            m_nQL = f_objTickerPlantDGCXFAONOMDTouchline.m_nQL;
            m_nStrikePrice = f_objTickerPlantDGCXFAONOMDTouchline.m_nStrikePrice;
            m_nTTQ = f_objTickerPlantDGCXFAONOMDTouchline.m_nTTQ;
            m_nUnderlyingExpiryDate = f_objTickerPlantDGCXFAONOMDTouchline.m_nUnderlyingExpiryDate;
            m_nValue = f_objTickerPlantDGCXFAONOMDTouchline.m_nValue;
            
            // The rates are copied into this instance's own OHLC object, so the source and
            // destination never share one.
            m_objTickerPlantDGCXOHLC.m_nCloseRate = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            m_objTickerPlantDGCXOHLC.m_nHighRate = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            m_objTickerPlantDGCXOHLC.m_nLowRate = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            m_objTickerPlantDGCXOHLC.m_nOpenRate = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;
            
            // Only this single level exists, so there is no loop, unlike the five-level copy in
            // CTickerPlantDGCXTouchline.
            m_objTickerPlantDGCXBestBuySell.m_nBuyPrice = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantDGCXBestBuySell.m_nBuyPrice;
            m_objTickerPlantDGCXBestBuySell.m_nBuyQty = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantDGCXBestBuySell.m_nBuyQty;
            m_objTickerPlantDGCXBestBuySell.m_nSellPrice = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantDGCXBestBuySell.m_nSellPrice;
            m_objTickerPlantDGCXBestBuySell.m_nSellQty = f_objTickerPlantDGCXFAONOMDTouchline.m_objTickerPlantDGCXBestBuySell.m_nSellQty;
            #endregion
        }
    }

    /// <summary>
    /// One best-buy level: quantity, price and the number of orders at that price. Its fields start
    /// at 0, because the constructor sets nothing.
    /// </summary>
    public class CTickerPlantDGCXFNOBestBuy
    {
        public int m_nBuyQty;
        public int m_nBuyPrice;
        public int m_nNoOfOrder;

        public CTickerPlantDGCXFNOBestBuy()
        {
        }
    }

    /// <summary>
    /// One best-sell level, mirroring CTickerPlantDGCXFNOBestBuy with quantity, price and order
    /// count. All its fields default to 0.
    /// </summary>
    public class CTickerPlantDGCXFNOBestSell
    {
        public int m_nSellQty;
        public int m_nSellPrice;
        public int m_nNoOfOrder;

        public CTickerPlantDGCXFNOBestSell()
        {
        }
    }

}
