/*
 * Carries one index statistics message for the CSE equity segment as a one-byte-packed sequential
 * record. It holds a header, the index code and name, and intraday, previous, weekly, monthly,
 * 52-week and lifetime values. As a CGeneralMessage it reports a fixed segment id and message code
 * but reads the instrument type from its header. The constructor allocates the header and the
 * 26-byte name buffer. CopyFrom refreshes an existing instance from another and copies the bytes
 * into its own buffers.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class CTickerPlantCSEEQIndexInformation : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public Byte[] m_btIndexName;
        public Int32 m_nOpeningIndex;
        public Int32 m_nClosingIndex;
        public Int32 m_nHighIndex;
        public Int32 m_nLowIndex;
        public Int32 m_nPreviousClosingIndex;
        public Int32 m_nTotalTrades;
        public Int32 m_nTotalVolume;
        /// <summary>
        /// Unlike its Int32 neighbours this is a Double, so it takes eight bytes in the packed
        /// layout and keeps fractional values when copied.
        /// </summary>
        public Double m_nTotalTurnover;
        public Int32 m_nForeignBuys;
        public Int32 m_nForeignSales;
        /// <summary>
        /// A two-byte Int16; with Pack = 1 the following Int32 starts right after it with no
        /// alignment padding.
        /// </summary>
        public Int16 m_nPriceMultiplier;
        public Int32 m_nPrevOpenPrice;
        public Int32 m_nPrevHighPrice;
        public Int32 m_nPrevLowPrice;
        public Int32 m_nPrevClosePrice;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nWeek52HighMsgTimeStamp;
        public Int32 m_nWeek52LowMsgTimeStamp;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;

        /// <summary>
        /// The segment id is a constant and ignores m_objTickerPlantMsgHeader.m_nSegmentId, so a
        /// header carrying another segment value does not change what this returns.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 59;
        }

        /// <summary>
        /// Unlike the segment id and message code, the instrument type is read from the header
        /// object created in the constructor. It reflects whatever was last copied or marshaled
        /// into it.
        /// </summary>
        public override Int32 GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// A fixed code, independent of the header's m_nMsgCode field.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return 2;
        }

        /// <summary>
        /// Without these allocations GetInstrumentType and CopyFrom would dereference null.
        /// </summary>
        public CTickerPlantCSEEQIndexInformation()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btIndexName = new Byte[26];
        }

        /// <summary>
        /// Copies each field declared in this class plus seven header members. The byte arrays are
        /// block-copied into the existing buffers, 12 bytes for the version and 26 for the name, so
        /// source and target arrays must each be at least that long. Each assignment is
        /// independent, so their order does not affect the result.
        /// </summary>
        public void CopyFrom(CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            Buffer.BlockCopy(f_objTickerPlantCSEEQIndexInformation.m_btIndexName, 0, m_btIndexName, 0, 26);
            m_nClosingIndex = f_objTickerPlantCSEEQIndexInformation.m_nClosingIndex;
            m_nFTCode = f_objTickerPlantCSEEQIndexInformation.m_nFTCode;
            m_nHighIndex = f_objTickerPlantCSEEQIndexInformation.m_nHighIndex;
            m_nLowIndex = f_objTickerPlantCSEEQIndexInformation.m_nLowIndex;
            m_nOpeningIndex = f_objTickerPlantCSEEQIndexInformation.m_nOpeningIndex;
            m_nPreviousClosingIndex = f_objTickerPlantCSEEQIndexInformation.m_nPreviousClosingIndex;
            m_nTotalTrades = f_objTickerPlantCSEEQIndexInformation.m_nTotalTrades;
            m_nTotalVolume = f_objTickerPlantCSEEQIndexInformation.m_nTotalVolume;
            m_nTotalTurnover = f_objTickerPlantCSEEQIndexInformation.m_nTotalTurnover;
            m_nForeignBuys = f_objTickerPlantCSEEQIndexInformation.m_nForeignBuys;
            m_nForeignSales = f_objTickerPlantCSEEQIndexInformation.m_nForeignSales;
            m_nPrevOpenPrice = f_objTickerPlantCSEEQIndexInformation.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantCSEEQIndexInformation.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantCSEEQIndexInformation.m_nPrevLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowMsgTimeStamp;
            m_nPriceMultiplier = f_objTickerPlantCSEEQIndexInformation.m_nPriceMultiplier;
            m_nPrevClosePrice = f_objTickerPlantCSEEQIndexInformation.m_nPrevClosePrice;
            m_nWeekClosePrice = f_objTickerPlantCSEEQIndexInformation.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantCSEEQIndexInformation.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantCSEEQIndexInformation.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantCSEEQIndexInformation.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantCSEEQIndexInformation.m_nMonthLowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantCSEEQIndexInformation.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantCSEEQIndexInformation.m_nLifeTimeLowPrice;
        }

    }
}
