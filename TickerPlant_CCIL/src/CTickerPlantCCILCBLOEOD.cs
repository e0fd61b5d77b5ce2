using System;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// End-of-day notice. It has the same layout as the start-of-day notice, though its timestamp
    /// field is named differently.
    /// </summary>
    public class CTickerPlantCCILCBLOEOD
    {
        //THIS FILE WILL BE SENT FROM TCP GATEWAY IN BROADCAST 2 TIMES A DAY ONCE AT 05:30AM BEFORE FEED DOWN AND WHEN TCP TAKES CONTROL AFTER CBLO FEEED UP AND MARKET OPENS.
        //BYTE 0 - 15
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        //Below fields will have applicable values on the day of downloading instrument master file.
        public Byte m_btMarketType;//Index 16
        public Byte m_btProductType;//Index 17
        public Byte[] m_btSessionType; //Index 18 - 21 ; NR -  Normal; OT - OverTime

        public Int32 FileGeneratedDateAndTime;//Index 22 - 25

        public CTickerPlantCCILCBLOEOD()
        {
            m_btSessionType = new byte[4];
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();

        }
    }
}
