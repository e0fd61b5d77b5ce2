using System;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// Extra index statistics for segment 9, message code 90008.
    /// </summary>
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
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return 90008;
        }

        public CTickerPlantNCDEXIndexAdditional()
        {
            m_btIndexName = new Byte[21];
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Only the header, index name, code, 52-week, lifetime and previous-to-previous close
        /// values are copied; open, high, low, weekly, monthly and 52-week timestamp fields keep
        /// their earlier values.
        /// </summary>
        public void CopyFrom(CTickerPlantNCDEXIndexAdditional f_objTickerPlantNCDEXIndexAdditional)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNCDEXIndexAdditional.m_objTickerPlantMsgHeader);
            // The 21 bytes match the index name size set in the constructor; a shorter source
            // array makes BlockCopy throw.
            Buffer.BlockCopy(f_objTickerPlantNCDEXIndexAdditional.m_btIndexName, 0, this.m_btIndexName, 0, 21);
            this.m_nFTCode = f_objTickerPlantNCDEXIndexAdditional.m_nFTCode;
            this.m_nWeek52HighPrice = f_objTickerPlantNCDEXIndexAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantNCDEXIndexAdditional.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantNCDEXIndexAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantNCDEXIndexAdditional.m_nLifeTimeLowPrice;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantNCDEXIndexAdditional.m_nPreviousToPreviousDayClose;
        }

        #endregion

    } // End of CTickerPlantNCDEXIndexAdditional class
} // End of namespace TickerPlant_NCDEX
