using System;

namespace TickerPlant_BSE
{
    /// <summary>
    /// Text widths of the BSE announcement messages (each buffer is the width plus one byte) and
    /// the number of attachments they carry.
    /// </summary>
    public enum tagConstTerminalBSEAnnouncementMsg
    {
        BSEANNOUNCEMENTMSG_MAX_HLINE = 300,
        BSEANNOUNCEMENTMSG_MAX_SCRIPID_LEN = 12,
        BSEANNOUNCEMENTMSG_MAX_ISINCODE = 20,
        BSEANNOUNCEMENTMSG_MAX_COMPANYNAME_LEN = 100,
        BSEANNOUNCEMENTMSG_MAX_STORY_DATA_LEN = 5120,
        BSEANNOUNCEMENTMSG_MAX_ATTACHMENT = 4,
        BSEANNOUNCEMENTMSG_MAX_ATTACHMENT_NAME_LEN = 100,
        BSEANNOUNCEMENTMSG_MAX_ATTACHMENT_PATH_LEN = 200
    }

    public enum tagConstTerminalBSEAnnouncementRTMsg
    {
        BSEANNOUNCEMENTRT_MAX_HLINE = 300,
        BSEANNOUNCEMENTRT_MAX_SCRIPID_LEN = 12,
        BSEANNOUNCEMENTRT_MAX_ISINCODE = 20,
        BSEANNOUNCEMENTRT_MAX_COMPANYNAME_LEN = 100,
        BSEANNOUNCEMENTRT_MAX_STORY_DATA_LEN = 5120,
        BSEANNOUNCEMENTRT_MAX_ATTACHMENT = 4,
        BSEANNOUNCEMENTRT_MAX_ATTACHMENT_NAME_LEN = 100,
        BSEANNOUNCEMENTRT_MAX_ATTACHMENT_PATH_LEN = 200
    }

    /// <summary>
    /// Width of the index time of a BSE index value (8 characters, buffer 9 bytes).
    /// </summary>
    public enum tagConstTerminalBSEEQIndex
    {
        TERMINALINDEX_MAX_INDEX_TIME = 8
    }

    /// <summary>
    /// Whether a BSE scrip is in the store: ACTIVE 1, INACTIVE 0.
    /// </summary>
    public enum EnumBSEValidity
    {
        INACTIVE = 0,
        ACTIVE = 1
    }

    /// <summary>
    /// Log flag handed (as short) to CErrorLog.WriteLog; FATAL goes to the BSE log (flag 5).
    /// </summary>
    public enum EnumLogPriority
    {
        FATAL = 5
    }

    /// <summary>
    /// BSE index instrument type (1, the type the BSE index messages report) and the message code
    /// of the index additional info (90001, what CTickerPlantBSEEQIndexAdditional reports).
    /// </summary>
    public class CBCpp
    {
        public enum INSTRUMENT_TYPE
        {
            E_INDEX = 1
        }

        public enum INFOFEED_MSGCODE
        {
            INDEXADDITIONALINFO = 90001
        }
    }
}
