/*
 * Wraps one index reply record in a message header for segment 4. The record holds the code, index
 * code, 18-byte name, scrip count, and the current, open, close, weekly and daily high and low,
 * and previous close values. The constructor creates both parts, so CopyFrom can write into them
 * directly. Through CGeneralMessage it reports fixed codes: segment 4, instrument type 1 and
 * message code 2.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CTickerPlantNSEEQIndicesInfo : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNSEEQIndicesInfoReply m_objTickerPlantNSEEQIndicesInfoReply;

        public CTickerPlantNSEEQIndicesInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantNSEEQIndicesInfoReply = new CTickerPlantNSEEQIndicesInfoReply();
        }

        /// <summary>
        /// All three codes are constants and ignore the header, so the header's own segment,
        /// instrument type and message code may differ after CopyFrom. The index information
        /// message returns the same segment and message code, but takes its instrument type from
        /// its header instead.
        /// </summary>
        public override int GetSegmentId()
        {
            return 4;
        }
        public override int GetInstrumentType()
        {
            return 1;
        }
        public override int GetMsgCode()
        {
            return 2;
        }
        /// <summary>
        /// Throws NullReferenceException on a null argument or a null reply inside it. It
        /// overwrites every reply field, zeros included, plus the header's segment, instrument
        /// type, code, category, timestamp, length and the 12-byte version.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEEQIndicesInfo f_objTickerPlantNSEEQIndicesInfo)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            Buffer.BlockCopy(f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // The index name is copied as 18 raw bytes with no terminator handling. The source
            // buffer must hold at least 18 bytes or BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_btIndexName, 0, m_objTickerPlantNSEEQIndicesInfoReply.m_btIndexName, 0, 18);
            m_objTickerPlantNSEEQIndicesInfoReply.m_nCloseIndexValue = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nCloseIndexValue;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nFTCode = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nFTCode;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nIndexCode = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nIndexCode;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nIndexValue = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nIndexValue;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nNumberOfScrips = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nNumberOfScrips;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nOpenIndexValue = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nOpenIndexValue;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nPreviousCloseIndexValue = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nPreviousCloseIndexValue;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nTodayHigh = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nTodayHigh;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nTodayLow = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nTodayLow;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nWeeklyHigh = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nWeeklyHigh;
            m_objTickerPlantNSEEQIndicesInfoReply.m_nWeeklyLow = f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nWeeklyLow;
        }

    }
}
