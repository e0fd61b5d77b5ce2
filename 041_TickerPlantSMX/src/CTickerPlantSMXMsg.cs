using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_SMX
{
    /// <summary>
    /// Open, high, low and close of one SMX contract as the touchline carries them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSMXOHLC
    {
        public int OpenPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosePrice;
    }

    /// <summary>
    /// The key fields and OHLC of an SMX FAO touchline as it comes off the wire.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSMXFAOTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int IdentifierOfTheUnderlying;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        public tagInfoFeedSMXOHLC InfoFeedSMXOHLC;
    }

    /// <summary>
    /// SMX FAO additional information (previous session, week, month, 52-week and lifetime
    /// figures) as it comes off the wire.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSMXFAOAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Symbol;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int LifeTimeHighPrice;
        public int LifeTimeLowPrice;
        public int PrevOpenInterest;
        public int PrevTotalTradedQty;
        public double PrevTotalTradeValue;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PrevOpenPrice;
        public int MonthHighPrice;
        public int MonthLowPrice;
        public int WeekHighPrice;
        public int WeekLowPrice;
        public int WeekClosePrice;
        public int WeekTotalTradedQty;
        public double WeekTotalTradeValue;
        public int PrevATP;
        public int PrevWAP;
        public int PrevLTP;
    }

    /// <summary>
    /// In-memory SMX FAO additional information, filed by CSMXFAOAdditionalInfo.
    /// </summary>
    public class CTickerPlantSMXFAOAdditionalInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType = new byte[3];
        public byte[] m_btSymbol = new byte[16];
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nPrevOpenInterest;
        public int m_nPrevTotalTradedQty;
        public double m_nPrevTotalTradeValue;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevOpenPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nWeekClosePrice;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevLTP;
    }

    /// <summary>
    /// In-memory SMX FAO touchline: the fields its store keys it by.
    /// </summary>
    public class CTickerPlantSMXFAOTouchline
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public int m_nFTCode;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType = new byte[3];

        /// <summary>
        /// Copies every field into this instance's own header and array.
        /// </summary>
        public void CopyFrom(CTickerPlantSMXFAOTouchline f_objTickerPlantSMXFAOTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantSMXFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantSMXFAOTouchline.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantSMXFAOTouchline.m_nIdentifierOfTheUnderlying;
            m_nExpiryDate = f_objTickerPlantSMXFAOTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantSMXFAOTouchline.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
        }
    }

    /// <summary>
    /// One SMX FAO contract of the scrip master.
    /// </summary>
    public class CTickerPlantSMXFAOScripDetail
    {
        public int m_nFTCode;
        public int m_nUnderlyingUniqueIdentifier;
        public int m_nContractExpiry;
        public int m_nStrikePrice;
        public byte[] m_btOptionType = new byte[3];
        public int m_nRecordNo;
    }

    /// <summary>
    /// Header plus one SMX FAO contract, as the scrip store files it.
    /// </summary>
    public class CTickerPlantSMXScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public CTickerPlantSMXFAOScripDetail m_objSMXFAOScripDetail = new CTickerPlantSMXFAOScripDetail();

        /// <summary>
        /// Copies every field into this instance's own objects.
        /// </summary>
        public void CopyFrom(CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantSMXScripInfo.m_objTickerPlantMsgHeader);
            m_objSMXFAOScripDetail.m_nFTCode = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nFTCode;
            m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier;
            m_objSMXFAOScripDetail.m_nContractExpiry = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nContractExpiry;
            m_objSMXFAOScripDetail.m_nStrikePrice = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nStrikePrice;
            m_objSMXFAOScripDetail.m_nRecordNo = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nRecordNo;
            Buffer.BlockCopy(f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_btOptionType, 0, m_objSMXFAOScripDetail.m_btOptionType, 0, 3);
        }
    }

    /// <summary>
    /// Holds one SMX FAO contract in the scrip store, with its position in the master file.
    /// </summary>
    public class CSMXFAOScrip
    {
        private CTickerPlantSMXScripInfo m_objTickerPlantSMXScripInfo = new CTickerPlantSMXScripInfo();
        public int m_longPositionInFile;

        public void UpdateSMXFAOScrip(CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            m_objTickerPlantSMXScripInfo.CopyFrom(f_objTickerPlantSMXScripInfo);
        }

        public short GetSMXFAOScrip(CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            f_objTickerPlantSMXScripInfo.CopyFrom(m_objTickerPlantSMXScripInfo);
            return 0;
        }
    }
}
