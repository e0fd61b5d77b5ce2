/*
 * Copies feed query results from each input record type into its matching ticker-plant output
 * object. There are ten ConvertStructToClassInfo overloads, and they differ only in which record
 * fields exist and how wide their fixed byte blocks are. Every overload fills the output in the
 * same order: message header, then the record's plain values and fixed-width byte blocks, then the
 * record count and a newly built copy of the condition array. The message code is not copied but
 * rewritten, to 35 when the input code is 80034 and to 0 otherwise. The output object, its nested
 * record, its header and its byte arrays must already exist, because the code only writes into
 * them. Any exception is logged and swallowed, and 0 is returned either way.
 */
using System;
using TickerPlant_Common;
using System.Net.Sockets;
using System.Windows.Forms;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of conversions. Each overload reads only
    /// its first argument and writes only into its second.
    /// </summary>
    public class CQueryModuleDataInfo
    {
        /// <summary>
        /// Fills an MCXFAO output object. Besides the common header and price fields, it carries a
        /// 16-byte symbol, a 7-byte instrument, a 3-byte option type, strike, expiry and two
        /// instrument identifiers.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMMCXFAOInfo f_stInfoFeedQMMCXFAOInfo, CTickerPlantQMMCXFAOInfo f_objTickerPlantQMMCXFAOInfo)
        {
            // A failure stops the copy at that step. Fields assigned earlier already hold the new
            // values, and fields further down keep whatever the output object held before the
            // call.
            try
            {
                // Starts at 0, so any input message code other than the one tested below reaches
                // the output as 0.
                short nDifferenceIn_MCXFAO_IndexCode = 0;

                //Pack Message Header
                //Copy Header
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InfoFeedMsgHeader.MsgCategory;

                // Only an exact match changes the value. For example, an input code of 80034 gives
                // 35, while 80035 or 0 leaves it at 0.
                if (f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_MCXFAO_IndexCode = 35;

                // The output code comes from the mapped local, never from the input header, so
                // after this call m_nMsgCode can only be 35 or 0.
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_MCXFAO_IndexCode;
                
                // Length, timestamp and segment id are copied unchanged, so the stored length
                // still describes the input message, not the output object.
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InfoFeedMsgHeader.SegmentId;
                // Buffer.BlockCopy counts in bytes and needs both arrays to exist and hold at
                // least 12 bytes. Otherwise it throws, and the catch ends the copy here.
                // Destination bytes past the count are left as they were.
                Buffer.BlockCopy(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                // Plain values like this code and the prices below are assigned one for one, with
                // no conversion, scaling or range check.
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nFTCode = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.FTCode;
                // Exactly 16 bytes are copied, with no trimming or terminator handling, so any
                // padding inside the input symbol carries over as it is.
                Buffer.BlockCopy(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.Symbol, 0, f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_btSymbol, 0, 16);
                Buffer.BlockCopy(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.Instrument, 0, f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_btInstrument, 0, 7);
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nStrikePrice = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.StrikePrice;
                Buffer.BlockCopy(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.OptionType, 0, f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_btOptionType, 0, 3);
                // Expiry and strike are copied as raw values. No date or price interpretation
                // happens here.
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nExpiryDate = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.ExpiryDate;
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_btMarketType = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.MarketType;               
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nClosePrice = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.ClosePrice;
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.PreviousClosePrice;
                // Both identifiers are copied independently, and nothing checks that the
                // underlying identifier refers to a known instrument.
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nInstrumentIdentifier = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InstrumentIdentifier;
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nIdentifierOfTheUnderlying = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.IdentifierOfTheUnderlying;
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nVolume = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.Volume;
                f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nOpenInterest = f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.OpenInterest;                
                // The message text is copied as a fixed 129-byte block, the same width as in every
                // other overload.
                Buffer.BlockCopy(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.Message, 0, f_objTickerPlantQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_btMessage, 0, 129);

                // The count is stored before the array is built. If allocation or copying then
                // fails, the stored count can disagree with the array left on the output object.
                f_objTickerPlantQMMCXFAOInfo.m_nNoOfRecords = f_stInfoFeedQMMCXFAOInfo.NoOfRecords;
                // The count drives both the size of the new array and the loop bound, so the input
                // array must hold at least this many entries.
                int ArrayLimit = f_stInfoFeedQMMCXFAOInfo.NoOfRecords;
                // A new array replaces any earlier one rather than reusing it. A count of 0 gives
                // an empty array and skips the loop, and a negative count makes the allocation
                // throw OverflowException.
                f_objTickerPlantQMMCXFAOInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // Reads the input array by index up to the count. If the input array is
                    // shorter, IndexOutOfRangeException is thrown after the first entries are
                    // written, and the remaining slots of the new array stay 0.
                    f_objTickerPlantQMMCXFAOInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMMCXFAOInfo.ConditionMeetArray[Cnt];
                }

            }
            catch (Exception recErrExp)
            {
                // Logged under the CFrmQueryModuleOutput name with the MCXFAO label and not
                // rethrown. The caller gets the same 0 as on success and cannot detect the failure
                // from the return value.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(MCXFAO)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }
        
        /// <summary>
        /// Fills a BSEEQ output object. It has no instrument, option type, strike, expiry or market
        /// type fields; it identifies the scrip by a 13-byte id, a 3-byte group name and a numeric
        /// scrip code.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMBSEEQInfo f_stInfoFeedQMBSEEQInfo, CTickerPlantQMBSEEQInfo f_objTickerPlantQMBSEEQInfo)
        {
            try
            {
                // Uses the same mapping as every overload: 35 when the input code is 80034, 0 for
                // any other code.
                short nDifferenceIn_NSE_IndexCode = 0;

                //Pack Message Header
                //Copy Header   
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.InfoFeedMsgHeader.MsgCategory;

                if (f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_NSE_IndexCode = 35;

                // Overwrites whatever code the output header held before, including when the input
                // code does not match and 0 is stored.
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_NSE_IndexCode;
                
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.InfoFeedMsgHeader.SegmentId;
                // The header version is copied as 12 raw bytes. If the output header's array is
                // shorter, the copy throws and nothing after this line is written.
                Buffer.BlockCopy(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nFTCode = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.FTCode;
                // The 13-byte id and the 3-byte group name are copied as fixed blocks. A shorter
                // array on either side throws ArgumentException and ends the copy at that point.
                Buffer.BlockCopy(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.ScripId, 0, f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_btScripId, 0, 13);
                Buffer.BlockCopy(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.GroupName, 0, f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_btGroupName, 0, 3);
                // The numeric scrip code is stored alongside the byte id, and nothing checks that
                // the two describe the same scrip.
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nScripCode = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.ScripCode;
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nClosePrice = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.ClosePrice;
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.PreviousClosePrice;
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nVolume = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.Volume;
                f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nOpenInterest = f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.OpenInterest;
                // Same fixed 129-byte message block as the other overloads.
                Buffer.BlockCopy(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.Message, 0, f_objTickerPlantQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_btMessage, 0, 129);

                // The count and condition array follow the shared pattern: the count lands first,
                // then a new array of that length is built and filled.
                f_objTickerPlantQMBSEEQInfo.m_nNoOfRecords = f_stInfoFeedQMBSEEQInfo.NoOfRecords;
                int ArrayLimit = f_stInfoFeedQMBSEEQInfo.NoOfRecords;
                f_objTickerPlantQMBSEEQInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // With NoOfRecords 3, entries 0, 1 and 2 are copied. Any further entries in
                    // the input array are ignored.
                    f_objTickerPlantQMBSEEQInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMBSEEQInfo.ConditionMeetArray[Cnt];
                }

            }
            catch (Exception recErrExp)
            {
                // Logged with the BSEEQ label. The exception is swallowed, and the fields written
                // before it stay on the output object.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(BSEEQ)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }

        /// <summary>
        /// Fills an NSEEQ output object. The record identifies the instrument by an 11-byte symbol
        /// and a 3-byte series, plus a single market type value.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMNSEEQInfo f_stInfoFeedQMNSEEQInfo, CTickerPlantQMNSEEQInfo f_objTickerPlantQMNSEEQInfo)
        {
            try
            {
                // The same 0 default is used here, so codes other than the tested one are not
                // passed through.
                short nDifferenceIn_NSE_IndexCode = 0;

                //Pack Message Header
                //Copy Header   
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.InfoFeedMsgHeader.MsgCategory;

                // Compared with ==, so nearby codes are not matched. An input of 80033 still
                // yields 0.
                if (f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_NSE_IndexCode = 35;

                // Written after the instrument type and category, so those two header fields are
                // already set if anything later fails.
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_NSE_IndexCode;
                
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.InfoFeedMsgHeader.SegmentId;
                Buffer.BlockCopy(f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nFTCode = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.FTCode;
                // The symbol is 11 bytes here, against 16 in the MCXFAO and MCXSEFAO overloads and
                // 13 in the MCXSEEQ one. Each width has to fit both arrays of this overload.
                Buffer.BlockCopy(f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.Symbol, 0, f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_btSymbol, 0, 11);
                // The 3-byte series is copied right after the symbol, so if the symbol copy
                // throws, the series keeps its earlier content.
                Buffer.BlockCopy(f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.Series, 0, f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_btSeries, 0, 3);
                // Market type is assigned as a single value, not block-copied.
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_btMarketType = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.MarketType;                
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nClosePrice = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.ClosePrice;
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.PreviousClosePrice;
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nVolume = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.Volume;                
                f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nOpenInterest = f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.OpenInterest;
                // The 129-byte message block is the last record field copied before the count.
                Buffer.BlockCopy(f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.Message, 0, f_objTickerPlantQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_btMessage, 0, 129);

                // Stored before allocation, like the other overloads, so a failed allocation
                // leaves the new count next to the old array.
                f_objTickerPlantQMNSEEQInfo.m_nNoOfRecords = f_stInfoFeedQMNSEEQInfo.NoOfRecords;
                int ArrayLimit = f_stInfoFeedQMNSEEQInfo.NoOfRecords;
                // Built from the input count on each call. Converting into the same output object
                // twice leaves only the second call's array.
                f_objTickerPlantQMNSEEQInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // Copies entry by entry, so for a count of 2 only indexes 0 and 1 are read.
                    f_objTickerPlantQMNSEEQInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMNSEEQInfo.ConditionMeetArray[Cnt];
                }
                
            }
            catch (Exception recErrExp)
            {
                // Logged with the NSEEQ label. The MCXSEEQ overload uses the same label, so a log
                // line alone does not show which of the two failed.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(NSEEQ)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }

        /// <summary>
        /// Fills an NSEFAO output object. On top of the NSEEQ-style symbol and series, it carries
        /// instrument, option type, contract type, expiry and strike.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMNSEFAOInfo f_stInfoFeedQMNSEFAOInfo, CTickerPlantQMNSEFAOInfo f_objTickerPlantQMNSEFAOInfo)
        {
            try
            {
                // Default of 0 for every code other than the one tested below.
                short nDifferenceIn_NSE_IndexCode = 0;

                //Pack Message Header
                //Copy Header   
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.InfoFeedMsgHeader.MsgCategory;

                // Only an input code of exactly 80034 turns the output code into 35.
                if (f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_NSE_IndexCode = 35;

                // The input code is never stored, so the output loses the original value whenever
                // it is not 80034.
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_NSE_IndexCode;

                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.InfoFeedMsgHeader.SegmentId;
                // 12-byte header version copy, with the same length requirement on both arrays as
                // elsewhere.
                Buffer.BlockCopy(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nFTCode = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.FTCode;
                // Four fixed blocks follow: an 11-byte symbol, a 3-byte series, a 7-byte
                // instrument and a 3-byte option type. A failure in any one of them leaves the
                // later ones untouched.
                Buffer.BlockCopy(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.Symbol, 0, f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btSymbol, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.Series, 0, f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btSeries, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.Instrument, 0, f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btInstrument, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.OptionType, 0, f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btOptionType, 0, 3);
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btMarketType = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.MarketType;
                // Contract type, expiry and strike are copied as plain values, in that order, with
                // no conversion.
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nContractType = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.ContractType;
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nExpiryDate = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.ExpiryDate;
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nStrikePrice = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.StrikePrice;
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nClosePrice = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.ClosePrice;
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.PreviousClosePrice;
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nVolume = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.Volume;
                // Open interest is the last plain value before the message block.
                f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nOpenInterest = f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.OpenInterest;
                Buffer.BlockCopy(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.Message, 0, f_objTickerPlantQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btMessage, 0, 129);

                // The count is set here, and the array below is sized from the same input value.
                f_objTickerPlantQMNSEFAOInfo.m_nNoOfRecords = f_stInfoFeedQMNSEFAOInfo.NoOfRecords;
                int ArrayLimit = f_stInfoFeedQMNSEFAOInfo.NoOfRecords;
                // For a count of 0 the output gets an empty array rather than keeping any earlier
                // one.
                f_objTickerPlantQMNSEFAOInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // The input array must be at least as long as the count. Otherwise the loop
                    // throws part way, and the rest of the new array stays 0.
                    f_objTickerPlantQMNSEFAOInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMNSEFAOInfo.ConditionMeetArray[Cnt];
                }

            }
            catch (Exception recErrExp)
            {
                // Logged with the NSEFAO label. The MCXSEDER overload logs the same label.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(NSEFAO)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }

        /// <summary>
        /// Fills an MCXSEFAO output object. It matches the MCXFAO overload field for field and
        /// width for width, and adds the contract type.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMMCXSEFAOInfo f_stInfoFeedQMMCXSEFAOInfo, CTickerPlantQMMCXSEFAOInfo f_objTickerPlantQMMCXSEFAOInfo)
        {
            try
            {
                // Applied the same way as the mapped code in every other overload.
                short nDifferenceIn_MCXFAO_IndexCode = 0;

                //Pack Message Header
                //Copy Header
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InfoFeedMsgHeader.MsgCategory;

                // An input code of 80034 maps to 35; everything else maps to 0.
                if (f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_MCXFAO_IndexCode = 35;

                // Stores the mapped value, so the output code is either 35 or 0.
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_MCXFAO_IndexCode;

                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InfoFeedMsgHeader.SegmentId;
                // 12-byte header version copy into the output header's array.
                Buffer.BlockCopy(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nFTCode = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.FTCode;
                // 16-byte symbol, followed by a 7-byte instrument, the same widths as in the
                // MCXFAO overload.
                Buffer.BlockCopy(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.Symbol, 0, f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_btSymbol, 0, 16);
                Buffer.BlockCopy(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.Instrument, 0, f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_btInstrument, 0, 7);
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nStrikePrice = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.StrikePrice;
                // 3-byte option type, copied between the strike and the expiry in this overload's
                // order.
                Buffer.BlockCopy(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.OptionType, 0, f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_btOptionType, 0, 3);
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nExpiryDate = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.ExpiryDate;
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_btMarketType = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.MarketType;
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nClosePrice = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.ClosePrice;
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.PreviousClosePrice;
                // Instrument and underlying identifiers are copied unchanged and not
                // cross-checked.
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nInstrumentIdentifier = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InstrumentIdentifier;
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nIdentifierOfTheUnderlying = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.IdentifierOfTheUnderlying;
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nVolume = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.Volume;
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nOpenInterest = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.OpenInterest;
                // Contract type is copied after open interest here, later than in the NSE
                // derivative overloads. The order matters only for which fields are already
                // written when a failure stops the copy.
                f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nContractType = f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.ContractType;
                // 129-byte message block, as in all overloads.
                Buffer.BlockCopy(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.Message, 0, f_objTickerPlantQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_btMessage, 0, 129);

                // Count first, then the array, so on failure the two can disagree.
                f_objTickerPlantQMMCXSEFAOInfo.m_nNoOfRecords = f_stInfoFeedQMMCXSEFAOInfo.NoOfRecords;
                int ArrayLimit = f_stInfoFeedQMMCXSEFAOInfo.NoOfRecords;
                // A negative count throws OverflowException here, after the count has already been
                // stored.
                f_objTickerPlantQMMCXSEFAOInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // Copies exactly count entries. With a count of 5 and a 4-entry input, indexes
                    // 0 to 3 are filled before the exception.
                    f_objTickerPlantQMMCXSEFAOInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMMCXSEFAOInfo.ConditionMeetArray[Cnt];
                }

            }
            catch (Exception recErrExp)
            {
                // Logged with the MCXSEFAO label, then swallowed.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(MCXSEFAO)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }

        /// <summary>
        /// Fills an MCXSEEQ output object. The input record member is spelled
        /// InfoFeedQMMCXSEQERecordInfo, unlike the output's InfoFeedQMMCXSEEQRecordInfo, and every
        /// read below uses the input spelling.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMMCXSEEQInfo f_stInfoFeedQMMCXSEEQInfo, CTickerPlantQMMCXSEEQInfo f_objTickerPlantQMMCXSEEQInfo)
        {
            try
            {
                // Same 0 default as the other overloads.
                short nDifferenceIn_NSE_IndexCode = 0;

                //Pack Message Header
                //Copy Header   
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.InfoFeedMsgHeader.MsgCategory;

                // Only an exact 80034 yields 35.
                if (f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_NSE_IndexCode = 35;

                // Overwrites the output code unconditionally.
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_NSE_IndexCode;

                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.InfoFeedMsgHeader.SegmentId;
                // 12-byte version copy, which needs both header arrays to be at least that long.
                Buffer.BlockCopy(f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nFTCode = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.FTCode;
                // The symbol is 13 bytes for this segment, wider than the 11 bytes of the NSE
                // equity overload, with the same 3-byte series after it.
                Buffer.BlockCopy(f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.Symbol, 0, f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_btSymbol, 0, 13);
                Buffer.BlockCopy(f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.Series, 0, f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_btSeries, 0, 3);
                // Market type is copied as a single value.
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_btMarketType = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.MarketType;
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nClosePrice = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.ClosePrice;
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.PreviousClosePrice;
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nVolume = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.Volume;
                f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nOpenInterest = f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.OpenInterest;
                // 129-byte message block.
                Buffer.BlockCopy(f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.Message, 0, f_objTickerPlantQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_btMessage, 0, 129);

                // The count is stored first, as in the other overloads.
                f_objTickerPlantQMMCXSEEQInfo.m_nNoOfRecords = f_stInfoFeedQMMCXSEEQInfo.NoOfRecords;
                int ArrayLimit = f_stInfoFeedQMMCXSEEQInfo.NoOfRecords;
                // A fresh array of the input count replaces the previous one.
                f_objTickerPlantQMMCXSEEQInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // Index-by-index copy bounded by the count, not by the input array's own
                    // length.
                    f_objTickerPlantQMMCXSEEQInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMMCXSEEQInfo.ConditionMeetArray[Cnt];
                }

            }
            catch (Exception recErrExp)
            {
                // Logged with the NSEEQ label, shared with the NSE equity overload.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(NSEEQ)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }

        /// <summary>
        /// Fills an MCXSEDER output object. It is the only overload that copies unique identifiers
        /// for the contract and its underlying, and it has no market type or series field.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMMCXSEDERInfo f_stInfoFeedQMCXSEDERInfo, CTickerPlantQMMCXSEDERInfo f_objTickerPlantQMMCXSEDERInfo)
        {
            try
            {
                // Default of 0 for non-matching input codes.
                short nDifferenceIn_NSE_IndexCode = 0;

                //Pack Message Header
                //Copy Header   
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.InfoFeedMsgHeader.MsgCategory;

                // An input of 80034 sets 35; all other codes leave 0.
                if (f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_NSE_IndexCode = 35;

                // The mapped code replaces any earlier output code.
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_NSE_IndexCode;

                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.InfoFeedMsgHeader.SegmentId;
                // 12-byte header version copy.
                Buffer.BlockCopy(f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                // These identifiers are copied before FTCode and the byte blocks, so they are
                // already set if a later block copy fails.
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nUnderlyingUniqueIdentifier = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.UnderlyingUniqueIdentifier;
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nUniqueIdentifier = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.UniqueIdentifier;

                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nFTCode = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.FTCode;
                // 13-byte symbol for this segment.
                Buffer.BlockCopy(f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.Symbol, 0, f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_btSymbol, 0, 13);
                // The instrument is 11 bytes here, against 7 in the other derivative overloads.
                // Both arrays must hold at least 11 bytes.
                Buffer.BlockCopy(f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.Instrument, 0, f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_btInstrument, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.OptionType, 0, f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_btOptionType, 0, 3);
                // Contract type, expiry and strike are copied as plain values.
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nContractType = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.ContractType;
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nExpiryDate = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.ExpiryDate;                
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nStrikePrice = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.StrikePrice;
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nClosePrice = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.ClosePrice;
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.PreviousClosePrice;
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nVolume = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.Volume;
                f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nOpenInterest = f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.OpenInterest;
                // 129-byte message block.
                Buffer.BlockCopy(f_stInfoFeedQMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.Message, 0, f_objTickerPlantQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_btMessage, 0, 129);

                // The count is set before the array is rebuilt.
                f_objTickerPlantQMMCXSEDERInfo.m_nNoOfRecords = f_stInfoFeedQMCXSEDERInfo.NoOfRecords;
                int ArrayLimit = f_stInfoFeedQMCXSEDERInfo.NoOfRecords;
                // A count of 0 gives an empty array; a negative one throws before any entry is
                // copied.
                f_objTickerPlantQMMCXSEDERInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // The input must hold at least count entries, or the loop throws part way
                    // through.
                    f_objTickerPlantQMMCXSEDERInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMCXSEDERInfo.ConditionMeetArray[Cnt];
                }

            }
            catch (Exception recErrExp)
            {
                // Logged with the NSEFAO label, the same label the NSE derivative overload uses.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(NSEFAO)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }

        /// <summary>
        /// Fills an NCXFAO output object. Its fields and widths match the NSEFAO overload, except
        /// that there is no series block.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMNCXFAOInfo f_stInfoFeedQMNCXFAOInfo, CTickerPlantQMNCXFAOInfo f_objTickerPlantQMNCXFAOInfo)
        {
            try
            {
                // 0 unless the tested code matches.
                short nDifferenceIn_NSE_IndexCode = 0;

                //Pack Message Header
                //Copy Header   
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.InfoFeedMsgHeader.MsgCategory;

                // Exact match on 80034 only.
                if (f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_NSE_IndexCode = 35;

                // Stores 35 or 0, never the input code.
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_NSE_IndexCode;
                
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.InfoFeedMsgHeader.SegmentId;
                // 12-byte header version copy.
                Buffer.BlockCopy(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nFTCode = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.FTCode;
                // An 11-byte symbol, a 7-byte instrument and a 3-byte option type are copied in
                // that order, with no series between them.
                Buffer.BlockCopy(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.Symbol, 0, f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_btSymbol, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.Instrument, 0, f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_btInstrument, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.OptionType, 0, f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_btOptionType, 0, 3);
                // Market type and contract type are both single values, copied as they are.
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_btMarketType = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.MarketType;                
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nContractType = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.ContractType;
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nExpiryDate = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.ExpiryDate;
                // Strike, then the close prices, are copied without scaling.
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nStrikePrice = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.StrikePrice;
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nClosePrice = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.ClosePrice;
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.PreviousClosePrice;
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nVolume = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.Volume;
                f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nOpenInterest = f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.OpenInterest;                
                // 129-byte message block.
                Buffer.BlockCopy(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.Message, 0, f_objTickerPlantQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_btMessage, 0, 129);

                // Count before array, as in every overload.
                f_objTickerPlantQMNCXFAOInfo.m_nNoOfRecords = f_stInfoFeedQMNCXFAOInfo.NoOfRecords;
                int ArrayLimit = f_stInfoFeedQMNCXFAOInfo.NoOfRecords;
                // The array length equals the input count; for a count of 4 the array has 4 slots.
                f_objTickerPlantQMNCXFAOInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // Each slot takes the input entry at the same index.
                    f_objTickerPlantQMNCXFAOInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMNCXFAOInfo.ConditionMeetArray[Cnt];
                }
                
            }
            catch (Exception recErrExp)
            {
                // Logged with the NCXFAO label; the caller still gets 0.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(NCXFAO)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }

        /// <summary>
        /// Fills a contributors FOREX spot output object. Instead of symbol and instrument fields,
        /// it copies a 21-byte source, a 21-byte exchange symbol and a 41-byte composite symbol,
        /// with no expiry, strike, market type or contract type.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMTPContributorsFOREXSpotInfo f_stInfoFeedQMTPContributorsFOREXSpotInfo, CTickerPlantQMTPContributorsFOREXSpotInfo f_objTickerPlantQMTPContributorsFOREXSpotInfo)
        {
            try
            {
                // Uses the same default and mapping as the exchange overloads.
                short nDifferenceIn_TPC_IndexCode = 0;

                //Pack Message Header
                //Copy Header   
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.InfoFeedMsgHeader.MsgCategory;

                // 80034 maps to 35 here too; every other code maps to 0.
                if (f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_TPC_IndexCode = 35;

                // Overwrites the output code with the mapped value.
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_TPC_IndexCode;
                
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.InfoFeedMsgHeader.SegmentId;
                // 12-byte header version copy.
                Buffer.BlockCopy(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nFTCode = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.FTCode;
                // Each of the three name blocks is copied at its full fixed width, so any bytes
                // after the text inside that width come across too.
                Buffer.BlockCopy(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.Source, 0, f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btSource, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.ExchangeSymbol, 0, f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btExchangeSymbol, 0, 21);
                // The 41-byte composite block is the widest name copy in the file, and both arrays
                // must be at least that long.
                Buffer.BlockCopy(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.CompositeSymbol, 0, f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btCompositeSymbol, 0, 41);
                // Close and previous close are copied as raw values.
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nClosePrice = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.ClosePrice;
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.PreviousClosePrice;
                // Volume and open interest are copied for spot records as well; the code does no
                // filtering by record kind.
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nVolume = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.Volume;
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nOpenInterest = f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.OpenInterest;
                // 129-byte message block.
                Buffer.BlockCopy(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.Message, 0, f_objTickerPlantQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btMessage, 0, 129);

                // The count is stored first.
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.m_nNoOfRecords = f_stInfoFeedQMTPContributorsFOREXSpotInfo.NoOfRecords;
                int ArrayLimit = f_stInfoFeedQMTPContributorsFOREXSpotInfo.NoOfRecords;
                // A fresh array sized from the input count replaces the old one.
                f_objTickerPlantQMTPContributorsFOREXSpotInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // Copies entries up to the count; a shorter input array throws here.
                    f_objTickerPlantQMTPContributorsFOREXSpotInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMTPContributorsFOREXSpotInfo.ConditionMeetArray[Cnt];
                }

            }
            catch (Exception recErrExp)
            {
                // Logged with the TPContributorsFOREXSpot label, then swallowed.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(TPContributorsFOREXSpot)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }

        /// <summary>
        /// Fills an NCDEXFAO output object with the same fields, widths and order as the NCXFAO
        /// overload.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedQMNCDEXFAOInfo f_stInfoFeedQMNCDEXFAOInfo, CTickerPlantQMNCDEXFAOInfo f_objTickerPlantQMNCDEXFAOInfo)
        {
            try
            {
                // Starts at 0 for any code that does not match.
                short nDifferenceIn_NSE_IndexCode = 0;

                //Pack Message Header
                //Copy Header   
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.InfoFeedMsgHeader.MsgCategory;

                // Only an input code of 80034 changes the value to 35.
                if (f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.InfoFeedMsgHeader.MsgCode == 80034)
                    nDifferenceIn_NSE_IndexCode = 35;

                // The output code becomes the mapped value, not the input code.
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode = nDifferenceIn_NSE_IndexCode;
                
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.InfoFeedMsgHeader.SegmentId;
                // 12-byte header version copy.
                Buffer.BlockCopy(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nFTCode = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.FTCode;
                // 11-byte symbol, then a 7-byte instrument and a 3-byte option type, matching the
                // NCXFAO widths.
                Buffer.BlockCopy(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.Symbol, 0, f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_btSymbol, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.Instrument, 0, f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_btInstrument, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.OptionType, 0, f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_btOptionType, 0, 3);
                // Market type and contract type are copied as single values.
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_btMarketType = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.MarketType;
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nContractType = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.ContractType;
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nExpiryDate = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.ExpiryDate;
                // Strike is copied after expiry, as in the NCXFAO overload.
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nStrikePrice = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.StrikePrice;
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nClosePrice = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.ClosePrice;
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nPreviousClosePrice = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.PreviousClosePrice;
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nVolume = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.Volume;
                f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nOpenInterest = f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.OpenInterest;
                // 129-byte message block.
                Buffer.BlockCopy(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.Message, 0, f_objTickerPlantQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_btMessage, 0, 129);

                // The count is stored before the array, so on failure the two may not match.
                f_objTickerPlantQMNCDEXFAOInfo.m_nNoOfRecords = f_stInfoFeedQMNCDEXFAOInfo.NoOfRecords;
                int ArrayLimit = f_stInfoFeedQMNCDEXFAOInfo.NoOfRecords;
                // A count of 0 gives an empty array; a negative count throws OverflowException.
                f_objTickerPlantQMNCDEXFAOInfo.m_nConditionMeetArray = new short[ArrayLimit];
                for (int Cnt = 0; Cnt < ArrayLimit; Cnt++)
                {
                    // Copies input entries 0 to count minus 1 into the new array.
                    f_objTickerPlantQMNCDEXFAOInfo.m_nConditionMeetArray[Cnt] = f_stInfoFeedQMNCDEXFAOInfo.ConditionMeetArray[Cnt];
                }

            }
            catch (Exception recErrExp)
            {
                // Logged with the NCDEXFAO label; the exception goes no further and 0 is returned.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "ConvertStructToClassInfo(NCDEXFAO)", recErrExp.Message, (short)ENUMErrorNumbers.UnknownError);
            }
            return 0; // return dummy Value           
        }
    }
}
