using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Ids of the messages the terminal builds itself (custom indices), as the main program
    /// stamps them: segment 10001, instrument 1.
    /// </summary>
    public class CTPCommon
    {
        public enum EnumTickerSegmentId
        {
            CUSTOMINDEX = 10001
        }

        public enum EnumInstrumentType
        {
            INDEX = 1
        }
    }
}
