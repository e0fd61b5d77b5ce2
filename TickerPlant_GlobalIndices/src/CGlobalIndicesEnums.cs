using System;

namespace TickerPlant_GlobalIndices
{
    /// <summary>
    /// Message codes of the global indices feed: 1 is the touchline (CMSG_GLBLINDEX_TOUCHLINE).
    /// </summary>
    public enum ENUM_GLOBAL_INDICES_MSG_CODES
    {
        ENUM_CMSG_GLBLINDEX_TOUCHLINE = 1
    }

    /// <summary>
    /// Answers of the global indices scrip store's IsKeyExist: 1 when the key is held, 0 when not.
    /// </summary>
    public class CTickerPlantTrueFalse
    {
        public const Int16 TRUE = 1;
        public const Int16 FALSE = 0;
    }
}
