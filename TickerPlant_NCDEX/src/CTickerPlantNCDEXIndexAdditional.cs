/*
 * Carries the extra statistics for one index: previous-day, weekly, monthly, 52-week and lifetime
 * price levels, plus two 52-week timestamps and a 21-byte name. It sits alongside the basic index
 * record and uses the same segment value, 9, but reports its own message code. The constructor
 * allocates the header and the name buffer, and CopyFrom overwrites every scalar and copies the
 * name bytes into this object's existing buffer. A later copy therefore never aliases the source's
 * array.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    public class CTickerPlantNCDEXIndexAdditional : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Byte[] m_btIndexName;
        public Int32 m_nPrevOpenPrice;
        public Int32 m_nPrevHighPrice;
        public Int32 m_nPrevLowPrice;
        public Int32 m_nPreviousToPreviousDayClose;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        /// <summary>
        /// The two timestamps are kept as plain Int32 values, with no conversion anywhere in this
        /// class.
        /// </summary>
        public Int32 m_nWeek52HighMsgTimeStamp;
        public Int32 m_nWeek52LowMsgTimeStamp;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;

        #region METHODS

        public override Int32 GetSegmentId()
        {
            return 9;
        }
        
        public override Int32 GetInstrumentType()
        {
            // Depends on the header allocated in the constructor, so it fails with
            // NullReferenceException if the public field is later nulled.
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            // A constant code that is independent of the header's contents.
            return 90008;
        }

        public CTickerPlantNCDEXIndexAdditional()
        {
            // CopyFrom copies exactly 21 bytes, so this length and the copy count must change
            // together.
            m_btIndexName = new Byte[21];
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// The header, index name, code and all price and 52-week timestamp values are copied.
        /// </summary>
        public void CopyFrom(CTickerPlantNCDEXIndexAdditional f_objTickerPlantNCDEXIndexAdditional)
        {
            // The header goes first, so a null argument fails before anything is written. An
            // ArgumentException from the name copy on the next line would leave the header already
            // replaced.
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNCDEXIndexAdditional.m_objTickerPlantMsgHeader);
            Buffer.BlockCopy(f_objTickerPlantNCDEXIndexAdditional.m_btIndexName, 0, this.m_btIndexName, 0, 21);
            this.m_nFTCode = f_objTickerPlantNCDEXIndexAdditional.m_nFTCode;
            this.m_nWeek52HighPrice = f_objTickerPlantNCDEXIndexAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantNCDEXIndexAdditional.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantNCDEXIndexAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantNCDEXIndexAdditional.m_nLifeTimeLowPrice;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantNCDEXIndexAdditional.m_nPreviousToPreviousDayClose;
            this.m_nPrevOpenPrice = f_objTickerPlantNCDEXIndexAdditional.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantNCDEXIndexAdditional.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantNCDEXIndexAdditional.m_nPrevLowPrice;
            this.m_nWeekClosePrice = f_objTickerPlantNCDEXIndexAdditional.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantNCDEXIndexAdditional.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantNCDEXIndexAdditional.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantNCDEXIndexAdditional.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantNCDEXIndexAdditional.m_nMonthLowPrice;
            this.m_nWeek52HighMsgTimeStamp = f_objTickerPlantNCDEXIndexAdditional.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52LowMsgTimeStamp = f_objTickerPlantNCDEXIndexAdditional.m_nWeek52LowMsgTimeStamp;
        }

        #endregion

    } // End of CTickerPlantNCDEXIndexAdditional class
} // End of namespace TickerPlant_NCDEX
