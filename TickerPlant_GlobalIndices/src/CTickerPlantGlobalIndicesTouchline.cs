/*
 * Holds one global index touchline message as public fields. These are a message header, the FT
 * code and index code, the open, high, low and close values, the 52-week high and low, the
 * previous close, the last update time and two fixed-size name buffers. The overrides report a
 * constant segment and message code, while the instrument type comes from the header. CopyFrom
 * writes another instance's values into this object's own header and name arrays instead of taking
 * the source's references. A stored copy therefore keeps its own arrays apart from the source's.
 */
using System;
using TickerPlant_Common;


namespace TickerPlant_GlobalIndices
{
    #region Description
    ////1   CMSG_GLBLINDEX_TOUCHLINE    Global Indices Touchline message
    #endregion
    public class CTickerPlantGlobalIndicesTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Int16 m_nIndexCode;
        public Int32 m_nOpenIndexValue;
        public Int32 m_nHighIndexValue;
        public Int32 m_nLowIndexValue;
        public Int32 m_nCloseIndexValue;
        public Int32 m_nHigh52WeekIndexValue;
        public Int32 m_nLow52WeekIndexValue;
        public Int32 m_nPreviousClosingIndex;
        public Int32 m_nLastUpdateTime;
        public byte[] m_btIndexLName;
        public byte[] m_btIndexName;

        public override int GetSegmentId()
        {
            // Returns the fixed info-futures-index segment constant; the header's own segment id
            // is not consulted.
            return (int)TickerPlantSegment.ENUM_INFOFUTIDX;
        }
        public override int GetInstrumentType()
        {
            // Read from the header, so the header must be filled in first
            // (ConvertStructToClassInfo does this) or the value is whatever the header was
            // constructed with.
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        public override int GetMsgCode()
        {
            return (int)ENUM_GLOBAL_INDICES_MSG_CODES.ENUM_CMSG_GLBLINDEX_TOUCHLINE;
        }
        public  CTickerPlantGlobalIndicesTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // The sizes 21 and 41 must match the byte counts CopyFrom passes to Buffer.BlockCopy.
            // A shorter array on either side makes BlockCopy throw ArgumentException.
            m_btIndexName = new byte[21];
            m_btIndexLName = new byte[41];
        }

        public void CopyFrom(CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader);
            m_nCloseIndexValue = f_objTickerPlantGlobalIndicesTouchline.m_nCloseIndexValue;
            m_nFTCode = f_objTickerPlantGlobalIndicesTouchline.m_nFTCode;
            m_nHigh52WeekIndexValue = f_objTickerPlantGlobalIndicesTouchline.m_nHigh52WeekIndexValue;
            m_nHighIndexValue = f_objTickerPlantGlobalIndicesTouchline.m_nHighIndexValue;
            m_nIndexCode = f_objTickerPlantGlobalIndicesTouchline.m_nIndexCode;
            m_nLastUpdateTime = f_objTickerPlantGlobalIndicesTouchline.m_nLastUpdateTime;
            m_nLow52WeekIndexValue = f_objTickerPlantGlobalIndicesTouchline.m_nLow52WeekIndexValue;
            m_nLowIndexValue = f_objTickerPlantGlobalIndicesTouchline.m_nLowIndexValue;
            m_nOpenIndexValue = f_objTickerPlantGlobalIndicesTouchline.m_nOpenIndexValue;
            m_nPreviousClosingIndex = f_objTickerPlantGlobalIndicesTouchline.m_nPreviousClosingIndex;
            // Copies bytes into this object's existing arrays, so the destination keeps its own
            // buffers after the copy.
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesTouchline.m_btIndexName, 0, m_btIndexName, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesTouchline.m_btIndexLName, 0, m_btIndexLName, 0, 41);
        }
    }
}
