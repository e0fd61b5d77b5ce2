/*
 * Lays out a derivatives indicator response: the common header, the contract key fields, then a
 * fixed block of 50 type/value pairs. Each pair packs to 10 bytes, an Int16 followed by a double,
 * so the block is always 500 bytes; the fields before it take 33 bytes after the header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERVIndicatorResponseMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 UnderlyingUniqueIdentifier;        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR OptionType[3]    
        public Byte[] OptionType;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        public Int16 IndicatorType;
        public Int32 Frequency;
        public Int32 ReferenceTimeStamp;
        /// <summary>
        /// NoOfRecords is stored on its own, and the array keeps all 50 slots whatever value it
        /// holds.
        /// </summary>
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedMCXSEDERVIndicatorValues[] MCXSEDERVIndicatorValues;  
    }
    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERVIndicatorValues
    {
        public Int16 IndicatorType;
        public double IndicatorValues;
    }
}
