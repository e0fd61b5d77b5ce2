using System;

namespace TickerPlant_LME
{
    /// <summary>
    /// Names under which the LME files read the segment, instrument types, message code, log flag
    /// and field sizes: LME is segment 7 (CTickerPlantLMETouchline.GetSegmentId), metal, plastic and
    /// steel are instrument types 1, 2, 3 (CLMEConstants.InfoFeedLMEInstrumentTypes), the
    /// additional info code is INFOFEED_USER_LME_ADDITIONAL_INFO_MSG_CODE and the log flag is the
    /// LME error log (13 of CErrorLog).
    /// </summary>
    internal class CNSEConstants
    {
        public enum eNSE_SEGMENT_ENUM
        {
            e_NSE_LME = 7
        }

        public enum eNSE_INSTRUMENT_TYPE
        {
            e_METALS = (int)CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_METAL_INST,
            e_PLASTIC = (int)CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_PLASTIC_INST
        }

        public enum eNSEMsgCode
        {
            e_NSE_INFO_ADDITIONAL_MSGCODE = (int)CLMEConstants.InfoFeedLMEAdditionalMsgCode.INFOFEED_USER_LME_ADDITIONAL_INFO_MSG_CODE
        }
    }

    internal class CAppTables
    {
        public enum EnumSegmentId
        {
            LME = 7
        }
    }

    internal class CSplitIndexRepository
    {
        public enum EnumInstrumentType
        {
            LME_PLASTIC_TOUCHLINE = (int)CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_PLASTIC_INST,
            LME_STEEL_TOUCHLINE = (int)CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_STEEL_INST
        }
    }

    internal enum LOGLEVELS
    {
        LOGERROR = 13
    }

    internal enum LOG_TYPE
    {
        ERROR = 13
    }

    /// <summary>
    /// Byte sizes of the LME master fields: each CLMEConstants length plus a trailing null (prompt
    /// date code 2 + 1, grade code 4 + 1, prompt date display 10 + 1, description 30 + 1, names 50 + 1).
    /// </summary>
    internal class TickerPlantLMEConstants
    {
        public const int DATA_SIZE_THREE = 3;
        public const int DATA_SIZE_FIVE = 5;
        public const int DATA_SIZE_ELEVEN = 11;
        public const int DATA_SIZE_THIRTY_ONE = 31;
        public const int DATA_SIZE_FIFTY_ONE = 51;
    }

    /// <summary>
    /// Session indicator of an LME scrip, as the feed numbers it (the intraday history window (031) and
    /// the main program's LME toolbar read the same numbers: ring kerb 1, select 2, inter office 3,
    /// report 4, administration (official) 5, ring (unofficial) 6, kerb 7).
    /// </summary>
    public enum LME_SessionTypes
    {
        LME_UnOfficial_Ring_Kerb = 1,
        LME_SELECT = 2,
        LME_Inter_Office = 3,
        LME_REPORT = 4,
        LME_Official = 5,
        LME_Unofficial = 6,
        LME_UnOfficial_Kerb = 7
    }
}
