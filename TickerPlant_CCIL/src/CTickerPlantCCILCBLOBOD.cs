using System;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// Start-of-day notice read from a file. Its layout matches the end-of-day notice field for
    /// field.
    /// </summary>
    public class CTickerPlantCCILCBLOBOD
    {
        //THIS FILE IS CREATED AT 05:30 AM - 01:30 AM below structure will not be created as packet from TCP side. files will have below data strucuture
        //BYTE 0 - 15
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        //Below fields will have applicable values on the day of downloading instrument master file.
        public Byte m_btMarketType;//Index 16
        public Byte m_btProductType;//Index 17
        public Byte[] m_btSessionType; //Index 18 - 21 ; NR -  Normal; OT - OverTime

        public Int32 m_nFileGeneratedDateAndTime;//Index 22 - 25

        /// <summary>
        /// The session type buffer is four bytes, matching index 18 to 21.
        /// </summary>
        public CTickerPlantCCILCBLOBOD()
        {
            m_btSessionType = new byte[4];
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();

        }
    }
}
