/*
 * Packed indicator response: message header, contract identity, indicator type, frequency, a
 * reference timestamp, a record count and a fixed block of indicator value entries.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEFAOIndicatorResponseMsg
    { 
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 IdentifierOfTheUnderlying; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        public Int16 IndicatorType; 
        public Int32 Frequency; 
        public Int32 ReferenceTimeStamp; 
        public Int32 NoOfRecords; 
        /// <summary>
        /// The array always marshals as 50 elements; NoOfRecords is a separate field, and nothing
        /// in this layout ties it to that length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEFAOIndicatorValues[] MCXSEFAOIndicatorValues;
    }
}
