/*
 * Holds one additional-statistics record for a debt instrument. It carries a message header and
 * previous-day, weekly, monthly, 52-week and lifetime price and yield figures. It also carries two
 * trade-value totals and a table of 50 indicator type/value pairs. The constructor allocates the
 * header and all 50 indicator slots up front, so CopyFrom can write into existing objects instead
 * of creating new ones. CopyFrom overwrites the target's fields from a source instance, while the
 * three getters return fixed codes without reading the header.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    public class CTickerPlantMCXSEDEBTAdditional
    {
        
        //Message header
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        //Security ID for the Touchline Record.
        public int m_nFTCode;
        //This field represents a unique number assigned to a particular instrument.
        public int m_nUniqueInstrumentIdentifier;
        //Normal Market - Closing Price
        public int m_nPrevLTP;
        //Yield
        public int m_nPrevLTY;
        //Normal Market - High & Low
        public int m_nPrevOpenPrice;
        //Normal Market - High & Low
        public int m_nPrevHighPrice;
        //Normal Market - High & Low
        public int m_nPrevLowPrice;
        //Normal Market - Closing Price
        public int m_nPrevClosePrice;
        //Yield at the Opening
        public int m_nPrevOpenYield;
        //Maximum Yield
        public int m_nPrevHighYield;
        //Minimum Yield
        public int m_nPrevLowYield;
        //Yield of Closing
        public int m_nPrevCloseYield;
        //Total trade value
        public double m_nPrevTotalTradeValue;
        //Week total trade value
        public double m_nWeekTotalTradeValue;
        //Closing Price 
        public int m_nWeekClosePrice;
        //Closing Yield
        public int m_nWeekCloseYield;
        //Highest Price 
        public int m_nWeekHighPrice;
        //Highest Yield
        public int m_nWeekHighYield;
        //Lowest Price
        public int m_nWeekLowPrice;
        //Lowest Yield
        public int m_nWeekLowYield;
        //Maximum Price
        public int m_nMonthHighPrice;
        //Maximum Yield
        public int m_nMonthHighYield;
        //Minimum Price
        public int m_nMonthLowPrice;
        //Minimum Yield
        public int m_nMonthLowYield;
        //MAX PRICE
        public int m_nWeek52HighPrice;
        //MAX YIELD
        public int m_nWeek52HighYield;
        //MIN PRICE
        public int m_nWeek52LowPrice;
        //MIN YIELD
        public int m_nWeek52LowYield;
        /// <summary>
        /// The lifetime extremes are not computed in this class; CopyFrom carries them over like
        /// the other price and yield fields.
        /// </summary>
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeHighYield;
        public int m_nLifeTimeLowPrice;
        public int m_nLifeTimeLowYield;
        /// <summary>
        /// Sized to 50 by the constructor. CopyFrom loops exactly 50 times over both source and
        /// target, so a shorter array on either side throws IndexOutOfRangeException and a null
        /// slot throws NullReferenceException.
        /// </summary>
        public CTickerPlantMCXSEDEBTIndicatorValues[] m_objTickerPlantIndicatorValues;

        public CTickerPlantMCXSEDEBTAdditional()
        {
            // Allocated here because CopyFrom assigns straight into the header's fields and its
            // version bytes without any null check.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantIndicatorValues = new CTickerPlantMCXSEDEBTIndicatorValues[50];
            // Every slot gets its own object, so a fresh record reads type 0 and value 0.0 in all
            // 50 entries rather than null.
            for (int count = 0; count < 50; count++)
                m_objTickerPlantIndicatorValues[count] = new CTickerPlantMCXSEDEBTIndicatorValues();
        }

        /// <summary>
        /// Returns a fixed value that is independent of m_objTickerPlantMsgHeader.m_nSegmentId.
        /// Copying a header with CopyFrom never changes what this returns.
        /// </summary>
        public int GetSegmentId()
        {
            return (34);
        }

        /// <summary>
        /// Fixed value, like GetSegmentId; it does not read m_nInstrumentType from the header.
        /// </summary>
        public int GetInstrumentType()
        {
            return (3);
        }

        /// <summary>
        /// Fixed value, like GetSegmentId; it does not read m_nMsgCode from the header.
        /// </summary>
        public int GetMsgCode()
        {
            return (1);
        }
        
        /// <summary>
        /// Overwrites this record from the source in three steps: header fields, then scalar
        /// figures, then the indicator table. Nothing is checked, so a null source, header or array
        /// throws partway through and leaves this record partly updated.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEDEBTAdditional f_objTickerPlantMCXSEDEBTAdditional)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Copies exactly 12 bytes of the version. Buffer.BlockCopy throws
            // ArgumentNullException if either array is null and ArgumentException if either holds
            // fewer than 12 bytes. Target bytes past index 11 are left untouched.
            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            // Nothing checks that source and target describe the same instrument; the identifiers
            // are simply replaced.
            this.m_nFTCode = f_objTickerPlantMCXSEDEBTAdditional.m_nFTCode;
            this.m_nUniqueInstrumentIdentifier = f_objTickerPlantMCXSEDEBTAdditional.m_nUniqueInstrumentIdentifier;
            this.m_nWeek52HighPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowPrice;
            this.m_nWeek52HighYield = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighYield;
            this.m_nWeek52LowYield = f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowYield;
            this.m_nMonthHighPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nMonthLowPrice;
            this.m_nMonthHighYield = f_objTickerPlantMCXSEDEBTAdditional.m_nMonthHighYield;
            this.m_nMonthLowYield = f_objTickerPlantMCXSEDEBTAdditional.m_nMonthLowYield;
            this.m_nWeekClosePrice = f_objTickerPlantMCXSEDEBTAdditional.m_nWeekClosePrice;
            this.m_nWeekCloseYield = f_objTickerPlantMCXSEDEBTAdditional.m_nWeekCloseYield;
            this.m_nWeekHighPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nWeekLowPrice;
            this.m_nWeekHighYield = f_objTickerPlantMCXSEDEBTAdditional.m_nWeekHighYield;
            this.m_nWeekLowYield = f_objTickerPlantMCXSEDEBTAdditional.m_nWeekLowYield;
            this.m_nLifeTimeHighPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeHighYield = f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeHighYield;
            this.m_nLifeTimeLowPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeLowPrice;
            this.m_nLifeTimeLowYield = f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeLowYield;
            this.m_nPrevHighPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevLowPrice;
            this.m_nPrevOpenPrice = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevOpenPrice;
            this.m_nPrevClosePrice = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevClosePrice;
            this.m_nPrevOpenYield = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevOpenYield;
            this.m_nPrevHighYield = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevHighYield;
            this.m_nPrevLowYield = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevLowYield;
            this.m_nPrevCloseYield = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevCloseYield;
            this.m_nPrevLTP = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevLTP;
            this.m_nPrevLTY = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevLTY;
            // The trade-value totals are double while the other figures are int, and plain
            // assignment keeps each at full precision.
            this.m_nPrevTotalTradeValue = f_objTickerPlantMCXSEDEBTAdditional.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradeValue = f_objTickerPlantMCXSEDEBTAdditional.m_nWeekTotalTradeValue;
            // Copies the values into this record's own entries instead of copying the array
            // reference. For example, after copying, changing source entry 3's value leaves this
            // record's entry 3 unchanged, because the two share no indicator objects.
            for (int count = 0; count < 50; count++)
            {
                this.m_objTickerPlantIndicatorValues[count].m_nIndicatorType = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantIndicatorValues[count].m_nIndicatorType;
                this.m_objTickerPlantIndicatorValues[count].m_nIndicatorValues = f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantIndicatorValues[count].m_nIndicatorValues;
            }
        }
    }

    /// <summary>
    /// A single type/value pair in the indicator table; a record holds 50 of these.
    /// </summary>
    public class CTickerPlantMCXSEDEBTIndicatorValues
    {
        public Int16 m_nIndicatorType;
        public Double m_nIndicatorValues;

        /// <summary>
        /// Leaves both fields at their defaults, type 0 and value 0.0, which is what every unused
        /// slot in the table holds.
        /// </summary>
        public CTickerPlantMCXSEDEBTIndicatorValues()
        {
        }
    }
}
